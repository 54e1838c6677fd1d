using System.Linq;
using Nova.Lct.Framework.Common.Helper;
using Xunit;

namespace Tests.LctFrameworkCommonHelper
{
    public class PagedListTests
    {
        [Fact]
        public void APageHoldsItsSliceAndAnIndexPastTheEndGivesTheLastPage()
        {
            var items = Enumerable.Range(1, 23).ToList();

            var second = new PagedList<int>(items, 1, 15, 100);
            Assert.Equal(2, second.pages);
            Assert.Equal(Enumerable.Range(16, 8), second);

            var past = new PagedList<int>(items, 5, 10, 100);
            Assert.Equal(2, past.index);
            Assert.Equal(new[] { 21, 22, 23 }, past);

            Assert.Equal(2, new PagedList<int>(items, 0, 5, 2).pages);
        }
    }
}
