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
            TextWriter outs = Console.Out;
            TextWriter errs = Console.Error;
            // Already UTF-8, so Main keeps the writer set below.
            Console.OutputEncoding = new UTF8Encoding(false);
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            Console.SetError(printed);
            int code = Program.Main(args);
            Console.SetOut(outs);
            Console.SetError(errs);
            output = printed.ToString();
            return code;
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
