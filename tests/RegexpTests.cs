using System;
using System.IO;
using Xunit;

namespace TorviZa.Tests
{
    public class RegexpTests
    {
        [Fact]
        public void GrepPrintsTheChosenGroupOfEveryMatchALine()
        {
            String file = Start.write("mV = 1500\ntA = 0.1\nnote\ntD = 0.2\n");
            TextWriter outs = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            Regexp.grep(file, "(\\w+) = ([\\d.]+)", 2);
            Console.SetOut(outs);

            Assert.Equal("1500\n0.1\n0.2\n", printed.ToString().Replace("\r\n", "\n"));
        }
    }
}
