/*
 * Runs short scripts as mechanism 0 and checks INTERPRETER_VALUE. Each assignment adds a newline,
 * its text without spaces, then = and the value.
 */
using System;
using Xunit;

namespace TorviZa.Tests
{
    public class ScriptTests
    {
        private static String[] none = new String[0];

        [Fact]
        public void SinAndCosWorkAsOperands()
        {
            Start.script("a = 2 * sin(30) + 1;\nb = 2 * cos(60) * (1 + 1);", none, none);

            Assert.Equal("\na=2*sin(30)+1=1.9995\nb=2*cos(60)*(1+1)=2.0018", GlobalVariable.INTERPRETER_VALUE);
        }

        [Fact]
        public void PrintlnWritesItsArgumentToTheConsole()
        {
            String printed = Start.printed(() => Start.script("x = 2.5;\nprintln(x);", none, none));

            Assert.Equal("2.5\n", printed);
        }

        [Fact]
        public void ForLoopsCountUpWithIncrementAndDownWithDecrement()
        {
            String printed = Start.printed(() => Start.script(
                "s = 0;\nfor (i = 0; i < 4; i++) { s = s + i; }\nfor (i = 3; i > 0; i--) { println(i); }", none, none));

            // Loop increments are not logged, so the second loop's i=3=3 follows s=6 directly.
            Assert.Contains("\ns=s+i=3\ns=s+i=6\ni=3=3", GlobalVariable.INTERPRETER_VALUE);
            Assert.Equal("3\n2\n1\n", printed);
        }

        [Fact]
        public void OperatorsApplyStrictlyLeftToRight()
        {
            // Operators have no precedence: 2 + 3 is taken first, giving 5 * 4 = 20.
            Start.script("c = 2 + 3 * 4;", none, none);

            Assert.Equal("\nc=2+3*4=20", GlobalVariable.INTERPRETER_VALUE);
        }

        [Fact]
        public void MinusAfterAnOperandSubtractsAndElsewhereSignsTheNumber()
        {
            // With m = 5, d is 4. In e, the minus after ) subtracts and the one after * signs 2,
            // so (5 - 1) * -2 = -8.
            Start.script("d = m-1;\ne = (m)-1 * -2;", new String[] { "m" }, new String[] { "5" });

            Assert.Equal("\nd=m-1=4\ne=(m)-1*-2=-8", GlobalVariable.INTERPRETER_VALUE);
        }
    }
}
