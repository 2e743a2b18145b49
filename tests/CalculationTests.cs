/*
 * Runs Main on the ball-screw example and on a broken script, checking the report's formula lines
 * and that a parse error ends the run with code 1.
 */
using System;
using Xunit;

namespace TorviZa.Tests
{
    public class CalculationTests
    {
        [Fact]
        public void BallScrewReportComputesTheLoadFromTheParameterFile()
        {
            String output;
            int code = Start.run(out output, Start.example("ballscrew.c3"), "0", Start.example("ballscrew.txt"));

            Assert.Equal(0, code);
            Assert.Contains("JL=PB/(2*π)^2*m+(DB^4*π*ρ*LB/32)=0.0002 kg·m²", output);
            Assert.Contains("TL=μ*m*g*PB/(2*π*η)=0.0867 N·m", output);
            Assert.Contains("mV=V/PB=1500 rpm", output);
            Assert.Contains("tP=tA+tE+tD+tS=1.5 s", output);
        }

        [Fact]
        public void ScriptWithSyntaxErrorPrintsTheParserMessageAndExitsOne()
        {
            String output;
            String script = Start.write("a = 2 * ( 3 + 1;");
            int code = Start.run(out output, script, "0", Start.example("ballscrew.txt"));

            Assert.Equal(1, code);
            // Error and standard output are captured together, so output that is only the parser's
            // message shows nothing else was printed before the failure.
            Assert.Equal("pop type=EXP should be First", output.Trim());
        }
    }
}
