/*
 * Configuration values looked up by key, case-insensitively. MyCfg implements it.
 */
namespace Telbetec.Utils {

    /// <summary>
    /// Konfigurációs értékek lekérdezését leíró felület.
    /// </summary>
    interface IMyValues {
        /// <summary>
        /// A megadott nevű paraméter értéke, ha nem létezik, null.
        /// </summary>
        /// <param name="key">Lekérdezendő paraméter neve.</param>
        string this[string key] { get; }

        /// <summary>
        /// Az állomány egy megadott paraméterének elérésének ellenőrzése.
        /// </summary>
        /// <param name="key">Vizsgálandó paraméter neve.</param>
        /// <returns>TRUE, ha létezik, egyébként FALSE.</returns>
        bool Contains(string key);
    }
}
