/*
 * A configuration loaded from a file: it can be read again, and it keeps the error of the last
 * load. MyCfg implements it.
 */
using System;

namespace Telbetec.Utils {

    /// <summary>
    /// Konfigurációs állomány betöltését leíró felület.
    /// </summary>
    interface IMyCfg {
        /// <summary>
        /// Konfigurációs fájl betöltése és feldolgozása.
        /// </summary>
        /// <returns>Sikeres műveltet esetén a konfigurációs állomány sorainak száma, sikertelen esetén -1.</returns>
        int Reload();

        /// <summary>
        /// Utolsó hiba lekérdezése.
        /// </summary>
        Exception LastError { get; }
    }
}
