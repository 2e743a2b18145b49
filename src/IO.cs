/*
 * Reads a whole file into one string and offers debug hooks; both debug overloads end in an empty
 * method, so debug calls have no effect.
 */
using System;
using System.IO;

namespace TorviZa
{
    public class IO
    {
        public static
        string fileToText(String filePath)
        {
            StreamReader sr = new StreamReader(filePath);
            String text = sr.ReadToEnd();
            sr.Close();
            return text;
        }

        public static
        void debug(int level, String msg)
        {
        }
        public static
        void debug(String msg)
        {
            debug(0, msg);
        }
    }
}
