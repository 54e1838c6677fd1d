/*
 * Checks a set of items against a list of Rule objects. Ordinary comparisons go to the RuleEngine
 * library, and custom check methods are called by reflection. VerifyRule wraps one item in an
 * array for VerifyRules, which splits the rules into three groups: ALL rules, the remaining
 * non-custom rules, and CustomVerify rules. The groups are checked in that order, and each later
 * group runs only while the result is still true. Every library check builds a fresh engine and
 * validator, so the class holds no state between calls.
 */
using RuleEngine;
using System;
using System.Collections.Generic;
using System.Reflection;
namespace Monitor.Rule
{
    /// <summary>
    /// 集成第三方规则引擎
    /// </summary>
    public class SimpleRuleEngine
    {
        /// <summary>
        /// 验证规则
        /// </summary>
        /// <param name="data">验证之前的数据</param>
        /// <param name="rules">规则列表</param>
        /// <typeparam name="T">数据源类型</typeparam>
        /// <returns>规则验证结果</returns>
        public bool VerifyRule<T>(T data, List<Rule> rules)
        {
            return VerifyRules<T>(new T[] { data }, rules);
        }

        /// <summary>
        /// 验证规则
        /// </summary>
        /// <param name="datas">验证之前的数据</param>
        /// <param name="rules">规则列表</param>
        /// <typeparam name="T">数据源类型</typeparam>
        /// <returns>规则验证结果</returns>
        public bool VerifyRules<T>(T[] datas, List<Rule> rules)
        {
            // With no items or no rules the result is false rather than true, so an empty rule
            // list never passes.
            if (datas == null || datas.Length <= 0 || rules == null || rules.Count == 0)
                return false;
            List<RuleEngine.Rule> any_rules = new List<RuleEngine.Rule>();
            List<RuleEngine.Rule> all_rules = new List<RuleEngine.Rule>();
            List<Rule> customizeRules = new List<Rule>();

            foreach (Rule r in rules)
            {
                // CustomVerify rules go to their own list whatever their RulesOperator. Any other
                // RulesOperator than ALL, including the alias And, lands in any_rules. Example:
                // rules A (ALL), B (Any) and C (CustomVerify) give one rule in each list.
                if (r.Operator != global::Monitor.Rule.Operator.CustomVerify)
                {
                    if (r.RulesOperator == RulesOperator.ALL)
                        all_rules.Add(new RuleEngine.Rule(r.PropertyName, GetOperatorType(r.Operator), r.Value));
                    else
                        any_rules.Add(new RuleEngine.Rule(r.PropertyName, GetOperatorType(r.Operator), r.Value));
                }
                else
                {
                    customizeRules.Add(r);
                }
            }
            // Starts true, so a group with no rules leaves the result unchanged. If A fails in the
            // example above, B and C are never checked.
            var isValid = true;

            //先处理所有规则必须全部符合的情况
            if (all_rules.Count > 0)
            {
                isValid &= VerifyRuleALLRule<T>(datas, all_rules);
            }

            //再处理只需部分符合的规则
            if (isValid && any_rules.Count > 0)
            {
                isValid &= VerifyRuleAnyRule<T>(datas, any_rules);
            }

            //最后再验证自定义符合的规则
            if (isValid && customizeRules.Count > 0)
            {
                // Once this point is reached, every custom method runs for every item. A false
                // result does not stop the loops; it only keeps isValid false.
                foreach (var itm in datas)
                {
                    foreach (Rule r in customizeRules)
                    {
                        // The property is looked up on the declared type T, while the method is
                        // looked up by name on the item's runtime type and receives the property
                        // value as its only argument.
                        object propertyValue = GetPropertyObject<T>(itm, r.PropertyName);
                        MethodInfo method = itm.GetType().GetMethod(r.CustomVerifyName);
                        object verifyResult = method.Invoke(itm, new object[] { propertyValue });
                        // A null return leaves the result unchanged; any other return must be a
                        // bool, or the cast throws.
                        if (verifyResult != null)
                            isValid &= ((bool)(verifyResult));
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Same steps as VerifyRuleALLRule, except that the combined rules go to ValidateRulesAny
        /// instead of ValidateRulesAll.
        /// </summary>
        private bool VerifyRuleAnyRule<T>(T[] data, List<RuleEngine.Rule> rules)
        {
            RuleEngine.RuleEngine engine = new RuleEngine.RuleEngine();
            Func<T, bool>[] compositerule = engine.CombineRules<T>(rules.ToArray());
            RuleEngine.RuleValidator validator = new RuleValidator();
            var isValid = validator.ValidateRulesAny(data, compositerule);
            return isValid;
        }

        private bool VerifyRuleALLRule<T>(T[] data, List<RuleEngine.Rule> rules)
        {
            RuleEngine.RuleEngine engine = new RuleEngine.RuleEngine();
            Func<T, bool>[] compositerule = engine.CombineRules<T>(rules.ToArray());
            RuleEngine.RuleValidator validator = new RuleValidator();
            var isValid = validator.ValidateRulesAll(data, compositerule);
            return isValid;
        }

        private object GetPropertyObject<T>(T data, string propertyname)
        {
            // Uses typeof(T), not the item's runtime type. A name not found on T gives null here,
            // and the GetValue call on it throws.
            PropertyInfo contextinfo = typeof(T).GetProperty(propertyname);
            return contextinfo.GetValue(data);
        }

        /// <summary>
        /// Maps by enum value, so aliases such as Greater or LessSitu map like GreaterThan or
        /// LessThan. CustomVerify and any unlisted value fall to Equal, though VerifyRules never
        /// passes CustomVerify here.
        /// </summary>
        private RuleEngine.Operator GetOperatorType(global::Monitor.Rule.Operator op)
        {
            switch (op)
            {
                case global::Monitor.Rule.Operator.Equal:
                    return RuleEngine.Operator.Equal;

                case global::Monitor.Rule.Operator.FoundIn:
                    return RuleEngine.Operator.FoundIn;

                case global::Monitor.Rule.Operator.GreaterThan:
                    return RuleEngine.Operator.GreaterThan;

                case global::Monitor.Rule.Operator.GreaterThanOrEqual:
                    return RuleEngine.Operator.GreaterThanOrEqual;

                case global::Monitor.Rule.Operator.LessThan:
                    return RuleEngine.Operator.LessThan;

                case global::Monitor.Rule.Operator.LessThanOrEqual:
                    return RuleEngine.Operator.LessThanOrEqual;

                case global::Monitor.Rule.Operator.Like:
                    return RuleEngine.Operator.Like;

                case global::Monitor.Rule.Operator.NotEqual:
                    return RuleEngine.Operator.NotEqual;

                case global::Monitor.Rule.Operator.NotFoundIn:
                    return RuleEngine.Operator.NotFoundIn;

                default:
                    return RuleEngine.Operator.Equal;
            }
        }
    }
}
