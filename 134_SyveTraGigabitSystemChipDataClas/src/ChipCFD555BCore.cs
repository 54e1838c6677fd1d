/*
 * Holds fixed settings for one chip type (id, name, register bit width, timing, a difference
 * threshold and high/low-effective info) and registers that chip's group strategy with the shared
 * strategy manager. The static constructor calls InitChipGroupStrategies, which builds one
 * parameter-filter behaviour with a chip-type condition and a constant-returning action.
 * GetChipGroupStrategy later reads strategies back from that same manager by group id.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    static class ChipCFD555BCore
    {
        /// <summary>
        /// 寄存器组中每个寄存器的比特位个数
        /// </summary>
        public const int REG_LENGTH = 6;

        /// <summary>
        /// 芯片唯一ID
        /// </summary>
        public const int ChipId = 322;

        /// <summary>
        /// 芯片唯一名称（不允许重复）
        /// </summary>
        public const string ChipName = "CFD555B";

        /// <summary>
        /// 黑白场时间(静态/跳变)
        /// </summary>
        public const int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 屏厂要求的差异
        /// </summary>
        public const float SUBDIFF = 0.1f;

        /// <summary>
        /// 高低有效信息
        /// </summary>
        public static readonly ChipHighOrLowEffectiveInfo HighOrLowEffective = new ChipHighOrLowEffectiveInfo()
        {
            EffectiveType = ChipEffectiveType.HighEffective_LowKeepInvalid,
            IsGrayBitEnable = true,
            GrayBit = 0
        };

        /// <summary>
        /// Runs once, before the first static method call or read of HighOrLowEffective; reading
        /// only the const fields does not trigger it, since constants are inlined at compile time.
        /// </summary>
        static ChipCFD555BCore ()
        {
            InitChipGroupStrategies();
        }


        /// <summary>
        /// 当前芯片的Id
        /// </summary>
        public static int CurrentChipIdPro { get; internal set; }

        /// <summary>
        /// 获取组策略管理器
        /// 获取组策略
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns>ChipGroupStrategy</returns>
        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            // Calling this runs the static constructor first, so this chip's strategy is already
            // registered before the lookup.
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }

        /// <summary>
        /// 初始化芯片特有策略集
        /// </summary>
        private static void InitChipGroupStrategies()
        {
            // Registration is keyed by ChipId (322); the lambda fills in the strategy object the
            // manager supplies.
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy(ChipId, (chipgroupStrategy) =>
            {
                //尽量使名字唯一，且携带能表达含义的文本，以便区分
                chipgroupStrategy.Name = $"{ChipName}组策略";
                chipgroupStrategy.SetBehaviours(new IChipStrategyBehaviour[]
                {
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>($"{ChipName}展示内容调整", (behaviour) =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.参数过滤;
                        // The only condition pairs ChipId cast to ChipType with the customized
                        // CFD555B enum member.
                        behaviour.SetConditions(new[]
                        {
                            ChipGroupManagerCore.ChipTypeCondition((ChipType)ChipCFD555BCore.ChipId, ChipType.CHIP_CUSTOMIZE_CFD555B)
                        });
                        // The input src is ignored, so every value passed through this filter maps
                        // to the same string.
                        behaviour.SetAction<object, string>((src) =>
                        {
                            return "CFD535A";
                        });
                    }),
                });
            });
        } 
    }
}
