/*
 * XPath helpers for documents whose elements sit in a namespace. FixupXpath puts a prefix before
 * each element name step of a path, so that a path written without prefixes can be resolved with
 * an XmlNamespaceManager that binds that prefix to the document's namespace. String literals,
 * function calls, attributes, variables, numbers and names that already have a prefix are left
 * as they are.
 */
using System.Text.RegularExpressions;

namespace Telbetec.Utils.XML {

    /// <summary>
    /// XML feldolgozást segítő műveletek.
    /// </summary>
    static class XmlSupport {
        /// <summary>
        /// Egy XPath kifejezés elemei: szöveg literál, vagy név az előtte álló @ vagy $ jellel,
        /// az utána álló névtér résszel és nyitó zárójellel együtt.
        /// </summary>
        private static readonly Regex xpathToken = new Regex(@"'[^']*'|""[^""]*""|[@$]?[\w.-]+(:[\w.-]+)?\s*\(?");

        /// <summary>
        /// Névtér előtag beillesztése az XPath kifejezés elem lépései elé.
        /// </summary>
        /// <param name="xpath">Előtag nélküli XPath kifejezés.</param>
        /// <param name="prefix">A névtér előtag.</param>
        /// <returns>Az előtaggal kiegészített XPath kifejezés.</returns>
        public static string FixupXpath(string xpath, string prefix) {
            // "EDA/EVL[text()='MRS KÉSZ']" with prefix "ns" gives "ns:EDA/ns:EVL[text()='MRS KÉSZ']".
            return xpathToken.Replace(xpath, token => {
                string text = token.Value;
                bool elementStep = (char.IsLetter(text[0]) || text[0] == '_')
                    && !token.Groups[1].Success && !text.EndsWith("(");
                return elementStep ? prefix + ":" + text : text;
            });
        }
    }
}
