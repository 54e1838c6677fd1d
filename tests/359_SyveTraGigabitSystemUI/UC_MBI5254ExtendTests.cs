using System;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.UI359
{
    public class UC_MBI5254ExtendTests
    {
        [Fact]
        public void ColourChannelsAreNumberedRedGreenBlueVirtualRed()
        {
            Type colorType = typeof(UC_MBI5254Extend).GetNestedType("ColorType", System.Reflection.BindingFlags.NonPublic);
            Assert.Equal(new[] { "Red", "Green", "Blue", "VRed" }, Enum.GetNames(colorType));
            Assert.Equal(3, (int)Enum.Parse(colorType, "VRed"));
        }
    }
}
