using System;
using System.IO;
using System.Text;
using Xunit;

// Tests share GlobalVariable and the console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorviZa.Tests
{
    /// <summary>
    /// Runs the program's Main as the command line does and keeps what it prints.
    /// </summary>
    static class Start
    {
        public static String Examples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "examples");

        public static
        int run(out String output, params String[] args)
        {
            // Already UTF-8, so Main keeps the writer that printed sets.
            Console.OutputEncoding = new UTF8Encoding(false);
            int code = 0;
            output = printed(() => code = Program.Main(args));
            return code;
        }

        /// <summary>
        /// What the action writes to the console, standard output and error together.
        /// </summary>
        public static
        String printed(Action action)
        {
            TextWriter outs = Console.Out;
            TextWriter errs = Console.Error;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            Console.SetError(printed);
            action();
            Console.SetOut(outs);
            Console.SetError(errs);
            return printed.ToString();
        }

        /// <summary>
        /// Runs a script through C3Parser and Interpreter.run as mechanism 0 with these parameters.
        /// </summary>
        public static
        Interpreter script(String text, String[] symbols, String[] values)
        {
            GlobalVariable.CB_7DEVICE = 0;
            GlobalVariable.SYMBOL = new String[][] { symbols };
            GlobalVariable.VALUE_AfterUnit = new String[][] { values };
            Interpreter interpreter = new Interpreter(new C3Parser(text).parse());
            interpreter.run();
            return interpreter;
        }

        public static
        String example(String name)
        {
            return Path.Combine(Examples, name);
        }

        public static
        String write(String text)
        {
            String path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }
    }
}
