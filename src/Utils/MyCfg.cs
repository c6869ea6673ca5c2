/*
 * Loads a text file of key=value lines into a dictionary with lowercased keys, and answers value
 * lookups and path queries from it. Construction expands path aliases, resolves the full file name
 * and calls Reload; any load error is kept in LastError and rethrown. The static constructor first
 * builds PrgCfg from a .cfg named after the executable in its folder. If that fails, it tries the
 * default file under the common application data folder, and if both fail PrgCfg stays null.
 * GetPath expands a stored value, keeps rooted paths, and joins relative ones to a folder chosen
 * by ePathMode. Load, ProcessLine, SplitLine and NewReadFile are virtual, so subclasses can change
 * how the file is read and parsed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Telbetec.Utils.Sys;

namespace Telbetec.Utils {

    /// <summary>
    /// Konfigurációs fájl feldolgozását végzi.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("MyCfg: Values = {config.Count}")]
    class MyCfg : IMyCfg, IMySubst, IMyValues, IEnumerable<KeyValuePair<string, string>> {
        /// <summary>
        /// Az elérési utakat meghatározó típus.
        /// </summary>
        public enum ePathMode {
            /// <summary>
            /// Nincs meghatározva.
            /// </summary>
            Null = 0,

            /// <summary>
            /// Alapértelmezett útvonal: a közös alkalmazásadatok mappája.
            /// </summary>
            Default = 1,
            /// <summary>
            /// A konfigurációs állomány mappájának elérési útja (+).
            /// </summary>
            CfgPath = 2,
            /// <summary>
            /// A futtatható állomány mappájának elérési útja.
            /// </summary>
            ExcutablePath = 3,
            /// <summary>
            /// A felhasználó beállításait és érékeit tároló mappa útvonala.
            /// </summary>
            UserAppDataPath = 4,
            /// <summary>
            /// A program által terjesztett közös erőforrások tárolási útvonala.
            /// </summary>
            CommonAppDataPath = 5,
            /// <summary>
            /// Saját dokumentumok elérési útja.
            /// </summary>
            MyDocPath = 6,
            /// <summary>
            /// Saját képek elérési útja.
            /// </summary>
            MyPicPath = 7,
            /// <summary>
            /// Ideiglenes tárolás útvonala.
            /// </summary>
            TempPath = 8,
            /// <summary>
            /// Ideiglenes fájl elérési útja.
            /// </summary>
            TempFile = 9
        }

        /// <summary>
        /// A konfigurációs állomány teljes elérése.
        /// </summary>
        protected readonly string fileName;

        /// <summary>
        /// A konfigurációs állomány elérési útja.
        /// </summary>
        protected readonly string cfgPath;

        /// <summary>
        /// A konfigurációs állomány tartalma.
        /// </summary>
        protected Dictionary<string, string> config;



        /// <summary>
        /// Az osztály példányosítása.
        /// </summary>
        /// <exception cref="ArgumentNullException">Ha a fileName paraméter értéke null.</exception>
        /// <exception cref="ArgumentException">Ha a konfigurációs állomány beolvasása hibába torkollik("+").</exception>
        public MyCfg(string fileName) {
            // An empty name throws ArgumentNullException just as null does.
            if (string.IsNullOrEmpty(fileName)) {
                throw new ArgumentNullException("fileName");
            }
            // Registers the %apppath% and %appname% values before ExpandPath runs, since the file
            // name used by the static constructor contains both.
            SInitPath();
            this.fileName = Path.GetFullPath(AdvEnviroment.ExpandPath(fileName));
            if (PrgCfg != null && String.Compare(this.fileName, PrgCfg.fileName, true) == 0) {
                throw new ArgumentException("Can not open root configuration file in this mode!");
            }
            // cfgPath is the file's directory. GetPath returns it for CfgPath, and InitPath
            // publishes it as %cfgfile%.
            this.cfgPath = Path.GetDirectoryName(this.fileName);

            // Reload reports failure through LastError instead of throwing, so the constructor
            // rethrows it. A missing file, an unreadable file or a repeated key makes construction
            // fail.
            LastError = null;
            Reload();
            if (LastError != null) {
                throw LastError;
            }
        }

        /// <summary>
        /// Az osztály példányosítása.
        /// </summary>
        public MyCfg() : this(GetDefaultFile()) {
        }



        /// <summary>
        /// Program config a felhasználó program könyvtárában.
        /// </summary>
        public static MyCfg PrgCfg { get; protected set; }


        /// <summary>
        /// Meghatározza, hogy létezik-e a program konfiguráció, a program könyvtárában.
        /// </summary>
        public static bool ExistPrgCfg { get { return PrgCfg != null; } }

        /// <summary>
        /// Runs before MyCfg is first used. Each failed attempt is swallowed, so a missing file
        /// leaves PrgCfg null instead of making type initialization fail.
        /// </summary>
        static MyCfg() {
            try {
                // First choice: a .cfg file with the executable's name, in the executable's
                // folder.
                PrgCfg = new MyCfg("%apppath%\\%appname%.cfg");
            }
            catch {
                try {
                    // Fallback: the default file given by GetDefaultFile.
                    PrgCfg = new MyCfg();
                }
                catch {
                    PrgCfg = null;
                }
            }
        }


        /// <summary>
        /// A filename értékének leszármazottban való módosítására szolgál.
        /// </summary>
        /// <param name="oldCfg">Forrás</param>
        /// <returns>Konfiguráció teljes neve("+").</returns>
        protected static string GetFileName(MyCfg oldCfg) {
            // Gives subclasses the full file name of another instance, which they could not read
            // otherwise because the field is readonly.
            return oldCfg.fileName;
        }

        /// <summary>
        /// Alapértelmezett állomány elérési útját meghatározó metódus.
        /// </summary>
        /// <returns>Állomány elérési útja.</returns>
        protected static string GetDefaultFile() {
            string app_name = GetAppName();

            // For an executable named Tool.exe this gives <CommonApplicationData>\Tool\Tool.cfg.
            return Path.Combine(Path.Combine(GetFolder(ePathMode.Default), app_name), app_name) + ".cfg";
        }

        /// <summary>
        /// Alkalmazás nevét meghatározó metódus.
        /// </summary>
        /// <returns>Alkalmazás neve.</returns>
        protected static string GetAppName() {
            // The executable's file name without its extension.
            return Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
        }


        /// <summary>
        /// Elérési út meghatározása a megadott típus alapján.
        /// </summary>
        /// <param name="type">Elérési út tipusa.</param>
        /// <returns>Elérési út.</returns>
        protected static string GetFolder(ePathMode type) {
            // Default and CommonAppDataPath give the same folder. TempFile returns a new random
            // name inside the temp folder on every call. Null and CfgPath fall through to the
            // default case and return null.
            switch (type) {
                
                case ePathMode.ExcutablePath:
                    return Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                case ePathMode.Default:
                case ePathMode.CommonAppDataPath:
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                case ePathMode.UserAppDataPath:
                    return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                case ePathMode.MyDocPath:
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                case ePathMode.MyPicPath:
                    return Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                case ePathMode.TempPath:
                    return Path.GetTempPath();
                case ePathMode.TempFile:
                    return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                default:
                    return null;
            }
        }

        /// <summary>
        /// Elérési út bizonyos részének helyettesítése.
        /// </summary>
        /// <param name="type">Elérési út tipusa.</param>
        /// <returns>Elérési út a meghatározott helyettesítés esetén.</returns>
        protected static string GetFolderShortcut(ePathMode type) {
            // Maps a mode to its alias token. Default shares CommonAppDataPath's token, and Null
            // returns null.
            switch (type) {
                case ePathMode.CfgPath:
                    return "%cfg%";
                case ePathMode.ExcutablePath:
                    return "%apppath%";
                case ePathMode.Default:
                case ePathMode.CommonAppDataPath:
                    return "%CommonApplicationData%";
                case ePathMode.UserAppDataPath:
                    return "%ApplicationData%";
                case ePathMode.MyDocPath:
                    return "%MyDocuments%";
                case ePathMode.MyPicPath:
                    return "%MyPictures%";
                case ePathMode.TempPath:
                    return "%temp%";
                case ePathMode.TempFile:
                    return "%tempfile%";
                default:
                    return null;

            }
        }



        /// <summary>
        /// Helyettesítő aliasok statikus inicializálása.
        /// </summary>
        public static void SInitPath() {
            AdvEnviroment.SetPathExpand("%apppath%", GetFolder(ePathMode.ExcutablePath));
            AdvEnviroment.SetPathExpand("%appname%", GetAppName());
        }

        /// <summary>
        /// Helyettesítő aliasok objektum szintű inicializálása.
        /// </summary>
        protected void InitPath() {
            // Adds %cfgfile%, set to the config file's directory, on top of the static aliases.
            // GetPath calls this before it expands a value.
            SInitPath();
            AdvEnviroment.SetPathExpand("%cfgfile%", cfgPath);            
        }


        /// <summary>
        /// File olvasását megvalósító műveltet végeztető metódus.
        /// </summary>
        /// <returns>File leíró.</returns>
        /// <exception cref="ArgumentNullException">Ha a fileName paraméter értéke null.</exception>
        protected virtual FileStream NewReadFile() {
            if (string.IsNullOrEmpty(fileName)) {
                throw new ArgumentNullException("fileName");
            }
            // FileShare.ReadWrite lets the file be read while another process holds it open for
            // writing.
            return new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        /// <summary>
        /// Konfigurációs fájl betöltése és feldolgozása.
        /// </summary>
        /// <returns>Sikeres műveltet esetén a konfigurációs állomány sorainak száma, sikertelen esetén -1.</returns>
        public int Reload() {
            // Any exception from Load is caught and kept in LastError, and -1 is returned in its
            // place.
            try {
                return Load();
            }
            catch (Exception ex) {
                LastError = ex;
                return -1;
            }
        }

        



        /// <summary>
        /// Konfigurációs fájl betöltése és feldolgozása.
        /// </summary>
        /// <returns>Sikeres műveltet esetén a konfigurációs állomány sorainak száma.</returns>
        protected virtual int Load() {
            LastError = null;
            // The dictionary is replaced before the file is opened. A failed load therefore leaves
            // it empty or partly filled, and earlier values are gone.
            this.config = new Dictionary<string, string>(50);
            // On .NET Framework, Encoding.Default is the system ANSI code page.
            using (StreamReader reader = new StreamReader(NewReadFile(), Encoding.Default)) {
                try {
                    // Peek returns -1 at end of stream, so reading stops after the last line.
                    while (reader.Peek() >= 0) {
                        ProcessLine(reader.ReadLine());
                    }
                }
                finally {
                    reader.Close();
                }

            }
            // Returns the number of stored keys; blank, comment and malformed lines are not
            // counted.
            return config.Count;
        }

        /// <summary>
        /// A konfigurációs sorok feldolgozása.
        /// </summary>
        /// <param name="line">A feldolgozandó konfigurációs sor.</param>
        protected virtual void ProcessLine(string line) {
            string key;
            string data;
            if (SplitLine(line, out key, out data)) {
                // Keys are lowercased so lookups ignore case. Dictionary.Add throws
                // ArgumentException on a repeated key, and that makes the whole load fail.
                config.Add(key.ToLower(), data);
            }
        }

        /// <summary>
        /// Konfigurációs sorok szétdarabolása.
        /// </summary>
        /// <param name="input">A feldolgozás alapjául szolgáló sor.</param>
        /// <param name="key">A paraméter neve.</param>
        /// <param name="data">A paraméter értéke.</param>
        /// <returns>Sikeres feldolgozás esetén TRUE, egyébként FALSE.</returns>
        protected virtual bool SplitLine(string input, out string key, out string data) {
            if (! string.IsNullOrEmpty(input)) {
                // Lines starting with ';' or '#' are comments and store nothing.
                if (!input.StartsWith(";") && !input.StartsWith("#")) {
                    int pos = input.IndexOf('=');
                    // The first '=' splits the line and must sit at index 2 or later: "ab=1" gives
                    // key "ab" and value "1", while "a=1" is skipped. Neither part is trimmed, so
                    // "ab = 1" stores key "ab " and value " 1".
                    if (pos > 1) {
                        key = input.Substring(0, pos);
                        data = input.Substring(pos + 1);
                        return true;
                    }
                }
            }
            key = null;
            data = null;
            return false;
        }

        /// <summary>
        /// Konfigurációs állomány megadott paraméterének értékének lekérdezése.
        /// </summary>
        /// <param name="key">Lekérdezendő paraméter neve.</param>
        /// <returns>A megadott nevű paraméter értéke, ha nem létezik, null.</returns>
        /// <exception cref="ArgumentNullException">Ha a key paraméter értéke null.</exception>
        public virtual string this[string key] {
            get {
                // An empty key throws ArgumentNullException just as null does.
                if (string.IsNullOrEmpty(key)) {
                    throw new ArgumentNullException("key");
                }
                // Lowercased to match the stored keys, so "Name" and "NAME" find the same entry.
                key = key.ToLower();
                if (config.ContainsKey(key)) {
                    return config[key];
                }
                // A missing key gives null rather than throwing.
                return null;
            }
        }

        /// <summary>
        /// Utolsó hiba lekérdezése.
        /// </summary>
        public virtual Exception LastError { get; protected set; }

        /// <summary>
        /// Útvonal lekérdezése az alapértelmezett útvonalak szerint.
        /// </summary>
        /// <param name="key">A lekérdezendő útvonal.</param>
        /// <returns>Útvonal.</returns>
        public virtual string GetPath(string key) {
            // Both the root for relative values and the fallback are the common application data
            // folder.
            return GetPath(key, ePathMode.Default, ePathMode.Default);
        }


        /// <summary>
        /// Útvonal lekérdezése.
        /// </summary>
        /// <param name="key">A lekérdezendő útvonal.</param>
        /// <param name="relativePath">Az útvonal gyökere, ha az relatív.</param>
        /// <returns>Útvonal.</returns>
        public virtual string GetPath(string key, ePathMode relativePath) {
            return GetPath(key, relativePath, ePathMode.Default);
        }

        /// <summary>
        /// Útvonal lekérdezése.
        /// </summary>
        /// <param name="key">A lekérdezendő útvonal.</param>
        /// <param name="relativePath">Az útvonal gyökere, ha az relatív.</param>
        /// <param name="unknownPath">Útvonal, ha a lekérdezett nem létezik.</param>
        /// <returns>Útvonal.</returns>
        public virtual string GetPath(string key, ePathMode relativePath, ePathMode unknownPath) {
            // An empty key throws ArgumentNullException just as null does.
            if (string.IsNullOrEmpty(key)) {
                throw new ArgumentNullException("key");
            }
            key = key.ToLower();
            if (config.ContainsKey(key)) {
                string path = config[key];
                if (!string.IsNullOrEmpty(path)) {
                    // Refreshes the aliases, including %cfgfile%, so the stored value can refer to
                    // them when it is expanded.
                    InitPath();
                    path = AdvEnviroment.ExpandPath(path);
                    // A rooted result is returned as it is; otherwise the value is joined to the
                    // folder chosen by relativePath.
                    if (Path.IsPathRooted(path)) {
                        return path;
                    }
                    else {
                        return Path.Combine(relativePath == ePathMode.CfgPath ? cfgPath : GetFolder(relativePath), path);
                    }
                }
            }
            
            // When the key is missing or its value is empty, CfgPath returns the configuration
            // directory and any other mode goes through GetFolder.
            if (unknownPath == ePathMode.CfgPath) {
                return cfgPath;
            }

            return GetFolder(unknownPath);
        }

        /// <summary>
        /// Az állomány egy megadott paraméterének elérésének ellenőrzése.
        /// </summary>
        /// <param name="key">Vizsgálandó paraméter neve.</param>
        /// <returns>TRUE, ha létezik, egyébként FALSE.</returns>
        public virtual bool Contains(string key) {
            if (string.IsNullOrEmpty(key)) {
                throw new ArgumentNullException("key");
            }
            // Lowercased to match the stored keys; an empty key throws ArgumentNullException.
            return config.ContainsKey(key.ToLower());
        }

        /// <summary>
        /// A konfigurációs állomány paramétereinek leírását visszaadó enumerátor lekérése.
        /// </summary>
        /// <returns>A konfigurációs állomány paramétereinek leírását visszaadó enumerátor.</returns>
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() {
            // Enumerates the live dictionary with its lowercased keys. A Reload during enumeration
            // replaces the dictionary, so the enumerator keeps walking the old one.
            return config.GetEnumerator();
        }

        /// <summary>
        /// A konfigurációs állomány paramétereinek leírását visszaadó enumerátor lekérése.
        /// </summary>
        /// <returns>A konfigurációs állomány paramétereinek leírását visszaadó enumerátor.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return config.GetEnumerator();
        }
    }


}
