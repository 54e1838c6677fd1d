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

            public bool IsEven(object value)
            {
                return (int)value % 2 == 0;
            }
        }

        private static readonly SimpleRuleEngine Engine = new SimpleRuleEngine();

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
    }
}
