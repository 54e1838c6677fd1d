/*
 * Registers one chip group strategy for the XM10486 chip type when the class is first used, and
 * lets callers look strategies up by group id through the shared ChipGroupManagerCore registry.
 * The strategy holds two configuration behaviours. Each behaviour has a chip-type condition and
 * returns a fixed name string. IsStrategiesReg stops the registration from running twice.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片内核模块
    /// </summary>
    public static class ChipCoreXM10486G
    {
        /// <summary>
        /// 静态构造函数，注册芯片组策略
        /// </summary>
        static ChipCoreXM10486G()
        {
            // The static constructor runs before any member of the class is used, so the strategy
            // is already registered when GetChipGroupStrategy is called.
            InitChipGroupStrategies();
        }

        /// <summary>
        /// 当前选中的芯片Id用于产品传递使用
        /// </summary>
        public static int CurrentChipIdPro { get; set; }

        #region 组策略功能配置

        /// <summary>
        /// Becomes true only after registration finishes, and a true value makes
        /// InitChipGroupStrategies return at once.
        /// </summary>
        public static bool IsStrategiesReg { get; set; }

        /// <summary>
        /// 获取芯片组策略
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }

        /// <summary>
        /// 初始化芯片组策略
        /// </summary>
        internal static void InitChipGroupStrategies()
        {
            if (IsStrategiesReg)
                return;

            // The group id is the enum value cast to int, the same form that GetChipGroupStrategy
            // expects as groupId.
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy((int)ChipType.XM10486, strategy =>
            {
                strategy.Name = "XM10486G组策略";

                strategy.SetBehaviours(new[]
                {
				#region XM11203G策略
                    strategy.Behaviour<ChipStrategyBehaviour>("XM11203G扩展属性UI", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.配置功能;

                        behaviour.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.XM10486, ChipType.XM11203));

                        // The object input is ignored, and the action always returns this
                        // constant.
                        behaviour.SetAction<object, string>((src) =>
                            {
                                return "XM11203G";
                            });
                    }),
				#endregion

				#region XM11206G策略
                    strategy.Behaviour<ChipStrategyBehaviour>("XM11206G扩展属性UI", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.配置功能;

                        // Has the same shape as the XM11203 behaviour; only the second chip type
                        // and the returned string differ.
                        behaviour.SetConditions(ChipGroupManagerCore.ChipTypeCondition(ChipType.XM10486, ChipType.XM11206));

                        behaviour.SetAction<object, string>((src) =>
                            {
                                return "XM11206G";
                            });
                    }),
				#endregion
				});
            });

            // Set after the whole configuration lambda has run.
            IsStrategiesReg = true;
        }
        #endregion
    }
}
