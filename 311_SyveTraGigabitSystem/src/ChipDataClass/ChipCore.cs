/*
 * Maps an R value to P, M and N bytes, and back, using four fixed tables chosen by shift clock and
 * by the plus-mode flag. It also builds a 48-entry default register list from a raw list, dropping
 * ushort.MaxValue placeholders and padding with zeros, and exposes that list as hex strings. The
 * static constructor fills the tables, clears the register cache and then registers this chip's
 * behaviours with the shared group-strategy registry. The registration is guarded by
 * isStrategiesReg, so a repeated call does nothing. SendMessage forwards a message and loose items
 * to whoever subscribed to EventRaised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///     ICND2165芯片通信核心
    /// </summary>
    public static class ChipCoreICND2165
    {
        /// <summary>
        ///     寄存器个数
        /// </summary>
        internal const int RegisterCount = 48;

        /// <summary>
        ///    4-8行双灯管理IC 中PMNR表 
        /// </summary>
        private static List<PMNRStruct> _PMNRStruct4To8Sheet;
        
        /// <summary>
        ///    8-16行双灯管理IC PMNR表
        /// </summary>
        private static List<PMNRStruct> _PMNRStruct8To16Sheet;
        /// <summary>
        ///    4-8行双灯管理IC 中PMNR表 MODE2自定义功能页面
        /// </summary>
        private static List<PMNRStruct> _PMNRStruct4To8PlusSheet;
        /// <summary>
        ///    8-16行双灯管理IC PMNR表 MODE2自定义功能页面
        /// </summary>
        private static List<PMNRStruct> _PMNRStruct8To16PlusSheet;
        
        /// <summary>
        ///     初始化寄存器值
        /// </summary>
        private static List<ushort> _InitRegisterDefaultValuesOrigin;

        /// <summary>
        /// Set true only after registration returns, and checked at the start of
        /// InitChipGroupStrategies. If InitChipGroupStrategy throws, it stays false, so a later
        /// call tries again.
        /// </summary>
        internal static bool isStrategiesReg;

        /// <summary>
        /// The first argument is a raw int pointer, so a caller needs an unsafe context and a
        /// pinned buffer large enough for whatever the native routine writes.
        /// </summary>
        [DllImport("IcnGamma.dll", EntryPoint = "GammaV3_Variable_BitWidth_Exponent", CharSet = CharSet.Ansi,
            CallingConvention = CallingConvention.Cdecl)]
        internal static extern unsafe int GammaV3_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth,
            int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

        /// <summary>
        /// The order matters: tables and cache state are set before InitChipGroupStrategies runs,
        /// so nothing reached during registration sees unset fields.
        /// </summary>
        static ChipCoreICND2165(){
            // Each row is (R, P, M, N), and in all four tables R equals P / (M·N). For example,
            // 1.75 = 7 / (1·4) and 7 = 7 / (1·1). R values are distinct within a table, so a
            // lookup by R finds at most one row.
            _PMNRStruct4To8Sheet = InitManyPMNRS(
                InitPMNRS(1.75f, 7, 1, 4),
                InitPMNRS(2, 8, 1, 4),
                InitPMNRS(2.5f, 10, 1, 4),
                InitPMNRS(3, 12, 1, 4),
                InitPMNRS(3.5f, 7, 1, 2),
                InitPMNRS(4, 8, 1, 2),
                InitPMNRS(4.5f, 9, 1, 2),
                InitPMNRS(5, 10, 1, 2),
                InitPMNRS(5.5f, 11, 1, 2),
                InitPMNRS(6, 12, 1, 2),
                InitPMNRS(7, 7, 1, 1),
                InitPMNRS(8, 8, 1, 1),
                InitPMNRS(9, 9, 1, 1),
                InitPMNRS(10, 10, 1, 1));

            // Same layout as the table above, used when the shift clock is 8 or more. For example,
            // 0.875 = 7 / (2·4).
            _PMNRStruct8To16Sheet = InitManyPMNRS(
                InitPMNRS(.875f, 7, 2, 4),
                InitPMNRS(1, 8, 2, 4),
                InitPMNRS(1.25f, 10, 2, 4),
                InitPMNRS(1.5f, 12, 2, 4),
                InitPMNRS(1.75f, 7, 2, 2),
                InitPMNRS(2, 8, 2, 2),
                InitPMNRS(2.5f, 10, 2, 2),
                InitPMNRS(3, 12, 2, 2),
                InitPMNRS(3.5f, 7, 2, 1),
                InitPMNRS(4, 8, 2, 1),
                InitPMNRS(4.5f, 9, 2, 1),
                InitPMNRS(5, 10, 2, 1),
                InitPMNRS(5.5f, 11, 2, 1),
                InitPMNRS(6, 12, 2, 1));
            
            // Plus tables keep N at 1 and fold the divisor into M instead. For example, R 2 is (4,
            // 2, 1) here, against (8, 1, 4) in the normal table.
            _PMNRStruct4To8PlusSheet = InitManyPMNRS(
                InitPMNRS(1.75f, 7, 4, 1),
                InitPMNRS(2, 4, 2, 1),
                InitPMNRS(2.5f, 5, 2, 1),
                InitPMNRS(3, 6, 2, 1),
                InitPMNRS(3.5f, 7, 2, 1),
                InitPMNRS(4, 8, 2, 1),
                InitPMNRS(4.5f, 9, 2, 1),
                InitPMNRS(5, 10, 2, 1),
                InitPMNRS(5.5f, 11, 2, 1),
                InitPMNRS(6, 12, 2, 1),
                InitPMNRS(7, 7, 1, 1),
                InitPMNRS(8, 8, 1, 1),
                InitPMNRS(9, 9, 1, 1),
                InitPMNRS(10, 10, 1, 1));
            
            _PMNRStruct8To16PlusSheet = InitManyPMNRS(
                InitPMNRS(.875f, 7, 8, 1),
                InitPMNRS(1, 4, 4, 1),
                InitPMNRS(1.25f, 5, 4, 1),
                InitPMNRS(1.5f, 6, 4, 1),
                InitPMNRS(1.75f, 7, 4, 1),
                InitPMNRS(2, 4, 2, 1),
                InitPMNRS(2.5f, 5, 2, 1),
                InitPMNRS(3, 6, 2, 1),
                InitPMNRS(3.5f, 7, 2, 1),
                InitPMNRS(4, 8, 2, 1),
                InitPMNRS(4.5f, 9, 2, 1),
                InitPMNRS(5, 10, 2, 1),
                InitPMNRS(5.5f, 11, 2, 1),
                InitPMNRS(6, 12, 2, 1));
            
            // Null makes InitRegisterDefValuesOrigin build the raw list on its first read.
            _InitRegisterDefaultValuesOrigin = null;
            
            isStrategiesReg = false;


            // Registration runs last, once all the static fields above hold their values.
            InitChipGroupStrategies();
        }

        /// <summary>
        /// Switches both GetMNRValues and GetRValueByPMNShiftClock to the plus tables for every
        /// later lookup.
        /// </summary>
        public static bool IsPMNRPlusMode { get; set; }
        public static int CurrentChipIdPro { get; set; }

        public static float ExtremeModeValueR { get; set; } = 200f;
        public static float ExtremeModeValueG { get; set; } = 200f;
        public static float ExtremeModeValueB { get; set; } = 200f;

        public static ScanBoardProperty ScanBDObject { get; set; }
        
        /// <summary>
        ///     获取芯片类组策略
        /// </summary>
        /// <param name="groupId">操作码</param>
        /// <returns></returns>
        public static ChipGroupStrategy GetChipGroupStrategy(int groupId) =>
            ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);

        /// <summary>
        ///    获取PMNR
        /// </summary>
        /// <returns>是否找到</returns>
        public static bool GetMNRValues(float shiftClock,float rVal,out byte pVal, out byte mVal, out byte nVal)
        {
            // Outputs are zeroed first, so a false return still leaves 0, 0, 0.
            pVal = 0;
            mVal = 0;
            nVal = 0;

            PMNRStruct structItem;
            // The table is chosen by shiftClock: below 8 picks a 4To8 sheet, and 8 or more picks
            // an 8To16 sheet. For example, shiftClock 6, rVal 2.5 with plus mode off gives P 10, M
            // 1, N 4.
            if (IsPMNRPlusMode)
            {
                // Comparing against float.Epsilon is effectively an exact match. Table values like
                // 0.875 are exact in float, but a computed rVal that is slightly off finds
                // nothing.
                structItem = shiftClock < 8 ? _PMNRStruct4To8PlusSheet.FirstOrDefault(x =>
                                Math.Abs(x.R - rVal) <= float.Epsilon) : _PMNRStruct8To16PlusSheet.FirstOrDefault(x =>
                            Math.Abs(x.R - rVal) <= float.Epsilon);
            }
            else
            {
                structItem = shiftClock < 8 ? _PMNRStruct4To8Sheet.FirstOrDefault(x =>
                    Math.Abs(x.R - rVal) <= float.Epsilon) : _PMNRStruct8To16Sheet.FirstOrDefault(x =>
                    Math.Abs(x.R - rVal) <= float.Epsilon);
            }

            // A null row means rVal is not in the chosen table. For example, 2.25 is not in any
            // table, so the method returns false.
            if (structItem != null)
            {
                pVal = structItem.P;
                mVal = structItem.M;
                nVal = structItem.N;
                return true;
            }
            return false;



        }

        /// <summary>
        ///     根据PMN获取移位时钟
        /// </summary>
        /// <returns></returns>
        public static float GetRValueByPMNShiftClock(float shiftClock, byte pVal, byte mVal, byte nVal)
        {
            // A row matches only when all three bytes are equal.
            Predicate<PMNRStruct> findFunc = struc => struc.P == pVal && struc.M == mVal && struc.N == nVal;
            // Uses the same table choice as GetMNRValues. For example, shiftClock 12, plus mode
            // off and (7, 2, 4) gives 0.875.
            var dataItem = shiftClock < 8 ? IsPMNRPlusMode ? _PMNRStruct4To8PlusSheet.FirstOrDefault(x=> findFunc(x)) : _PMNRStruct4To8Sheet.FirstOrDefault(x => findFunc(x))
                : IsPMNRPlusMode ? _PMNRStruct8To16PlusSheet.FirstOrDefault(x=> findFunc(x)) : _PMNRStruct8To16Sheet.FirstOrDefault(x => findFunc(x));
            // Returns 0 when no row matches. No table holds R 0, so callers can tell a miss from a
            // hit.
            return dataItem?.R ?? 0;
        }

        /// <summary>
        /// Runs HellArrayProcessor on every read. The raw list has 56 entries, 13 of them
        /// ushort.MaxValue (0xFFFF). That leaves 43, and 5 zeros are added to reach 48.
        /// </summary>
        internal static List<ushort> _InitRegisterDefValues => HellArrayProcessor(InitRegisterDefValuesOrigin);

        /// <summary>
        /// Built once on first read, after which the same list instance is returned. Changes made
        /// to it by any caller persist for later readers.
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
        /// Each word becomes four uppercase hex digits, so 0x023F gives "023F" and a padding zero
        /// gives "0000".
        /// </summary>
        internal static List<string> _InitRegisterDefValueStrings =>
            _InitRegisterDefValues.Select(x => x.ToString("X4")).ToList();

        /// <summary>
        /// Returns the input list itself, not a copy, when it already has exactly 48 entries.
        /// </summary>
        private static List<ushort> HellArrayProcessor(List<ushort> list)
        {
            if (list.Count == RegisterCount)
            {
                return list;
            }
            // Drops the ushort.MaxValue placeholders while keeping the order of the remaining
            // values.
            List<ushort> result = list.Where(x => x != ushort.MaxValue).ToList();
            // 补全个数
            AddRangeRepeat<ushort>(result, RegisterCount - result.Count(), 0x0000);
            return result;
        }

        /// <summary>
        /// A count of zero or less adds nothing.
        /// </summary>
        private static void AddRangeRepeat<T>(List<T> list, int count, T defaultValue)
        {
            for (var i = 0; i < count; i++)
            {
                list.Add(defaultValue);
            }
        }

        /// <summary>
        ///     一股脑地将PMNR类慢慢添加到表中
        /// </summary>
        private static List<PMNRStruct> InitManyPMNRS(params PMNRStruct[] pMNRStructs)
        {
            // Copies the params array into a new list in argument order.
            return pMNRStructs.ToList();
        }

        private static PMNRStruct InitPMNRS(float r, byte p, byte m, byte n)
        {
            return new PMNRStruct()
            {
                R = r,
                P = p,
                M = m,
                N = n
            };
        }

        /// <summary>
        /// ushort.MaxValue entries mark slots that HellArrayProcessor removes. All other values are
        /// kept in their listed order.
        /// </summary>
        private static List<ushort> GetInitRegisterDefaultValuesOrigin()
        {
            return new List<ushort>()
            {
                ushort.MaxValue, ushort.MaxValue, 0x023F, 0x031F, 0x0403, 0x050C, 0x0602, 0x0720, 
                ushort.MaxValue, ushort.MaxValue, ushort.MaxValue, ushort.MaxValue,
                0x0C1F, 0x0D01, 0x0E06, 0x0F01, 0x10DF,
                0x1121, 0x1201, 0x1300, 0x1400, 0x1500, 0x1600,
                ushort.MaxValue, 0x1815, 0x1900,
                ushort.MaxValue, ushort.MaxValue,
                0x1CD0, 0x1D5A, 0x1E40, 0x1F00, 0x2002, 0x2101, 0x221C, 0x2300, 0x2400, 0x2500, 0x2600,
                0x2700, 0x7000, 0x7100, 0x7200, 0x7300, 0x7400, 0xFFFF, 0xFFFF, 0xFFFF,
                0xF000, 0xF100, 0xF200, 0xF300, 0xF400, 0xF500, 0xF600, 0xFFFF
            };
        }

        /// <summary>
        /// A static event: its handlers stay referenced until they are removed.
        /// </summary>
        internal static event EventHandler<ChipICND2165EventArgs> EventRaised;

        internal static void InitChipGroupStrategies()
        {
            // Makes repeated calls no-ops once a registration has completed.
            if (isStrategiesReg == true)
                return;

            // Registers under the integer value of ChipType.IC_ICND2165. The callback names the
            // strategy and attaches all of its behaviours in one SetBehaviours call.
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy((int)ChipType.IC_ICND2165, chipgroupStrategy =>
            {
                chipgroupStrategy.Name = "ICND2165组策略";

                #region 1069芯片相关           

                // Each behaviour gets a type, a chip-type condition pair and an action. The
                // constructor behaviours ignore their input and return a fixed scan type.
                chipgroupStrategy.SetBehaviours(chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("ICND2165构造行为", behaviour =>
                 {
                     behaviour.BehaviourType = EnumBehaviourType.Cklw;

                     behaviour.SetConditions(new ChipStrategyCondition[]
                      {
                        ChipGroupManagerCore.ChipTypeCondition
                        (ChipType.IC_ICND2165, 
                        ChipType.IC_ICND2165)
                      });

                     // Always yields Scan1619, whatever src is.
                     behaviour.SetAction<object, ScanType>(
                            src =>
                                ScanType.Scan1619);
                 }),
                chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("ICND2055S构造行为", behaviour =>
                 {
                     behaviour.BehaviourType = EnumBehaviourType.Cklw;

                     behaviour.SetConditions(new ChipStrategyCondition[]
                      {
                        ChipGroupManagerCore.ChipTypeCondition(
                            ChipType.IC_ICND2165, 
                            ChipType.IC_ICND2055_S)
                      });

                     // Always yields Scan138 for the ICND2055_S pairing.
                     behaviour.SetAction<object, ScanType>(
                            src =>
                                ScanType.Scan138);
                 }),
                 chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("ICND1069构造行为", behaviour =>
                 {
                     behaviour.BehaviourType = EnumBehaviourType.Cklw;

                     behaviour.SetConditions(new ChipStrategyCondition[]
                      {
                        ChipGroupManagerCore.ChipTypeCondition(
                            ChipType.IC_ICND2165, 
                            ChipType.IC_ICND1069)
                      });

                     // Yields Scan1619 for the ICND1069 pairing, the same as for the base chip.
                     behaviour.SetAction<object, ScanType>(
                            src =>
                                ScanType.Scan1619);
                 }),
                 chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("ICND2055S控件最大值最小值改变行为", behaviour =>
                 {
                     behaviour.BehaviourType = EnumBehaviourType.Cklw;

                     behaviour.SetConditions(new ChipStrategyCondition[]
                      {
                        ChipGroupManagerCore.ChipTypeCondition(
                            ChipType.IC_ICND2165, 
                            ChipType.IC_ICND2055_S)
                      });

                     // Returns the constant 3 and ignores the input.
                     behaviour.SetAction<object, int>(
                            src =>
                                3);
                 }),
                 chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("ICND1069扩展属性UI", behaviour =>
                 {
                     behaviour.BehaviourType = EnumBehaviourType.Cklw;

                     behaviour.SetConditions(new ChipStrategyCondition[]
                      {
                        ChipGroupManagerCore.ChipTypeCondition(
                            ChipType.IC_ICND2165, 
                            ChipType.IC_ICND1069)
                      });

                     // Returns the constant string "ICND1069" and ignores the input.
                     behaviour.SetAction<object, string>(
                            src =>
                                "ICND1069");
                 }),
                 chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("ICND1069寄存器默认值", behaviour =>
                 {
                     // Unlike the Cklw behaviours above, this one is typed BuildRegValues, though
                     // its action also returns "ICND1069".
                     behaviour.BehaviourType = EnumBehaviourType.BuildRegValues;

                     behaviour.SetConditions(new ChipStrategyCondition[]
                      {
                        ChipGroupManagerCore.ChipTypeCondition(
                            ChipType.IC_ICND2165, 
                            ChipType.IC_ICND1069)
                      });

                     behaviour.SetAction<object, string>(
                            src =>
                                "ICND1069");
                 }),
                 chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("电流增益返回结果", behaviour =>
                 {
                     behaviour.BehaviourType = EnumBehaviourType.CurrentsGainResolve;

                     behaviour.SetConditions(
                        ChipGroupManagerCore.ChipTypeCondition(
                            ChipType.IC_ICND2165, 
                            ChipType.IC_ICND2165));

                     // An identity action: the CurrentGainStepInfo passed in is returned
                     // unchanged.
                     behaviour.SetAction<CurrentGainStepInfo, CurrentGainStepInfo>(
                         src =>
                            src
                        );
                 }),
                  chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("电流增益返回结果2", behaviour =>
                  {
                      behaviour.BehaviourType = EnumBehaviourType.CurrentsGainResolve;

                      behaviour.SetConditions(
                        ChipGroupManagerCore.ChipTypeCondition
                        (ChipType.IC_ICND2165, 
                        ChipType.IC_ICND1069));

                      // Same identity action as above, but conditioned on the ICND1069 pairing.
                      behaviour.SetAction<CurrentGainStepInfo, CurrentGainStepInfo>(
                          src =>
                            src
                        );
                  })
                 );
                #endregion
            });

            // Reached only when InitChipGroupStrategy returns without throwing.
            isStrategiesReg = true;
        }

        public static void SendMessage(object sender, string msg, params object[] evItems)
        {
            // With no subscribers, the null-conditional call skips creating the args and does
            // nothing.
            EventRaised?.Invoke(sender, new ChipICND2165EventArgs(msg, evItems));
        }
    }

    public class ChipICND2165EventArgs : EventArgs
    {
        public ChipICND2165EventArgs(string msg, params object[] items)
        {
            Message = msg;
            // Stores the array it was given. When a caller passes an existing array as the params
            // argument, later changes to that array show up here.
            Items = items;
        }

        public object[] Items { get; }

        public string Message { get; }
    }
}
