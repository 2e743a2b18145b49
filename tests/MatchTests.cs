/*
 * Tests motor matching both through Main, with example scripts and parameter files, and directly
 * through Interpreter.match and SetCapacityMatch over small catalogues written to temporary files.
 * Each catalogue line gives the range, the model name, then eight numbers. The helpers run an
 * empty script only to set mechanism 0's load parameters, then load the catalogue.
 */
using System;
using Xunit;

namespace TorviZa.Tests
{
    public class MatchTests
    {
        [Fact]
        public void BallScrewMatchReportsEveryModelAndTheTable()
        {
            String output;
            int code = Start.run(out output, Start.example("ballscrew.c3"), "0", Start.example("ballscrew.txt"));

            Assert.Equal(0, code);
            // A failing model is named on the line after its failed check, and a passing one ends
            // with OK. The table rows are tab-separated, one column for each kept model.
            Assert.Contains("馬達慣量比=JL/JM=36.9 > 20(倍)\nSDE-010\n", output);
            Assert.Contains("實效負荷率=Trms/Ttype=21.2% < 85%\n回生負荷率=Pr/Ptyp=0.0% < 100%\nSDE-020 OK\n", output);
            Assert.Contains("\nseries\tSDE-020\tSDP-100\tSDH-300\tSDA-040\n", output);
            Assert.Contains("\nTmax\t0.4044\t1.7174\t8.5490\t0.4453\n", output);
        }

        [Fact]
        public void LiftMatchTakesTheUpDownBranch()
        {
            String output;
            int code = Start.run(out output, Start.example("lift.c3"), "1", Start.example("lift.txt"));

            Assert.Equal(0, code);
            Assert.Contains("馬達額定轉矩0.32 < TUP:0.3468\nSDE-010\n", output);
            Assert.Contains("馬達額定轉矩0.64 > TDN:-0.2809\n", output);
            Assert.Contains("回生負荷率=Pr/Ptyp=28.9% < 100%\nSDE-020 OK\n", output);
            Assert.Contains("\nseries\tSDE-020\tSDP-100\tSDH-300\tSDA-040\n", output);
            Assert.Contains("\nTrms\t0.3040\t0.4961\t2.2732\t0.3055\n", output);
        }

        [Fact]
        public void CapacityCheckReportsTheChosenMotorOnly()
        {
            String output;
            // The two extra arguments choose one catalogue motor, SDE-020 here, so only it is
            // checked and the table has a single column.
            int code = Start.run(out output, Start.example("ballscrew.c3"), "0", Start.example("ballscrew.txt"), "0", "1");

            Assert.Equal(0, code);
            Assert.Contains("SDE-020 OK\n", output);
            Assert.DoesNotContain("SDE-010", output);
            Assert.Contains("\nseries\tSDE-020\n", output);
            Assert.Contains("\nPr/Ptyp\t0.0\n", output);
        }

        [Fact]
        public void LoadNoMotorCarriesPrintsTheReason()
        {
            String output;
            int code = Start.run(out output, Start.example("ballscrew.c3"), "0", Start.example("ballscrew-overload.txt"));

            Assert.Equal(0, code);
            // Main still exits 0 when nothing matches: it prints the no-match line, then the
            // reason, and no table.
            Assert.Contains("\n沒有匹配的馬達\n負載轉矩過大!\n", output);
            Assert.DoesNotContain(" OK", output);
            Assert.DoesNotContain("series\t", output);
        }

        // Loads a catalogue and the load JL 0.001, TL 1, mV, tA 0.1, tD 0.1, tE 1, tP 2 on the TL branch.
        private static
        Interpreter loaded(String catalogue, String mV)
        {
            Interpreter interpreter = Start.script("", new String[] { "JL", "TL", "mV", "tA", "tD", "tE", "tP" },
                new String[] { "0.001", "1", mV, "0.1", "0.1", "1", "2" });
            Program.loadCatalogue(Start.write(catalogue));
            return interpreter;
        }

        private static
        String match(String catalogue, String mV)
        {
            loaded(catalogue, mV).match(new MotorSeries().parse());
            return GlobalVariable.INTERPRETER_VALUE_MATCHPROCESS;
        }

        [Fact]
        public void ModelsFailOnSpeedRatedTorqueAndInertiaRatioAndOnlyARegenerativeFailureKeepsItsRow()
        {
            // Each failing model sits exactly at its limit: maximum speed equal to mV, rated
            // torque equal to TL, and JL/JM equal to 20. The checks are therefore strict. REGEN's
            // last two fields push the regenerative ratio over 100%, which only calls for an
            // external resistor and keeps the model in the result.
            String report = match("SDE SPEED 100 0.001 10 30 3000 0.9 100 100\n"
                + "SDE RATED 100 0.001 1 30 5000 0.9 100 100\n"
                + "SDP INERTIA 100 0.00005 10 30 5000 0.9 100 100\n"
                + "SDH REGEN 100 0.001 10 30 5000 0.9 0 1\n"
                + "SDA PASS 100 0.001 10 30 5000 0.9 100 100\n", "3000");

            Assert.Contains("馬達最高轉速3000rpm < mV:3000rpm\nSPEED\n", report);
            Assert.Contains("馬達額定轉矩1 < TL:1\nRATED\n", report);
            Assert.Contains("馬達慣量比=JL/JM=20.0 > 20(倍)\nINERTIA\n", report);
            Assert.Contains("% > 100% =>須外接回升電阻\nREGEN\n", report);
            Assert.Contains("PASS OK\n", report);
            Assert.Equal(new String[] { "REGEN", "PASS" }, GlobalVariable.MATCH_RESULT[0]);

            // Running backwards, the deceleration torque is the larger one: 1 + 6.282.
            report = match("SDE A 100 0.001 10 7 5000 0.9 100 100\nSDP B 100 0.001 10 30 5000 0.9 100 100\n"
                + "SDH C 100 0.001 10 30 5000 0.9 100 100\nSDA D 100 0.001 10 30 5000 0.9 100 100\n", "-3000");
            // With mV negative, A's Tmax of 7 is compared against the deceleration torque, so A
            // fails even though 7 is well above TL alone.
            Assert.Contains("馬達最大轉矩Tmax:7 < 行程減速最大扭矩:7.282\nA\n", report);
        }

        [Fact]
        public void CapacityCheckOfSeveralRangesAddsTheFirstModelOfEachRange()
        {
            Interpreter interpreter = loaded("SDE A 100 0.001 10 30 5000 0.9 100 100\n"
                + "SDE B 100 0.001 10 30 5000 0.9 100 100\n"
                + "SDP C 100 0.001 10 30 5000 0.9 100 100\n"
                + "SDH D 100 0.001 10 30 5000 0.9 100 100\n"
                + "SDA E 100 0.001 10 30 5000 0.9 100 100\n", "3000");

            // With the argument-free MotorSeries, the capacity check keeps the first model of each
            // range, so B, the second SDE entry, is left out.
            interpreter.SetCapacityMatch(new MotorSeries().parse());

            Assert.Equal(new String[] { "A", "C", "D", "E" }, GlobalVariable.MATCH_RESULT[0]);
        }

        [Fact]
        public void MaxReturnsTheSignedValueOfLargestSize()
        {
            // Max picks by size but keeps the sign: 5 is the largest magnitude, so -5 comes back.
            // No parse tree is needed for the call.
            Assert.Equal(-5, new Interpreter(null).Max(3, -5, 4));
        }
    }
}
