// Replacement for the third-party rule engine library (not served by NuGet): turns rules into
// predicates over the public properties of T.
using System;
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;

namespace RuleEngine
{
    public class RuleEngine
    {
        public Func<T, bool>[] CombineRules<T>(Rule[] rules)
        {
            Func<T, bool>[] result = new Func<T, bool>[rules.Length];
            for (int i = 0; i < rules.Length; i++)
                result[i] = CompileRule<T>(rules[i]);
            return result;
        }

        public Func<T, bool> CompileRule<T>(Rule rule)
        {
            PropertyInfo property = typeof(T).GetProperty(rule.PropertyName);
            if (property == null)
                throw new ArgumentException("Property " + rule.PropertyName + " not found on " + typeof(T).Name);
            Operator op = rule.Operator;
            object value = rule.Value;
            return data => Evaluate(property.GetValue(data), property.PropertyType, op, value);
        }

        private static bool Evaluate(object left, Type type, Operator op, object right)
        {
            switch (op)
            {
                case Operator.FoundIn:
                    return FoundIn(left, type, right);
                case Operator.NotFoundIn:
                    return !FoundIn(left, type, right);
                case Operator.Like:
                    return left != null && right != null && IsLike(left.ToString(), right.ToString());
            }
            // A property type that declares its own comparison operators (the monitor readings' value
            // classes) is compared through the one taking the rule value's type.
            MethodInfo userOperator = FindOperator(type, op, right);
            if (userOperator != null)
                return left != null && (bool)userOperator.Invoke(null, new object[] { left, right });
            object converted = ConvertTo(right, type);
            switch (op)
            {
                case Operator.Equal:
                    return Equals(left, converted);
                case Operator.NotEqual:
                    return !Equals(left, converted);
            }
            if (left == null || converted == null || !(left is IComparable))
                return false;
            int cmp = ((IComparable)left).CompareTo(converted);
            switch (op)
            {
                case Operator.GreaterThan:
                    return cmp > 0;
                case Operator.LessThan:
                    return cmp < 0;
                case Operator.GreaterThanOrEqual:
                    return cmp >= 0;
                case Operator.LessThanOrEqual:
                    return cmp <= 0;
                default:
                    return false;
            }
        }

        private static MethodInfo FindOperator(Type type, Operator op, object right)
        {
            string[] names = { "op_Equality", "op_Inequality", "op_GreaterThan", "op_LessThan", "op_GreaterThanOrEqual", "op_LessThanOrEqual" };
            int index = (int)op;
            if (right == null || type.IsPrimitive || index >= names.Length)
                return null;
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (method.Name == names[index] && parameters.Length == 2 && parameters[0].ParameterType == type
                    && parameters[1].ParameterType == right.GetType() && method.ReturnType == typeof(bool))
                    return method;
            }
            return null;
        }

        private static bool FoundIn(object left, Type type, object right)
        {
            if (right == null)
                return false;
            if (right is string)
                return left != null && ((string)right).Contains(left.ToString());
            IEnumerable items = right as IEnumerable;
            if (items == null)
                return Equals(left, ConvertTo(right, type));
            foreach (object item in items)
            {
                if (Equals(left, ConvertTo(item, type)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// SQL LIKE pattern: % stands for any run of characters, _ for one character.
        /// </summary>
        private static bool IsLike(string text, string pattern)
        {
            string regex = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null)
                return null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value);
            try
            {
                return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }
    }
}
