using System.Collections.Generic;
using System.Linq;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.GigabitController
{
    public class SelfTestVmTests
    {
        [Fact]
        public void ScanBoardButtonsFollowTheSelectedDeviceType()
        {
            var vm = new SelfTest_VM();
            var changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            vm.SelectedDeviceType = DeviceTypes.FirstScaleDevice;
            Assert.False(vm.ScanBdOperateEnable);
            vm.SelectedDeviceType = DeviceTypes.Receiver;
            Assert.True(vm.ScanBdOperateEnable);
            Assert.Equal(new[] { "ScanBdOperateEnable", "SelectedDeviceType", "ScanBdOperateEnable", "SelectedDeviceType" }, changed);
        }

        [Fact]
        public void DeviceTypeListLeavesOutTheServerDevice()
        {
            var items = SelfTest_VM.GetDeviceTypesBs().Cast<ComboBoxDataSet>().ToList();
            Assert.DoesNotContain(items, i => (DeviceTypes)i.Data == DeviceTypes.ServerSDevice);
            Assert.Contains(items, i => (DeviceTypes)i.Data == DeviceTypes.Scanner);
            // Each type once, under its first name (not under the second names of the same code).
            Assert.Equal(new[] { "FirstScaleDevice", "Scanner" }, items.Take(2).Select(i => i.Name));
            Assert.Equal(items.Count, items.Select(i => i.Data).Distinct().Count());
        }

        [Fact]
        public void ReadTypeListCarriesTheFileCodes()
        {
            var items = SelfTest_VM.GetReadType().Cast<ComboBoxDataSet>().ToList();
            Assert.Equal(8, items.Count);
            Assert.Equal("字库", items[5].Name);
            Assert.Equal(0x20, items[5].Data);
        }
    }
}
