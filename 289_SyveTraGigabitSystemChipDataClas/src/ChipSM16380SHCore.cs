/*
 * Registers the group strategy for the ChipSM16380SH chip group with the shared group manager. For
 * four specific chip types in this group, it supplies a fixed display name. Registration runs
 * once, from the static constructor, the first time the class is used. Lookups then go through
 * ChipGroupManagerCore's strategy store.
 */
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    internal static class ChipSM16380SHCore
    {
        private static void InitChipGroupStrategies()
        {
            //SM16380SH
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy((int)EdChipGroupType.ChipSM16380SH, chipgroupStrategy =>
            {
                // Each behaviour below is a display-name rule. It applies only when the chip
                // matches its condition and returns that fixed string.
                chipgroupStrategy.Name = "SM16380SH组策略";
                chipgroupStrategy.SetBehaviours(new[]
                {
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("名称识别",
                    behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.显示名称;
                        // The condition pairs the group type with one chip type, so each rule
                        // covers a single model within the group.
                        behaviour.SetConditions(new[] { ChipGroupManagerCore.ChipTypeCondition((int)EdChipGroupType.ChipSM16380SH, ChipType.TypeSM16169SWRGB) });
                        behaviour.SetAction<object, string>((src) => { return "SM16169SW"; });
                    }),

                        chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("名称识别",
                    behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.显示名称;
                        behaviour.SetConditions(new[] { ChipGroupManagerCore.ChipTypeCondition((int)EdChipGroupType.ChipSM16380SH, ChipType.TypeSM16380SWRGB) });
                        behaviour.SetAction<object, string>((src) => { return "SM16380SW"; });
                    }),

                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("名称识别",
                        behaviour =>
                        {
                            behaviour.BehaviourType = EnumBehaviourType.显示名称;
                            behaviour.SetConditions(new[] { ChipGroupManagerCore.ChipTypeCondition((int)EdChipGroupType.ChipSM16380SH, ChipType.TypeSM16269SW) });
                            behaviour.SetAction<object, string>((src) => { return "SM16269SW"; });
                        }),

                            chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("名称识别",
                        behaviour =>
                        {
                            behaviour.BehaviourType = EnumBehaviourType.显示名称;
                            behaviour.SetConditions(new[] { ChipGroupManagerCore.ChipTypeCondition((int)EdChipGroupType.ChipSM16380SH, ChipType.TypeSM16189SC) });
                            behaviour.SetAction<object, string>((src) => { return "SM16189SC"; });
                        }),
                });
            }
            );
        }

        /// <summary>
        /// Static initialisation guarantees the strategy is registered before GetChipGroupStrategy
        /// or CurrentChipIdPro is first used.
        /// </summary>
        static ChipSM16380SHCore()
        {
            InitChipGroupStrategies();
        }

        /// <summary>
        /// Delegates to the shared store, so the lookup is not limited to this chip group's id.
        /// </summary>
        public static SyveTra.GigabitSystem.ChipGroupManager.ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }

        /// <summary>
        /// Any code can read this value, but only code in the same assembly can set it.
        /// </summary>
        public static int CurrentChipIdPro { get; internal set; }
    }

}
