using System;
using System.Text;

namespace TorviZa
{
    /// <summary>
    /// Command-line start: SCRIPT DEVICE PARAMETERS runs the formula script for the chosen
    /// mechanism with the parameter file's `symbol = value` lines and prints the calculation report.
    /// </summary>
    static class Program
    {
        // One `symbol = value` line: group 1 is the symbol, group 2 the value as written.
        private static String PARAMETER = "(?m)^[ \\t]*([^\\s=]+)[ \\t]*=[ \\t]*(.*?)[ \\t\\r]*$";

        public static
        int Main(String[] args)
        {
            // The report is Chinese text, so it is written as UTF-8 without a byte-order mark
            // whatever the locale. Mono replaces Console.Out when the encoding is set, so it is set
            // only when it differs.
            if (Console.OutputEncoding.CodePage != Encoding.UTF8.CodePage)
            {
                Console.OutputEncoding = new UTF8Encoding(false);
            }
            try
            {
                Tree tree = new C3Parser(IO.fileToText(args[0])).parse();
                int device = int.Parse(args[1]);
                String parameters = IO.fileToText(args[2]);
                GlobalVariable.CB_7DEVICE = device;
                GlobalVariable.SYMBOL = new String[device + 1][];
                GlobalVariable.VALUE_AfterUnit = new String[device + 1][];
                GlobalVariable.SYMBOL[device] = Regexp.matches(parameters, PARAMETER, 1).ToArray();
                GlobalVariable.VALUE_AfterUnit[device] = Regexp.matches(parameters, PARAMETER, 2).ToArray();
                new Interpreter(tree).run();
                Console.WriteLine(GlobalVariable.INTERPRETER_VALUE);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
