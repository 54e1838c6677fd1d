/*
 * Holds static helpers for one chip. Two lookups convert between a ratio R and a P, M, N byte
 * triple, using one of four fixed tables picked by the shared IsPMNRPlusMode flag and by whether
 * the shift clock is below 8. A lazily cached list of register default words is turned into a
 * 48-entry list by dropping 0xFFFF entries and appending zeros, and it can also be read as hex
 * strings. Other members copy combo box items to strings and raise a static event whose args carry
 * a message and an item array.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.UI.NewChip;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public static class ChipCoreICND2168
    {
        /// <summary>
        /// Length every processed default register list is brought to (0x30 = 48).
        /// HellArrayProcessor uses it both as the pass-through test and as the padding target.
        /// </summary>
        internal const int RegisterCount = 0x30;

        /// <summary>
        /// Imported from a native library with the C calling convention and ANSI strings. Because
        /// it takes an int pointer, callers need an unsafe context.
        /// </summary>
        [DllImport("IcnGamma.dll", CallingConvention = CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
        internal static extern unsafe int GammaV3_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);
        /// <summary>
        /// Shared switch read on every call of both lookups: true picks the two Plus tables, false
        /// the two plain ones, so changing it changes the results of all later lookups.
        /// </summary>
        public static bool IsPMNRPlusMode { get; set; }

        /// <summary>
        /// Returns the P, M and N of the first row in the chosen table whose R equals rVal.
        /// float.Epsilon is the smallest positive float, so the tolerance amounts to an exact
        /// match: 4.5 finds a row, but 4.49 does not. On no match all three outputs stay 0 and the
        /// result is false.
        /// </summary>
        public static bool GetMNRValues(float shiftClock, float rVal, out byte pVal, out byte mVal, out byte nVal)
        {
            pVal = 0;
            mVal = 0;
            nVal = 0;
            PMNRStruct temp;
            if (IsPMNRPlusMode)
            {
                // Clocks below 8 use the 4-to-8 table, while 8 and anything higher, with no upper
                // bound, use the 8-to-16 table.
                var PMNList = shiftClock < 8 ? _PMNRStruct4To8PlusSheet : _PMNRStruct8To16PlusSheet;
                var r1 = PMNList.FirstOrDefault(x => Math.Abs(x.R - rVal) <= float.Epsilon);

                temp = r1;
                if (temp is null)
                {
                    return false;
                }
                else
                {
                    pVal = temp.P;
                    mVal = temp.M;
                    nVal = temp.N;
                    return true;
                }
            }
            else
            {
                var PMNList = shiftClock < 8 ? _PMNRStruct4To8Sheet : _PMNRStruct8To16Sheet;
                var r1 = PMNList.FirstOrDefault(x => Math.Abs(x.R - rVal) <= float.Epsilon);

                temp = r1;
                if (temp is null)
                {
                    return false;
                }
                else
                {
                    pVal = temp.P;
                    mVal = temp.M;
                    nVal = temp.N;
                    return true;
                }
            }

        }



        /// <summary>
        /// Reverse lookup returning the R of the first row whose P, M and N all match. Example:
        /// plain mode, shiftClock 10, P=8 M=2 N=1 selects the 8-to-16 table and returns 4. A triple
        /// absent from the table returns 0f, which no row holds.
        /// </summary>
        public static float GetRValueByPMNShiftClock(float shiftClock, byte pVal, byte mVal, byte nVal)
        {
            Predicate<PMNRStruct> predicate = struc => struc.P == pVal && struc.M == mVal && struc.N == nVal;

            PMNRStruct temp;
            if (IsPMNRPlusMode)
            {
                var PMNList = shiftClock < 8 ? _PMNRStruct4To8PlusSheet : _PMNRStruct8To16PlusSheet;
                var r1 = PMNList.FirstOrDefault(x => predicate(x));

                temp = r1;
                if (temp is null)
                {
                    return 0f;
                }
                else
                {
                    return temp.R;
                }
            }
            else
            {
                var PMNList = shiftClock < 8 ? _PMNRStruct4To8Sheet : _PMNRStruct8To16Sheet;
                var r1 = PMNList.FirstOrDefault(x => predicate(x));

                temp = r1;
                if (temp is null)
                {
                    return 0f;
                }
                else
                {
                    return temp.R;
                }
            }

        }


        /// <summary>
        /// Only the declaring class can raise it, and here that happens only in SendMessage.
        /// </summary>
        internal static event EventHandler<ChipICND2168EventArgs> EventRaised;

        /// <summary>
        /// In every row of all four tables R equals P divided by (M times N), e.g. 1.75 = 7 / (1 ×
        /// 4). Within each table both R and the triple are unique, so each lookup direction has at
        /// most one matching row.
        /// </summary>
        private static List<PMNRStruct> _PMNRStruct4To8Sheet = InitManyPMNRS
            (
                InitPMNRS(1.75f,7,1,4),
                InitPMNRS(2,8,1,4),
                InitPMNRS(2.5f,10,1,4),
                InitPMNRS(3,12,1,4),
                InitPMNRS(3.5f,7,1,2),
                InitPMNRS(4,8,1,2),
                InitPMNRS(4.5f,9,1,2),
                InitPMNRS(5,10,1,2),
                InitPMNRS(5.5f,11,1,2),

                InitPMNRS(6,12,1,2),
                InitPMNRS(7,7,1,1),
                InitPMNRS(8,8,1,1),
                InitPMNRS(9,9,1,1),
                InitPMNRS(10,10,1,1)
            );

        private static List<PMNRStruct> _PMNRStruct8To16Sheet = InitManyPMNRS
            (
                InitPMNRS(1,8,2,4),
                InitPMNRS(1.5f,12,2,4),
                InitPMNRS(2,8,2,2),
                InitPMNRS(2.5f,10,2,2),
                InitPMNRS(3,12,2,2),
                InitPMNRS(3.5f,7,2,1),
                InitPMNRS(4,8,2,1),
                InitPMNRS(4.5f,9,2,1),
                InitPMNRS(5,10,2,1),
                InitPMNRS(5.5f,11,2,1),
                InitPMNRS(6,12,2,1),
                InitPMNRS(6.5f,13,2,1),
                InitPMNRS(7,14,2,1),
                InitPMNRS(7.5f,15,2,1),
                InitPMNRS(8,16,2,1),
                InitPMNRS(8.5f,17,2,1),
                InitPMNRS(9,18,2,1)
           );

        /// <summary>
        /// The Plus tables reach mostly the same R values with different triples. For example R 2
        /// is P=4 M=2 N=1 here but P=8 M=1 N=4 in the plain table, so the mode flag changes which
        /// triple an R maps to.
        /// </summary>
        private static List<PMNRStruct> _PMNRStruct4To8PlusSheet = InitManyPMNRS
            (
                InitPMNRS(1.75f,7,4,1),
                InitPMNRS(2,4,2,1),
                InitPMNRS(2.5f,5,2,1),
                InitPMNRS(3,6,2,1),
                InitPMNRS(3.5f,7,2,1),
                InitPMNRS(4,8,2,1),
                InitPMNRS(4.5f,9,2,1),
                InitPMNRS(5,10,2,1),
                InitPMNRS(5.5f,11,2,1),
                InitPMNRS(6,12,2,1),
                InitPMNRS(7,7,1,1),
                InitPMNRS(8,8,1,1),
                InitPMNRS(9,9,1,1),
                InitPMNRS(10,10,1,1)
           );

        private static List<PMNRStruct> _PMNRStruct8To16PlusSheet = InitManyPMNRS
            (
                InitPMNRS(1,4,4,1),
                InitPMNRS(1.5f,6,4,1),
                InitPMNRS(2,4,2,1),
                InitPMNRS(2.5f,5,2,1),
                InitPMNRS(3,6,2,1),
                InitPMNRS(3.5f,7,2,1),
                InitPMNRS(4,8,2,1),
                InitPMNRS(4.5f,9,2,1),
                InitPMNRS(5,10,2,1),
                InitPMNRS(5.5f,11,2,1),
                InitPMNRS(6,12,2,1),
                InitPMNRS(6.5f,13,2,1),
                InitPMNRS(7,14,2,1),
                InitPMNRS(7.5f,15,2,1),
                InitPMNRS(8,16,2,1),
                InitPMNRS(8.5f,17,2,1),
                InitPMNRS(9,18,2,1)
           );

        /// <summary>
        /// Cache that stays null until InitRegisterDefValuesOrigin is first read, and is then kept
        /// for later reads.
        /// </summary>
        private static List<ushort> _InitRegisterDefaultValuesOrigin = null;

        /// <summary>
        /// A null box or an empty item list gives an empty list; otherwise each item's ToString is
        /// added in item order.
        /// </summary>
        internal static List<string> GetComboBoxStrings(ComboBox comboBox)
        {
            List<string> temp = new List<string>();
            if (comboBox == null || comboBox.Items.Count == 0)
                return temp;
            foreach (var item in comboBox.Items)
            {
                temp.Add(item.ToString());
            }
            return temp;
        }

        /// <summary>
        /// Recomputed on every read. The 56-entry origin list is not 48 long, so its 13 0xFFFF
        /// entries are dropped, leaving 43, and 5 zeros are appended to reach 48.
        /// </summary>
        internal static List<ushort> _InitRegisterDefValues
        {
            get
            {
                return HellArrayProcessor(InitRegisterDefValuesOrigin);
            }
        }

        internal static List<ushort> InitRegisterDefValuesOrigin
        {
            get
            {
                if (_InitRegisterDefaultValuesOrigin == null)
                {
                    _InitRegisterDefaultValuesOrigin = GetInitRegisterDefaultValuesOrigin();
                }
                return _InitRegisterDefaultValuesOrigin;
            }
        }
        /// <summary>
        /// Formats each word as four uppercase hex digits, e.g. 0x023F gives "023F" and a padding
        /// zero gives "0000".
        /// </summary>
        internal static List<string> _InitRegisterDefValueStrings
        {
            get
            {
                return _InitRegisterDefValues.Select(x => x.ToString("X4")).ToList();
            }
        }

#region Private Methods
        /// <summary>
        /// A list exactly 48 long is returned as the same object without filtering, so any 0xFFFF
        /// entries in it remain; any other length produces a new list.
        /// </summary>
        private static List<ushort> HellArrayProcessor(List<ushort> list)
        {
            if (list.Count == RegisterCount)
            {
                return list;
            }

            var filterList = list.Where(x => x != UInt16.MaxValue).ToList();
            // If more than 48 entries remain after filtering, count is negative, nothing is added
            // and the result stays longer than 48.
            AddRangeRepeat(filterList, RegisterCount - filterList.Count(), (ushort)0);

            return filterList;
        }
        /// <summary>
        /// Appends defaultValue count times; a zero or negative count adds nothing.
        /// </summary>
        private static void AddRangeRepeat<T>(List<T> list, int count, T defaultValue)
        {
            for (int i = 0; i < count; i++)
            {
                list.Add(defaultValue);
            }
        }
        private static List<PMNRStruct> InitManyPMNRS(params PMNRStruct[] pMNRStructs)
        {
            return pMNRStructs.ToList();
        }
        private static PMNRStruct InitPMNRS(float r, byte p, byte m, byte n)
        {
            return new PMNRStruct() { R = r, P = p, M = m, N = n };
        }

        /// <summary>
        /// HellArrayProcessor removes the 0xFFFF entries and keeps the remaining words in this
        /// order.
        /// </summary>
        private static List<ushort> GetInitRegisterDefaultValuesOrigin()
        {
            return new List<ushort>
            {
                0xFFFF,
                0xFFFF,
                0x023F,
                0x031F,
                0x0403,
                0x050C,
                0x0602,
                0x0720,
                0xFFFF,
                0xFFFF,
                0xFFFF,
                0xFFFF,
                0x0C1F,
                0x0D01,
                0x0E06,
                0x0F01,
                0x10DF,
                0x1121,
                0x1201,
                0x1300,
                0x1400,
                0x1500,
                0x1600,
                0xFFFF,
                0x1815,
                0x1900,
                0xFFFF,
                0xFFFF,
                0x1CD0,
                0x1D5A,
                0x1E40,
                0x1F00,
                0x2002,
                0x2101,
                0x221C,
                0x2300,
                0x2400,
                0x2500,
                0x2600,
                0x2700,
                0x7000,
                0x7100,
                0x7200,
                0x7300,
                0x7400,
                0xFFFF,
                0xFFFF,
                0xFFFF,
                0xF000,
                0xF100,
                0xF200,
                0xF300,
                0xF400,
                0xF500,
                0xF600,
                0xFFFF,
            };
        }
#endregion
        /// <summary>
        /// With no subscribers the null-conditional call does nothing; evItems becomes the Items
        /// array of the event args.
        /// </summary>
        public static void SendMessage(object sender, string msg, params object[] evItems)
        {
            EventRaised?.Invoke(sender, new ChipICND2168EventArgs(msg, evItems));
        }
    }
    /// <summary>
    /// Passes the message and item array given to the constructor to handlers through read-only
    /// properties.
    /// </summary>
    public class ChipICND2168EventArgs : EventArgs
    {
        public ChipICND2168EventArgs(string msg, params object[] items)
        {
            Message = msg;
            Items = items;
        }
        public object[] Items { get; }
        public string Message { get; }
    }
}
