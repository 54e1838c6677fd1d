/*
 * Wraps one predicate over an object source for a behaviour's condition list; a condition built
 * with a null predicate never matches, so any behaviour holding it never runs its action.
 */
using System;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 策略条件
    /// </summary>
    public sealed class ChipStrategyCondition
    {
        Predicate<Object> myPredicate;
        public ChipStrategyCondition(Predicate<Object> predicate)
        {
            myPredicate = predicate;
        }
        public bool Match(Object source)
        {
            if (myPredicate == null)
            {
                return false;
            }
            return myPredicate(source);
        }
    }
}
