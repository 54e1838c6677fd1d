using System;

namespace SyveTra.GigabitSystem.ChipGroupManager.Interfaces
{
    /// <summary>
    /// 芯片策略接口
    /// </summary>
	public interface IChipStrategyBehaviour
    {
        /// <summary>
        /// 芯片策略行为类型
        /// </summary>
        EnumBehaviourType BehaviourType { get; set; }

        /// <summary>
        /// 芯片行为名称；该名称应该跟绑定事件ID类似的独特标识
        /// </summary>
        string BehaviourName { get; set; }

        /// <summary>
        /// 该策略的发起条件集合
        /// </summary>
        /// <param name="conditions"></param>
        void SetConditions(params ChipStrategyCondition[] conditions);

        /// <summary>
        /// 设置策略执行的动作
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="func"></param>
        void SetAction<TSource, TResult>(Func<TSource,TResult> func);

        /// <summary>
        /// 匹配执行动作；仅当满足条件将执行相关动作
        /// </summary>
        /// <typeparam name="TSource">资源</typeparam>
        /// <typeparam name="TResult">结果集</typeparam>
        /// <param name="source">参数集</param>
        /// <returns>返回结果集</returns>
        bool Match<TSource, TResult>(TSource source, out TResult result);
    }
}
