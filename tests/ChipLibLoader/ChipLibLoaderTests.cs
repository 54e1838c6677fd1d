using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLibLoader
{
    /// <summary>
    /// The chip plug-ins as built into out/ChipLib are found by 350's loader (ChipDataReverberator),
    /// which scans the program folder's ChipLib for *Chip*.dll.
    /// </summary>
    public class ChipLibLoaderTests
    {
        private static object LoadChipLib()
        {
            return LoadChipLib(typeof(ChipDataMaker).Assembly.GetType("SyveTra.GigabitSystem.ChipMaker.ChipDataReverberator", true));
        }

        private static object LoadChipLib(Type loader)
        {
            // The loader reads <program folder>\ChipLib; the copies are removed again afterwards.
            string outChipLib = FindOutChipLib();
            string chipLib = Path.Combine(Application.StartupPath, "ChipLib");
            bool made = !Directory.Exists(chipLib);
            Directory.CreateDirectory(chipLib);
            var copies = new List<string>();
            try
            {
                foreach (string dll in Directory.GetFiles(outChipLib, "*Chip*.dll"))
                {
                    string copy = Path.Combine(chipLib, Path.GetFileName(dll));
                    File.Copy(dll, copy, true);
                    copies.Add(copy);
                }
                return Activator.CreateInstance(loader, true);
            }
            finally
            {
                copies.ForEach(File.Delete);
                if (made && Directory.GetFileSystemEntries(chipLib).Length == 0)
                {
                    Directory.Delete(chipLib);
                }
            }
        }

        private static string FindOutChipLib()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "out", "ChipLib")))
            {
                dir = dir.Parent;
            }
            Assert.NotNull(dir);
            return Path.Combine(dir.FullName, "out", "ChipLib");
        }

        /// <summary>
        /// 094's ChipUIReverberator finds the chip pages that the plug-ins in ChipLib export.
        /// </summary>
        [Fact]
        public void ChipPagesAreFoundInChipLib()
        {
            Type uiLoader = typeof(SyveTra.GigabitSystem.UI.NewChip.UC_DecodeMode_Base).Assembly
                .GetType("SyveTra.GigabitSystem.ChipMaker.ChipUIReverberator", true);
            object loader = LoadChipLib(uiLoader);

            using (var extend = Call<Control>(loader, "GetChipExtendUserControl", ChipType.Chip_CFD435A))
            using (var capability = Call<Control>(loader, "GetChipCapabilityUserControl", ChipType.Chip_CFD435A))
            using (var wizard = Call<Control>(loader, "GetAutoSetStepHomeBaseControl", ChipType.Chip_FM6518))
            {
                Assert.Equal("UC_CFD435AExtend", extend.GetType().Name);
                Assert.Equal("UC_Capability_ChipCFD435A", capability.GetType().Name);
                Assert.Equal("UC_FM6518AutoSetStepHome", wizard.GetType().Name);
            }
        }

        private static T Call<T>(object loader, string method, ChipType chip)
        {
            return (T)loader.GetType().GetMethod(method, new[] { typeof(ChipType) }).Invoke(loader, new object[] { chip });
        }

        [Theory]
        [InlineData("QS2633", "ChipQS2633RGBVExtendProperty", "ChipQS2633Info")]
        [InlineData("Chip_TLC5945", "ChipTLC5945RGBVExtendProperty", "ChipTLC5945Info")]
        [InlineData("ICND2076", "ChipICND2076RGBVExtendProperty", "ChipICND2076Info")]
        [InlineData("SCL8080", "ChipSCL8080RGBVExtendProperty", "ChipSCL8080Info")]
        [InlineData("Chip_MBI5850", "ChipMBI5850RGBVExtendProperty", "ChipMBI5850Info")]
        [InlineData("Chip_SM16259", "ChipSM16259RGBVExtendProperty", "ChipSM16259Info")]
        [InlineData("Chip_ICND2100", "ChipICND2100RGBVExtendProperty", "ChipICND2100Info")]
        [InlineData("Chip_CFD955C", "ChipCFD955CRGBVExtendProperty", "ChipCFD955CInfo")]
        [InlineData("Chip_ICND2260", "ChipICN2260RGBVExtendProperty", "ChipICN2260Info")]
        [InlineData("Chip_SCL8081", "ChipSCL8081RGBVExtendProperty", "ChipSCL8081Info")]
        [InlineData("ChipTypeMBI5261", "ChipMBI5261RGBVExtendProperty", "ChipMBI5261Info")]
        [InlineData("Chip_ICND2152", "ChipICND2152RGBVExtendProperty", "ChipICND2152Info")]
        [InlineData("Chip_TBS5266B", "ChipTBS5266BRGBVExtendProperty", "ChipTBS5266BInfo")]
        [InlineData("Chip_MTS01", "ChipMTS01RGBVExtendProperty", "ChipMTS01Info")]
        [InlineData("Chip_AP6111L", "ChipAP6111LRGBVExtendProperty", "ChipAP6111LInfo")]
        [InlineData("Chip_MBI5754B", "ChipMBI5754BRGBVExtendProperty", "ChipMBI5754BInfo")]
        [InlineData("Chip_GS8208", "ChipGS8208RGBVExtendProperty", "ChipGS8208Info")]
        [InlineData("DP3246_公用工程", "ChipDP3246CommonRGBVExtendProperty", "ChipDP3246CommonInfo")]
        [InlineData("Chip_FM6047", "ChipFM6047RGBVExtendProperty", "ChipFM6047Info")]
        [InlineData("Chip_CFD455J", "ChipCFD455JRGBVExtendProperty", "ChipCFD455JInfo")]
        [InlineData("Chip_TL3103UD", "ChipTL3103UDRGBVExtendProperty", "ChipTL3103UDInfo")]
        [InlineData("Chip_CNS7153", "ChipCNS7153RGBVExtendProperty", "ChipCNS7153Info")]
        [InlineData("Chip_CNS7253", "ChipCNS7253RGBVExtendProperty", "ChipCNS7253Info")]
        [InlineData("Chip_FM6363", "ChipFM6363RGBVExtendProperty", "ChipFM6363Info")]
        [InlineData("Chip_FM6565E", "ChipFM6565ERGBVExtendProperty", "ChipFM6565EInfo")]
        [InlineData("Chip_AXP020", "ChipAXP020RGBVExtendProperty", "ChipAXP020Info")]
        [InlineData("C8325", "ChipC8325RGBVExtendProperty", "ChipC8325Info")]
        [InlineData("Chip_ICND2150S", "ChipICND2150SRGBVExtendProperty", "ChipICND2150SInfo")]
        [InlineData("Chip_CFD455C", "ChipCFD455CRGBVExtendProperty", "ChipCFD455CInfo")]
        [InlineData("Chip_HX8932", "ChipHX8932RgbvExtendProperty", "ChipHX8932Info")]
        [InlineData("Chip_RT5938SS_Common", "ChipRT5938SS_ComRGBVExtendProperty", "ChipRT5938SS_ComInfo")]
        [InlineData("Chip_NT27052", "ChipNT27052RGBVExtendProperty", "ChipNT27052Info")]
        [InlineData("Chip_CFD304", "ChipCFD304RGBVExtendProperty", "ChipCFD304Info")]
        [InlineData("Chip_HBS1910", "ChipHBS1910RGBVExtendProperty", "ChipHBS1910Info")]
        [InlineData("Chip_AXS6018", "ChipAXS6018RGBVExtendProperty", "ChipAXS6018Info")]
        public void ChipPluginIsFoundInChipLib(string chipField, string extendType, string infoType)
        {
            var chip = (ChipType)typeof(ChipType).GetField(chipField).GetValue(null);
            object loader = LoadChipLib();

            var extend = Call<ChipBaseExtendPropey>(loader, "GetExtendProperty", chip);
            var info = Call<SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase>(loader, "GetChipInfo", chip);

            Assert.Equal(extendType, extend.GetType().Name);
            Assert.Equal(infoType, info.GetType().Name);
            Assert.NotNull(Call<ChipScannerConfigDataBase>(loader, "GetChipScannerConfigDataBase", chip));
        }
    }
}
