using System.Collections.Generic;
using RalsaTia.Api.UI;
using Xunit;

namespace Tests.RalsaTiaApiUI
{
    public class UIElementKeyTests
    {
        [Fact]
        public void KeysWithTheSameContainerAndElementFindTheSameEntry()
        {
            var map = new Dictionary<UIElementKey, string> { { new UIElementKey("panel", "txt"), "found" } };
            Assert.Equal("found", map[new UIElementKey("panel", "txt")]);
            Assert.False(map.ContainsKey(new UIElementKey("panel2", "txt")));
            Assert.False(map.ContainsKey(new UIElementKey("panel", "txt2")));
        }
    }
}
