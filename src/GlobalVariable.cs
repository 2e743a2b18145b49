/*
 * Keeps program-wide state in static fields, each behind a get/set property that any form can use,
 * plus fixed message texts, a language file path and a Win32 INI reader. It holds no logic;
 * callers write values in and other callers read them back. Every array except MOTORSERIES starts
 * null, so it must be assigned before its elements are indexed.
 */
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace TorviZa
{
    static class GlobalVariable
    {
        /// <summary>
        /// Starts null; SYMBOL returns this same reference, so callers must assign it before
        /// indexing.
        /// </summary>
        private static string[][] Symbol;
        private static string[][] Value;
        private static string[][] Value_afterUnit;
        private static string[][] Value_init;
        private static string[][] Uint_ini;
        private static string[][] Uint;
        private static int Cb_7device;
        private static int whenNoMatchNumber;
        private static bool isSpeedOver; //在解馬達時判斷所輸入的速度是否有超過3000,6000(因為儲存檔案時會需要)
        private static bool is_TL_Over;
        private static bool is_Tmax_Over;
        private static string Interpreter_value;
        private static string Interpreter_value_matchProcess;
        /// <summary>
        /// Only the outer level is created here, with 9 slots. Each slot stays null until filled.
        /// The setter accepts an array of any length, so the count of 9 holds only until it is
        /// replaced.
        /// </summary>
        private static string[][][] Motorseries = new string[9][][];
        private static string[][] Matchresult;

        public static string MessageBoxTitle = "TorviZa";
        /// <summary>
        /// Callers select a message by position, matching the trailing index comments 0 to 14.
        /// Inserting or removing an entry shifts every later index.
        /// </summary>
        public static string[] MessageString = 
        {"輸入內容不可空白!",                                                                //0
         "機構行程速度過快!",                                                                //1
         "負載轉矩過大!",                                                                    //2
         "負載慣量過大!",                                                                    //3
         "機構瞬時轉矩過大!",                                                                //4
         "構機平均轉矩過大!",                                                                //5
         "輸入格式錯誤!",                                                                    //6
         "TL1和TL2不能同時輸入。",                                                           //7
         "可以設定減速比或降低平台移動速度。",                                                //8
         "沒有匹配的馬達",                                                                   //9
         "建立新的參數檔會刪除目前的設定值，是否要先儲存?",                                  //10
         "儲存失敗!因為所輸入的副檔名無效!",                                                //11
         "儲存檔案失敗!",                                                                    //12
         "開啟檔案失敗!",                                                                    //13
         "這不是 norbedor【選型軟體】的參數檔哦!"                                            //14
        };

        /// <summary>
        /// Relative path with an escaped backslash. Nothing in this class reads it; it is passed to
        /// the INI reader elsewhere.
        /// </summary>
        public static string LanguageFilePath = "Language\\zh-TW.ini";


        /// <summary>
        /// CharSet.Unicode binds the wide-character form of the Win32 call. The text is written
        /// into the StringBuilder, limited to nSize characters, and lpDefault is returned when the
        /// key is absent. The character count is marshaled as bool, so an empty result reads as
        /// false.
        /// </summary>
        [DllImport("Kernel32", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Unicode)]
        public static extern bool GetPrivateProfileString(
                                string lpApplicationName,
                                string lpKeyName,
                                string lpDefault,
                                StringBuilder lpReturnedString,
                                int nSize,
                                string lpFileName);


        /// <summary>
        /// Each property hands out the stored reference itself. Changing an element through the
        /// getter changes the shared state that every other reader sees.
        /// </summary>
        public static string[][] SYMBOL
        {
            get { return Symbol; }
            set { Symbol = value; }
        }

        public static string[][] VALUE
        {
            get { return Value; }
            set { Value = value; }
        }

        public static string[][] VALUE_AfterUnit
        {
            get { return Value_afterUnit; }
            set { Value_afterUnit = value; }
        }

        public static string[][] VALUE_INIT
        {
            get { return Value_init; }
            set { Value_init = value; }
        }

        public static string[][] UINT
        {
            get { return Uint; }
            set { Uint = value; }
        }

        public static string[][] UINT_INI
        {
            get { return Uint_ini; }
            set { Uint_ini = value; }
        }

        public static int CB_7DEVICE
        {
            get { return Cb_7device; }
            set { Cb_7device = value; }
        }

        /// <summary>
        /// An int that defaults to 0 until a caller sets it.
        /// </summary>
        public static int WhenNoMatchNumber
        {
            get { return whenNoMatchNumber; }
            set { whenNoMatchNumber = value; }
        }

        /// <summary>
        /// These flags default to false. Nothing here clears them, so a flag stays set until some
        /// caller assigns false.
        /// </summary>
        public static bool IsSpeedOver
        {
            get { return isSpeedOver; }
            set { isSpeedOver = value; }
        }

        public static bool Is_TL_Over
        {
            get { return is_TL_Over; }
            set { is_TL_Over = value; }
        }

        public static bool Is_Tmax_Over
        {
            get { return is_Tmax_Over; }
            set { is_Tmax_Over = value; }
        }

        /// <summary>
        /// Both strings default to null until assigned.
        /// </summary>
        public static string INTERPRETER_VALUE
        {
            get { return Interpreter_value; }
            set { Interpreter_value = value; }
        }

        public static string INTERPRETER_VALUE_MATCHPROCESS
        {
            get { return Interpreter_value_matchProcess; }
            set { Interpreter_value_matchProcess = value; }
        }
        /// <summary>
        /// The setter can replace the 9-slot array created at startup.
        /// </summary>
        public static string[][][] MOTORSERIES
        {
            get { return Motorseries; }
            set { Motorseries = value; }
        }

        public static string[][] MATCH_RESULT
        {
            get { return Matchresult; }
            set { Matchresult = value; }
        }

    }
}
