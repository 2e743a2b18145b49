/*
 * Evaluates a parsed script tree against user-entered parameters, then checks each catalogue motor
 * model against the load values the script computed. run() first loads the selected device's
 * parameters into the shared symbol table and then walks the tree. Each assignment is written to a
 * calculation trace. match() and SetCapacityMatch() read symbols such as mV, JL, TL or TUP/TDN1,
 * tA and tD, compare each model's speed, torque, inertia ratio, RMS torque and regenerative power,
 * and add lines to a match trace and one row per group to nine column lists. On the match path the
 * stages chain match_TL → match_TA → match_Trms → match_regenerative, and each stage stores
 * symbols that the next one reads, so they must run in that order and only after run().
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TorviZa
{
    public class Interpreter
    {
        public static int[] a = new int[20];
        /// <summary>
        /// Reset to zero at the start of every group in match and SetCapacityMatch;
        /// CarryResultToTable is only called while it is zero and it is incremented right after, so
        /// each group contributes at most one row.
        /// </summary>
        int CarryResultToTableCount; // models of the current group added to the result table

        /// <summary>
        /// Receives the nine column arrays in a fixed order: series, JL, Tmax, Trms, JL/JM,
        /// Tmax/Ttype, Trms/Ttype, Pr, Pr/Ptype. Consumers of GlobalVariable.MATCH_RESULT index
        /// columns by this order.
        /// </summary>
        private List<string[]> MatchResultTable = new List<string[]>();

        private Tree parseTree;
        /// <summary>
        /// Parallel column lists filled only by CarryResultToTable, one Add per list per call, so
        /// index i in every list belongs to the same model row.
        /// </summary>
        List<String> jl = new List<String>();
        List<String> tmax = new List<String>();
        List<String> trms = new List<String>();
        List<string> series = new List<string>();
        List<string> jl_jm = new List<string>(); //JL/JM
        List<string> tmax_device_ttype = new List<string>();  //Tmax_device/Ttype
        List<string> trms_ttype = new List<string>();   //Trms/Ttype
        List<string> pr_ptype = new List<string>(); //Pr/Prtype
        List<string> pr = new List<string>(); //Pr
        /// <summary>
        /// Shared by run and every matching stage: it holds script variables, loaded input
        /// parameters and intermediate results (TDN, TMAU, TMAD, TMDU, TMDD, TA, TD, Tmax_device,
        /// Trms, Pr) that later stages read back by name.
        /// </summary>
        private SymbolTable symbolTable = new SymbolTable();
        /// <summary>
        /// Calculation trace built by run(): one "name=expression=value" line per assignment plus
        /// string literals; copied to GlobalVariable.INTERPRETER_VALUE as it grows.
        /// </summary>
        private string str_CountProcessText = "";
        /// <summary>
        /// Match trace appended to by every stage; this class never resets it, so everything from
        /// one instance accumulates in a single string.
        /// </summary>
        private string str_MatchProcessText = "";

        /// <summary>
        /// 解譯器
        /// </summary>
        /// <param name="pTree">抽象語法樹</param>
        public Interpreter(Tree pTree)
        {
            parseTree = pTree;
        }
        /// <summary>
        /// 解譯執行
        /// </summary>
        /// <returns>執行結果</returns>
        public object run()
        {
            // CB_7DEVICE picks the row of SYMBOL and VALUE_AfterUnit to load. The same value later
            // selects the servo branch (1 or 8) or the single-torque branch in every matching
            // method.
            int device = GlobalVariable.CB_7DEVICE;
            for (int k = 0; k < GlobalVariable.SYMBOL[device].Length; k++) // load user input Parameters
            {
                // Each value goes in as a boxed double, which the (double) casts in the matching
                // methods depend on. double.Parse uses the current culture and throws
                // FormatException on text that is not a number, before any script runs.
                symbolTable[GlobalVariable.SYMBOL[device][k]] = double.Parse(GlobalVariable.VALUE_AfterUnit[device][k]);
            }              
            // Parameters are loaded first, so script statements can read them and can also
            // overwrite them by assignment.
            return run(parseTree);
        }
        /// <summary>
        /// Checks each model by a chain of stages. A model reaches a stage only if it passed the
        /// one before. Only the first model in a group that reaches match_regenerative is written
        /// to the table, whether or not it passes there.
        /// </summary>
        public object match(SeriesTree SeriesTree)
        {
            // Result code for the last stage that set it: 0 here, 1 for high mV, 2 or 3 from
            // match_TL, 4 from match_TA or match_regenerative, 5 from match_Trms. Each later
            // assignment overwrites the earlier one.
            GlobalVariable.WhenNoMatchNumber = 0;
            // The test is inclusive, so mV of exactly 6000 sets code 1. The model loop below still
            // runs either way.
            if (((double)symbolTable["mV"]) >= 6000) 
            {
                GlobalVariable.WhenNoMatchNumber = 1;
            }         
            // Outer children are groups and inner children are models within a group. The row
            // counter is cleared per group so that each group can add its own row.
            foreach (SeriesTree s_tree1 in SeriesTree.childs)                       
                {
                CarryResultToTableCount = 0;
                foreach (SeriesTree seriesTree1 in s_tree1.childs)
                {
                    // maxSpeed is parsed from the model's text on each test. A model whose
                    // maxSpeed equals mV goes to the failure branch.
                    if (double.Parse(seriesTree1.maxSpeed) > ((double)symbolTable["mV"]))
                    {
                       str_MatchProcessText += "--------------------------------------------------------\n";
                       str_MatchProcessText += "馬達最高轉速" + double.Parse(seriesTree1.maxSpeed) +
                           "rpm > mV:" + ((double)symbolTable["mV"]).ToString("0.####") + "rpm\n"; // greater than                      
                       // Only a model faster than mV enters the chain. match_TL calls onward as
                       // each check passes, so the trace for this model continues from inside
                       // those calls.
                       match_TL(seriesTree1);                        
                    }
                    else
                    {
                       str_MatchProcessText += "--------------------------------------------------------\n";
                       str_MatchProcessText += "馬達最高轉速" + double.Parse(seriesTree1.maxSpeed) +
                            "rpm < mV:" + ((double)symbolTable["mV"]).ToString("0.####") + "rpm\n"; // less than
                        str_MatchProcessText += seriesTree1.series + "\n"; //failed               
                    }
                }
            }
            // List.ToArray copies each column, so MATCH_RESULT keeps the rows collected up to this
            // point in the column order described above.
            GlobalVariable.INTERPRETER_VALUE_MATCHPROCESS = str_MatchProcessText;
            MatchResultTable.Add(series.ToArray());
            MatchResultTable.Add(jl.ToArray());
            MatchResultTable.Add(tmax.ToArray());
            MatchResultTable.Add(trms.ToArray());
            MatchResultTable.Add(jl_jm.ToArray());
            MatchResultTable.Add(tmax_device_ttype.ToArray());
            MatchResultTable.Add(trms_ttype.ToArray());
            MatchResultTable.Add(pr.ToArray());
            MatchResultTable.Add(pr_ptype.ToArray());
            GlobalVariable.MATCH_RESULT = MatchResultTable.ToArray();

            // After this, the nulled lists cannot take another Add or ToArray, so each instance
            // supports one match or SetCapacityMatch call.
            jl = null; tmax = null; trms = null; series = null; jl_jm = null; tmax_device_ttype = null; trms_ttype = null;
            return null;
        }

        /// <summary>
        /// Check if a motor capacity to drive the machine load and condition
        /// if can do real => Capacity match ok
        /// </summary>
        /// <param name="SeriesTree"></param>
        /// <returns></returns>
        public object SetCapacityMatch(SeriesTree SeriesTree)
        {
            // All three flags start false. They are rewritten for every model inside the loops, so
            // after the loops they describe the last model checked.
            GlobalVariable.IsSpeedOver = false; GlobalVariable.Is_TL_Over = false; GlobalVariable.Is_Tmax_Over = false;
            // Devices 1 and 8 use two load torques, TUP and a TDN derived from TDN1 and η. Every
            // other device uses one load torque TL for both directions.
            if (GlobalVariable.CB_7DEVICE == 1 || GlobalVariable.CB_7DEVICE == 8)
            {
                foreach (SeriesTree s_tree1 in SeriesTree.childs)
                {
                    CarryResultToTableCount = 0;
                    // Unlike match, every check runs for every model and failures do not stop
                    // later checks. The OK verdict is decided once, after all results have been
                    // written to the trace.
                    foreach (SeriesTree seriesTree1 in s_tree1.childs)
                    {
                        str_MatchProcessText += "--------------------------------------------------------\n";

                        double mV = (double)symbolTable["mV"];
                        string mV_str = mV.ToString();
                        // Magnitudes above 0.0001, and exactly zero, print with up to four
                        // decimals. Smaller nonzero values print in scientific form. For example,
                        // 12.345678 gives "12.3457" and 0.00005 gives "5E-5", and 0.0001 itself
                        // falls to the scientific form as "1E-4".
                        if (mV > 0.0001 || mV < -0.0001 || mV == 0)
                            mV_str = mV.ToString("0.####");
                        else
                            mV_str = mV.ToString("0.###E+0");

                        if (double.Parse(seriesTree1.maxSpeed) > mV)
                        {
                            str_MatchProcessText += "馬達最高轉速" + double.Parse(seriesTree1.maxSpeed) +
                                "rpm > mV:" + mV_str + "rpm\n"; // greater than
                            GlobalVariable.IsSpeedOver = false;
                        }
                        else
                        {
                            str_MatchProcessText += "馬達最高轉速" + double.Parse(seriesTree1.maxSpeed) +
                                 "rpm < mV:" + mV_str + "rpm\n"; // less than
                            GlobalVariable.IsSpeedOver = true;
                        }


                        double TUP = (double)symbolTable["TUP"];
                        double TDN1 = (double)symbolTable["TDN1"];
                        double ratedTorque = double.Parse(seriesTree1.ratedTorque);
                        double JL = (double)symbolTable["JL"];
                        double inertia = double.Parse(seriesTree1.inertia);
                        double η = (double)symbolTable["η"];
                        double TDN = 0;
                        // A positive TDN1 is divided by η and a negative one is multiplied. With η
                        // = 0.9, TDN1 = 9 gives TDN = 10 and TDN1 = -9 gives -8.1. Zero stays
                        // zero.
                        if (TDN1 > 0) TDN = TDN1 / η; else TDN = TDN1 * η;
                        symbolTable["TDN"] = TDN;

                        string TUP_str = TUP.ToString();
                        if (TUP > 0.0001 || TUP < -0.0001 || TUP == 0)
                            TUP_str = TUP.ToString("0.####");
                        else
                            TUP_str = TUP.ToString("0.###E+0");

                        string TDN_str = TDN.ToString();
                        if (TDN > 0.0001 || TDN < -0.0001 || TDN == 0)
                            TDN_str = TDN.ToString("0.####");
                        else
                            TDN_str = TDN.ToString("0.###E+0");

                        // Rated torque must be strictly above TUP and then above TDN. Failing TUP
                        // skips the TDN comparison, and either failure sets Is_TL_Over.
                        if (ratedTorque > TUP)
                        {
                            str_MatchProcessText += "馬達額定轉矩" + ratedTorque + " > TUP:" + TUP_str + "\n"; // greater than


                            if (ratedTorque > TDN)
                            {
                                str_MatchProcessText += "馬達額定轉矩" + ratedTorque + " > TDN:" + TDN_str + "\n"; // greater than
                                GlobalVariable.Is_TL_Over = false;
                            }
                            else
                            {
                                str_MatchProcessText += "馬達額定轉矩" + ratedTorque + " < TDN:" + TDN_str + "\n"; // less than
                                GlobalVariable.Is_TL_Over = true;
                            }
                        }
                        else
                        {
                            str_MatchProcessText += "馬達額定轉矩" + ratedTorque +
                                " < TUP:" + TUP_str + "\n"; // less than
                            GlobalVariable.Is_TL_Over = true;
                        }

                       
                        // Load-to-motor inertia ratio must be below 20. A zero inertia gives
                        // Infinity, or NaN when JL is also zero, and both take the else branch
                        // because those comparisons are false.
                        if (JL / inertia < 20)
                        {
                            str_MatchProcessText += "馬達慣量比=JL/JM=" + (JL / inertia).ToString("#0.0") +
                                 " < 20(倍)\n";

                        }
                        else
                        {
                            str_MatchProcessText += "馬達慣量比=JL/JM=" + (JL / inertia).ToString("#0.0") +
                                 " > 20(倍)\n";
                        }

                        //---------------------------
                        double tA = (double)symbolTable["tA"];
                        double tD = (double)symbolTable["tD"];
                        double maxTorque = double.Parse(seriesTree1.maxTorque);
                        // Four peak torques for the two load directions: the shared term
                        // 0.1047*(inertia+JL)*mV/t is added over tA and subtracted over tD. For
                        // example, inertia+JL = 0.001, mV = 3000, tA = 0.1 and TUP = 0.5 give TAU
                        // = 3.141 + 0.5 = 3.641.
                        double TAU = 0.1047 * (inertia + JL) * mV / tA + TUP;
                        double TAD = -0.1047 * (inertia + JL) * mV / tD + TUP;
                        double TDU = 0.1047 * (inertia + JL) * mV / tA + TDN;
                        double TDD = -0.1047 * (inertia + JL) * mV / tD + TDN;
                        string TAU_str = TAU.ToString();
                        if (TAU > 0.0001 || TAU < -0.0001 || TAU == 0)
                            TAU_str = TAU.ToString("0.####");
                        else
                            TAU_str = TAU.ToString("0.###E+0");
                        string TAD_str = TAD.ToString();
                        if (TAD > 0.0001 || TAD < -0.0001 || TAD == 0)
                            TAD_str = TAD.ToString("0.####");
                        else
                            TAD_str = TAD.ToString("0.###E+0");
                        string TDU_str = TDU.ToString();
                        if (TDU > 0.0001 || TDU < -0.0001 || TDU == 0)
                            TDU_str = TDU.ToString("0.####");
                        else
                            TDU_str = TDU.ToString("0.###E+0");
                        string TDD_str = TDD.ToString();
                        if (TDD > 0.0001 || TDD < -0.0001 || TDD == 0)
                            TDD_str = TDD.ToString("0.####");
                        else
                            TDD_str = TDD.ToString("0.###E+0");
                        // Stored under the same names match_TA uses, so the symbol table holds
                        // this model's peaks after the iteration.
                        symbolTable["TMAU"] = TAU;
                        symbolTable["TMAD"] = TAD;
                        symbolTable["TMDU"] = TDU;
                        symbolTable["TMDD"] = TDD;

                        // Max returns the argument with the largest magnitude, keeping its sign,
                        // and Abs turns it into a size. For example, Max(3.6, -2.9, 1.2, -4.1) is
                        // -4.1, which stores 4.1. CarryResultToTable reads this value.
                        symbolTable["Tmax_device"] = Math.Abs(Max(TAU, TAD, TDU, TDD));
                        //------Tmax_device test
                        if (Math.Abs(TAU) < maxTorque && Math.Abs(TAD) < maxTorque && Math.Abs(TDU) < maxTorque && Math.Abs(TDD) < maxTorque)
                        {
                            str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 行程加速最大扭矩絕對值:" + TAU_str + "\n"; // greater than
                            str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 行程減速最大扭矩絕對值:" + TAD_str + "\n"; // greater than
                            str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 負行程加速最大扭矩絕對值:" + TDU_str + "\n"; // greater than
                            str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 負行程減速最大扭矩絕對值:" + TDD_str + "\n"; // greater than
                            GlobalVariable.Is_Tmax_Over = false;
                        }
                        else
                        {
                            str_MatchProcessText += "馬達最大轉矩" + maxTorque + " < 行程加速最大扭矩" + 
                                "\n"; // less than
                            GlobalVariable.Is_Tmax_Over = true;
                        }
                        //------End of Tmax 
                        //------Trms test
                        double tE = (double)symbolTable["tE"];
                        double tP = (double)symbolTable["tP"];
                        double TW = (double)symbolTable["TW"];
                        double tR = (double)symbolTable["tR"];
                        double tS = (double)symbolTable["tS"];
                        // RMS torque: each squared torque is weighted by the time it lasts, with
                        // both directions summed for tA, tD and tE, and TW is weighted over 2*tR +
                        // 2*tS. The total is divided by the cycle time tP, so tP = 0 gives
                        // Infinity or NaN.
                        double Trms = Math.Sqrt(((TAU * TAU + TDU * TDU) * tA
                            + (TAD * TAD + TDD * TDD) * tD
                            + (TUP * TUP + TDN * TDN) * tE
                            + TW * TW * (2 * tR + 2 * tS)) / tP);
                        symbolTable["Trms"] = Trms;

                        // Ratio of RMS to rated torque; below 0.85 passes. It is printed as a
                        // percentage with one decimal, so 0.8 shows as "80.0%".
                        double T1 = Trms / ratedTorque;

                        if (T1 < 0.85)
                        {
                            str_MatchProcessText += "實效負荷率=Trms/Ttype=" + (T1 * 100).ToString("#0.0") + "% < 85%\n"; // less than           
                        }
                        else
                        {
                            str_MatchProcessText += "實效負荷率=Trms/Ttype=" + (T1 * 100).ToString("#0.0") + "% > 85%\n"; // greater than                    
                        }

                        //------End of Trms test
                        //---------------------------
                        //    Pr 回生   
                        double etam = double.Parse(seriesTree1.etam);
                        double Ec = double.Parse(seriesTree1.Ec);
                        double Ptyp = double.Parse(seriesTree1.Ptyp);
                        // Energy per segment: ramp segments over tA and tD use half of mV, and
                        // constant segments over tE use the full mV. Only negative results count
                        // below, so P1 sums the regenerated energy and Pt is its size.
                        double PA = 0.1047 * mV / 2 * TAU * tA;
                        double PD = 0.1047 * mV / 2 * TAD * tD;
                        double PE = 0.1047 * mV * TUP * tE;
                        double PB = 0.1047 * mV / 2 * TDU * tA;
                        double PC = 0.1047 * mV / 2 * TDD * tD;
                        double PF = 0.1047 * mV * TDN * tE;
                        double P1 = 0;
                        if (PA < 0) P1 = P1 + PA;
                        if (PD < 0) P1 = P1 + PD;
                        if (PE < 0) P1 = P1 + PE;
                        if (PB < 0) P1 = P1 + PB;
                        if (PC < 0) P1 = P1 + PC;
                        if (PF < 0) P1 = P1 + PF;
                        double Pt = -P1;
                        // Pr = (etam*Pt − Ec)/tP, clamped at 0. For example, etam = 0.9, Pt = 100,
                        // Ec = 20 and tP = 2 give Pr = 35; with Ptyp = 50, PRT = 0.7, shown as
                        // 70.0%.
                        double Pr = (etam * Pt - Ec) / tP;
                        if (Pr < 0) Pr = 0;
                        double PRT = Pr / Ptyp;
                        symbolTable["Pr"] = Pr;
                        // A ratio of 1 or more only adds a note to the trace and does not take
                        // part in the OK verdict below.
                        if (PRT < 1)
                        {
                            str_MatchProcessText += "回生負荷率=Pr/Ptyp=" + (PRT * 100).ToString("#0.0") + "% < 100%\n"; // less than
                        }
                        else
                        {
                            str_MatchProcessText += "回生負荷率=Pr/Ptyp=" + (PRT * 100).ToString("#0.0") + "% > 100% =>須外接回升電阻\n"; // greater than
                        }
                        //---------- Pr 回生 
                        if (double.Parse(seriesTree1.maxSpeed) > mV && JL / inertia < 20 &&
                            GlobalVariable.Is_TL_Over == false && GlobalVariable.Is_Tmax_Over == false
                            && T1 < 0.85)
                        {
                            str_MatchProcessText += seriesTree1.series + " OK\n";
                        }
                        else
                            str_MatchProcessText += seriesTree1.series + "\n";

                        // The counter is reset per group, so each group adds one row to the table:
                        // its first model.
                        if (CarryResultToTableCount <= 0)
                        {
                            // The row is taken from the Tmax_device, Trms and Pr just stored for
                            // this model, so those stores must come before this call.
                            CarryResultToTable(seriesTree1);
                            CarryResultToTableCount++; //Carry this series result only once.
                        }

                    } //end of foreach(SeriesTree seriesTree1 in s_tree1.childs)
                } //end of foreach(SeriesTree s_tree1 in SeriesTree.childs)
            }//SERVO
            else
            {
                // Single-torque branch: TL stands for both directions, and only an acceleration
                // peak TA and a deceleration peak TD are computed.
                foreach (SeriesTree s_tree1 in SeriesTree.childs)
                {
                    CarryResultToTableCount = 0;
                    foreach (SeriesTree seriesTree1 in s_tree1.childs)
                    {
                        str_MatchProcessText += "--------------------------------------------------------\n";

                        double mV = (double)symbolTable["mV"];
                        string mV_str = mV.ToString();
                        if (mV > 0.0001 || mV < -0.0001 || mV == 0)
                            mV_str = mV.ToString("0.####");
                        else
                            mV_str = mV.ToString("0.###E+0");

                        if (double.Parse(seriesTree1.maxSpeed) > mV)
                        {
                            str_MatchProcessText += "馬達最高轉速" + double.Parse(seriesTree1.maxSpeed) +
                                "rpm > mV:" + mV_str + "rpm\n"; // greater than
                            GlobalVariable.IsSpeedOver = false;
                        }
                        else
                        {
                            str_MatchProcessText += "馬達最高轉速" + double.Parse(seriesTree1.maxSpeed) +
                                 "rpm < mV:" + mV_str + "rpm\n"; // less than
                            GlobalVariable.IsSpeedOver = true;
                        }

                        double TL = (double)symbolTable["TL"];
                        double ratedTorque = double.Parse(seriesTree1.ratedTorque);
                        double JL = (double)symbolTable["JL"];
                        double inertia = double.Parse(seriesTree1.inertia);

                          string TL_str = TL.ToString();
                        if (TL > 0.0001 || TL < -0.0001 || TL == 0)
                            TL_str = TL.ToString("0.####");
                        else
                            TL_str = TL.ToString("0.###E+0");

                        // Strictly greater is required, so rated torque equal to TL sets
                        // Is_TL_Over.
                        if (ratedTorque > TL)
                        {
                            str_MatchProcessText += "馬達額定轉矩" + ratedTorque + " > TL:" + TL_str + "\n"; // greater than
                            GlobalVariable.Is_TL_Over = false;
                        }
                        else
                        {
                            str_MatchProcessText += "馬達額定轉矩" + ratedTorque + " < TL:" + TL_str + "\n"; // less than
                            GlobalVariable.Is_TL_Over = true;
                        }
                     


                        if (JL / inertia < 20)
                        {
                            str_MatchProcessText += "馬達慣量比=JL/JM=" + (JL / inertia).ToString("#0.0") +
                                " < 20(倍)\n";

                        }
                        else
                        {
                            str_MatchProcessText += "馬達慣量比=JL/JM=" + (JL / inertia).ToString("#0.0") +
                                 " > 20(倍)\n";
                        }

                        double tA = (double)symbolTable["tA"];
                        double maxTorque = double.Parse(seriesTree1.maxTorque);
                        // For example, a shared term of 3.141 with TL = 0.5 gives TA = 3.641 and
                        // TD = -2.641.
                        double TA = 0.1047 * (inertia + JL) * mV / tA + TL;
                        double TD = -0.1047 * (inertia + JL) * mV / tA + TL;

                        string TA_str = TA.ToString();
                        if (TA > 0.0001 || TA < -0.0001 || TA == 0)
                            TA_str = TA.ToString("0.####");
                        else
                            TA_str = TA.ToString("0.###E+0");
                        string TD_str = TD.ToString();
                        if (TD > 0.0001 || TD < -0.0001 || TD == 0)
                            TD_str = TD.ToString("0.####");
                        else
                            TD_str = TD.ToString("0.###E+0");
                        
                        symbolTable["TA"] = TA;
                        symbolTable["TD"] = TD;

                        symbolTable["Tmax_device"] = Math.Abs(Max(TA, TD));
           

                        // TA and TD are compared signed, not by magnitude. Either one failing sets
                        // Is_Tmax_Over, and the second test cannot clear what the first set.
                        if (TA < maxTorque)
                        {
                            str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 行程加速最大扭矩:" + TA_str + "\n"; // greater than
                            GlobalVariable.Is_Tmax_Over = false;
                        }
                        else
                        {
                            str_MatchProcessText += "馬達最大轉矩" + maxTorque + " < 行程加速最大扭矩:" + TA_str + "\n"; // less than
                            GlobalVariable.Is_Tmax_Over = true;
                        }
                        if (TD < maxTorque)
                        {
                            str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 行程減速最大扭矩:" + TD_str + "\n"; // greater than
                        }
                        else
                        {
                            str_MatchProcessText += "馬達最大轉矩Tmax:" + maxTorque + " < 行程減速最大扭矩:" + TD_str + "\n"; // less than
                            GlobalVariable.Is_Tmax_Over = true;
                        }


                        // match_Trms

                        double tD = (double)symbolTable["tD"];
                        double tE = (double)symbolTable["tE"];
                        double tP = (double)symbolTable["tP"];
                        // For example, TA = 3.641 over tA = 0.1, TL = 0.5 over tE = 1, TD = -2.641
                        // over tD = 0.1 and tP = 2 give sqrt((1.3257 + 0.25 + 0.6975)/2) ≈ 1.066.
                        double Trms = Math.Sqrt((TA * TA * tA + TL * TL * tE
                            + TD * TD * tD) / tP);
                        symbolTable["Trms"] = Trms;
                        double T1 = Trms / ratedTorque;

                        if (T1 < 0.85)
                        {
                            str_MatchProcessText += "實效負荷率=Trms/Ttype=" + (T1 * 100).ToString("#0.0") + "% < 85%\n"; // less than           
                        }
                        else
                        {
                            str_MatchProcessText += "實效負荷率=Trms/Ttype=" + (T1 * 100).ToString("#0.0") + "% > 85%\n"; // greater than        
                        }

                        double etam = double.Parse(seriesTree1.etam);
                        double Ec = double.Parse(seriesTree1.Ec);
                        double Ptyp = double.Parse(seriesTree1.Ptyp);
                        // Same regenerative rule with three segments: PA and PD on the ramps use
                        // half of mV, and PE over tE uses the full mV.
                        double PA = 0.1047 * mV / 2 * TA * tA;
                        double PD = 0.1047 * mV / 2 * TD * tD;
                        double PE = 0.1047 * mV * TL * tE;

                        double P1 = 0;
                        if (PA < 0) P1 = P1 + PA;
                        if (PD < 0) P1 = P1 + PD;
                        if (PE < 0) P1 = P1 + PE;
                        double Pt = -P1;
                        double Pr = (etam * Pt - Ec) / tP;
                        if (Pr < 0) Pr = 0;
                        double PRT = Pr / Ptyp;
                        symbolTable["Pr"] = Pr;
                        if (PRT < 1)
                        {
                            str_MatchProcessText += "回生負荷率=Pr/Ptyp=" + (PRT * 100).ToString("#0.0") + "% < 100%\n"; // less than
                        }
                        else
                        {
                            str_MatchProcessText += "回生負荷率=Pr/Ptyp=" + (PRT * 100).ToString("#0.0") + "% > 100% =>須外接回升電阻\n"; // greater than
                        }


                        // The verdict here repeats the comparisons directly instead of reading the
                        // flags, and it leaves out the regenerative ratio as the servo branch
                        // does.
                        if (double.Parse(seriesTree1.maxSpeed) > mV && JL / inertia < 20 &&
                            ratedTorque > TL && TA < maxTorque && TD < maxTorque && T1 < 0.85)
                        {
                            str_MatchProcessText += seriesTree1.series + " OK\n";                          
                        }
                        else
                            str_MatchProcessText += seriesTree1.series + "\n";

                        if (CarryResultToTableCount <= 0)
                        {
                            CarryResultToTable(seriesTree1);
                            CarryResultToTableCount++; //Carry this series result only once.
                        }

                    } //end of foreach(SeriesTree seriesTree1 in s_tree1.childs)
                } //end of foreach(SeriesTree s_tree1 in SeriesTree.childs)
    
            }//STEP-SRV

            // Same publishing and teardown as match, so either method ends the instance's ability
            // to collect rows.
            GlobalVariable.INTERPRETER_VALUE_MATCHPROCESS = str_MatchProcessText;
            MatchResultTable.Add(series.ToArray());
            MatchResultTable.Add(jl.ToArray());
            MatchResultTable.Add(tmax.ToArray());
            MatchResultTable.Add(trms.ToArray());
            MatchResultTable.Add(jl_jm.ToArray());
            MatchResultTable.Add(tmax_device_ttype.ToArray());
            MatchResultTable.Add(trms_ttype.ToArray());
            MatchResultTable.Add(pr.ToArray());
            MatchResultTable.Add(pr_ptype.ToArray());
            GlobalVariable.MATCH_RESULT = MatchResultTable.ToArray();

            jl = null; tmax = null; trms = null; series = null; jl_jm = null; tmax_device_ttype = null; trms_ttype = null;

            return null;
        }

        /// <summary>
        /// First stage on the match path. It checks rated torque against the load torque, then the
        /// inertia ratio. It passes on to match_TA only when both hold; on any failure it writes
        /// the series name as failed, which ends the chain for this model.
        /// </summary>
        private void match_TL(SeriesTree seriesTree1) //各馬達
        {
            if (GlobalVariable.CB_7DEVICE == 1 || GlobalVariable.CB_7DEVICE == 8) //SERVO
            {
                double TUP = (double)symbolTable["TUP"];
                double TDN1 = (double)symbolTable["TDN1"];
                double ratedTorque = double.Parse(seriesTree1.ratedTorque);
                double JL = (double)symbolTable["JL"];
                double η = (double)symbolTable["η"];
                double inertia = double.Parse(seriesTree1.inertia);
                double TDN = 0;
                if (TDN1 > 0) TDN = TDN1 / η; else TDN = TDN1 * η;
                // Stored because match_TA, match_Trms and match_regenerative read TDN back from
                // the symbol table instead of recomputing it.
                symbolTable["TDN"] = TDN;

                string TUP_str = TUP.ToString();
                if (TUP > 0.0001 || TUP < -0.0001 || TUP == 0)
                    TUP_str = TUP.ToString("0.####");
                else
                    TUP_str = TUP.ToString("0.###E+0");
                
                string TDN_str = TDN.ToString();
                if (TDN > 0.0001 || TDN < -0.0001 || TDN == 0)
                    TDN_str = TDN.ToString("0.####");
                else
                    TDN_str = TDN.ToString("0.###E+0");

                if (ratedTorque > TUP)
                {
                    str_MatchProcessText += "馬達額定轉矩" + ratedTorque + " > TUP:" + TUP_str + "\n"; // greater than
                    if (ratedTorque > TDN)
                    {
                        str_MatchProcessText += "馬達額定轉矩" + ratedTorque + " > TDN:" + TDN_str + "\n"; // greater than
                        if (JL / inertia < 20)
                        {
                            str_MatchProcessText +=  "馬達慣量比=JL/JM=" + (JL / inertia).ToString("#0.0") +
                                " < 20(倍)\n";
                            match_TA(seriesTree1);

                        }
                        else
                        {
                            str_MatchProcessText += "馬達慣量比=JL/JM=" + (JL / inertia).ToString("#0.0") +
                                " > 20(倍)\n";
                            str_MatchProcessText += seriesTree1.series + "\n"; //failed
                        }
                    }
                    else
                    {
                        str_MatchProcessText += "馬達額定轉矩" + ratedTorque +
                            " < TDN:" + TDN_str + "\n"; // less than
                        str_MatchProcessText += seriesTree1.series + "\n"; //failed
                    }
                }
                else
                {
                    str_MatchProcessText += "馬達額定轉矩" + ratedTorque +
                        " < TUP:" + TUP_str + "\n"; // less than
                    str_MatchProcessText += seriesTree1.series + "\n"; //failed
                }
                //-----------------------------
                if (TUP >= 33.4 || TDN >= 33.4)
                {
                    GlobalVariable.WhenNoMatchNumber = 2; return;
                }

                // For example, JL = 0.25 gives 0.25/0.01216 ≈ 20.56, which is at least 20 and sets
                // code 3. The return means code 2 takes precedence when both apply.
                if (JL / 0.01216 >= 20)
                {
                    GlobalVariable.WhenNoMatchNumber = 3; return;
                }

            }
            else//STEP_SRV
            {
                double TL = (double)symbolTable["TL"];
                double ratedTorque = double.Parse(seriesTree1.ratedTorque);
                double JL = (double)symbolTable["JL"];
                double inertia = double.Parse(seriesTree1.inertia);

                string TL_str = TL.ToString();
                if (TL > 0.0001 || TL < -0.0001 || TL == 0)
                    TL_str = TL.ToString("0.####");
                else
                    TL_str = TL.ToString("0.###E+0");

                if (ratedTorque > TL)
                {
                    str_MatchProcessText += "馬達額定轉矩" + ratedTorque + " > TL:" + TL_str + "\n"; // greater than

                        // Inertia ratio below 20 leads to match_TA. Otherwise the model is written
                        // as failed and the chain stops.
                        if (JL / inertia < 20)
                        {
                            str_MatchProcessText += "馬達慣量比=JL/JM=" + (JL / inertia).ToString("#0.0") +
                                " < 20(倍)\n";
                            match_TA(seriesTree1);

                        }
                        else
                        {
                            str_MatchProcessText += "馬達慣量比=JL/JM=" + (JL / inertia).ToString("#0.0") +
                                " > 20(倍)\n";
                            str_MatchProcessText += seriesTree1.series + "\n"; //failed
                        }
                }
                else
                {
                    str_MatchProcessText += "馬達額定轉矩" + ratedTorque +
                        " < TL:" + TL_str + "\n"; // less than
                    str_MatchProcessText += seriesTree1.series + "\n"; //failed
                }


                // Only TL is tested here, against the same fixed limit as TUP and TDN on the servo
                // side, and again after the chain has returned.
                if (TL >= 33.4)
                {
                    GlobalVariable.WhenNoMatchNumber = 2; return;
                }

                if (JL / 0.01216 >= 20)
                {
                    GlobalVariable.WhenNoMatchNumber = 3; return;
                }

            }//STEPSRV

        }


        /// <summary>
        /// 取出絕對值最大的數值
        /// </summary>
        /// <param name="args">需處理的數組</param>
        /// <returns></returns>
        public double Max(params double[] args)
        {
            // The i == 0 test replaces the starting value with the first argument, so MinValue is
            // returned only when no arguments are given. Ties keep the earlier argument, so
            // Max(-3, 3) returns -3.
            double tempmax = Double.MinValue;
            for (int i = 0; i < args.Length; i++)
            {
                if (i == 0 || Math.Abs(args[i]) > Math.Abs(tempmax))
                {
                    tempmax = args[i];
                }
            }
            return tempmax;
        }

        /// <summary>
        /// Second stage. It computes the peak torques, four for servo and two otherwise, and stores
        /// them for match_Trms, match_regenerative and CarryResultToTable. It continues to
        /// match_Trms only when every peak is below the model's maxTorque.
        /// </summary>
        private void match_TA(SeriesTree seriesTree1)
        {
            if (GlobalVariable.CB_7DEVICE == 1 || GlobalVariable.CB_7DEVICE == 8)//SERVO
            {
                double inertia = double.Parse(seriesTree1.inertia);
                double JL = (double)symbolTable["JL"];
                double mV = (double)symbolTable["mV"];
                double tA = (double)symbolTable["tA"];
                double tD = (double)symbolTable["tD"];
                double TUP = (double)symbolTable["TUP"];
                double TDN = (double)symbolTable["TDN"];
                double maxTorque = double.Parse(seriesTree1.maxTorque);
                double η = (double)symbolTable["η"];

                // Acceleration terms use JL divided by η and deceleration terms use JL multiplied
                // by η. With η = 0.9, inertia = 0.0001 and JL = 0.0009, that gives 0.0011 and
                // 0.00091.
                double TAU = 0.1047 * (inertia + JL / η) * mV / tA + TUP;
                double TAD = -0.1047 * (inertia + JL * η) * mV / tD + TUP;
                double TDU = 0.1047 * (inertia + JL / η) * mV / tA + TDN;
                double TDD = -0.1047 * (inertia + JL * η) * mV / tD + TDN;
                string TAU_str = TAU.ToString();
                if (TAU > 0.0001 || TAU < -0.0001 || TAU == 0)
                    TAU_str = TAU.ToString("0.####");
                else
                    TAU_str = TAU.ToString("0.###E+0");
                string TAD_str = TAD.ToString();
                if (TAD > 0.0001 || TAD < -0.0001 || TAD == 0)
                    TAD_str = TAD.ToString("0.####");
                else
                    TAD_str = TAD.ToString("0.###E+0");
                string TDU_str = TDU.ToString();
                if (TDU > 0.0001 || TDU < -0.0001 || TDU == 0)
                    TDU_str = TDU.ToString("0.####");
                else
                    TDU_str = TDU.ToString("0.###E+0");
                string TDD_str = TDD.ToString();
                if (TDD > 0.0001 || TDD < -0.0001 || TDD == 0)
                    TDD_str = TDD.ToString("0.####");
                else
                    TDD_str = TDD.ToString("0.###E+0");
                symbolTable["TMAU"] = TAU;
                symbolTable["TMAD"] = TAD;
                symbolTable["TMDU"] = TDU;
                symbolTable["TMDD"] = TDD;

                symbolTable["Tmax_device"] = Math.Abs(Max(TAU, TAD, TDU, TDD));

                // Magnitudes are compared, so a large negative deceleration peak fails just like a
                // positive one.
                if (Math.Abs(TAU) < maxTorque && Math.Abs(TAD) < maxTorque && Math.Abs(TDU) < maxTorque && Math.Abs(TDD) < maxTorque)
                {
                    str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 行程加速最大扭矩絕對值:" + TAU_str + "\n"; // greater than
                    str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 行程減速最大扭矩絕對值:" + TAD_str + "\n"; // greater than
                    str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 負行程加速最大扭矩絕對值:" + TDU_str + "\n"; // greater than
                    str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 負行程減速最大扭矩絕對值:" + TDD_str + "\n"; // greater than
                    match_Trms(seriesTree1);
                }
                else
                {
                    str_MatchProcessText += "馬達最大轉矩" + maxTorque + " < 行程加速最大扭矩" + 
                        "\n"; // less than
                    str_MatchProcessText += seriesTree1.series + "\n"; //failed
                }

                //-----------------------------
                if (Math.Abs(TAU) > 100.2 || Math.Abs(TAD) > 100.2 || Math.Abs(TDU) > 100.2 || Math.Abs(TDD) > 100.2)
                {
                    GlobalVariable.WhenNoMatchNumber = 4; return;
                }
                //-----------------------------
           }
            else //StepSrv
            {
                double inertia = double.Parse(seriesTree1.inertia);
                double JL = (double)symbolTable["JL"];
                double mV = (double)symbolTable["mV"];
                double tA = (double)symbolTable["tA"];
                double TL = (double)symbolTable["TL"];
                double maxTorque = double.Parse(seriesTree1.maxTorque);

                // Same single-torque formulas as SetCapacityMatch, stored as TA and TD, which
                // match_Trms and match_regenerative read.
                double TA = 0.1047 * (inertia + JL) * mV / tA + TL;
                double TD = -0.1047 * (inertia + JL) * mV / tA + TL;
                string TA_str = TA.ToString();
                if (TA > 0.0001 || TA < -0.0001 || TA == 0)
                    TA_str = TA.ToString("0.####");
                else
                    TA_str = TA.ToString("0.###E+0");
                string TD_str = TD.ToString();
                if (TD > 0.0001 || TD < -0.0001 || TD == 0)
                    TD_str = TD.ToString("0.####");
                else
                    TD_str = TD.ToString("0.###E+0");
                symbolTable["TA"] = TA;
                symbolTable["TD"] = TD;

                symbolTable["Tmax_device"] = Math.Abs(Max(TA, TD));

                // When both peaks are below maxTorque the chain continues. Otherwise TA is tested
                // before TD, so only the first failing peak is written.
                if (TA < maxTorque && TD < maxTorque)
                {
                    str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 行程加速最大扭矩:" + TA_str + "\n"; // greater than
                    str_MatchProcessText += "馬達最大轉矩" + maxTorque + " > 行程減速最大扭矩:" + TD_str + "\n"; // greater than
                    match_Trms(seriesTree1);
                }
                else if (TA > maxTorque)
                {
                    str_MatchProcessText += "馬達最大轉矩" + maxTorque + " < 行程加速最大扭矩:" + TA_str + "\n"; // less than


                    str_MatchProcessText += seriesTree1.series + "\n"; //failed

                }
                else if (TD > maxTorque)
                {
                    str_MatchProcessText += "馬達最大轉矩Tmax:" + maxTorque + " < 行程減速最大扭矩:" + TD_str + "\n"; // less than
                    str_MatchProcessText += seriesTree1.series + "\n"; //failed
                }

                //-----------------------------
                if (TA >= 100.2 || TD >= 100.2)
                {
                    GlobalVariable.WhenNoMatchNumber = 4;
                }
                    //-----------------------------
                }//StepSrv
        }

        /// <summary>
        /// Third stage. It reads the peaks match_TA stored (TMAU…TMDD or TA/TD), so match_TA must
        /// have run for the same model first. It continues to match_regenerative only when the RMS
        /// ratio is below 0.85.
        /// </summary>
        private void match_Trms(SeriesTree seriesTree1)
        {
            if (GlobalVariable.CB_7DEVICE == 1 || GlobalVariable.CB_7DEVICE == 8) //SERVO
            {
                double tA = (double)symbolTable["tA"];
                double tD = (double)symbolTable["tD"];
                double tE = (double)symbolTable["tE"];
                double tP = (double)symbolTable["tP"];
                double TW = (double)symbolTable["TW"];
                double tR = (double)symbolTable["tR"];
                double tS = (double)symbolTable["tS"];
                double TUP = (double)symbolTable["TUP"];
                double TDN = (double)symbolTable["TDN"];

                double TMAU = (double)symbolTable["TMAU"];
                double TMAD = (double)symbolTable["TMAD"];
                double TMDU = (double)symbolTable["TMDU"];
                double TMDD = (double)symbolTable["TMDD"];

                double ratedTorque = double.Parse(seriesTree1.ratedTorque);
                // Same RMS formula as SetCapacityMatch's servo branch, but built from the stored
                // TMAU, TMAD, TMDU and TMDD instead of local values.
                double Trms = Math.Sqrt(((TMAU * TMAU + TMDU * TMDU) * tA
                    + (TMAD * TMAD + TMDD * TMDD) * tD
                    + (TUP * TUP + TDN * TDN) * tE
                    + TW * TW * (2 * tR + 2 * tS)) / tP);
                symbolTable["Trms"] = Trms;

                double T1 = Trms / ratedTorque;
                if (T1 < 0.85)
                {
                    str_MatchProcessText += "實效負荷率=Trms/Ttype=" + (T1 * 100).ToString("#0.0") + "% < 85%\n"; // less than
                    match_regenerative(seriesTree1);
                }
                else
                {
                    str_MatchProcessText += "實效負荷率=Trms/Ttype=" + (T1 * 100).ToString("#0.0") + "% > 85%\n"; // greater than

                    str_MatchProcessText += seriesTree1.series + "\n"; //failed
                }


                // default 33.4
                if (Trms / 33.4 >= 0.85)
                {
                    GlobalVariable.WhenNoMatchNumber = 5;
                    return;
                }
            }//SERVO
            else //STEP_SRV
            {

                double TA = (double)symbolTable["TA"];
                double TD = (double)symbolTable["TD"];
                double tA = (double)symbolTable["tA"];
                double tD = (double)symbolTable["tD"];
                double tE = (double)symbolTable["tE"];
                double tP = (double)symbolTable["tP"];
                double TL = (double)symbolTable["TL"];


                double ratedTorque = double.Parse(seriesTree1.ratedTorque);
                // For example, TA = 3.641, tA = 0.1, TL = 0.5, tE = 1, TD = -2.641, tD = 0.1 and
                // tP = 2 give Trms ≈ 1.066. With ratedTorque = 2, T1 ≈ 0.533, which passes.
                double Trms = Math.Sqrt((TA * TA * tA + TL * TL * tE
                    + TD * TD * tD) / tP);
                symbolTable["Trms"] = Trms;


                double T1 = Trms / ratedTorque;

                if (T1 < 0.85)
                {
                    str_MatchProcessText += "實效負荷率=Trms/Ttype=" + (T1 * 100).ToString("0.0") + "% < 85%\n"; // less than
                    match_regenerative(seriesTree1);
                }
                else
                {
                    str_MatchProcessText += "實效負荷率=Trms/Ttype=" + (T1 * 100).ToString("0.0") + "% > 85%\n"; // greater than

                    str_MatchProcessText += seriesTree1.series + "\n"; //failed
                }


                // default 33.4
                if (Trms / 33.4 >= 0.85)
                {
                    GlobalVariable.WhenNoMatchNumber = 5;
                    return;
                }

            }//STEP-SRV
        }



        /// <summary>
        /// Last stage. It computes regenerative power from the stored peaks and writes OK when the
        /// ratio is below 1. In both outcomes it adds a row for the group's first model to reach
        /// this point.
        /// </summary>
        private void match_regenerative(SeriesTree seriesTree1)
        {
            // Set before any check, so merely reaching this stage leaves code 4 unless a caller's
            // later check overwrites it.
            GlobalVariable.WhenNoMatchNumber = 4;
            if (GlobalVariable.CB_7DEVICE == 1 || GlobalVariable.CB_7DEVICE == 8) //SERVO
            { 
                double tA = (double)symbolTable["tA"];
                double tD = (double)symbolTable["tD"];
                double tE = (double)symbolTable["tE"];
                double tP = (double)symbolTable["tP"];
                double mV = (double)symbolTable["mV"];
                double ratedTorque = double.Parse(seriesTree1.ratedTorque);

                double etam = double.Parse(seriesTree1.etam);
                double Ec = double.Parse(seriesTree1.Ec);
                double Ptyp = double.Parse(seriesTree1.Ptyp);
                double TUP = (double)symbolTable["TUP"];
                double TDN = (double)symbolTable["TDN"];
                double TMAU = (double)symbolTable["TMAU"];
                double TMAD = (double)symbolTable["TMAD"];
                double TMDU = (double)symbolTable["TMDU"];
                double TMDD = (double)symbolTable["TMDD"];
                // Ramp segments over tA and tD use half of mV, and the constant segments PE and PF
                // use the full mV. Both load directions count. Only negative energies are added
                // into P1.
                double PA = 0.1047 * mV / 2 * TMAU * tA;
                double PD = 0.1047 * mV / 2 * TMAD * tD;
                double PE = 0.1047 * mV * TUP * tE;

                double PB = 0.1047 * mV / 2 * TMDU * tA;
                double PC = 0.1047 * mV / 2 * TMDD * tD;
                double PF = 0.1047 * mV * TDN * tE;

                double P1 = 0;
                if (PA < 0) P1 = P1 + PA;
                if (PD < 0) P1 = P1 + PD;
                if (PE < 0) P1 = P1 + PE;

                if (PB < 0) P1 = P1 + PB;
                if (PC < 0) P1 = P1 + PC;
                if (PF < 0) P1 = P1 + PF;

                double Pt = -P1;
                // For example, etam = 0.9, Pt = 100, Ec = 20 and tP = 2 give Pr = 35; with Ptyp =
                // 50, PRT = 0.7. A result below zero is clamped to 0 before the ratio.
                double Pr = (etam * Pt - Ec) / tP;
                if (Pr < 0) Pr = 0;
                double PRT = Pr / Ptyp;
                symbolTable["Pr"] = Pr;
                if (PRT < 1)
                {
                    str_MatchProcessText += "回生負荷率=Pr/Ptyp=" + (PRT * 100).ToString("#0.0") + "% < 100%\n"; // less than


                    str_MatchProcessText += seriesTree1.series + " OK\n";

                    if (CarryResultToTableCount <= 0)
                    {
                        CarryResultToTable(seriesTree1);
                        CarryResultToTableCount++; //Carry this series result only once.
                    }
                    
                }
                else
                {
                    str_MatchProcessText += "回生負荷率=Pr/Ptyp=" + (PRT * 100).ToString("#0.0") + "% > 100% =>須外接回升電阻\n"; // greater than


                    str_MatchProcessText += seriesTree1.series + "\n"; //failed
                    // A model over the regenerative limit still fills the group's row, so the
                    // table can hold a model that was not marked OK.
                    if (CarryResultToTableCount <= 0)
                    {
                        CarryResultToTable(seriesTree1);
                        CarryResultToTableCount++; //Carry this series result only once.
                    }
                    return;
                }
            }
            else //STEP-SRV
            {

                double TA = (double)symbolTable["TA"];
                double TD = (double)symbolTable["TD"];
                double tA = (double)symbolTable["tA"];
                double tD = (double)symbolTable["tD"];
                double tE = (double)symbolTable["tE"];
                double tP = (double)symbolTable["tP"];
                double TL = (double)symbolTable["TL"];
                double mV = (double)symbolTable["mV"];
                double ratedTorque = double.Parse(seriesTree1.ratedTorque);

                double etam = double.Parse(seriesTree1.etam);
                double Ec = double.Parse(seriesTree1.Ec);
                double Ptyp = double.Parse(seriesTree1.Ptyp);


                // Same three-segment rule as the single-torque branch of SetCapacityMatch, reading
                // the TA and TD that match_TA stored for this model.
                double PA = 0.1047 * mV / 2 * TA * tA;
                double PD = 0.1047 * mV / 2 * TD * tD;
                double PE = 0.1047 * mV * TL * tE;

                double P1 = 0;
                if (PA < 0) P1 = P1 + PA;
                if (PD < 0) P1 = P1 + PD;
                if (PE < 0) P1 = P1 + PE;
                double Pt = -P1;
                double Pr = (etam * Pt - Ec) / tP;
                if (Pr < 0) Pr = 0;
                double PRT = Pr / Ptyp;
                symbolTable["Pr"] = Pr;
                if (PRT < 1)
                {
                    str_MatchProcessText += "回生負荷率=Pr/Ptyp=" + (PRT * 100).ToString("#0.0") + "% < 100%\n"; // less than

                    str_MatchProcessText += seriesTree1.series + " OK\n";

                    if (CarryResultToTableCount <= 0)
                    {
                        CarryResultToTable(seriesTree1);
                        CarryResultToTableCount++; //Carry this series result only once.
                    }

                }
                else
                {
                    str_MatchProcessText += "回生負荷率=Pr/Ptyp=" + (PRT * 100).ToString("#0.0") + "% > 100% =>須外接回升電阻\n"; // greater than

                    str_MatchProcessText += seriesTree1.series + "\n"; //failed
                    if (CarryResultToTableCount <= 0)
                    {
                        CarryResultToTable(seriesTree1);
                        CarryResultToTableCount++; //Carry this series result only once.
                    }

                    
                    return;
                }

            }//STEP-SRV
        }

        /// <summary>
        /// Formats one table row. JL, Tmax_device, Trms and Pr come from the symbol table, so every
        /// caller stores the current model's values first. Motor inertia and torques come from the
        /// model's own text.
        /// </summary>
        private void CarryResultToTable(SeriesTree seriesTree1)
        {
            double JL = (double)symbolTable["JL"];
            double Tmax = (double)symbolTable["Tmax_device"];
            double Trms = (double)symbolTable["Trms"];
            double Pr = (double)symbolTable["Pr"];

            //-----------------
            
            double inertia = double.Parse(seriesTree1.inertia);
            double maxTorque = double.Parse(seriesTree1.maxTorque);
            double ratedTorque = double.Parse(seriesTree1.ratedTorque);
            double Ptyp = double.Parse(seriesTree1.Ptyp);

            double JL_JM = JL / inertia;
            // Ratios as percentages. For example, Tmax 4.1 with ratedTorque 5 gives 82.0, and Pr
            // 35 with Ptyp 50 gives 70.0.
            double Tmax_device_Ttype = Tmax / ratedTorque * 100;
            double Trms_Ttype = Trms / ratedTorque * 100;
            double Pr_Prtyp = Pr / Ptyp * 100;


            series.Add(seriesTree1.series);
            // JL is scaled by 10000 before formatting, so 0.00123 is stored as "12.3000".
            jl.Add((JL*10000).ToString("#0.0000"));
            tmax.Add(Tmax.ToString("#0.0000"));
            trms.Add(Trms.ToString("#0.0000"));
            pr.Add(Pr.ToString("#0.0000"));
            jl_jm.Add(JL_JM.ToString("#0.0"));
            tmax_device_ttype.Add(Tmax_device_Ttype.ToString("#0.0"));
            trms_ttype.Add(Trms_Ttype.ToString("#0.0"));
            pr_ptype.Add(Pr_Prtyp.ToString("#0.0"));

            // Republished after each row, so the match trace is current even before the final
            // publish.
            GlobalVariable.INTERPRETER_VALUE_MATCHPROCESS = str_MatchProcessText;
        }

        /// <summary>
        /// Recursive tree walker. It returns a boxed double for numbers, identifiers and
        /// arithmetic, a bool for comparisons, a string for string literals and the stored value
        /// for assignments. Loops, calls and other node types return null.
        /// </summary>
        public object run(Tree node)
        {
            if (node == null) return null; //unuse  factor null point

            if (node.type.Equals("FOR"))
            {
                // FOR children at positions 2, 4, 6 and 8 hold the init, condition, update and
                // body; the odd positions hold punctuation tokens.
                Tree init = node.childs[2];
                Tree condition = node.childs[4];
                Tree update = node.childs[6];
                Tree stmt = node.childs[8];
                run(init);
                // The condition must evaluate to a bool, that is, an expression whose operator is
                // a comparison; the cast throws InvalidCastException otherwise. The body runs
                // before the update on each pass.
                while ((bool)run(condition))
                {
                    run(stmt);             
                    run(update);
                }
            }
            else if (node.type.Equals("STMT"))
            {
                StringBuilder show = new StringBuilder();
                // childs[0] is the target or function name, and childs[1]'s type selects
                // assignment, call, or increment/decrement.
                String str = node.childs[0].value;
                if (node.childs[1].type.Equals("="))
                {
                    Tree t = node.childs[2];
                    object o = run(t);
                    // Stored before the trace is built, so a later statement sees the new value
                    // even if formatting below fails.
                    symbolTable[str] = o;
                    
                    // Rebuilds the right-hand side as text for the trace. Token children
                    // contribute their value, and children without a value are subtrees expanded
                    // through their first child.
                    foreach (Tree child in t.childs)
                    {
                        if (child.value == null)
                        {
                            show.Append(ForeachChildsToShowFunction(child));
                        }
                        else
                        {
                            show.Append(child.value);
                        }
                    }
                    // The assigned value must be a double for this cast; assigning a string
                    // literal or a comparison result throws InvalidCastException here.
                    double d = (double)o;
                    string D_str = d.ToString();
                    if (d > 0.0001 || d < -0.0001 || d == 0)
                        D_str = d.ToString("0.####");
                    else
                        D_str = d.ToString("0.###E+0");
                    // For example, "x = a * 2" with a = 3 adds the line "x=a*2=6".
                    String display = node.childs[0].value + "=" + show.ToString() + "=" + D_str;
                    str_CountProcessText += "\n" + display;
                    GlobalVariable.INTERPRETER_VALUE = str_CountProcessText;

                    return o;
                }
                else if (node.childs[1].type.Equals("("))
                {
                    Tree t = node.childs[2];
                    foreach (Tree child in t.childs)
                    {
                        // Comma tokens are skipped, and each argument's result is appended with no
                        // separator. Only println writes the text, to the console; any other name
                        // just evaluates its arguments.
                        if (!child.type.Equals(","))
                        {
                            object o = run(child);
                            show.Append(o);
                        }
                    }
                    if (str.Equals("println")) System.Console.WriteLine(show.ToString());
                }
                else // ++ or --
                {
                    String op = node.childs[1].value;
                    // The stored value must be a boxed double, as every number a script holds is.
                    double id = (double)symbolTable[str];
                    // Any operator other than ++ or -- is passed to Error.error, and the unchanged
                    // value is then stored and returned.
                    if (op.Equals("++")) id++;
                    else if (op.Equals("--")) id--;
                    else Error.error("OP1 = " + op + " is not a valid operator !");
                    symbolTable[str] = id; // return variable value
                    return id;
                }
            }         
            else if (node.type.Equals("First"))
            {
                // Returns the single child's value and requires it to be a double.
                return (double)run(node.childs[0]);
            }
            else if (node.type.Equals("EXP") || node.type.Equals("BEXP"))
            {
                //--------Sin or Cos
                if (node.childs[0].value == "(")
                {
                    Tree t1 = node.childs[1];
                    object o1 = run(t1);
                    double d1 = (double)o1;
                    if (node.childs.Count == 1) //表示只有開右尖括號
                    {
                        return o1;
                    }
                    for (int j = 0; j < node.childs.Count / 2 - 1; j++)
                    {
                        String op = node.childs[3 + 2 * j].value;

                        Tree t = node.childs[4 + 2 * j];
                        if (t.type == "(" || t.type == ")")
                        {
                            if ((5) >= node.childs.Count) //判定陣列溢位
                            {                 
                                return d1; //此題為示例數學運算：10 ^ 2 = 100，故只判定右尖括後面的
                            }
                            t = node.childs[5];
                            j++;
                        }
                        double o2 = (double)run(t);
                       
                        if (op.Equals("+")) d1 += o2;
                        else if (op.Equals("-")) d1 -= o2;
                        else if (op.Equals("*")) d1 *= o2;
                        else if (op.Equals("/")) d1 /= o2;
                        else if (op.Equals("^")) d1 = Math.Pow(d1, o2);
                    }
                    return d1;
                }
                //--------End of Sin or Cos

                Tree t2 = node.childs[0];
                object o2_0 = run(t2);
                double d2 = (double)o2_0;
                
                if (node.childs.Count == 1) //表示只有開右尖括號
                {
                    return o2_0;
                }

                // q moves later operator and operand positions three places right for each sin or
                // cos met: "(", the argument and ")" follow the function name and are used up here.
                int q = 0;
                // For example, "2 + sin ( 30 ) * 3" has eight children. Step one reads "+", finds
                // sin, evaluates childs[4] = 30 and sets q = 3. Step two reads "*" at index 6 and
                // 3 at index 7, giving (2 + 0.4998) * 3 ≈ 7.499. Step three's index 8 stops the
                // loop.
                for (int j = 0; j < node.childs.Count / 2; j++)
                {
                    if ((2 * j + 1 + q) >= node.childs.Count)//判定陣列溢位
                    {
                        break;
                    }
                    String op = node.childs[2 * j + 1 + q].value;
                    Tree t = node.childs[2 * j + 2 + q];
                    // A parenthesis token where an operand is expected is skipped: the next child
                    // is used as the operand and j advances one extra step.
                    if (t.type == "(" || t.type == ")")
                    {
                        if ((2 * j + 3 + q) >= node.childs.Count)//判定陣列溢位
                        {
                            return d2;
                        }
                        t = node.childs[2 * j + 3 + q];
                        j++;                
                    }
                    double o2 = 0;
                    //------------Sin or Cos
                    if (t.value == "sin")
                    {
                        Tree t4 = node.childs[2 * j + 4 + q];//Position of the argument inside ()
                        double o4 = (double)run(t4);
                        // The argument is treated as degrees and scaled by 3.14/180 before
                        // Math.Sin, so sin 30 gives about 0.4998 rather than exactly 0.5.
                        o2 = Math.Sin((o4) * 3.14 / 180);
                        q += 3;
                    }
                    else if (t.value == "cos" )
                    {
                        Tree t3 = node.childs[2 * j + 4 + q];//Position of the argument inside ()
                        double o3 = (double)run(t3);
                        o2 = Math.Cos((o3) * 3.14 / 180);
                        q += 3;
                    }
                    //------------End of Sin or Cos
                    else
                    {               
                        o2 = (double)run(t);
                    }
                    //------------
                    if (op.Equals("+")) d2 += o2;
                    else if (op.Equals("-")) d2 -= o2;
                    else if (op.Equals("*")) d2 *= o2;
                    else if (op.Equals("/")) d2 /= o2;
                    else if (op.Equals("^")) d2 = Math.Pow(d2, o2);
                    else if (op.Equals("<")) return d2 < o2; // 比較邏輯運算
                    else if (op.Equals("<=")) return d2 <= o2;
                    else if (op.Equals(">")) return d2 > o2;
                    else if (op.Equals(">=")) return d2 >= o2;
                    else if (op.Equals("==")) return d2 == o2;
                    else if (op.Equals("!=")) return d2 != o2;
                    else
                        Error.error("OP2 : " + op + " is not a valid operator !");
                }
                return d2;
            }
            else if (node.type.Equals("number"))
            {
                // Parsed with the current culture each time the node is visited; nothing is
                // cached.
                return double.Parse(node.value);
            }
            else if (node.type.Equals("string"))
            {
                // Strips the surrounding quote characters. Text starting with a digit opens a new
                // paragraph in the trace without republishing it, and any other text is appended
                // after a space and published.
                string s = node.value.Substring(1, node.value.Length - 2);
                if (Char.IsDigit(s[0]))                
                    str_CountProcessText = str_CountProcessText + "\n\n" + s + "\n";                
                else
                {
                    str_CountProcessText = str_CountProcessText + " " + s;
                    GlobalVariable.INTERPRETER_VALUE = str_CountProcessText;
                }

                return node.value.Substring(1, node.value.Length - 2);
            }
            else if (node.type.Equals("id"))
            {
                // π and g are checked before the symbol table, so reading either name always gives
                // these constants even if a script assigned to it.
                if (node.value == "π") return 3.14159;
                else if (node.value == "g") return 9.80665;
                else
                return symbolTable[node.value];

            }
            else if (node.childs != null)
                foreach (Tree child in node.childs)
                {
                    // Any other node with children runs them in order for their effects and
                    // returns null.
                    run(child);
                }

            return null;
        }

        /// <summary>
        /// Expands a subtree to text through its first child only: token children add their value,
        /// and valueless children are expanded the same way recursively.
        /// </summary>
        private StringBuilder ForeachChildsToShowFunction(Tree tree)
        {
            StringBuilder show = new StringBuilder();

            foreach (Tree child in tree.childs[0].childs)
            {
                if (child.value == null)
                {
                    show.Append(ForeachChildsToShowFunction(child));
                }
                else
                {
                    show.Append(child.value);
                }
            }
            return show;
        }

    }


}
