/*
 * Registers a chip-group strategy for the DP3365S family and exposes lookups into it, alongside a
 * UI extension control that reports its chip type to the group manager. The static class's
 * constructor runs InitChipGroupStrategies once, before any of its members is first used, so
 * GetChipGroupStrategy only queries ChipGroupManagerCore after group 376 has been registered. Each
 * registered behaviour pairs a kind, a chip-type condition and an action that returns a fixed
 * model name.
 */
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_DP3365SExtend : UC_ChipExtendBase, ChipGroupManager.Interfaces.IChipGroupMember
    {
        #region IChipGroupMember 成员

        /// <summary>
        /// Explicit interface implementation, so the group manager reads the chip type held by the
        /// base control, and the member is reachable only through IChipGroupMember.
        /// </summary>
        ChipType ChipGroupManager.Interfaces.IChipGroupMember.ChipType => base.ChipType;

        #endregion
        enum IGAINType
        {
            /// <summary>
            /// 电流增益
            /// </summary>
            CurrentToIGAIN = 0,

            /// <summary>
            /// 电阻增益
            /// </summary>
            ResistanceToIGAIN = 1,
        }

    }

    static class ChipCoreDP3365S
    {
        static ChipCoreDP3365S()
        {
            // Runs once, before the first access to CurrentChipIdPro or GetChipGroupStrategy, so
            // the group is in place before any lookup.
            InitChipGroupStrategies();
        }

        /// <summary>
        /// Shared by all callers and starting at 0; only code in the same assembly can change it.
        /// </summary>
        public static int CurrentChipIdPro { get; internal set; } = 0;

        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            // Returns whatever the manager's shared registry holds for groupId; this class
            // registers only group 376.
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }

        private static void InitChipGroupStrategies()
        {
            #region DP3365S组策略

            // The callback fills in the strategy object the manager holds for group 376.
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy(376, (chipgroupStrategy) =>
            {
                chipgroupStrategy.Name = "DP3365S组策略";
                // Four behaviours: two NameChange and two Corresponding, each pair split by the
                // second chip type in its condition (DP3365S or DP3367S).
                chipgroupStrategy.SetBehaviours(
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("DP3365S默认值行为", (behaviour) =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.NameChange;
                        behaviour.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.TYPE_DP3365S, ChipType.TYPE_DP3365S));
                        // The action ignores its input and yields the fixed model name.
                        behaviour.SetAction<object, string>((src) =>
                        {
                            return "DP3365S";
                        });
                    }),
                       chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("DP3367S默认值行为", (behaviour) =>
                       {
                           behaviour.BehaviourType = EnumBehaviourType.NameChange;
                           behaviour.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.TYPE_DP3365S, ChipType.TYPE_DP3367S));
                           behaviour.SetAction<object, string>((src) =>
                           {
                               return "DP3367S";
                           });
                       }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("DP3365S去坏点行为", (behaviour) =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.Corresponding;
                        behaviour.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.TYPE_DP3365S, ChipType.TYPE_DP3365S));
                        behaviour.SetAction<object, string>((src) =>
                        {
                            return "DP3365S";
                        });
                    }),
                       chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("DP3367S去坏点行为", (behaviour) =>
                       {
                           behaviour.BehaviourType = EnumBehaviourType.Corresponding;
                           behaviour.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.TYPE_DP3365S, ChipType.TYPE_DP3367S));
                           behaviour.SetAction<object, string>((src) =>
                           {
                               return "DP3367S";
                           });
                       })
                    );
            });

            #endregion
        }


    }
}
