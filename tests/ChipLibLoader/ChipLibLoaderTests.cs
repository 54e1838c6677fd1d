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
            var copies = new List<string>();
            try
            {
                foreach (string dll in Directory.GetFiles(outChipLib, "*Chip*.dll"))
                {
                    copies.Add(ChipLibFiles.Copy(dll, Path.GetFileName(dll)));
                }
                return Activator.CreateInstance(loader, true);
            }
            finally
            {
                copies.ForEach(File.Delete);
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
        /// 094's ChipUIReverberator over ChipLib, built once for the page tests (it makes one page of each class).
        /// </summary>
        private static readonly Lazy<object> PageLoader = new Lazy<object>(() => LoadChipLib(
            typeof(SyveTra.GigabitSystem.UI.NewChip.UC_DecodeMode_Base).Assembly.GetType("SyveTra.GigabitSystem.ChipMaker.ChipUIReverberator", true)));

        /// <summary>
        /// 094's ChipUIReverberator finds the chip pages of the plug-ins in ChipLib by base type, as 350's loader takes
        /// its classes, whether or not they carry [Export].
        /// </summary>
        [Fact]
        public void ChipPagesAreFoundInChipLib()
        {
            object loader = PageLoader.Value;

            using (var extend = Call<Control>(loader, "GetChipExtendUserControl", ChipType.Chip_CFD435A))
            using (var capability = Call<Control>(loader, "GetChipCapabilityUserControl", ChipType.Chip_CFD435A))
            using (var wizard = Call<Control>(loader, "GetAutoSetStepHomeBaseControl", ChipType.Chip_FM6518))
            {
                Assert.Equal("UC_CFD435AExtend", extend.GetType().Name);
                Assert.Equal("UC_Capability_ChipCFD435A", capability.GetType().Name);
                Assert.Equal("UC_FM6518AutoSetStepHome", wizard.GetType().Name);
            }
        }

        /// <summary>
        /// Pages whose designer code reads resources (a decode chip type, button images) find them shipped, and
        /// a page beside them in the same plug-in (MBI5264's capability page) is not lost.
        /// </summary>
        [Fact]
        public void ChipPagesReadTheirResources()
        {
            using (var capability = Call<Control>(PageLoader.Value, "GetChipCapabilityUserControl", ChipType.Chip_MBI5754B))
            using (var extend = Call<Control>(PageLoader.Value, "GetChipExtendUserControl", ChipType.Chip_MBI5264))
            using (var beside = Call<Control>(PageLoader.Value, "GetChipCapabilityUserControl", ChipType.Chip_MBI5264))
            {
                Assert.Equal("UC_Capability_ChipMBI5754B", capability.GetType().Name);
                Assert.Equal("UC_MBI5264Extend", extend.GetType().Name);
                Assert.Equal("UC_Capability_ChipMBI5264", beside.GetType().Name);
            }
        }

        private static T Call<T>(object loader, string method, ChipType chip)
        {
            return (T)loader.GetType().GetMethod(method, new[] { typeof(ChipType) }).Invoke(loader, new object[] { chip });
        }

        [Fact]
        public void ChipPluginIsFoundInChipLib()
        {
            var chip = ChipType.QS2633;
            object loader = LoadChipLib();

            var extend = Call<ChipBaseExtendPropey>(loader, "GetExtendProperty", chip);
            var info = Call<SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase>(loader, "GetChipInfo", chip);

            Assert.Equal("ChipQS2633RGBVExtendProperty", extend.GetType().Name);
            Assert.Equal("ChipQS2633Info", info.GetType().Name);
            Assert.NotNull(Call<ChipScannerConfigDataBase>(loader, "GetChipScannerConfigDataBase", chip));
        }
    }
}
