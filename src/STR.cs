/*
 * String helpers for indentation and for lookups in pipe-separated lists.
 */
using System;

namespace TorviZa
{
    public class STR
    {
        static String spacesText
        = "                                                                                                                 ";
        public static
        String spaces(int n)
        {
            // n must not exceed the length of spacesText, or Substring throws.
            return spacesText.Substring(0, n);
        }

        /// <summary>
        /// Wrapping both sides in "|" requires a whole-entry match: "&lt;" is found in "&lt;=|&lt;"
        /// but not in "&lt;=".
        /// </summary>
        public static
        bool isFoundAt(String pItem, String pItemList)
        {
            // add "|" for Strict Find
            if (("|" + pItemList + "|").IndexOf("|" + pItem + "|") >= 0)
            {
                return true;
            }
            return false;
        }
    }
}
