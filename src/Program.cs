using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TorviZa
{
    /// <summary>
    /// Command-line start: SCRIPT DEVICE PARAMETERS runs the formula script for the chosen
    /// mechanism with the parameter file's `symbol = value` lines and prints the calculation report,
    /// then matches every catalogue motor against the load; SERIES CAPACITY after them checks one
    /// chosen motor instead.
    /// </summary>
    static class Program
    {
        // One `symbol = value` line: group 1 is the symbol, group 2 the value as written.
        private static String PARAMETER = "(?m)^[ \\t]*([^\\s=]+)[ \\t]*=[ \\t]*(.*?)[ \\t\\r]*$";
        private static String[] RANGES = { "SDE", "SDP", "SDH", "SDA" };
        // Labels of MATCH_RESULT's rows, in the order the matcher fills them.
        private static String[] RESULT_ROWS = { "series", "JL", "Tmax", "Trms", "JL/JM", "Tmax/Ttype", "Trms/Ttype", "Pr", "Pr/Ptyp" };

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
                loadCatalogue(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "motors.txt"));
                Tree tree = new C3Parser(IO.fileToText(args[0])).parse();
                int device = int.Parse(args[1]);
                String parameters = IO.fileToText(args[2]);
                GlobalVariable.CB_7DEVICE = device;
                GlobalVariable.SYMBOL = new String[device + 1][];
                GlobalVariable.VALUE_AfterUnit = new String[device + 1][];
                GlobalVariable.SYMBOL[device] = Regexp.matches(parameters, PARAMETER, 1).ToArray();
                GlobalVariable.VALUE_AfterUnit[device] = Regexp.matches(parameters, PARAMETER, 2).ToArray();
                Interpreter interpreter = new Interpreter(tree);
                interpreter.run();
                Console.WriteLine(GlobalVariable.INTERPRETER_VALUE);
                if (args.Length > 3)
                {
                    interpreter.SetCapacityMatch(new MotorSeries(int.Parse(args[3]), int.Parse(args[4])).parse());
                }
                else
                {
                    interpreter.match(new MotorSeries().parse());
                }
                Console.WriteLine(GlobalVariable.INTERPRETER_VALUE_MATCHPROCESS);
                printMatchResult();
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>
        /// Fills GlobalVariable.MOTORSERIES[field][range][entry] from the catalogue file: one motor
        /// a line, its range name then the nine fields in SeriesTree's order.
        /// </summary>
        public static
        void loadCatalogue(String path)
        {
            List<List<String>> motors = new List<List<String>>();
            foreach (String line in IO.fileToText(path).Split('\n'))
            {
                List<String> words = Regexp.matches(line, "\\S+", 0);
                if (words.Count > 0)
                {
                    motors.Add(words);
                }
            }
            for (int field = 0; field < GlobalVariable.MOTORSERIES.Length; field++)
            {
                GlobalVariable.MOTORSERIES[field] = new String[RANGES.Length][];
                for (int range = 0; range < RANGES.Length; range++)
                {
                    GlobalVariable.MOTORSERIES[field][range] = motors.Where(m => m[0].Equals(RANGES[range])).Select(m => m[field + 1]).ToArray();
                }
            }
        }

        /// <summary>
        /// Prints MATCH_RESULT a labelled line a row; with no model in it, the no-match message and,
        /// when WhenNoMatchNumber names one, its reason.
        /// </summary>
        private static
        void printMatchResult()
        {
            if (GlobalVariable.MATCH_RESULT[0].Length == 0)
            {
                Console.WriteLine(GlobalVariable.MessageString[9]);
                if (GlobalVariable.WhenNoMatchNumber >= 1 && GlobalVariable.WhenNoMatchNumber <= 5)
                {
                    Console.WriteLine(GlobalVariable.MessageString[GlobalVariable.WhenNoMatchNumber]);
                }
                return;
            }
            for (int row = 0; row < RESULT_ROWS.Length; row++)
            {
                Console.WriteLine(RESULT_ROWS[row] + "\t" + String.Join("\t", GlobalVariable.MATCH_RESULT[row]));
            }
        }
    }
}
