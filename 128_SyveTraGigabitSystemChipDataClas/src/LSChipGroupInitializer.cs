/*
 * Registers a chip group strategy for the LS9930 group that tells a template initializer which
 * program and data memory paths and which template path to use for the LS9929C, LS9930 and LS9933
 * chips. The static constructor builds six behaviours, one construct and one template behaviour
 * per chip, each guarded by a chip type condition. Construct behaviours pass on four fixed paths
 * looked up by chip name. Template behaviours inject a function that picks a template path from
 * the current decode type. Calling Init or reading IsInit makes the runtime run the static
 * constructor first, so registration is done before either returns.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 视芯系列芯片的相关策略初始化器
    /// </summary>
    public static class LSChipGroupInitializer
    {
        /// <summary>
        /// Only Init sets this flag; it does not gate the registration, which the static
        /// constructor performs on first use of the class.
        /// </summary>
        private static bool m_IsInit = false;

        public static bool IsInit
        {
            get => m_IsInit;
        }

        static LSChipGroupInitializer()
        {
            // Every behaviour below belongs to the LS9930 group. Each pair differs only in the
            // second chip type of its condition and in the chip name or ChipType it passes on.
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy((int)ChipType.Chip_LS9930, chipgroupStrategy =>
            {
                chipgroupStrategy.Name = "视芯 LS9930 组策略";

                chipgroupStrategy.SetBehaviours(new IChipStrategyBehaviour[] {
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("LS9929C构造行为", behaviour =>
                    {
                        // Construct behaviour: when the condition matches, its action hands the
                        // initializer the LS9929C memory paths through QuickInjectPmPath.
                        behaviour.BehaviourType = EnumBehaviourType.BT_Construct;
                        behaviour.SetConditions(new ChipStrategyCondition[] { ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_LS9930, ChipType.Chip_LS9929C) });
                        behaviour.SetAction<ILSChipGroupTemplateInitializer, object>(initializer => {
                            QuickInjectPmPath(initializer, "LS9929C");
                            return null;
                        });
                    }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("LS9929C模板行为", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.BT_Template;
                        behaviour.SetConditions(new ChipStrategyCondition[] { ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_LS9930, ChipType.Chip_LS9929C) });

                        behaviour.SetAction<ILSChipGroupTemplateInitializer, object>(initializer => {

                            // The path is not computed here. The injected function reads
                            // initializer.CurrentDecode each time it is called, so a decode type
                            // set after this action still selects its matching template.
                            initializer.InjectTemplatePathFunction(() => {
                                return QuickMatchTemplatePath((int)ChipType.Chip_LS9929C, initializer.CurrentDecode);
                            });

                            return null;
                        });
                    }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("LS9930构造行为", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.BT_Construct;
                        behaviour.SetConditions(new ChipStrategyCondition[] { ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_LS9930, ChipType.Chip_LS9930) });
                        behaviour.SetAction<ILSChipGroupTemplateInitializer, object>(initializer =>
                        {
                            QuickInjectPmPath(initializer, "LS9930");
                            return null;
                        });
                    }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("LS9930模板行为", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.BT_Template;
                        behaviour.SetConditions(new ChipStrategyCondition[] { ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_LS9930, ChipType.Chip_LS9930) });

                        behaviour.SetAction<ILSChipGroupTemplateInitializer, object>(initializer => {

                            initializer.InjectTemplatePathFunction(() => {
                                return QuickMatchTemplatePath((int)ChipType.Chip_LS9930, initializer.CurrentDecode);
                            });

                            return null;
                        });
                    }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("LS9933构造行为", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.BT_Construct;
                        behaviour.SetConditions(new ChipStrategyCondition[] { ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_LS9930, ChipType.Chip_LS9933) });
                        behaviour.SetAction<ILSChipGroupTemplateInitializer, object>(initializer =>
                        {
                            QuickInjectPmPath(initializer, "LS9933");
                            return null;
                        });
                    }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("LS9933模板行为", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.BT_Template;
                        behaviour.SetConditions(new ChipStrategyCondition[] { ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_LS9930, ChipType.Chip_LS9933) });

                        behaviour.SetAction<ILSChipGroupTemplateInitializer, object>(initializer => {

                            initializer.InjectTemplatePathFunction(() => {
                                return QuickMatchTemplatePath((int)ChipType.Chip_LS9933, initializer.CurrentDecode);
                            });

                            return null;
                        });
                    })
                });
            });
        }

        /// <summary>
        /// 初始化LSChipGroupInitializer
        /// </summary>
        public static void Init()
        {
            // Repeated calls return early. The static constructor has already run before this body
            // is entered, so the only extra effect of this method is setting the flag.
            if (m_IsInit)
                return;
            m_IsInit = true;
        }

        /// <summary>
        /// Builds four lookup keys by appending suffixes to the chip name and passes the mapped
        /// values in that order; for example, "LS9930" gives "LS9930PmPath", "LS9930DmFirstPath",
        /// "LS9930DmSecondPath" and "LS9930DmThirdPath".
        /// </summary>
        private static void QuickInjectPmPath(ILSChipGroupTemplateInitializer templateInitializer, string chipName)
        {
            templateInitializer.InjectPmPath(
                    SpecifiedLSChipData._LSChipPathMap[chipName + "PmPath"],
                    SpecifiedLSChipData._LSChipPathMap[chipName + "DmFirstPath"],
                    SpecifiedLSChipData._LSChipPathMap[chipName + "DmSecondPath"],
                    SpecifiedLSChipData._LSChipPathMap[chipName + "DmThirdPath"]);
        }

        /// <summary>
        /// 快速匹配模板路径
        /// </summary>
        private static string QuickMatchTemplatePath(int chipType, DecodeType decodeType)
        {
            // Where is lazy, so this filter is evaluated again by the loop and again by the
            // fallback lookup below.
            var satisfiedTuples = SpecifiedLSChipData._LSChipMatchTemplatePaths.Where(x => x.Item1 == chipType);
            string path = string.Empty;

            Func<IEnumerable<DecodeType>, DecodeType, bool> judgeByChip = (decodes, decode) =>
            {
                if (decodes != null && decodes.Contains(decode))
                    return true;

                return false;
            };

            // The first match wins: the earliest entry for this chip whose decode list contains
            // the decode type. judgeByChip rejects entries with a null list, so they are skipped
            // here.
            foreach (var tuple in satisfiedTuples)
            {
                if (judgeByChip(tuple.Item2, decodeType))
                {
                    path = SpecifiedLSChipData._LSChipPathMap[tuple.Item3];
                    break;
                }
            }

            // Falls back to the entry whose decode list is null, which acts as the chip's default;
            // this also happens when a matched key maps to a blank path. For example, with entries
            // (LS9930, [A, B], "k1") and (LS9930, null, "k0"), decode B returns the value for "k1"
            // and decode C returns the value for "k0".
            if (string.IsNullOrWhiteSpace(path))
            {
                var defaultPath = satisfiedTuples.FirstOrDefault(x => x.Item2 == null).Item3;
                path = SpecifiedLSChipData._LSChipPathMap[defaultPath];
            }

            return path;

        }
    }
}
