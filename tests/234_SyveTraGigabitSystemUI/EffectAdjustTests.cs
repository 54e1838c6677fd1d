extern alias UI276;
using SyveTra.GigabitSystem.UI;
using Xunit;
using ViderTyp = UI276::SyveTra.GigabitSystem.UI.ViderTyp;

namespace Tests.EffectAdjust234
{
    public class EffectAdjustTests
    {
        [Fact]
        public void ThreeDParameterBlockIsBuiltAndReadBack()
        {
            UC_OneScreenEffectAdjust_VM vm = new UC_OneScreenEffectAdjust_VM();
            vm.PhaseControl = true;
            vm.VideoMode = ViderTyp.FramePacking;

            byte[] block = vm.GetBytes();
            Assert.Equal(new byte[] { 0x32, 0x18 }, block);

            UC_OneScreenEffectAdjust_VM read = new UC_OneScreenEffectAdjust_VM();
            read.FormToByte(block);
            Assert.True(read.PhaseControl);
            Assert.Equal(ViderTyp.FramePacking, read.VideoMode);
        }

        [Fact]
        public void AnUnknownVideoModeByteReadsAsSideBySide()
        {
            UC_OneScreenEffectAdjust_VM vm = new UC_OneScreenEffectAdjust_VM();
            vm.FormToByte(new byte[] { 0x00, 0x05 });

            Assert.False(vm.PhaseControl);
            Assert.Equal(ViderTyp.None, vm.VideoMode);
        }
    }
}
