/*
 * Adds a typed list in Values beside the base Value; SimpleRuleEngine reads only Value.
 */
using System.Collections.Generic;
namespace Monitor.Rule
{
    public class Rule<T> : Rule
    {
        public List<T> Values { get; set; }

        public Rule(string propertyName, Operator op, List<T> values)
            : base(propertyName, op)
        {
            this.Values = values;
        }
    }
}
