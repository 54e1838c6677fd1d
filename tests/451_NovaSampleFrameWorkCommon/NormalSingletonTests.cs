using Nova.SampleFrameWork.Common;
using Xunit;

namespace Tests.NovaSampleFrameWorkCommon
{
    public class NormalSingletonTests
    {
        public class Counter : NormalSingleton<Counter>
        {
            private Counter()
            {
            }

            public int Count { get; set; }
        }

        [Fact]
        public void InstanceIsOneSharedObjectMadeThroughPrivateConstructor()
        {
            Counter.Instance.Count++;
            Assert.Same(Counter.Instance, NormalSingleton<Counter>.Instance);
            Assert.True(Counter.Instance.Count >= 1);
        }
    }
}
