// Replacement for the third-party rule engine library (not served by NuGet): one rule, a property
// of the checked object compared with a value.
namespace RuleEngine
{
    public class Rule
    {
        public string PropertyName { get; set; }

        public Operator Operator { get; set; }

        public object Value { get; set; }

        public Rule(string propertyName, Operator op, object value)
        {
            this.PropertyName = propertyName;
            this.Operator = op;
            this.Value = value;
        }
    }
}
