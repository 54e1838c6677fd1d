/*
 * Registers a named group strategy for the MBI5264 chip type with the shared strategy registry and
 * lets callers fetch strategies from that registry by group id. Registration runs from the static
 * constructor, so it is done before the first access to any member of the class.
 */
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///MBI5264驱动芯片内部数据处理类
    /// </summary>
    static internal class ChipCoreMBI5264
    {
        static ChipCoreMBI5264()
        {
            InitChipGroupStrategies();
        }

        /// <summary>
        /// 当前操作芯片索引
        /// </summary>
        public static int CurrentChipIdPro { get; internal set; }

        #region 策略部分

        /// <summary>
        /// 获取处理是芯片功能的类
        /// </summary>
        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }

        private static void InitChipGroupStrategies()
        {
            // The strategy is keyed by the enum value cast to int, so passing
            // (int)ChipType.MBI5264 to GetChipGroupStrategy retrieves it.
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy((int)ChipType.MBI5264, chipgroupStrategy =>
            {
                chipgroupStrategy.Name = "MBI5264组策略";
                chipgroupStrategy.SetBehaviours(new[]
                {
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("MBI5264展示内容调整",behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.WillBeReplaced;
                        behaviour.SetConditions(
                            ChipGroupManagerCore.ChipTypeCondition(ChipType.MBI5264, ChipType.MBI5264C3));
                        // The action ignores its input and always returns the same fixed string.
                        behaviour.SetAction<object, string>(src =>
                        {
                            return "FM6864";
                        });
                    }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("MBI5264寄存器默认值", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.WillBeReplaced;
                        behaviour.SetConditions(
                            ChipGroupManagerCore.ChipTypeCondition(ChipType.MBI5264, ChipType.MBI5264_S10));
                        behaviour.SetAction<object, string>(src =>
                        {
                            return "FM6869";
                        });
                    }),
                });
            });
        }

        #endregion
    }
}
