/*
 * Logs a message through IO.debug, then always throws a plain Exception.
 */
using System;

namespace TorviZa
{
    public class Error
    {
        public static
        void error(String msg)
        {
            IO.debug(msg);
            throw new Exception(msg);
        }
    }
}
