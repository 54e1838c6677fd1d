/*
 * Holds the static data and helpers for chip type 288: four lookup sheets that map an R value to
 * P, M and N register values and back, a lazily built default register table padded to 48 entries,
 * and the registration of a chip-group strategy. The static constructor fills the sheets, clears
 * the register cache and registers the strategy, so the first use of any static member,
 * GetChipGroupStrategy included, runs these steps first. GetMNRValues and GetRValueByPMNShiftClock
 * choose a sheet by IsPMNRPlusMode and by whether the shift clock is below 8, then search it.
 * SendMessage forwards a message and items to subscribers of EventRaised.
 */
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static class ChipCoreICND2169
    {  
         public static float ExtremeModeValueR { get; set; } = 200;
         public static float ExtremeModeValueG { get; set; } = 200;
         public static float ExtremeModeValueB { get; set; } = 200;

         /// <summary>
         /// Process-wide switch read on every lookup: when true, both lookup methods search the
         /// Plus sheets instead of the plain ones, so setting it changes results for every caller.
         /// </summary>
         public static bool IsPMNRPlusMode { get; set; }

        #region MNRPColumn
        /// <summary>
        /// Length that HellArrayProcessor pads register lists to; a list already this long is
        /// returned unchanged.
        /// </summary>
        internal const int RegisterCount = 48;

        /// <summary>
        /// Used both as the number in the ChipType reported by the auto-refresh parameter class and
        /// as the key and both-sides condition of the chip-group strategy registered below.
        /// </summary>
        internal const int ChipTypeValue = 288;

        /// <summary>
        /// In every sheet each entry satisfies R = P / (M × N), e.g. 1.75 = 7 / (1 × 4). Within a
        /// sheet every R and every P, M, N triple is distinct, so a lookup in either direction
        /// finds at most one entry.
        /// </summary>
        private static List<PMNRStruct> _PMNRStruct4To8Sheet, _PMNRStruct8To16Sheet, _PMNRStruct4To8PlusSheet, _PMNRStruct8To16PlusSheet;

        /// <summary>
        /// Cache for the raw register table; null until InitRegisterDefValuesOrigin first builds
        /// it.
        /// </summary>
        private static List<ushort> _InitRegisterDefaultValuesOrigin;

        static ChipCoreICND2169()
        {
            // Plain sheet for shift clocks below 8: M is always 1 and N steps 4, 2, 1 as R rises,
            // so R = P / N, e.g. 3.5 = 7 / 2.
            _PMNRStruct4To8Sheet = InitManyPMNRS
                                               (
                                                    InitPMNRS(1.75f, 7, 1, 4)
                                                  , InitPMNRS(2, 8, 1, 4)
                                                  , InitPMNRS(2.5f, 10, 1, 4)
                                                  , InitPMNRS(3, 12, 1, 4)
                                                  , InitPMNRS(3.5f, 7, 1, 2)
                                                  , InitPMNRS(4, 8, 1, 2)
                                                  , InitPMNRS(4.5f, 9, 1, 2)
                                                  , InitPMNRS(5, 10, 1, 2)
                                                  , InitPMNRS(5.5f, 11, 1, 2)
                                                  , InitPMNRS(6, 12, 1, 2)
                                                  , InitPMNRS(7, 7, 1, 1)
                                                  , InitPMNRS(8, 8, 1, 1)
                                                  , InitPMNRS(9, 9, 1, 1)
                                                  , InitPMNRS(10, 10, 1, 1)
                                               );

            // Plain sheet for shift clocks of 8 and up: M is 2, which halves R for the same P and
            // N, e.g. 7, 2, 4 gives 0.875 against 1.75 above.
            _PMNRStruct8To16Sheet = InitManyPMNRS
                                               (
                                                   InitPMNRS(0.875f, 7, 2, 4)
                                                  , InitPMNRS(1, 8, 2, 4)
                                                  , InitPMNRS(1.25f, 10, 2, 4)
                                                  , InitPMNRS(1.5f, 12, 2, 4)
                                                  , InitPMNRS(1.75f, 7, 2, 2)
                                                  , InitPMNRS(2, 8, 2, 2)
                                                  , InitPMNRS(2.5f, 10, 2, 2)
                                                  , InitPMNRS(3, 12, 2, 2)
                                                  , InitPMNRS(3.5f, 7, 2, 1)
                                                  , InitPMNRS(4, 8, 2, 1)
                                                  , InitPMNRS(4.5f, 9, 2, 1)
                                                  , InitPMNRS(5, 10, 2, 1)
                                                  , InitPMNRS(5.5f, 11, 2, 1)
                                                  , InitPMNRS(6, 12, 2, 1)
                                               );



            // Plus sheets keep N at 1 and move the division into M, e.g. 2.5 = 5 / (2 × 1) here
            // against 10 / (1 × 2) in the plain sheet, so one R maps to different register values
            // depending on IsPMNRPlusMode.
            _PMNRStruct4To8PlusSheet = InitManyPMNRS
                                               (
                                                    InitPMNRS(1.75f, 7, 4, 1)
                                                  , InitPMNRS(2, 4, 2, 1)
                                                  , InitPMNRS(2.5f, 5, 2, 1)
                                                  , InitPMNRS(3, 6, 2, 1)
                                                  , InitPMNRS(3.5f, 7, 2, 1)
                                                  , InitPMNRS(4, 8, 2, 1)
                                                  , InitPMNRS(4.5f, 9, 2, 1)
                                                  , InitPMNRS(5, 10, 2, 1)
                                                  , InitPMNRS(5.5f, 11, 2, 1)
                                                  , InitPMNRS(6, 12, 2, 1)
                                                  , InitPMNRS(7, 7, 1, 1)
                                                  , InitPMNRS(8, 8, 1, 1)
                                                  , InitPMNRS(9, 9, 1, 1)
                                                  , InitPMNRS(10, 10, 1, 1)
                                               );

            _PMNRStruct8To16PlusSheet = InitManyPMNRS
                                               (
                                                   InitPMNRS(0.875f, 7, 8, 1)
                                                  , InitPMNRS(1, 4, 4, 1)
                                                  , InitPMNRS(1.25f, 5, 4, 1)
                                                  , InitPMNRS(1.5f, 6, 4, 1)
                                                  , InitPMNRS(1.75f, 7, 4, 1)
                                                  , InitPMNRS(2, 4, 2, 1)
                                                  , InitPMNRS(2.5f, 5, 2, 1)
                                                  , InitPMNRS(3, 6, 2, 1)
                                                  , InitPMNRS(3.5f, 7, 2, 1)
                                                  , InitPMNRS(4, 8, 2, 1)
                                                  , InitPMNRS(4.5f, 9, 2, 1)
                                                  , InitPMNRS(5, 10, 2, 1)
                                                  , InitPMNRS(5.5f, 11, 2, 1)
                                                  , InitPMNRS(6, 12, 2, 1)
                                               );

            // Cleared so the register table is built on the first read of
            // InitRegisterDefValuesOrigin.
            _InitRegisterDefaultValuesOrigin = null;

            InitChipGroupStrategies();
        }

        /// <summary>
        /// The tolerance float.Epsilon is the smallest positive float, so the match is in effect
        /// exact equality and rVal must equal a listed R. Example: shiftClock 10 and rVal 2.5 in
        /// plain mode search the sheet for 8 and up and give P 10, M 2, N 2 with true.
        /// </summary>
        public static bool GetMNRValues(float shiftClock, float rVal, out byte pVal, out byte mVal, out byte nVal)
        {
            // Outputs start at 0, so a search that finds nothing leaves all three zeroed.
            pVal = nVal = mVal = 0;
            PMNRStruct result;
            if (IsPMNRPlusMode)
            {
                result = shiftClock < 8f ? _PMNRStruct4To8PlusSheet.FirstOrDefault(x => Math.Abs(x.R - rVal) <= float.Epsilon)
                                                   : _PMNRStruct8To16PlusSheet.FirstOrDefault(x => Math.Abs(x.R - rVal) <= float.Epsilon);
            }
            else
            {
                result = shiftClock < 8f ? _PMNRStruct4To8Sheet.FirstOrDefault(x => Math.Abs(x.R - rVal) <= float.Epsilon)
                                                     : _PMNRStruct8To16Sheet.FirstOrDefault(x => Math.Abs(x.R - rVal) <= float.Epsilon);
            }

            if (result != null)
            {
                pVal = result.P;
                mVal = result.M;
                nVal = result.N;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reverse of GetMNRValues: picks the sheet the same way, needs P, M and N all to match,
        /// and returns that entry's R or 0f. Example: plain mode with shiftClock 5 and values 9, 1,
        /// 2 gives 4.5; the triple 8, 1, 1 gives 8 below a shift clock of 8 but 0 at 8 and above,
        /// where that triple is absent.
        /// </summary>
        public static float GetRValueByPMNShiftClock(float shiftClock, byte pVal, byte mVal, byte nVal)
        {
            Predicate<PMNRStruct> match = struc => struc.P == pVal && struc.M == mVal && struc.N == nVal;
            PMNRStruct result;
            if (IsPMNRPlusMode)
            {
                result = shiftClock < 8f ? _PMNRStruct4To8PlusSheet.FirstOrDefault(x => match(x))
                                                  : _PMNRStruct8To16PlusSheet.FirstOrDefault(x => match(x));
            }
            else
            {
                result = shiftClock < 8f ? _PMNRStruct4To8Sheet.FirstOrDefault(x => match(x))
                                                : _PMNRStruct8To16Sheet.FirstOrDefault(x => match(x));
            }

            return result != null ? result.R : 0f;
        }
        #endregion MNRPColumn

        /// <summary>
        /// Gives each item's ToString text in list order, or an empty list for a null or empty
        /// combo box, so callers never get null.
        /// </summary>
        internal static List<string> GetComboBoxStrings(ComboBox comboBox)
        {
            List<string> ret = new List<string>();
            if (comboBox == null || comboBox.Items.Count == 0)
            {
                return ret;
            }
            foreach (object item in comboBox.Items)
            {
                ret.Add(item.ToString());
            }

            return ret;
        }

        /// <summary>
        /// Raw table run through HellArrayProcessor. The shown table has 56 entries, 13 of them
        /// 0xFFFF, so the filter leaves 43 and five zeros are appended to reach 48; each read
        /// builds a new list, so changing it leaves the cache alone.
        /// </summary>
        internal static List<ushort> _InitRegisterDefValues
        {
            get
            {
                return HellArrayProcessor(InitRegisterDefValuesOrigin);
            }
        }

        /// <summary>
        /// Builds the raw table once and then returns the same cached list on every read, so
        /// changes made to it persist for later readers.
        /// </summary>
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
        /// Same values as _InitRegisterDefValues written as four-digit uppercase hex, e.g. 0x023F
        /// becomes 023F and each padding zero 0000.
        /// </summary>
        internal static List<string> _InitRegisterDefValueStrings
        {
            get
            {
                return _InitRegisterDefValues.Select(x => x.ToString("X4")).ToList();
            }
        }

        /// <summary>
        /// Any other length drops 0xFFFF entries and pads with zeros up to 48. If more than 48
        /// entries survive, the pad count is negative, nothing is added and the list comes back
        /// longer than 48.
        /// </summary>
        private static List<ushort> HellArrayProcessor(List<ushort> list)
        {
            if (list.Count == RegisterCount)
            {
                return list;
            }

            List<ushort> ret = list.Where(x => x != 0xFFFF).ToList();
            AddRangeRepeat<ushort>(ret, RegisterCount - ret.Count, 0);

            return ret;
        }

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
        /// Builds a new list on every call; entries equal to 0xFFFF are removed by
        /// HellArrayProcessor before padding.
        /// </summary>
        private static List<ushort> GetInitRegisterDefaultValuesOrigin()
        {
            return new List<ushort>()
            {
                0xFFFF, 0xFFFF, 0x023F, 0x031F, 0x0403, 0x050C, 0x0602, 0x0720,
                0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0x0C1F, 0x0D01, 0x0E06, 0x0F01,
                0x10DF, 0x1121, 0x1201, 0x1300, 0x1400, 0x1500, 0x1600, 0xFFFF,
                0x1815, 0x1900, 0xFFFF, 0xFFFF, 0x1CD0, 0x1D5A, 0x1E40, 0x1F00,
                0x2002, 0x2101, 0x221C, 0x2300, 0x2400, 0x2500, 0x2600, 0x2700,
                0x7000, 0x7100, 0x7200, 0x7300, 0x7400, 0xFFFF, 0xFFFF, 0xFFFF,
                0xF000, 0xF100, 0xF200, 0xF300, 0xF400, 0xF500, 0xF600, 0xFFFF
            };
        }

        #region ChipGroupStrategy
        /// <summary>
        /// Plain pass-through to ChipGroupManagerCore for any group id.
        /// </summary>
        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }

        /// <summary>
        /// Registers under key 288 a strategy with one construct behaviour that applies only when
        /// both chip types in its condition are 288; its action ignores its input and always
        /// answers ScanType.Scan_64.
        /// </summary>
        static void InitChipGroupStrategies()
        {
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy(
                ChipTypeValue,
                chipgroupStrategy =>
                {
                    chipgroupStrategy.Name = "ICND2169组策略";
                    chipgroupStrategy.SetBehaviours(
                        chipgroupStrategy.Behaviour<ChipStrategyBehaviour>(
                            "ICND2165构造行为",
                            behaviour =>
                            {
                                // 用的是构造行为
                                behaviour.BehaviourType = EnumBehaviourType.Construct;

                                // 只有都是同芯片类型，才用该行为
                                behaviour.SetConditions(
                                    ChipGroupManagerCore.ChipTypeCondition((ChipType)ChipTypeValue, (ChipType)ChipTypeValue)
                                    );

                                behaviour.SetAction<object, ScanType>(
                                    src =>
                                    {
                                        return ScanType.Scan_64;
                                    });
                            })
                    );
                }
            );
        }
        #endregion ChipGroupStrategy

        /// <summary>
        /// Internal, so only code in this assembly can subscribe; handlers get whatever sender,
        /// message and items SendMessage is given.
        /// </summary>
        internal static event EventHandler<ChipICND2165EventArgs> EventRaised;

        /// <summary>
        /// Wraps msg and evItems in a new event args object and raises EventRaised; with no
        /// subscribers the null-conditional call does nothing.
        /// </summary>
        public static void SendMessage(object sender, string msg, params object[] evItems)
        {
            ChipICND2165EventArgs e = new ChipICND2165EventArgs(msg, evItems);

            EventRaised?.Invoke(sender, e);
        }
    }
}
