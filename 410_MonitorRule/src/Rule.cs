/*
 * Describes one rule as a property name, a comparison operator, a value and, for CustomVerify, the
 * name of a method to call, plus whether it belongs to the must-all group or the any group.
 * SimpleRuleEngine sorts rules by RulesOperator and Operator, and reads PropertyName, Value and
 * CustomVerifyName from them.
 */
using System;
namespace Monitor.Rule
{
    /// <summary>
    /// 归档规则
    /// </summary>
    public class Rule : ICloneable
    {
        /// <summary>
        /// 规则属性名
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// 规则符号
        /// </summary>
        public Operator Operator { get; set; }

        /// <summary>
        /// 规则值
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 自定义函数名称
        /// </summary>
        public string CustomVerifyName { get; set; }

        /// <summary>
        /// 规则执行方式
        /// </summary>
        public RulesOperator RulesOperator { get; set; }

        public Rule(string propertyName)
        {
            this.PropertyName = propertyName;
            RulesOperator = RulesOperator.ALL;
        }

        /// <summary>
        /// Operator keeps its default, Equal, because it is the enum's first member, and
        /// PropertyName stays null until it is set.
        /// </summary>
        public Rule()
        {
            RulesOperator = RulesOperator.ALL;
        }

        public Rule(string propertyName, Operator op, object value)
        {
            this.PropertyName = propertyName;
            this.Operator = op;
            this.Value = value;
            RulesOperator = RulesOperator.ALL;
        }

        /// <summary>
        /// The only constructor that takes RulesOperator as given; every other constructor sets
        /// ALL.
        /// </summary>
        public Rule(string propertyName, Operator op, object value, string customname, RulesOperator rulesOperator)
        {
            this.PropertyName = propertyName;
            this.Operator = op;
            this.Value = value;
            this.CustomVerifyName = customname;
            this.RulesOperator = rulesOperator;
        }

        public Rule(string propertyName, Operator op)
        {
            this.PropertyName = propertyName;
            this.Operator = op;
            RulesOperator = RulesOperator.ALL;
        }

        /// <summary>
        /// Copies the five properties into a new Rule. A clone of a Rule&lt;T&gt; is therefore a
        /// plain Rule without Values, and its Value refers to the same object as the source's.
        /// </summary>
        public object Clone()
        {
            return new Rule(this.PropertyName, this.Operator, this.Value, this.CustomVerifyName, this.RulesOperator);
        }
    }
}
