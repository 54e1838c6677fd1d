/*
 * Registers a chip group strategy keyed by the DP3265 chip type once per process, and returns it
 * to callers by group id. The static constructor runs InitChipGroupStrategies before any static
 * member is first used, so the first call to GetChipGroupStrategy or the first write to
 * CurrentChipIdPro is what registers the group. Each behaviour pairs a behaviour type with a chip
 * type condition and an action that returns a tag string such as "DP3269"; other classes ask the
 * group for a behaviour type and branch on that tag. CurrentChipIdPro is shared state: the scanner
 * configuration writes it and the special IC data reads it as its member index.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.Diagnostics.Contracts;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    internal static class ChipCoreDP3265I
    {
        ///红绿蓝模组扩展的结构属性
        public static ChipDP3265ExtendProperty RedProperty { get; set; } = new ChipDP3265ExtendProperty();
        public static ChipDP3265ExtendProperty GreenProperty { get; set; } = new ChipDP3265ExtendProperty();
        public static ChipDP3265ExtendProperty BlueProperty { get; set; } = new ChipDP3265ExtendProperty();
        public static ChipDP3265ExtendProperty VRedProperty { get; set; } = new ChipDP3265ExtendProperty();

        #region 静态构造
        /// <summary>
        /// C# runs this once per application domain, after the property initializers above and
        /// before the first access to any static member, so InitChipGroupStrategies executes only
        /// once.
        /// </summary>
        static ChipCoreDP3265I()
        {
            //注册为厂家核心数据模块
            InitChipGroupStrategies();
        }
        #endregion 静态构造

        #region 静态属性

        /// <summary>
        /// 配置软件同进程时DP3265芯片版本的在线芯片ID
        /// </summary>
        public static int CurrentChipIdPro { get; internal set; }

        #endregion 静态属性

        #region 公开方法

        public static ChipGroupManager.ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            // Pass (int)ChipType.ICTypeDP3265 to get this chip's group, since that is the id used
            // in InitChipGroupStrategies.
            return ChipGroupManager.ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }
        #endregion 公开方法

        #region 私有方法
        private static void InitChipGroupStrategies()
        {
            // The group is registered under the DP3265 type id, and the lambda sets its name and
            // behaviour list.
            ChipGroupManager.ChipGroupManagerCore.Strategies.InitChipGroupStrategy((int)ChipType.ICTypeDP3265, group =>
            {
                group.Name = "DP3265组策略";
                // Eight behaviours are registered, each conditioned on DP3265 as the group chip
                // type; several share a behaviour type and differ only in the second condition
                // argument (DP3265, DP3265I or DP3269), so which one applies depends on which
                // condition matches.
                group.SetBehaviours(
                    group.Behaviour<ChipGroupManager.ChipStrategyBehaviour>("DP3265构造行为", behaviour =>
                    {
                        behaviour.BehaviourType = ChipGroupManager.EnumBehaviourType.SpecicalIcDataCreate;

                        // The condition pairs the group chip type with a concrete variant; this
                        // one matches the plain DP3265 variant.
                        behaviour.SetConditions(ChipGroupManager.ChipGroupManagerCore.ChipTypeCondition(ChipType.ICTypeDP3265, ChipType.ICTypeDP3265));

                        // Actions return only a variant tag, and callers compare that string, so
                        // changing a tag breaks checks such as cc.Value == "DP3269" in the RAM
                        // getters.
                        behaviour.SetAction<object, String>(src =>
                        {
                            return "DP3265";
                        });
                    }),
                    //非标准PCB方案构造数据
                    group.Behaviour<ChipGroupManager.ChipStrategyBehaviour>("DP3265I构造行为", behaviour =>
                    {
                        behaviour.BehaviourType = ChipGroupManager.EnumBehaviourType.SpecicalIcDataCreate;

                        behaviour.SetConditions(ChipGroupManager.ChipGroupManagerCore.ChipTypeCondition(ChipType.ICTypeDP3265, ChipType.ICTypeDP3265I));

                        behaviour.SetAction<object, string>(src =>
                        {
                            return "DP3265I";
                        });
                    }),
                    //DP3269默认配置寄存器
                    group.Behaviour<ChipGroupManager.ChipStrategyBehaviour>("DP3269寄存器默认值", behaviour =>
                    {
                        behaviour.BehaviourType = ChipGroupManager.EnumBehaviourType.SpecicalIcDataCreate;

                        behaviour.SetConditions(ChipGroupManager.ChipGroupManagerCore.ChipTypeCondition(ChipType.ICTypeDP3265, ChipType.ICTypeDP3269));

                        behaviour.SetAction<object, string>(src =>
                        {
                            return "DP3269";
                        });
                    }),
                    //非标准PCB方案模组列表刷新方案
                    group.Behaviour<ChipGroupManager.ChipStrategyBehaviour>("DP3265I展示内容调整", behaviour =>
                    {
                        // DisplayModify is also used by the DP3269 single/double-edge behaviour
                        // below, so the group has one display behaviour per non-default variant.
                        behaviour.BehaviourType = ChipGroupManager.EnumBehaviourType.DisplayModify;

                        behaviour.SetConditions(ChipGroupManager.ChipGroupManagerCore.ChipTypeCondition(ChipType.ICTypeDP3265, ChipType.ICTypeDP3265I));

                        behaviour.SetAction<object, string>(src =>
                        {
                            return "DP3265I";
                        });
                    }),
                    //DP3269公式
                    group.Behaviour<ChipGroupManager.ChipStrategyBehaviour>("DP3269公式", behaviour =>
                    {
                        behaviour.BehaviourType = ChipGroupManager.EnumBehaviourType.AdjustGrayHandlerXLib;

                        behaviour.SetConditions(ChipGroupManager.ChipGroupManagerCore.ChipTypeCondition(ChipType.ICTypeDP3265, ChipType.ICTypeDP3269));

                        behaviour.SetAction<object, string>(src =>
                        {
                            return "DP3269";
                        });
                    }),
                    //DP3269寄存器数量
                    group.Behaviour<ChipGroupManager.ChipStrategyBehaviour>("DP3269寄存器数量", behaviour =>
                    {
                        behaviour.BehaviourType = ChipGroupManager.EnumBehaviourType.GetTotalRegisterNum;

                        behaviour.SetConditions(ChipGroupManager.ChipGroupManagerCore.ChipTypeCondition(ChipType.ICTypeDP3265, ChipType.ICTypeDP3269));

                        behaviour.SetAction<object, string>(src =>
                        {
                            return "DP3269";
                        });
                    }),
                    //DP3269单双沿
                    group.Behaviour<ChipGroupManager.ChipStrategyBehaviour>("DP3269单双沿", behaviour =>
                    {
                        behaviour.BehaviourType = ChipGroupManager.EnumBehaviourType.DisplayModify;

                        behaviour.SetConditions(ChipGroupManager.ChipGroupManagerCore.ChipTypeCondition(ChipType.ICTypeDP3265, ChipType.ICTypeDP3269));

                        behaviour.SetAction<object, string>(src =>
                        {
                            return "DP3269";
                        });
                    }),
                     //DP3269 RAM表
                     group.Behaviour<ChipGroupManager.ChipStrategyBehaviour>("DP3269 RAM表", behaviour =>
                     {
                        // This is the only GetSpecialDotCorrectionRAM behaviour in the group;
                        // ChipDP3265SpecialICData's RAM getters take the first result of this type
                        // and pick the DP3269 tables when its value is "DP3269".
                        behaviour.BehaviourType = ChipGroupManager.EnumBehaviourType.GetSpecialDotCorrectionRAM;

                        behaviour.SetConditions(ChipGroupManager.ChipGroupManagerCore.ChipTypeCondition(ChipType.ICTypeDP3265, ChipType.ICTypeDP3269));

                        behaviour.SetAction<object, string>(src =>
                        {
                            return "DP3269";
                        });
                     })
                );
            });


        }
        #endregion 私有方法
    }
}
