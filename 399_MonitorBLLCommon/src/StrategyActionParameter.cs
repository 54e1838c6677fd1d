/*
 * Defines the parameters a strategy action carries: a base with a loose list of extra values, a
 * brightness subclass with a value and a comparison operator, and a power subclass listing power
 * entries by card location. Clone is virtual, so a base-typed reference still copies the full
 * subclass. Each override repeats the ExParames copy itself because none calls the base Clone.
 */
using Monitor.HWAccesser.Common;
using Monitor.Rule;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 策略动作参数
    /// </summary>
    public class StrategyActionParameter:ICloneable
    {
        /// <summary>
        /// 额外的参数
        /// </summary>
        public List<object> ExParames { get; set; }

        public virtual object Clone()
        {
            var result = new StrategyActionParameter();
            // ToList gives a new list holding the same element references, so the list is separate
            // but its objects are shared; a null list stays null.
            result.ExParames = this.ExParames?.ToList();
            return result;
        }
    }
    /// <summary>
    /// 调节亮度参数
    /// </summary>
    public class AdjustBrightnessParameter : StrategyActionParameter
    {
        /// <summary>
        /// 亮度的值
        /// </summary>
        public int BrightneeValue { get; set; }


        /// <summary>
        /// 比较表达式
        /// </summary>
        /// <example>{监控值}{表达式}{比较值}  
        /// 温度大于等于40度  监控温度值， 大于等于，  比较值40
        /// </example>
        public Operator Op { get; set; }
        public override object Clone()
        {
            AdjustBrightnessParameter result = new AdjustBrightnessParameter();
            result.ExParames = this.ExParames?.ToList();
            result.BrightneeValue = this.BrightneeValue;
            result.Op = this.Op;
            return result;
        }
    }
    /// <summary>
    /// 电源管理参数
    /// </summary>
    public class PowerManagerParameter : StrategyActionParameter
    {
        /// <summary>
        /// 电源条目集合
        /// </summary>
        public List<PowerManagerItem> PowerItems { get; set; }

        public override object Clone()
        {
            PowerManagerParameter result=new PowerManagerParameter();
            result.ExParames = this.ExParames?.ToList();
            // The copy always gets a list, empty for a null or empty source, and each
            // PowerManagerItem is cloned, so changing the copy's items leaves the source's items
            // alone.
            result.PowerItems = new List<PowerManagerItem>();
            if (this.PowerItems!=null&&this.PowerItems.Count>0)
            {
                foreach (var item in this.PowerItems)
                {
                    result.PowerItems.Add((PowerManagerItem)item.Clone());
                }
            }
            return result;
        }
    }
    /// <summary>
    /// 电源管理条目
    /// </summary>
    public class PowerManagerItem:ICloneable
    {
        /// <summary>
        /// 功能卡位置
        /// </summary>
        public FunctionCardLoction Loction { get; set; }

        /// <summary>
        /// 电源位置索引;序数
        /// </summary>
        public int PowerIndex { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        public PowerManagerOperatorType OperatorType { get; set; }

        public object Clone()
        {
            // Loction is cloned through ?. so a null location stays null; PowerIndex and
            // OperatorType are copied by value.
            var result = new PowerManagerItem()
            {
                Loction=(FunctionCardLoction)this.Loction?.Clone(),
                PowerIndex=this.PowerIndex,
                OperatorType=this.OperatorType
            };
            return result;
        }
    }
}
