using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CSharp;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Tests.ChipLibLoader;
using Xunit;

namespace Tests.GigabitSystemHub
{
    public class ChipLoaderTests
    {
        private const int TestChipCode = 30001;

        private const string ChipSource = @"
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
namespace LoaderTestChip
{
    public class LoaderTestChipInfo : ChipInfoBase
    {
        public LoaderTestChipInfo() { ChipType = new ChipType(30001); ChipName = ""LoaderTestChip""; }
    }
    [NeedReflect]
    public class LoaderTestChipExtend : ChipBaseExtendPropey
    {
        public int Gain = 7;
        public LoaderTestChipExtend() { ChipType = new ChipType(30001); }
        public override object Clone() { return new LoaderTestChipExtend { ChipType = ChipType, Gain = Gain }; }
    }
}";

        private static object NewLoader()
        {
            Type type = typeof(ChipInfoBase).Assembly.GetType("SyveTra.GigabitSystem.ChipMaker.ChipDataReverberator", true);
            return Activator.CreateInstance(type, true);
        }

        private static object Call(object loader, string name, params object[] args)
        {
            foreach (MethodInfo m in loader.GetType().GetMethods())
            {
                if (m.Name == name && m.GetParameters().Length == args.Length)
                {
                    return m.Invoke(loader, args);
                }
            }
            throw new MissingMethodException(name);
        }

        [Fact]
        public void TheLoaderFindsAChipAssemblyPlacedInChipLib()
        {
            string name = "SyveTra.GigabitSystem.ChipDataClass.LoaderTest" + Guid.NewGuid().ToString("N") + ".dll";
            string output = Path.Combine(Path.GetTempPath(), name);
            string dll = null, broken = null;
            try
            {
                var options = new CompilerParameters { OutputAssembly = output, GenerateInMemory = false };
                options.ReferencedAssemblies.Add("System.dll");
                options.ReferencedAssemblies.Add(typeof(ChipInfoBase).Assembly.Location);
                options.ReferencedAssemblies.Add(typeof(ChipType).Assembly.Location);
                CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options, ChipSource);
                Assert.False(built.Errors.HasErrors, built.Errors.Count > 0 ? built.Errors[0].ToString() : "");

                dll = ChipLibFiles.Copy(output, name);
                // A damaged chip file beside it is skipped; the good one still loads.
                broken = ChipLibFiles.Place("BrokenChip.dll", part => File.WriteAllText(part, "not an assembly"));

                object loader = NewLoader();
                ChipType chip = new ChipType(TestChipCode);

                var info = (ChipInfoBase)Call(loader, "GetChipInfo", chip);
                Assert.NotNull(info);
                Assert.Equal("LoaderTestChip", info.ChipName);
                Assert.Equal("LoaderTestChip", ChipTypeHelper.ChipDic2Byte[TestChipCode]);

                var first = Call(loader, "GetExtendProperty", chip);
                var second = Call(loader, "GetExtendProperty", chip);
                Assert.Equal("LoaderTestChipExtend", first.GetType().Name);
                Assert.NotSame(first, second);

                var scanBoard = (ScanBoardProperty)Call(loader, "GetNewScanBoardProperty", chip);
                Assert.Equal(chip, scanBoard.StandardLedModuleProp.DriverChipType);
                Assert.Equal("LoaderTestChipExtend", scanBoard.ChipPropey.GetType().Name);

                Assert.Null(Call(loader, "GetChipInfo", new ChipType(TestChipCode + 1)));
            }
            finally
            {
                File.Delete(output);
                if (dll != null) File.Delete(dll);
                if (broken != null) File.Delete(broken);
            }
        }

        [Fact]
        public void AScanBoardPropertyForAChipVersionWithoutDataIsNull()
        {
            // Null lets ChipDataMaker fall back to the unversioned property.
            object loader = NewLoader();
            Assert.Null(Call(loader, "GetNewScanBoardProperty", new ChipType(TestChipCode + 2), (byte)99));
        }
    }
}
