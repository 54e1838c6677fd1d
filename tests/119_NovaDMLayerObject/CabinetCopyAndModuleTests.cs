using Xunit;

namespace Tests.NovaDMLayerObject
{
    using ModuleInfo = Nova.DMLayer.Object.CabinetConstruction.ModuleInfo;

    public class CabinetCopyAndModuleTests
    {
        [Fact]
        public void ModuleWithNoPointsLoadsAnEmptyTableAndClones()
        {
            var module = new ModuleInfo { ModulePointInfoStr = "" };

            module.FromModulePointInfoStr();

            Assert.Empty(module.ModulePointInfos);
            Assert.Empty(module.Clone().ModulePointInfos);
        }

        [Fact]
        public void CabinetCloneKeepsMaxPowerAndAlarmLimits()
        {
            var set = new Nova.DMLayer.Object.CabinetPropertySet.CabinetPropertySet { MaxPowerConsumption = 150 };
            set.FunctionFlagPropertySet.CabinetTemperatureAlarmMax = 75;

            var copy = set.Clone();

            Assert.Equal(150, copy.MaxPowerConsumption);
            Assert.Equal(75, copy.FunctionFlagPropertySet.CabinetTemperatureAlarmMax);
        }

        [Fact]
        public void CabinetCloneKeepsAModelTypeSetDirectly()
        {
            var set = new Nova.DMLayer.Object.CabinetPropertySet.CabinetPropertySet { PortNum = 3, ModelType = 2 };

            var copy = set.Clone();

            Assert.Equal(3, copy.PortNum);
            Assert.Equal(2, copy.ModelType);
        }

        [Fact]
        public void SavedCabinetLoadsBackAModelTypeSetDirectly()
        {
            var set = new Nova.DMLayer.Object.CabinetPropertySet.CabinetPropertySet { PortNum = 3, ModelType = 2 };

            var loaded = Newtonsoft.Json.JsonConvert.DeserializeObject<Nova.DMLayer.Object.CabinetPropertySet.CabinetPropertySet>(
                Newtonsoft.Json.JsonConvert.SerializeObject(set));

            Assert.Equal(3, loaded.PortNum);
            Assert.Equal(2, loaded.ModelType);
        }
    }
}
