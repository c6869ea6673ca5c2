/*
 * Wraps a DateTime together with its long-date text, so the text can be shown while ordering still
 * uses the DateTime. Sorting the text would not be chronological. The implicit conversion lets a
 * DateTime go wherever a DateStr is expected, as in a list of DateStr.
 */
using System;

namespace Telbetec.JournalsummarizerHU
{
    /// <summary>
    /// Dátum megjelenítését és rendezését segítő osztály.
    /// </summary>
    sealed class DateStr
    {
        private DateTime dt;

        /// <summary>
        /// A dátum megjelenítendő leírását adja.
        /// </summary>
        public string Date { get; private set; }

        /// <summary>
        /// Példányosítja az osztályt.
        /// </summary>
        /// <param name="dt">A megjelenítendő dátum.</param>
        public DateStr(DateTime dt)
        {
            this.dt = dt;
            // The "D" long date pattern comes from the current culture and is fixed when the
            // object is built.
            Date = dt.ToString("D");
        }

        public static implicit operator DateStr(DateTime dt)
        {
            return new DateStr(dt);
        }

        /// <summary>
        /// Dátumok összehasonlítását végzi.
        /// </summary>
        /// <param name="x">Összehasonlítandó dátum.</param>
        /// <param name="y">Összehasonlító dátum.</param>
        /// <returns>
        /// A <see cref="System.DateTime"/> osztály Compare metódusának eredménye.
        /// </returns>
        public static int Compare(DateStr x, DateStr y)
        {
            // Compares the stored DateTime values, not the display text. A null argument throws
            // NullReferenceException.
            return DateTime.Compare(x.dt, y.dt);
        }
    }
}
