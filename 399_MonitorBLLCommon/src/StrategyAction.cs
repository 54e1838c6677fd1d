/*
 * Pairs a strategy action type with its parameter list and deep-copies both.
 */
using Monitor.Rule;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 策略动作
    /// </summary>
    public class StrategyAction:ICloneable
    {
        public StrategyActionType ActionType { get; set; }

        public List<StrategyActionParameter> Parameters { get; set; }


        public object Clone()
        {
            var result= new StrategyAction();
            result.ActionType = this.ActionType;
            // The copy always gets a non-null list, empty when the source list is null or empty,
            // and each parameter is copied through its virtual Clone so subclass fields survive.
            result.Parameters = new List<StrategyActionParameter>();
            if (this.Parameters!=null&&this.Parameters.Count>0)
            {
                foreach (var item in this.Parameters)
                {
                    result.Parameters.Add((StrategyActionParameter)item.Clone());
                }
            }
            return result;
        }


    }

}
