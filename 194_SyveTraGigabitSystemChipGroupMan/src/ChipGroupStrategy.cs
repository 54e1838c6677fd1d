/*
 * Holds the behaviours attached to one chip group id and runs them against a source value.
 * Behaviours are created with Behaviour and added with SetBehaviours. Order then runs each
 * behaviour of a given type and keeps the name and result of every one whose Match succeeds.
 */
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    public sealed class ChipGroupStrategy
    {
        List<IChipStrategyBehaviour> strategyBehaviours;
        public ChipGroupStrategy(int groupId)
        {
            AttachChipGroupId = groupId;
            strategyBehaviours = new List<IChipStrategyBehaviour>();
        }

        public int AttachChipGroupId{ get; private set; }

        public string Name { get; set; }

        /// <summary>
        /// Appends without checking for duplicates. List order decides both GetBehaviour's first
        /// match and the order of Order's results.
        /// </summary>
        public void SetBehaviours(params IChipStrategyBehaviour[] behaviours)
        {
            strategyBehaviours.AddRange(behaviours);
        }

        public TBehaviour Behaviour<TBehaviour>(string behaviourName, Action<TBehaviour> behaviourInitializer) where TBehaviour : IChipStrategyBehaviour
        {
            // TBehaviour needs a public parameterless constructor. The new behaviour is only
            // returned, not stored, so it takes part in Order only after it is passed to
            // SetBehaviours.
            TBehaviour behaviour = Activator.CreateInstance<TBehaviour>();
            behaviour.BehaviourName = behaviourName;
            behaviourInitializer?.Invoke(behaviour);
            return behaviour;
        }

        public IChipStrategyBehaviour GetBehaviour(Predicate<IChipStrategyBehaviour> predicate)
        {
            if (predicate == null)
            {
                // With no predicate, the first stored behaviour is returned, or null when none
                // were added.
                return strategyBehaviours.FirstOrDefault();
            }
            else
            {
                return strategyBehaviours.FirstOrDefault(x => predicate(x));
            }
        }

        /// <summary>
        /// Order
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="source"></param>
        /// <param name="behaviourType"></param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<string, TResult>> Order<T, TResult>(T source, EnumBehaviourType behaviourType)
        {
            List<KeyValuePair<string, TResult>> keyValuePairs = new List<KeyValuePair<string, TResult>>();
            foreach (var item in strategyBehaviours)
            {
                // Match runs only for behaviours of the requested type. A behaviour whose Match
                // returns false adds nothing, so the returned list can be empty.
                if (item.BehaviourType == behaviourType && item.Match(source, out TResult result))
                {
                    keyValuePairs.Add(new KeyValuePair<string, TResult>(item.BehaviourName, result));
                }
            }
            return keyValuePairs;
        }
    }
}
