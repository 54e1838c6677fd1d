// Replacement for the third-party rule engine library (not served by NuGet): applies compiled
// rules to a set of records.
using System;

namespace RuleEngine
{
    public class RuleValidator
    {
        /// <summary>
        /// True when every record passes every rule.
        /// </summary>
        public bool ValidateRulesAll<T>(T[] values, Func<T, bool>[] rules)
        {
            foreach (T value in values)
            {
                foreach (Func<T, bool> rule in rules)
                {
                    if (!rule(value))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when every record passes at least one of the rules.
        /// </summary>
        public bool ValidateRulesAny<T>(T[] values, Func<T, bool>[] rules)
        {
            foreach (T value in values)
            {
                bool passed = false;
                foreach (Func<T, bool> rule in rules)
                {
                    if (rule(value))
                    {
                        passed = true;
                        break;
                    }
                }
                if (!passed)
                    return false;
            }
            return true;
        }
    }
}
