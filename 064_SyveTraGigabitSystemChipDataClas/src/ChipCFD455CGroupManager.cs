/*
 * Registers the group strategy for the CFD455C chip type with the shared ChipGroupManagerCore
 * registry, and lets callers fetch strategies from that registry by group id. The strategy carries
 * four behaviours: a default-register-value behaviour and an extend-property-UI behaviour for each
 * of two chip-type conditions. Each behaviour's action returns a fixed key string, either
 * "CFD455C" or "C8455".
 */
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static class ChipCFD455CGroupManager
    {
        #region 属性
        /// <summary>
        /// 获取当前选中的发送卡中指定网口与接收卡连接的芯片ID
        /// </summary>
        public static int CurrentChipIdPro { get; set; }
        #endregion

        #region 静态构造函数
        /// <summary>
        /// A static constructor runs once, before the first access to any static member of this
        /// class. Calling GetChipGroupStrategy or touching CurrentChipIdPro is therefore enough to
        /// have the CFD455C strategy registered before any lookup.
        /// </summary>
        static ChipCFD455CGroupManager()
        {
            InitChipGroupStrategies();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// The lookup is answered by the core registry, so it can return strategies registered
        /// elsewhere. The one registered here uses the integer value of ChipType.GigaDeviceCFD455C
        /// as its id.
        /// </summary>
        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }
        #endregion

        #region 初始化方法
        private static void InitChipGroupStrategies()
        {
            // Registration is keyed by the chip type's enum value cast to int, and the callback
            // fills in the strategy's name and behaviours.
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy((int)ChipType.GigaDeviceCFD455C, chipgroupStrategy =>
            {
                chipgroupStrategy.Name = "CFD455C组策略";

                #region 定义组策略行为列表
                chipgroupStrategy.SetBehaviours(
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("CFD455C寄存器默认值", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.DefaultConfigValue;
                        // Each condition is built from two chip types. The first is always
                        // CFD455C, and the second is CFD455C here and Chip8455MBI in the "C8455"
                        // behaviours.
                        behaviour.SetConditions(
                            ChipGroupManagerCore.ChipTypeCondition(ChipType.GigaDeviceCFD455C, ChipType.GigaDeviceCFD455C));
                        // The action ignores its input and returns a constant key; the Chip8455MBI
                        // pairing below returns "C8455" instead.
                        behaviour.SetAction<object, string>((src) =>
                        {
                            return "CFD455C";
                        });
                    }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("C8455寄存器默认值", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.DefaultConfigValue;
                        behaviour.SetConditions(
                            ChipGroupManagerCore.ChipTypeCondition(ChipType.GigaDeviceCFD455C, ChipType.Chip8455MBI));
                        behaviour.SetAction<object, string>((src) =>
                        {
                            return "C8455";
                        });
                    }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("CFD455C扩展属性UI", behaviour =>
                    {
                        // The UI behaviours repeat the two conditions and keys of the
                        // default-value behaviours and differ only in BehaviourType.
                        behaviour.BehaviourType = EnumBehaviourType.ExtendPropertyUI;
                        behaviour.SetConditions(
                            ChipGroupManagerCore.ChipTypeCondition(ChipType.GigaDeviceCFD455C, ChipType.GigaDeviceCFD455C));
                        behaviour.SetAction<object, string>((src) =>
                        {
                            return "CFD455C";
                        });
                    }),
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("C8455扩展属性UI", behaviour =>
                    {
                        behaviour.BehaviourType = EnumBehaviourType.ExtendPropertyUI;
                        behaviour.SetConditions(
                            ChipGroupManagerCore.ChipTypeCondition(ChipType.GigaDeviceCFD455C, ChipType.Chip8455MBI));
                        behaviour.SetAction<object, string>((src) =>
                        {
                            return "C8455";
                        });
                    })
                    );
                #endregion
            });
        }
        #endregion
    }
}
