/*
 * Registers a group strategy for this chip with the shared chip group manager and exposes
 * constants describing the chip. The static constructor does the registration, so it happens
 * before any static method here can run. The strategy has one content-display behaviour: a
 * chip-type condition gates it, and its action returns a fixed string. GetChipGroupStrategy reads
 * back from that same shared registry.
 */
using System;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    internal static class ChipCFD335BCore
    {
        #region 全局常量

        public const int REG_LENGTH = 6;
        public const int ChipId = 421;
        public const string ChipName = "CFD335B";
        public const int BLACKTIME_STATIC = 5;
        public const float SUBDIFF = 0.1f;

        #endregion

        #region 全局变量

        public static readonly SyveTra.GigabitSystem.Common.ChipHighOrLowEffectiveInfo HighOrLowEffective = new SyveTra.GigabitSystem.Common.ChipHighOrLowEffectiveInfo
        {
            EffectiveType = SyveTra.GigabitSystem.Common.ChipEffectiveType.High,
            IsGrayBitEnable = true,
            GrayBit = 0
        };

        #endregion
        #region 全局属性

        /// <summary>
        /// Any code can read this, but only code in this assembly can set it; it starts at 0.
        /// </summary>
        public static int CurrentChipIdPro { get; internal set; }

        #endregion

        #region 全局方法

        /// <summary>
        /// Runs once, on first use of a non-constant static member; const fields are inlined and do
        /// not trigger it.
        /// </summary>
        static ChipCFD335BCore()
        {
            InitChipGroupStrategies();
        }

        /// <summary>
        /// Passes groupId straight to the shared registry, so any registered id can be looked up,
        /// not only ChipId.
        /// </summary>
        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }
        #endregion

        /// <summary>
        /// Registers under ChipId (421), and the callback configures the new strategy.
        /// </summary>
        private static void InitChipGroupStrategies()
        {
            // 初始化CFD335B组策略
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy(
                ChipId,
                chipgroupStrategy =>
                {
                    // 设置组策略名称
                    chipgroupStrategy.Name = "CFD335B组策略";
                    
                    // 增加组方法
                    chipgroupStrategy.SetBehaviours(
                        chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("CFD335B展示内容调整",
                        behaviour =>
                        {
                            behaviour.BehaviourType = EnumBehaviourType.ContentDisplay;
                            behaviour.SetConditions(
                                ChipGroupManagerCore.ChipTypeCondition(
                                    (Common.ChipType)ChipId,
                                    ChipType.CFD335));
                            // The action ignores src and always returns the same literal.
                            behaviour.SetAction<object, string>(
                                src =>
                                {
                                    return "CFD535A";
                                });
                        })
                        );
                });
        }
    }
}
