/*
 * Implements a behaviour as a set of conditions plus one converting function. SetAction stores a
 * typed function behind an object-typed wrapper, and SetConditions adds predicates. Match first
 * requires an action, then requires every condition to pass, then runs the action and accepts its
 * result only if it is a TResult.
 */
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 策略类
    /// </summary>
    public class ChipStrategyBehaviour : IChipStrategyBehaviour
    {
        private Func<Object, Object> middleFunc;
        /// <summary>
        /// Set only by SetAction. While it is false, Match returns false without checking any
        /// conditions.
        /// </summary>
        private bool isFuncInit;
        private List<ChipStrategyCondition> myConditions;

        public ChipStrategyBehaviour():this(string.Empty)
        {

        }
        public ChipStrategyBehaviour(string behaviourName)
        {
            BehaviourName = behaviourName;
        }

        /// <summary>
        /// Behaviour名称
        /// </summary>
        public string BehaviourName { get; set; }

        EnumBehaviourType m_BehaviourType;
        /// <summary>
        /// Behaviour类型
        /// </summary>
        public EnumBehaviourType BehaviourType { get => m_BehaviourType; set => m_BehaviourType = value; }

        /// <summary>
        /// 获取或设置条件
        /// </summary>
        /// <param name="conditions"></param>
        public void SetConditions(params ChipStrategyCondition[] conditions)
        {
            // Repeated calls add to the existing conditions rather than replacing them.
            myConditions = myConditions ?? new List<ChipStrategyCondition>();
            myConditions.AddRange(conditions);
        }

        /// <summary>
        /// 设置方法
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="func"></param>
        public void SetAction<TSource,TResult>(Func<TSource, TResult> func)
        {
            // The wrapper checks the runtime type of the source, so Match may be called with any
            // TSource. A mismatched source is logged and yields null.
            middleFunc = (Object source) =>
            {
                if (source is TSource sourceObj)
                {
                    return func(sourceObj);
                }
                else
                {

                    SystemLogCtrl.Debug("类型不匹配无法设置动作");
                    return null;
                }
            };
            isFuncInit = true;
        }

        /// <summary>
        /// 执行策略
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="source"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool Match<TSource,TResult>(TSource source,out TResult result)
        {
            // result stays at its default whenever Match returns false.
            result = default(TResult);
            if (!isFuncInit)
            {
                return false;
            }
            // Every condition must pass, and an empty list passes. Without SetConditions the
            // list is null and every source passes.
            if (myConditions == null || myConditions.All(x => x.Match(source)))
            {
                Object obj = middleFunc(source);
                // A null from the action, including the wrapper's type-mismatch case, never
                // matches the is pattern, so it ends as false. For example, an action set as
                // Func<string,int> and called through Match<string,long> returns an int, which is
                // not a long, so Match returns false.
                if (obj is TResult _result)
                {
                    result = _result;
                    return true;
                }
                SystemLogCtrl.Debug("错误的参数类型");
                return false;
            }
            else
            {
                return false;
            }
        }

    }
}
