using System;
using System.Collections.Generic;

namespace TorviZa
{
    public class RegexScanner
    {
        public static
        List<String> scan(String text)
        {
            // Alternatives, in order: quoted string, number (its sign is taken only when no
            // identifier, number or ")" comes before it, so "m-1" is m, "-", 1), identifier,
            // operator run, any other single non-space character.
            return Regexp.matches(text, "\".*?\"|(((?<![\\w)]\\s*)[+-])?\\d+(\\.\\d+)?)|([a-zA-Z]\\w*)|([\\+\\-\\*/<=>!]+)|([^\\s])", 0);
        }
    }
}
