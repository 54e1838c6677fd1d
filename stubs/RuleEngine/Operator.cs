// Replacement for the third-party rule engine library (not served by NuGet): the operators a rule
// compares with.
namespace RuleEngine
{
    public enum Operator
    {
        Equal,
        NotEqual,
        GreaterThan,
        LessThan,
        GreaterThanOrEqual,
        LessThanOrEqual,
        FoundIn,
        NotFoundIn,
        Like
    }
}
