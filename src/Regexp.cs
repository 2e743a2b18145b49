/*
 * Collects regular-expression matches as strings and prints the matches found in a file.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace TorviZa
{
    public class Regexp
    {
        /// <summary>
        /// Walks non-overlapping matches left to right and keeps group groupId of each; 0 gives the
        /// whole match, and a group that did not take part gives an empty string.
        /// </summary>
        public static List<String> matches(String text, String pattern, int groupId)
        {
            List<String> outs = new List<String>();
            Match match = Regex.Match(text, pattern);
            while (match.Success)
            {
                outs.Add(match.Groups[groupId].Value);
                match = match.NextMatch();
            }
            return outs;
        }

        public static void grep(String fileName, String pattern, int groupId)
        {
            String text = IO.fileToText(fileName);
            foreach (String found in matches(text, pattern, groupId))
            {
                Console.WriteLine(found);
            }
        }
 
    }
}
