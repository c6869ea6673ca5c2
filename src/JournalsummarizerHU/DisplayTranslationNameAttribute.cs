/*
 * A display name given as a key of Resources.resx. DisplayName looks the key up in the
 * application's resources and falls back to the key itself when there is no text for it.
 */
using System;
using System.ComponentModel;
using Telbetec.JournalsummarizerHU;

namespace Telbetec.Translations
{
    /// <summary>
    /// Erőforrásból fordított megjelenítendő név.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    sealed class DisplayTranslationNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Az osztály példányosítása.
        /// </summary>
        /// <param name="key">A megjelenítendő szöveg kulcsa az erőforrásban.</param>
        public DisplayTranslationNameAttribute(string key) : base(key)
        {
        }

        /// <summary>
        /// A kulcshoz tartozó szöveget szolgáltatja, ha nincs ilyen, magát a kulcsot.
        /// </summary>
        public override string DisplayName
            => Resources.ResourceManager.GetString(DisplayNameValue, Resources.Culture) ?? DisplayNameValue;
    }
}
