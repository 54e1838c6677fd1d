/*
 * Contract for a behaviour tagged by type and name that takes conditions and a typed action; Match
 * returns a bool and gives a result through its out parameter.
 */
#region

using System;


#endregion

namespace SyveTra.GigabitSystem.ChipGroupManager.Interfaces
{
    public interface IChipStrategyBehaviour
    {
        EnumBehaviourType BehaviourType { get; set; }
        string BehaviourName { get; set; }
        void SetConditions(params ChipStrategyCondition[] conditions);
        void SetAction<TSource, TResult>(Func<TSource, TResult> func);
        bool Match<TSource, TResult>(TSource source, out TResult result);
    }
}
