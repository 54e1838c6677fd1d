/*
 * Registers one chip group strategy, group id 219, with a name and no behaviours, in the shared
 * ChipGroupManagerCore.Strategies registry, and passes group-id lookups to that registry.
 */
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static class ChipDP3264GroupManager
    {
        /// <summary>
        /// The runtime runs this before any static member is first used, so lookups through
        /// GetChipGroupStrategy always come after group 219 is registered.
        /// </summary>
        static ChipDP3264GroupManager() 
        {
            InitChipGroupStrategies();
        }

        public static int CurrentChipIdPro { get; set; }

        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId); 
        }

        private static void InitChipGroupStrategies()
        {
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy(219, chipgroupStrategy =>
            {
                chipgroupStrategy.Name = "DP3264组策略";
                chipgroupStrategy.SetBehaviours(new IChipStrategyBehaviour[] { });
            });
        }

    }
}
