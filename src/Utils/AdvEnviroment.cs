/*
 * Path aliases such as %apppath% for a process. SetPathExpand registers or replaces an alias, and
 * ExpandPath puts each registered alias's value in its place, then expands environment variables
 * written as %NAME%.
 */
using System;
using System.Collections.Generic;

namespace Telbetec.Utils.Sys {

    /// <summary>
    /// Elérési utak helyettesítő aliasainak kezelése.
    /// </summary>
    static class AdvEnviroment {
        /// <summary>
        /// A regisztrált aliasok és értékeik.
        /// </summary>
        private static readonly Dictionary<string, string> pathExpands = new Dictionary<string, string>();

        /// <summary>
        /// Helyettesítő alias beállítása.
        /// </summary>
        /// <param name="alias">Az alias, például %apppath%.</param>
        /// <param name="value">Az alias helyére kerülő érték.</param>
        public static void SetPathExpand(string alias, string value) {
            pathExpands[alias] = value;
        }

        /// <summary>
        /// Elérési út aliasainak és környezeti változóinak kifejtése.
        /// </summary>
        /// <param name="path">A kifejtendő elérési út.</param>
        /// <returns>A kifejtett elérési út.</returns>
        public static string ExpandPath(string path) {
            foreach (KeyValuePair<string, string> item in pathExpands) {
                path = path.Replace(item.Key, item.Value);
            }
            return Environment.ExpandEnvironmentVariables(path);
        }
    }
}
