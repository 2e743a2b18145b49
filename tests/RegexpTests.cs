/*
 * Checks that Regexp.grep prints the chosen group of each match, one a line; the line without a
 * match prints nothing.
 */
using System;
using Xunit;

namespace TorviZa.Tests
{
    public class RegexpTests
    {
        [Fact]
        public void GrepPrintsTheChosenGroupOfEveryMatchALine()
        {
            String file = Start.write("mV = 1500\ntA = 0.1\nnote\ntD = 0.2\n");
            String printed = Start.printed(() => Regexp.grep(file, "(\\w+) = ([\\d.]+)", 2));

            Assert.Equal("1500\n0.1\n0.2\n", printed);
        }
    }
}
