using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipGroupManager
{
    /// <summary>
    /// The chip pages that the plug-ins in out/ChipLib export are found by chip type through the
    /// program folder's ChipLib (copied there under names of this test's own, removed afterwards).
    /// </summary>
    [Collection("WinForms")]
    public class ChipUIAdapterTests
    {
        [Fact]
        public void ChipPagesAreFoundInChipLibByChipType()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "out", "ChipLib")))
            {
                dir = dir.Parent;
            }
            Assert.NotNull(dir);
            string outChipLib = Path.Combine(dir.FullName, "out", "ChipLib");
            var copies = new List<string>();
            try
            {
                foreach (string name in new[] { "SyveTra.GigabitSystem.ChipDataClass.196.dll", "SyveTra.GigabitSystem.ChipDataClass.257.dll" })
                {
                    copies.Add(Tests.ChipLibLoader.ChipLibFiles.Copy(Path.Combine(outChipLib, name), "UiTest194." + name));
                }
                // ChipUIMaker scans ChipLib once, when first used (a test that builds the main window may have
                // done so before the copies were placed): it scans again here.
                FieldInfo scan = typeof(ChipUIMaker).GetField("_chipReverberator", BindingFlags.NonPublic | BindingFlags.Static);
                scan.SetValue(null, Activator.CreateInstance(scan.FieldType, true));

                UserControl capability = ChipUIAdapter.Instance.ControlReflectionByChipId<UserControl>(ChipType.Chip_TLC5945, EnumReflectChipControlTypes.Capability);
                UserControl autoSet = ChipUIAdapter.Instance.ControlReflectionByChipId<UserControl>(ChipType.QS2633, EnumReflectChipControlTypes.AutoSetting);
                UserControl none = ChipUIAdapter.Instance.ControlReflectionByChipId<UserControl>(ChipType.QS2633, EnumReflectChipControlTypes.ExtendProperties);

                Assert.Equal("UC_Capability_ChipTLC5945", capability.GetType().Name);
                Assert.Equal("UC_QS2633AutoSetStepHome", autoSet.GetType().Name);
                Assert.Null(none);
                Assert.NotSame(capability, ChipUIAdapter.Instance.ControlReflectionByChipId<UserControl>(ChipType.Chip_TLC5945, EnumReflectChipControlTypes.Capability));
            }
            finally
            {
                copies.ForEach(File.Delete);
            }
        }
    }
}
