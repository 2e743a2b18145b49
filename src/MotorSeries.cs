/*
 * Builds a SeriesTree of motor specification records from GlobalVariable.MOTORSERIES, which is
 * indexed as [field][series group][capacity]. Nine fields per record are read, in the order
 * series, capacity, inertia, ratedTorque, maxTorque, maxSpeed, etam, Ec, Ptyp. Groups 0 to 3 are
 * wrapped in nodes typed SDE, SDP, SDH and SDA. Both constructors build through the shared Sstack:
 * push opens a group, addChild appends records to it, and pop attaches it to the PROG root, which
 * parse finally removes and returns.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TorviZa
{
    public class MotorSeries
    {
        private String text = null;      // 入力文字列全体
        private List<String> tokens;    // scan した結果
        private List<String> types;     // token の意味的型
        private int idx;                // 処理中の token のインデックス
        /// <summary>
        /// Holds PROG at the bottom during construction; a group node sits above it while its
        /// records are added.
        /// </summary>
        private Stack<SeriesTree> Sstack;
        private String KEYWORDS = "|if|for|while|";
        private String OP1 = "++|--";
        private String OP2 = "+|-|*|/|^|sin";
        private String BOP = "==|!=|<=|>=|<|>";
        private String ITEM = "id|number|string";
        private StringBuilder toCodeText = new StringBuilder();
        private String[] SeriesType = { "series", "capacity", "inertia", "ratedTorque", "maxTorque", "maxSpeed", "etam" };

        /// <summary>
        /// Loads every record of all four groups; each loop's length comes from field 0 of that
        /// group, so every other field row of the group must be at least that long or indexing
        /// throws IndexOutOfRangeException.
        /// </summary>
        public
        MotorSeries()
        {
            Sstack = new Stack<SeriesTree>();
            SeriesTree syms = new SeriesTree("PROG");
            Sstack.Push(syms);
            // Group 0 is wrapped in an SDE node; the three loops below repeat the same pattern for
            // groups 1, 2 and 3.
            push("SDE");
            for (int j = 0; j < GlobalVariable.MOTORSERIES[0][0].Length; j++)
            {
                // Field indexes 0 to 8 map one-to-one onto the nine SeriesTree record fields, e.g.
                // MOTORSERIES[2][0][j] is the inertia of record j in group 0.
                addChild(GlobalVariable.MOTORSERIES[0][0][j]
                       , GlobalVariable.MOTORSERIES[1][0][j]
                       , GlobalVariable.MOTORSERIES[2][0][j]
                       , GlobalVariable.MOTORSERIES[3][0][j]
                       , GlobalVariable.MOTORSERIES[4][0][j]
                       , GlobalVariable.MOTORSERIES[5][0][j]
                       , GlobalVariable.MOTORSERIES[6][0][j]
                       , GlobalVariable.MOTORSERIES[7][0][j]
                       , GlobalVariable.MOTORSERIES[8][0][j]);
            }
            // Popping attaches the finished SDE node under PROG, so after all four groups PROG has
            // four children in group order.
            pop("SDE");
            push("SDP");
            for (int j = 0; j < GlobalVariable.MOTORSERIES[0][1].Length; j++)
            {
                addChild(GlobalVariable.MOTORSERIES[0][1][j]
                       , GlobalVariable.MOTORSERIES[1][1][j]
                       , GlobalVariable.MOTORSERIES[2][1][j]
                       , GlobalVariable.MOTORSERIES[3][1][j]
                       , GlobalVariable.MOTORSERIES[4][1][j]
                       , GlobalVariable.MOTORSERIES[5][1][j]
                       , GlobalVariable.MOTORSERIES[6][1][j]
                       , GlobalVariable.MOTORSERIES[7][1][j]
                       , GlobalVariable.MOTORSERIES[8][1][j]);
            }
            pop("SDP");
            push("SDH");
            for (int j = 0; j < GlobalVariable.MOTORSERIES[0][2].Length; j++)
            {
                addChild(GlobalVariable.MOTORSERIES[0][2][j]
                       , GlobalVariable.MOTORSERIES[1][2][j]
                       , GlobalVariable.MOTORSERIES[2][2][j]
                       , GlobalVariable.MOTORSERIES[3][2][j]
                       , GlobalVariable.MOTORSERIES[4][2][j]
                       , GlobalVariable.MOTORSERIES[5][2][j]
                       , GlobalVariable.MOTORSERIES[6][2][j]
                       , GlobalVariable.MOTORSERIES[7][2][j]
                       , GlobalVariable.MOTORSERIES[8][2][j]);
            }
            pop("SDH");
            push("SDA");
            for (int j = 0; j < GlobalVariable.MOTORSERIES[0][3].Length; j++)
            {
                addChild(GlobalVariable.MOTORSERIES[0][3][j]
                       , GlobalVariable.MOTORSERIES[1][3][j]
                       , GlobalVariable.MOTORSERIES[2][3][j]
                       , GlobalVariable.MOTORSERIES[3][3][j]
                       , GlobalVariable.MOTORSERIES[4][3][j]
                       , GlobalVariable.MOTORSERIES[5][3][j]
                       , GlobalVariable.MOTORSERIES[6][3][j]
                       , GlobalVariable.MOTORSERIES[7][3][j]
                       , GlobalVariable.MOTORSERIES[8][3][j]);
            }
            pop("SDA");
        }

        /// <summary>
        /// Loads one record: the group chosen by seriesIndex (0 to 3) and the row capacityIndex
        /// within it. Example: (1, 2) yields PROG with one SDP child holding the record at
        /// MOTORSERIES[f][1][2]. Any other seriesIndex leaves PROG with no children and its childs
        /// still null.
        /// </summary>
        public
        MotorSeries(int seriesIndex, int capacityIndex)
        {
            // Same root setup as the default constructor, so parse returns a PROG node here too.
            Sstack = new Stack<SeriesTree>();
            SeriesTree syms = new SeriesTree("PROG");
            Sstack.Push(syms);
           
            if (seriesIndex == 0)
            {
                push("SDE");
                // capacityIndex must be below the row length of every field in the group, or the
                // array access throws.
                addChild(GlobalVariable.MOTORSERIES[0][0][capacityIndex]
                       , GlobalVariable.MOTORSERIES[1][0][capacityIndex]
                       , GlobalVariable.MOTORSERIES[2][0][capacityIndex]
                       , GlobalVariable.MOTORSERIES[3][0][capacityIndex]
                       , GlobalVariable.MOTORSERIES[4][0][capacityIndex]
                       , GlobalVariable.MOTORSERIES[5][0][capacityIndex]
                       , GlobalVariable.MOTORSERIES[6][0][capacityIndex]
                       , GlobalVariable.MOTORSERIES[7][0][capacityIndex]
                       , GlobalVariable.MOTORSERIES[8][0][capacityIndex]);
                pop("SDE");
            }
            else if (seriesIndex == 1)
            {
                push("SDP");
                addChild(GlobalVariable.MOTORSERIES[0][1][capacityIndex]
                       , GlobalVariable.MOTORSERIES[1][1][capacityIndex]
                       , GlobalVariable.MOTORSERIES[2][1][capacityIndex]
                       , GlobalVariable.MOTORSERIES[3][1][capacityIndex]
                       , GlobalVariable.MOTORSERIES[4][1][capacityIndex]
                       , GlobalVariable.MOTORSERIES[5][1][capacityIndex]
                       , GlobalVariable.MOTORSERIES[6][1][capacityIndex]
                       , GlobalVariable.MOTORSERIES[7][1][capacityIndex]
                       , GlobalVariable.MOTORSERIES[8][1][capacityIndex]);
                pop("SDP");
            }
            else if (seriesIndex == 2)
            {
                push("SDH");
                addChild(GlobalVariable.MOTORSERIES[0][2][capacityIndex]
                       , GlobalVariable.MOTORSERIES[1][2][capacityIndex]
                       , GlobalVariable.MOTORSERIES[2][2][capacityIndex]
                       , GlobalVariable.MOTORSERIES[3][2][capacityIndex]
                       , GlobalVariable.MOTORSERIES[4][2][capacityIndex]
                       , GlobalVariable.MOTORSERIES[5][2][capacityIndex]
                       , GlobalVariable.MOTORSERIES[6][2][capacityIndex]
                       , GlobalVariable.MOTORSERIES[7][2][capacityIndex]
                       , GlobalVariable.MOTORSERIES[8][2][capacityIndex]);
                pop("SDH");
            }
            else if (seriesIndex == 3)
            {
                push("SDA");
                addChild(GlobalVariable.MOTORSERIES[0][3][capacityIndex]
                       , GlobalVariable.MOTORSERIES[1][3][capacityIndex]
                       , GlobalVariable.MOTORSERIES[2][3][capacityIndex]
                       , GlobalVariable.MOTORSERIES[3][3][capacityIndex]
                       , GlobalVariable.MOTORSERIES[4][3][capacityIndex]
                       , GlobalVariable.MOTORSERIES[5][3][capacityIndex]
                       , GlobalVariable.MOTORSERIES[6][3][capacityIndex]
                       , GlobalVariable.MOTORSERIES[7][3][capacityIndex]
                       , GlobalVariable.MOTORSERIES[8][3][capacityIndex]);
                pop("SDA");
            }
        }

        // [ SeriesTree を作る push/pop/addChild ]
        public
        SeriesTree push(String pType)
        {
            // A group node holds only a type; it is linked into the tree later by pop.
            SeriesTree symbol = new SeriesTree(pType);
            Sstack.Push(symbol);
            return symbol;
        }

        public
        SeriesTree pop(String pType)
        {

            // pType is not checked; whatever is on top is removed and, when a node remains beneath
            // it, attached as that node's last child.
            SeriesTree symbol = Sstack.Pop();
            if (Sstack.Count > 0)
            {
                Sstack.Peek().addChild(symbol);
            }
            return symbol;
        }

        public
        SeriesTree addChild(String pSeries, String pCapacity, String pInertia, String pRatedTorque, String pMaxTorque, String pMaxSpeed, String pEtam, String pEc, String pPtyp)
        {
            // Records get a null type and become direct children of the currently open group node;
            // the stack must not be empty.
            SeriesTree symbol = new SeriesTree(pSeries, pCapacity, pInertia, pRatedTorque, pMaxTorque, pMaxSpeed, pEtam, pEc, pPtyp);
            Sstack.Peek().addChild(symbol);
            return symbol;
        }

        public
        SeriesTree parse()
        {
            // After either constructor only PROG remains, so this returns the root; a second call
            // finds the stack empty and Stack.Pop throws InvalidOperationException.
            return Sstack.Pop();
        }
    }
}
