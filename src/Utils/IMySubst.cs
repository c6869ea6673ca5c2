/*
 * Paths taken from configuration values, with aliases expanded and relative values joined to a
 * folder chosen by MyCfg.ePathMode. MyCfg implements it.
 */
namespace Telbetec.Utils {

    /// <summary>
    /// Helyettesített elérési utak lekérdezését leíró felület.
    /// </summary>
    interface IMySubst {
        /// <summary>
        /// Útvonal lekérdezése az alapértelmezett útvonalak szerint.
        /// </summary>
        /// <param name="key">A lekérdezendő útvonal.</param>
        /// <returns>Útvonal.</returns>
        string GetPath(string key);

        /// <summary>
        /// Útvonal lekérdezése.
        /// </summary>
        /// <param name="key">A lekérdezendő útvonal.</param>
        /// <param name="relativePath">Az útvonal gyökere, ha az relatív.</param>
        /// <returns>Útvonal.</returns>
        string GetPath(string key, MyCfg.ePathMode relativePath);

        /// <summary>
        /// Útvonal lekérdezése.
        /// </summary>
        /// <param name="key">A lekérdezendő útvonal.</param>
        /// <param name="relativePath">Az útvonal gyökere, ha az relatív.</param>
        /// <param name="unknownPath">Útvonal, ha a lekérdezett nem létezik.</param>
        /// <returns>Útvonal.</returns>
        string GetPath(string key, MyCfg.ePathMode relativePath, MyCfg.ePathMode unknownPath);
    }
}
