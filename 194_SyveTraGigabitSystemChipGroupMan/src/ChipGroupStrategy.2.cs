/*
 * Builds per-group upgrade strategies out of behaviours, each pairing a typed action with a set of
 * conditions over an input object. A ChipGroupStrategy holds its behaviours in insertion order,
 * and Order runs every behaviour of one type against a source and collects the name and result of
 * each one that matches. A behaviour can only match after SetAction has been called, and only when
 * all its conditions accept the source and the action's output is of the requested result type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 芯片组升级策略类。
    /// </summary>
    public sealed class ChipGroupStrategy
    {
        /// <summary>
        /// Kept in the order SetBehaviours added them, which is the order that Order and
        /// GetBehaviour search.
        /// </summary>
        private List<IChipStrategyBehaviour> strategyBehaviours;

        /// <summary>
        /// 归属的组解码芯片id。
        /// </summary>
        public int AttachChipGroupId { get; private set; }

        public string Name { get; set; }

        public ChipGroupStrategy(int groupId)
        {
            AttachChipGroupId = groupId;
            strategyBehaviours = new List<IChipStrategyBehaviour>();
        }

        /// <summary>
        /// Appends without checking names or duplicates, so the same behaviour added twice also
        /// runs twice in Order.
        /// </summary>
        public void SetBehaviours(params IChipStrategyBehaviour[] behaviours)
        {
            strategyBehaviours.AddRange(behaviours);
        }

        /// <summary>
        /// Creates a behaviour through its public parameterless constructor, names it, and lets the
        /// caller configure it. The new behaviour is not stored here, so it still has to be passed
        /// to SetBehaviours.
        /// </summary>
        public TBehaviour Behaviour<TBehaviour>(string behaviourName, Action<TBehaviour> behaviourInitializer) where TBehaviour : IChipStrategyBehaviour
        {
            TBehaviour newBehaviour = Activator.CreateInstance<TBehaviour>();
            newBehaviour.BehaviourName = behaviourName;
            behaviourInitializer?.Invoke(newBehaviour);

            return newBehaviour;
        }

        public IChipStrategyBehaviour GetBehaviour(Predicate<IChipStrategyBehaviour> predicate)
        {
            if (predicate == null)
            {
                // With no predicate, returns the first behaviour added, or null when none have
                // been added.
                return strategyBehaviours.FirstOrDefault();
            }
            else
            {
                IChipStrategyBehaviour findBehaviour = strategyBehaviours.FirstOrDefault(x => predicate(x));
                return findBehaviour;
            }
        }

        /// <summary>
        /// 升级顺序策略。
        /// </summary>
        public IEnumerable<KeyValuePair<string, TResult>> Order<T, TResult>(T source, EnumBehaviourType behaviourType)
        {
            // Uses pairs rather than a dictionary, so several matching behaviours with the same
            // name each get their own entry.
            List<System.Collections.Generic.KeyValuePair<string, TResult>> result = new List<System.Collections.Generic.KeyValuePair<string, TResult>>();

            foreach (IChipStrategyBehaviour behaviour in strategyBehaviours)
            {
                if (behaviour.BehaviourType == behaviourType)
                {
                    TResult middle;

                    // A false return skips the behaviour. For example, with behaviours A and B of
                    // the requested type where only B's conditions accept the source, the result
                    // holds only B's name and value.
                    if (behaviour.Match<T, TResult>(source, out middle))
                    {
                        result.Add(new System.Collections.Generic.KeyValuePair<string, TResult>(behaviour.BehaviourName, middle));
                    }
                }
            }

            return result;
        }
    }

    public class ChipStrategyBehaviour : IChipStrategyBehaviour
    {
        /// <summary>
        /// Wraps the typed action set by SetAction so that it can be stored without the behaviour
        /// itself being generic.
        /// </summary>
        private Func<object, object> middleFunc;

        private List<ChipStrategyCondition> myConditions;

        private EnumBehaviourType m_BehaviourType;

        public ChipStrategyBehaviour() : this(string.Empty)
        {
        }

        private bool isFuncInit = false;

        public ChipStrategyBehaviour(string behaviourName)
        {
            BehaviourName = behaviourName;
        }


        public string BehaviourName { get; set; }

        public EnumBehaviourType BehaviourType
        {
            get => m_BehaviourType;
            set => m_BehaviourType = value;
        }

        public void SetConditions(params ChipStrategyCondition[] conditions)
        {
            if (myConditions == null)
            {
                myConditions = new List<ChipStrategyCondition>();
            }

            myConditions.AddRange(conditions);
        }

        /// <summary>
        /// Replaces any earlier action. The wrapper tests the boxed source against TSource at call
        /// time. A source of another type logs a message and yields null, which then makes Match
        /// return false.
        /// </summary>
        public void SetAction<TSource, TResult>(Func<TSource, TResult> func)
        {
            middleFunc = (object source) =>
                         {
                             if (source is TSource typeSource)
                             {
                                 TResult action = func(typeSource);
                                 return action;
                             }
                             else
                             {
                                 Console.WriteLine("类型不匹配无法设置动作");
                                 return null;
                             }
                         };
            isFuncInit = true;
        }

        public bool Match<TSource, TResult>(TSource source, out TResult result)
        {
            // The out value stays default whenever false is returned.
            result = default(TResult);

            if (!isFuncInit)
            {
                return false;
            }

            // A null conditions list (SetConditions never called) or an empty one matches every source.
            bool match = this.myConditions == null || this.myConditions.All(x => x.Match(source));

            if (match)
            {
                // The source is passed as object, so Match's TSource may differ from SetAction's;
                // only the runtime type is checked.
                object action = middleFunc(source);

                // A null output fails this test and gives false, and that includes the null the
                // wrapper returns on a type mismatch.
                if (action is TResult actionType)
                {
                    result = actionType;
                    return true;
                }
                else
                {
                    Console.WriteLine("错误的参数类型");
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 芯片升级行为条件判断。
    /// </summary>
    public sealed class ChipStrategyCondition
    {
        private Predicate<object> myPredicate;

        public ChipStrategyCondition(Predicate<object> predicate)
        {
            myPredicate = predicate;
        }

        /// <summary>
        /// A condition built with a null predicate never matches, so any behaviour that holds one
        /// never matches either.
        /// </summary>
        public bool Match(object source)
        {
            if (myPredicate == null)
            {
                return false;
            }

            return myPredicate(source);
        }
    }
}
