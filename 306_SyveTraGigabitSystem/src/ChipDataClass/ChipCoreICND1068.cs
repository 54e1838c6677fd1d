/*
 * Converts between a clock ratio R and the chip's P, M and N values by looking them up in four
 * fixed tables, and lists the R values a UI can offer. IsPMNRPlusMode picks the normal or the
 * enhanced table pair, and a clock value below 8 picks the lower-range table of that pair,
 * otherwise the higher-range one. GetMNRValues searches by R, GetRValueByPMNShiftClock searches by
 * the P, M, N triple, and GetGclkFreqList returns the R column of the same selected table, so an R
 * taken from that list with the same flag and clock value is found again by GetMNRValues.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///     ICND1068芯片相关信息定义 v4
    /// </summary>
    public static class ChipCoreICND1068
    {
        public static byte AutoSetSelectedDrivedDclkMode = 0;//默认800K驱动IC    1：1200k驱动IC

        /// <summary>
        ///     寄存器个数
        /// </summary>
        internal const int RegisterCount = 48;

        /// <summary>
        /// Normal lower-range table in rising R order. In every entry of all four tables R equals P
        /// / (M × N); here M is 1 and N falls from 4 to 1 as R grows, e.g. 2.5 = 10 / (1 × 4).
        /// </summary>
        private static readonly List<PMNRStruct> _PMNRStruct4To8Sheet = InitManyPMNRS(new PMNRStruct [] {
            InitPMNRS(1.75f, 7, 1, 4), InitPMNRS(2f, 8, 1, 4), InitPMNRS(2.5f, 10, 1, 4), InitPMNRS(3f, 12, 1, 4),
            InitPMNRS(3.5f, 7, 1, 2), InitPMNRS(4f, 8, 1, 2), InitPMNRS(4.5f, 9, 1, 2), InitPMNRS(5f, 10, 1, 2),
            InitPMNRS(5.5f, 11, 1, 2), InitPMNRS(6f, 12, 1, 2), InitPMNRS(7f, 7, 1, 1), InitPMNRS(8f, 8, 1, 1),
            InitPMNRS(9f, 9, 1, 1), InitPMNRS(10f, 10, 1, 1)
        });

        /// <summary>
        /// Normal higher-range table: M is 2 throughout, so each R is half the lower-table R with
        /// the same P and N, e.g. 0.875 = 7 / (2 × 4).
        /// </summary>
        private static readonly List<PMNRStruct> _PMNRStruct8To16Sheet = InitManyPMNRS(new PMNRStruct[] {
            InitPMNRS(0.875f, 7, 2, 4), InitPMNRS(1f, 8, 2, 4), InitPMNRS(1.25f, 10, 2, 4), InitPMNRS(1.5f, 12, 2, 4),
            InitPMNRS(1.75f, 7, 2, 2), InitPMNRS(2f, 8, 2, 2), InitPMNRS(2.5f, 10, 2, 2), InitPMNRS(3f, 12, 2, 2),
            InitPMNRS(3.5f, 7, 2, 1), InitPMNRS(4f, 8, 2, 1), InitPMNRS(4.5f, 9, 2, 1), InitPMNRS(5f, 10, 2, 1),
            InitPMNRS(5.5f, 11, 2, 1)
        });

        /// <summary>
        /// Enhanced lower-range table: N is always 1, so P and M alone set R, e.g. 2.5 = 5 / 2. It
        /// holds the same R values as the normal lower table.
        /// </summary>
        private static readonly List<PMNRStruct> _PMNRStruct4To8PlusSheet = InitManyPMNRS(new PMNRStruct [] {
            InitPMNRS(1.75f, 7, 4, 1), InitPMNRS(2f, 4, 2, 1), InitPMNRS(2.5f, 5, 2, 1), InitPMNRS(3f, 6, 2, 1),
            InitPMNRS(3.5f, 7, 2, 1), InitPMNRS(4f, 8, 2, 1), InitPMNRS(4.5f, 9, 2, 1), InitPMNRS(5f, 10, 2, 1),
            InitPMNRS(5.5f, 11, 2, 1), InitPMNRS(6f, 12, 2, 1), InitPMNRS(7f, 7, 1, 1), InitPMNRS(8f, 8, 1, 1),
            InitPMNRS(9f, 9, 1, 1), InitPMNRS(10f, 10, 1, 1)
        });

        /// <summary>
        /// Enhanced higher-range table, also with N = 1 and the same R values as the normal higher
        /// table, e.g. 0.875 = 7 / 8.
        /// </summary>
        private static readonly List<PMNRStruct> _PMNRStruct8To16PlusSheet = InitManyPMNRS(new PMNRStruct [] {
            InitPMNRS(0.875f, 7, 8, 1), InitPMNRS(1f, 4, 4, 1), InitPMNRS(1.25f, 5, 4, 1), InitPMNRS(1.5f, 6, 4, 1),
            InitPMNRS(1.75f, 7, 4, 1), InitPMNRS(2f, 4, 2, 1), InitPMNRS(2.5f, 5, 2, 1), InitPMNRS(3f, 6, 2, 1),
            InitPMNRS(3.5f, 7, 2, 1), InitPMNRS(4f, 8, 2, 1), InitPMNRS(4.5f, 9, 2, 1), InitPMNRS(5f, 10, 2, 1),
            InitPMNRS(5.5f, 11, 2, 1)
        });

        /// <summary>
        ///     是否PMNR计算表增强模式
        /// </summary>
        public static bool IsPMNRPlusMode { get; set; }

        /// <summary>
        ///     依据GClk和R数值查找到对应的PMN数值，并返回
        /// </summary>
        /// <param name="shiftClock">GClk数值</param>
        /// <param name="rVal">R数值</param>
        /// <param name="pVal">返回P数值</param>
        /// <param name="mVal">返回M数值</param>
        /// <param name="nVal">返回N数值</param>
        /// <returns>返回是否查找到</returns>
        public static bool GetMNRValues( float shiftClock, float rVal, out byte pVal, out byte mVal, out byte nVal )
        {
            // Zeroed first so a miss hands back 0, 0, 0 alongside false.
            pVal = mVal = nVal = 0;
            PMNRStruct pmnrStruct;
            if( IsPMNRPlusMode )
            {
                // The float.Epsilon comparison is in effect an exact match, so rVal must equal a
                // stored R. Example: plus mode, shiftClock 10, rVal 1 selects the enhanced higher
                // table and gives P 4, M 4, N 1.
                pmnrStruct = shiftClock < 8
                           ? _PMNRStruct4To8PlusSheet.FirstOrDefault( x => System.Math.Abs( x.R - rVal ) <= float.Epsilon )
                           : _PMNRStruct8To16PlusSheet.FirstOrDefault( x => System.Math.Abs( x.R - rVal ) <= float.Epsilon );
            }
            else
            {
                // Example: shiftClock 5, rVal 4 gives P 8, M 1, N 2; a shiftClock of exactly 8
                // already uses the higher table.
                pmnrStruct = shiftClock < 8
                           ? _PMNRStruct4To8Sheet.FirstOrDefault( x => System.Math.Abs( x.R - rVal ) <= float.Epsilon )
                           : _PMNRStruct8To16Sheet.FirstOrDefault( x => System.Math.Abs( x.R - rVal ) <= float.Epsilon );
            }
            // FirstOrDefault yields null when no entry matches.
            if( pmnrStruct is not null )
            {
                pVal = pmnrStruct.P;
                mVal = pmnrStruct.M;
                nVal = pmnrStruct.N;
                return true;
            }
            return false;
        }

        /// <summary>
        ///     依据GClk和PMN数值查找到对应的R数值，并返回
        /// </summary>
        /// <param name="shiftClock">GClk数值</param>
        /// <param name="pVal">P数值</param>
        /// <param name="mVal">M数值</param>
        /// <param name="nVal">N数值</param>
        /// <returns>返回对应查找的R数值</returns>
        public static float GetRValueByPMNShiftClock( float shiftClock, byte pVal, byte mVal, byte nVal )
        {
            // All three values must match. Because R = P / (M × N) in every entry, a found triple
            // returns that ratio, e.g. normal mode, shiftClock 5, P 8, M 1, N 2 gives 4.
            var predicate = new System.Predicate<PMNRStruct>(struc => struc.P == pVal && struc.M == mVal && struc.N == nVal );
            PMNRStruct pmnrStruct;
            if( IsPMNRPlusMode )
            {
                pmnrStruct = shiftClock < 8
                           ? _PMNRStruct4To8PlusSheet.FirstOrDefault( x => predicate( x ) )
                           : _PMNRStruct8To16PlusSheet.FirstOrDefault( x => predicate( x ) );
            }
            else
            {
                pmnrStruct = shiftClock < 8
                           ? _PMNRStruct4To8Sheet.FirstOrDefault( x => predicate( x ) )
                           : _PMNRStruct8To16Sheet.FirstOrDefault( x => predicate( x ) );
            }
            // A triple absent from the selected table, e.g. one that exists only in the other mode
            // or range, returns 0, so 0 means "not found".
            if( pmnrStruct is null )
            {
                return 0;
            }
            return pmnrStruct.R;
        }

        /// <summary>
        ///     获取ComboBox控件的Items集合的字符串列表
        /// </summary>
        /// <param name="comboBox"></param>
        /// <returns></returns>
        internal static List<string> GetComboBoxStrings( ComboBox comboBox )
        {
            var comboBoxStrings = new List<string>();
            // Null or empty input gives an empty list, never null; otherwise each item's
            // ToString() is kept in item order.
            if( comboBox is null || comboBox.Items.Count == 0 )
            {
                return comboBoxStrings;
            }
            foreach( var comboBoxString in comboBox.Items )
            {
                comboBoxStrings.Add( comboBoxString.ToString() );
            }
            return comboBoxStrings;
        }

        /// <summary>
        ///     依据Dclk的数值和当前频率计算模式，获取支持的GClk的数值列表
        /// </summary>
        /// <param name="dclkValue"></param>
        /// <returns></returns>
        internal static float [] GetGclkFreqList( float dclkValue )
        {
            var sheets = IsPMNRPlusMode
                       ? System.Tuple.Create( _PMNRStruct4To8PlusSheet, _PMNRStruct8To16PlusSheet )
                       : System.Tuple.Create( _PMNRStruct4To8Sheet, _PMNRStruct8To16Sheet );
            // Uses the same table choice as the lookups, with dclkValue in place of shiftClock.
            // Normal mode with dclkValue 5 gives 14 values from 1.75 to 10; dclkValue 8 or more
            // gives 13 values from 0.875 to 5.5. A new array is built per call.
            return ( dclkValue < 8 ? sheets.Item1 : sheets.Item2 ).Select( x => x.R ).ToArray();
        }

        /// <summary>
        ///     初始化列表
        /// </summary>
        /// <param name="pMNRStructs"></param>
        /// <returns></returns>
        private static List<PMNRStruct> InitManyPMNRS( params PMNRStruct [] pMNRStructs )
        {
            return pMNRStructs.ToList();
        }

        /// <summary>
        ///     初始化单个PMNRS数值
        /// </summary>
        /// <param name="r"></param>
        /// <param name="p"></param>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        private static PMNRStruct InitPMNRS( float r, byte p, byte m, byte n )
        {
            return new PMNRStruct() {
                R = r,
                P = p,
                M = m,
                N = n
            };
        }
    }
}
