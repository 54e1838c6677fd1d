using System.Collections.Generic;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.View.Configure.UC_Config.Power;
using Xunit;

namespace Tests.MonitorViewConfigure
{
    public class PowerManageViewModeTests
    {
        // The power dialog of a monitoring rule (the Power button of the monitor operation page):
        // each function card of the screen gives eight supplies named by their place, and a supply's
        // Open button sets its pending state. The dialog and the pages are WPF, which does not run
        // under Mono, so only this view model (no WPF member on its path) is run here.
        [Fact]
        public void EachFunctionCardListsEightSuppliesAndOpenSetsOne()
        {
            PowerManageViewMode viewMode = new PowerManageViewMode();
            viewMode.UpdatePowerList(new List<FunctionCardLoction>
            {
                new FunctionCardLoction { Com = "COM3", SenderIndex = 1, PortIndex = 2, FunctionIndex = 0 }
            });

            Assert.Equal(8, viewMode.FunPowerInfoList.Count);
            Assert.Equal("COM3-1-2-0-5", viewMode.FunPowerInfoList[5].FunPowerName);
            Assert.Equal(PowerManagerOperatorType.Reboot, viewMode.FunPowerInfoList[5].FunPowerState);

            viewMode.OpenClickCommand.Execute(viewMode.FunPowerInfoList[5]);
            Assert.Equal(PowerManagerOperatorType.Open, viewMode.FunPowerInfoList[5].FunPowerState);
        }
    }
}
