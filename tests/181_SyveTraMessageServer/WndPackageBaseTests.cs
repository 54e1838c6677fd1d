using System;
using SyveTra.Message.Server;
using Xunit;

namespace Tests.SyveTraMessageServer181
{
    public class WndPackageBaseTests
    {
        [Fact]
        public void EachWrapperOfOnePackageGetsItsOwnId()
        {
            var first = new WndPackageBase(new IntPtr(7), null);
            var second = new WndPackageBase(new IntPtr(7), null);

            Assert.True(Guid.TryParse(first.GUID, out _));
            Assert.NotEqual(first.GUID, second.GUID);
        }
    }
}
