using System;
using System.Collections.Generic;

namespace TorviZa
{
    /// <summary>
    /// Script variables by name, each a boxed value; reading a name that was never set raises an
    /// error.
    /// </summary>
    public class SymbolTable
    {
        private Dictionary<String, object> symbols = new Dictionary<String, object>();

        public object this[String name]
        {
            get
            {
                object value;
                if (!symbols.TryGetValue(name, out value))
                {
                    Error.error("symbol " + name + " is not defined");
                }
                return value;
            }
            set { symbols[name] = value; }
        }
    }
}
