using System;
using System.Collections.Generic;

namespace TorviZa
{
    public class RegexScanner
    {
        public static
        List<String> scan(String text)
        {
            // Alternatives, in order: quoted string, signed number, identifier, operator run, any
            // other single non-space character.
            return Regexp.matches(text, "\".*?\"|([+-]?\\d+(\\.\\d+)?)|([a-zA-Z]\\w*)|([\\+\\-\\*/<=>!]+)|([^\\s])", 0);
        }
    }
}
