using System.Reflection;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipDP3265
{
    [Collection("WinForms")]
    public class UC_DP3265Tests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void CouplingCoefficientZeroStaysZeroOnTheSameSettingsAndOnASlowClock()
        {
            var chip = new ChipDP3265RGBVExtendProperty();
            chip.RedProperty.CouplingCoefficient = 0;
            var page = new UC_Capability_ChipDP3265();
            typeof(UC_Capability_ChipDP3265).GetField("_scanBdProperty", Private).SetValue(page, new ScanBoardProperty { ChipPropey = chip });
            MethodInfo update = typeof(UC_Capability_ChipDP3265).GetMethod("UpdateCouplingCoefficient", Private);

            // Cached cycle 10 and R index 0: the same settings leave the coefficient alone.
            update.Invoke(page, new object[] { 10, 0 });
            Assert.Equal(0, chip.RedProperty.CouplingCoefficient);
            // At cycle 64 the rescaled product truncates to 0; minus 1 must not wrap to 31.
            update.Invoke(page, new object[] { 64, 0 });
            Assert.Equal(0, chip.RedProperty.CouplingCoefficient);
        }

        [Fact]
        public void CouplingCoefficientOnAWholeRegisterStepIsNotStoredOneLow()
        {
            var page = new UC_DP3265Extend();
            typeof(UC_DP3265Extend).GetField("_scanBdProp", Private).SetValue(page, new ScanBoardProperty { DclkUnitCycle = 5 });

            // 0.4 * 0.7 * 25 = 7, minus 1 gives register 6, which reads back as 0.7.
            byte register = (byte)typeof(UC_DP3265Extend).GetMethod("SetCouplingCoefficient", Private).Invoke(page, new object[] { 0.7m });
            Assert.Equal(6, register);
        }
    }
}
