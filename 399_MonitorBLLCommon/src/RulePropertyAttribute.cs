/*
 * Marks a reading class's property for rule building, and MonitorRuleFactory reads these marks.
 * Several marks may sit on one property, and each gives a default rule at its own Level when
 * IsUsedDedineRule is set.
 */
using Monitor.BLL.Common;
using System;

namespace Monitor.Rule {
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RulePropertyAttribute : System.Attribute {
        public RulePropertyAttribute() {
        }

        /// <summary>
        /// 自定义规则默认值,否则Rule的ValueForRule属性获取监控类中的对应属性
        /// </summary>
        public bool IsUsedDedineRule { get; set; }
        /// <summary>
        /// 自定义规则默认值
        /// </summary>
        public object DefineValue { get; set; }

        public Operator OP { get; set; }

        public RulesOperator RulesOperator { get; set; }

        public AlarmConfig.AlarmLevel Level { get; set; }

        /// <summary>
        /// 指定由哪一个自定义验证函数实现
        /// </summary>
        public string CustomVerifyName {get;set;}
    }
}
