using System.Collections.Generic;
using Monitor.Rule;
using Xunit;

namespace Tests.MonitorRule
{
    public class SimpleRuleEngineTests
    {
        public class Reading
        {
            public int AveValue { get; set; }
            public string Name { get; set; }

            public bool IsEven(object value)
            {
                return (int)value % 2 == 0;
            }
        }

        private static readonly SimpleRuleEngine Engine = new SimpleRuleEngine();

        [Fact]
        public void AllRulesFormARangeCheck()
        {
            // Thresholds read back from JSON arrive as long, the property is int.
            var rules = new List<Rule>
            {
                new Rule("AveValue", Operator.GreaterThanOrEqual, 40L),
                new Rule("AveValue", Operator.LessThanOrEqual, 60L)
            };
            Assert.True(Engine.VerifyRule(new Reading { AveValue = 50 }, rules));
            Assert.False(Engine.VerifyRule(new Reading { AveValue = 61 }, rules));
            Assert.False(Engine.VerifyRules(new[] { new Reading { AveValue = 50 }, new Reading { AveValue = 39 } }, rules));
        }

        [Fact]
        public void AnyRulesNeedOnlyOneMatch()
        {
            var rules = new List<Rule>
            {
                new Rule("Name", Operator.Equal, "fan", null, RulesOperator.Any),
                new Rule("Name", Operator.Like, "temp%", null, RulesOperator.Any)
            };
            Assert.True(Engine.VerifyRule(new Reading { Name = "fan" }, rules));
            Assert.True(Engine.VerifyRule(new Reading { Name = "Temperature" }, rules));
            Assert.False(Engine.VerifyRule(new Reading { Name = "door" }, rules));
        }

        [Fact]
        public void FoundInLooksTheValueUpInTheRuleList()
        {
            var rules = new List<Rule> { new Rule("AveValue", Operator.FoundIn, new List<long> { 1, 3, 5 }) };
            Assert.True(Engine.VerifyRule(new Reading { AveValue = 3 }, rules));
            Assert.False(Engine.VerifyRule(new Reading { AveValue = 4 }, rules));
        }

        [Fact]
        public void CustomVerifyCallsTheNamedMethodOnTheRecord()
        {
            var rules = new List<Rule> { new Rule("AveValue", Operator.CustomVerify, null, "IsEven", RulesOperator.ALL) };
            Assert.True(Engine.VerifyRule(new Reading { AveValue = 4 }, rules));
            Assert.False(Engine.VerifyRule(new Reading { AveValue = 5 }, rules));
        }

        [Fact]
        public void NoRulesOrNoDataGiveFalse()
        {
            Assert.False(Engine.VerifyRule(new Reading(), new List<Rule>()));
            Assert.False(Engine.VerifyRules(new Reading[0], new List<Rule> { new Rule("AveValue", Operator.Equal, 0) }));
        }

        [Fact]
        public void CloneCopiesEveryField()
        {
            var rule = new Rule("AveValue", Operator.CustomVerify, 3, "IsEven", RulesOperator.Any);
            var copy = (Rule)rule.Clone();
            Assert.Equal(new object[] { "AveValue", Operator.CustomVerify, 3, "IsEven", RulesOperator.Any },
                new object[] { copy.PropertyName, copy.Operator, copy.Value, copy.CustomVerifyName, copy.RulesOperator });
        }
    }
}
