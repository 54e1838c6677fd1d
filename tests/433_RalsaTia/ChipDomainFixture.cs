using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using RalsaTia;
using RalsaTia.Common;
using RalsaTia.Shell;

namespace Tests.RalsaTia
{
    public class TestControl
    {
        public string Name { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float W { get; set; }
        public float H { get; set; }
    }

    public class TestPanel : TestControl
    {
        public List<TestControl> Children { get; } = new List<TestControl>();
    }

    public class TestBox : TestControl
    {
        public string Text { get; set; }
        public event CustomEventHandler Changed;

        public void Edit(string text)
        {
            Text = text;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class TestGrid : TestControl
    {
        public List<string> Columns { get; } = new List<string>();
        public List<object[]> Rows { get; } = new List<object[]>();
        public event DataGridDataChangedEventHandler Changed;

        public void Edit(int column, int row, string value)
        {
            Rows[row][column] = value;
            Changed?.Invoke(this, new DataGridDataChangedEventArgs(column, row, value));
        }
    }

    /// <summary>
    /// UI rule for the plain test controls above.
    /// </summary>
    public class TestRule : IUIEngineConstructorRule
    {
        public TestRule()
        {
            ConstructorRuleCommonSettingItem = new ChipUIEngineCommonSettingItem()
                .SetIdentifyMethods<TestControl>((c, v) => c.Name = v.ToString(), c => c.Name)
                .SetBoundsMethods<TestControl>((c, x, y) => { c.X = x; c.Y = y; }, (c, w, h) => { c.W = w; c.H = h; })
                .SetBoundsGetters<TestControl>(c => new UIElementLocation(c.X, c.Y), c => new UIElementSize(c.W, c.H));
            GenItems = new IUIUniqueGenRuleItem[]
            {
                new UIUniqueGenRulePanelItem<TestPanel, TestControl>((p, e) => p.Children.Add(e), (p, e) => p.Children.Remove(e), p => p.Children.Clear()),
                new UIUniqueGenRuleItem<TestBox>()
                    .SetBindingBehaviour("Changed", b => b.Text, (b, v) => b.Text = v?.ToString())
                    .AddEventHandlerApplyer("Changed", (b, h) => b.Changed += h),
                new UIUniqueGenRuleDataGridItem<TestGrid>()
                    .SetRowMethods((g, ps) => g.Rows.Add(ps), (g, ps) => g.Rows.Clear(), g => g.Rows.Count)
                    .SetColumnsMethods((g, ps) => g.Columns.Add(ps[1].ToString()), (g, ps) => g.Columns.Clear(), g => g.Columns.Count)
                    .SetColumnHeaderMethods((g, c, h) => g.Columns[c] = h.ToString(), (g, c) => g.Columns[c])
                    .SetReadonlyColumnMethod((g, c, f) => { })
                    .SetColumnWidthMethod((g, c, w) => { })
                    .SetAutoColumnWidthMethod((g, c, m) => { })
                    .SetCellValueAccessor((g, c, r, v) => g.Rows[r][c] = v, (g, c, r) => g.Rows[r][c])
                    .SetDataChangedEventHandler((g, h) => g.Changed += h),
            };
        }

        public string Name => "TestRule";
        public ChipUIEngineCommonSettingItem ConstructorRuleCommonSettingItem { get; }
        public IEnumerable<IUIUniqueGenRuleItem> GenItems { get; }
    }

    /// <summary>
    /// Writes a chip package folder (chip 107), a zipped package (chip 108), a broken package and
    /// shared formulas/operators to a temp folder, then starts the chip domain services once.
    /// </summary>
    public class ChipDomainFixture
    {
        public TestPanel ParamsPanel = new TestPanel();
        public TestPanel RegistersPanel = new TestPanel();

        public const string ChipFile = @"[novachipfile]
chipheader {
    name = {0}
    id = {1}
    version = V1.0
    registers = 4
}
params {
    Refresh = Int, 60, 1, 240   # refresh rate
    Gain = UShort, 0, 0, 255
    Half = Int, 0
    Level = Int, 0
    Doubled = Int, 0
    ScanType = Byte, 1
}
";

        public const string RegistersFile = @"[novachipregistersconfigs]
regvalues_default
{
    0x0001, 0x0002, 0x0003, 0x0000
    0x00F0, 0x00F0, 0x00F0, 0x0000
    0, 0, 0, 0
}
attach_properties {
    params/Gain:[RGB,1,0,7]
}
";

        public const string UIFile = @"<uiconfig reference=""TestRule"">
  <default elementwidth=""100"" elementheight=""20""/>
  <container name=""container_params"" layout=""Auto"" originx=""10"" originy=""10"" itemsnumline=""2"" gapx=""5"" gapy=""5"">
    <element name=""txt_refresh"" type=""TestBox"" binding=""params/Refresh""/>
    <element name=""txt_gain"" type=""TestBox"" binding=""params/Gain""/>
    <element name=""txt_level"" type=""TestBox"" binding=""params/Level""/>
  </container>
  <container name=""container_registers"" layout=""Custom"">
    <element name=""grid"" type=""PART_REGISTERS"" width=""300"" height=""200""/>
  </container>
</uiconfig>";

        public ChipDomainFixture()
        {
            string root = Path.Combine(Path.GetTempPath(), "rt_" + Guid.NewGuid().ToString("N"));
            string shared = Path.Combine(root, "shared");
            string data = Path.Combine(root, "data");
            // The services append these subfolders with a backslash, as the code names them.
            string formulas = shared + "\\formulas";
            string operators = shared + "\\operators";
            string packages = data + "\\chippackages";
            string chip = Path.Combine(packages, "chip107");
            foreach (var dir in new[] { formulas, operators, chip, Path.Combine(packages, "broken") })
                Directory.CreateDirectory(dir);

            File.WriteAllText(Path.Combine(chip, "chip107.ct"), ChipFile.Replace("{0}", "TestChip").Replace("{1}", "107"));
            File.WriteAllText(Path.Combine(chip, "registers"), RegistersFile);
            File.WriteAllText(Path.Combine(chip, "uidesigner"), UIFile);
            File.WriteAllText(Path.Combine(chip, "chip107.ram"), "[novaramtable]\nfirst: 01 02 0xFF\nsecond: 10,20\n");
            File.WriteAllText(Path.Combine(chip, "grayscale.dsl"), @"[novaformula]
formula {
    result = params/Level
    type = Int
    range = 0, 1000
}
params {
    red = register [R-1-0-7]
}
function {
    return red * 5
}
");
            File.WriteAllText(Path.Combine(chip, "double.dsl"), @"[novaformula]
formula {
    sign = DoubleRefresh
    result = params/Doubled
    type = Int
}
params {
    refresh = route params/Refresh
    offset = operator AddTen
}
function {
    decl twice = refresh * 2
    return twice + offset
}
");
            File.WriteAllText(Path.Combine(packages, "broken", "only.ct"), ChipFile.Replace("{0}", "Broken").Replace("{1}", "109"));
            File.WriteAllText(Path.Combine(formulas, "half.dsl"), @"[novaformula]
formula {
    sign = HalfGain
    result = params/Half
    type = Int
}
params {
    gain = route params/Gain
}
function {
    return gain / 2
}
");
            File.WriteAllText(Path.Combine(operators, "addten.op"), @"[novaformulaoperator]
operator {
    name = AddTen
}
params {
    base = const 10
}
expression {
    base + 0
}
");
            WritePackageBin(Path.Combine(packages, "chip108.bin"), "ZipChip", 108);

            ChipDomainShellServices.UseSharedResource(s => s.SharedDir = shared);
            ChipDomainShellServices.UseResource(r => r.InternalResDir = data);
            ChipDomainShellServices.UseUIEngine(c => c.RegistUIEngineConstructorRule<TestRule>());
            ChipDomainShellServices.UseChipPropertyInterops(context =>
            {
                context.AddRegisterConverters(c =>
                {
                    c.ChipId = 107;
                    c.ChipVersion = "V1.0";
                    c.AddInteropFunc("params/ScanType",
                        (acc, val) => acc.SetRegisterValue("RGB", 2, 0, 5, val - 1),
                        acc => Convert.ToByte(acc.GetRegisterValue("R", 2, 0, 5) + 1));
                });
                // Chip 108 has a setter-only interop: its getter is null.
                context.AddRegisterConverters(c =>
                {
                    c.ChipId = 108;
                    c.ChipVersion = "V1.0";
                    c.AddInteropFunc<int>("params/Level", (acc, val) => { }, null);
                });
            });
            ChipDomainShellServices.Start();
            if (!ChipDomainShellServices.SwitchCurrentChip(107))
                throw new InvalidOperationException("chip 107 did not load");
            ChipDomainShellServices.UIInterops.InjectContainer("container_params", ref ParamsPanel);
            ChipDomainShellServices.UIInterops.InjectContainer("container_registers", ref RegistersPanel);
        }

        /// <summary>
        /// A zipped chip package (.bin) of one chip, with the RAM item "only" = AA BB.
        /// </summary>
        public static void WritePackageBin(string fileName, string chipName, int chipId, string version = "V1.0")
        {
            using (var zip = new ZipArchive(File.Create(fileName), ZipArchiveMode.Create))
            {
                AddEntry(zip, "chip" + chipId + ".ct", ChipFile.Replace("{0}", chipName).Replace("{1}", chipId.ToString()).Replace("V1.0", version));
                AddEntry(zip, "chip" + chipId + ".ram", "[novaramtable]\nonly: AA BB\n");
                AddEntry(zip, "registers", RegistersFile);
                AddEntry(zip, "uidesigner", UIFile);
            }
        }

        private static void AddEntry(ZipArchive zip, string name, string text)
        {
            using (var stream = zip.CreateEntry(name).Open())
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
