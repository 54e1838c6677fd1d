/*
 * Registers a chip group strategy for the ICND2055 chip type in the shared strategy registry and
 * exposes lookup of strategies by group id. The static constructor runs the registration before
 * any member of this class is first used. The strategy holds three scan-number behaviours, each
 * gated by a chip-type condition that pairs ICND2055 with a second chip type and each returning a
 * fixed label.
 */
using System;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static class ChipICND2055GroupManager
    {
        public static int CurrentChipIdPro { get; set; }

        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }

        /// <summary>
        /// Because this runs before the first access to any static member, a lookup through
        /// GetChipGroupStrategy already sees the ICND2055 strategy.
        /// </summary>
        static ChipICND2055GroupManager()
        {
            InitChipGroupStrategies();
        }

        private static void InitChipGroupStrategies()
        {
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy((int)ChipType.Chip_ICND2055, chipgroupStrategy =>
            {
                chipgroupStrategy.Name = "ICND2055组策略";
                chipgroupStrategy.SetBehaviours(

                    new IChipStrategyBehaviour[]
			    {
				    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("ICND2055 32扫", behaviour =>
				    {
					    behaviour.BehaviourType = EnumBehaviourType.GetScanNumber;
                        behaviour.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_ICND2055, ChipType.Chip_ICND2055));
                        // The action ignores its input object and returns a constant label.
                        behaviour.SetAction<Object, string>(src => { return "ICND2055"; });
				    }),

                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("ICND2065 64扫", behaviour =>
				    {
					    behaviour.BehaviourType = EnumBehaviourType.GetScanNumber;
                        // This differs from the first behaviour only in the second chip type and
                        // the returned label.
                        behaviour.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_ICND2055, ChipType.Chip_ICN2065));
                        behaviour.SetAction<Object, string>(src => { return "ICND2065"; });
				    }),

                     chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("SCK3079", behaviour =>
				    {
					    behaviour.BehaviourType = EnumBehaviourType.GetScanNumber;
                        behaviour.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_ICND2055, ChipType.Chip_SCK3079));
                        behaviour.SetAction<Object, string>(src => { return "SCK3079"; });
				    })                   
			    }

			   );
            });
        }
    }
}
