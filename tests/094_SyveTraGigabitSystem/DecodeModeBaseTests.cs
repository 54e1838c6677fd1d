using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UiControlAdjustmentUtils;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.UINewChip094
{
    /// <summary>
    /// Records the write requests a page sends to the message server.
    /// </summary>
    internal class RecordingProxy : ILCTServerBaseProxy
    {
        public List<PackageRequestWriteData> Writes = new List<PackageRequestWriteData>();
        public bool SendRequestWriteData(PackageRequestWriteData pack) { Writes.Add(pack); return true; }

        public bool IsRegisted => true;
        public int HandshakeServerProviderInterval { get; set; }
        public object EquimentObject => null;
        public Dictionary<string, EquipmentInfo> EquipmentTable => new Dictionary<string, EquipmentInfo>();
        public void Initalize() { }
        public void Terminate() { }
        public bool ConnectController() => false;
        public bool ConnectController(string port) => false;
        public bool SendRequestReadData(PackageRequestReadData pack) => false;
        public bool SendRequestReadFile(PackageRequestReadFile pack) => false;
        public bool SendRequestReadMemData(PackageRequestReadMemData pack) => false;
        public bool SendRequestWriteFile(PackageRequestWriteFile pack) => false;
        public bool SendRequestWriteMemData(PackageRequestWriteMemData pack) => false;
        public bool SendCombinationRequest(PackageRequestCombination pack) => false;
        public bool CancelServerAllSend() => false;
        public bool CancelServerSend(string portName) => false;
        public bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result) { result = 0; return false; }
        public bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result) { result = 0; return false; }
        public bool SetAutoConnectSwitch(bool isOpen) => false;
#pragma warning disable 67
        public event BeginPackageRequestEventHandler BroadcastBeginRequestEvent;
        public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent;
        public event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;
        public event ConnectEquipmentEventHandler BeginConnectEquipment;
        public event ConnectEquipmentEventHandler CompleteConnectEquipment;
        public event EventHandler BeginConnectAllController;
        public event EventHandler CompleteConnectAllController;
        public event EventHandler EquipmentChangeEvent;
#pragma warning restore 67
    }

    internal class TableDecodeParam : DecodeChipParamBase
    {
        public override byte[] GetDecodeRamTable(ScanBoardProperty scanBoard) => new byte[] { 1, 2, 3 };
    }

    internal class ValidityPage : UC_CapabilityDecodeBase
    {
        public void Check(UC_Capability_Base.SBCapNameType name, Control ctrl, bool valid) => SetParametesValid(name, ctrl, valid);
        public bool AllValid => IsAllParasValid();
    }

    [Collection("WinForms")]
    public class DecodeModeBaseTests
    {
        private static uint Address(PackageRequestWriteData w) => ((uint)w.HighAddr << 16) | w.LowAddr;

        [Fact]
        public void DecodeParametersGoToEveryDecodeRamAndBaseAddressRegion()
        {
            var proxy = new RecordingProxy();
            var scanBoard = new ScanBoardProperty();
            scanBoard.DecodeParamCBB.ScanSwitchBaseAddr = 0x51234;
            scanBoard.DecodeParamCBB.FirstScanSwitchBaseAddr = 0x0ABC;
            using (var page = new UC_DecodeMode_Base { ServerProxy = proxy, ScanBdProp = scanBoard, SelectedPortName = "COM9" })
            {
                page.SendDecode2_0ParamData(new TableDecodeParam());
            }

            Assert.Equal(new[]
            {
                AddressMapping.NormalDecodeRAMAddr, AddressMapping.PowerOnDecodeRAMAddr, AddressMapping.SpotCheckDecodeRAMAddr,
                AddressMapping.RBPointDecodeRAMAddr, AddressMapping.Frequency21RAM10Addr,
                AddressMapping.Frequency21ParamAddr + 0xD4, AddressMapping.AutobyteFrequency21Addr + 0xD4,
            }, proxy.Writes.ConvertAll(Address));
            Assert.Equal(new byte[] { 1, 2, 3 }, proxy.Writes[0].Data);
            Assert.Equal(new byte[] { 0x34, 0x12, 0xBC, 0x0A }, proxy.Writes[6].Data);
            Assert.Equal("COM9", proxy.Writes[6].PortName);
        }

        [Fact]
        public void NothingIsSentWithoutDecodeParameters()
        {
            var proxy = new RecordingProxy();
            using (var page = new UC_DecodeMode_Base { ServerProxy = proxy, ScanBdProp = new ScanBoardProperty() })
            {
                page.SendDecode2_0ParamData(null);
            }
            Assert.Empty(proxy.Writes);
        }

        [Fact]
        public void ValuesAreClampedIntoTheControlRange()
        {
            using (var page = new UC_DecodeMode_Base())
            using (var numeric = new NumericUpDown { Minimum = 0, Maximum = 255 })
            using (var scroll = new HScrollBar { Minimum = 10, Maximum = 20 })
            {
                page.SetValidateControl(numeric, 300);
                Assert.Equal(255, numeric.Value);
                page.SetValidateControl(numeric, -5);
                Assert.Equal(0, numeric.Value);
                page.SetValidateControl(numeric, 77);
                Assert.Equal(77, numeric.Value);

                numeric.SetValue(1000m);
                Assert.Equal(255, numeric.Value);
                scroll.SetValue(3);
                Assert.Equal(10, scroll.Value);
                scroll.SetValue(15);
                Assert.Equal(15, scroll.Value);
            }
        }

        [Fact]
        public void InvalidParameterTurnsItsControlRedUntilValidAgain()
        {
            using (var page = new ValidityPage())
            using (var box = new TextBox())
            {
                Assert.True(page.AllValid);
                page.Check(UC_Capability_Base.SBCapNameType.BlankTime, box, false);
                Assert.False(page.AllValid);
                Assert.Equal(System.Drawing.Color.Red, box.ForeColor);

                page.Check(UC_Capability_Base.SBCapNameType.BlankTime, box, true);
                Assert.True(page.AllValid);
                Assert.Equal(System.Drawing.Color.Black, box.ForeColor);
            }
        }

        [Fact]
        public void DecodeChipListComesFromTheLanguageFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "lang094_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<Language><Form><Name>DecodeForm</Name><Controls>"
                + "<Control name=\"decode138\" text=\"138 decoding\" />"
                + "<Control name=\"invalid\" text=\"no\" /></Controls></Form></Language>");
            // the chip group manager joins the decode chip groups' names to every list
            SyveTra.GigabitSystem.ChipGroupManager.ChipGroupManagerCore.GetChipGroup(ChipType.Chip_ICND2165);
            try
            {
                Assert.True(CommonFunc.GetDecodeChipsFromLanguageResource(file, "DecodeForm", out List<DecodeChipSource> chips));

                Assert.Equal("138 decoding", chips.Find(c => c.DecodeChipType == DecodeType.Decode138).DecodeChipTypeStr);
                Assert.Equal("RT5990", chips.Find(c => c.DecodeChipType == DecodeType.RT5990).DecodeChipTypeStr);
                Assert.DoesNotContain(chips, c => c.DecodeChipType == DecodeType.invalid);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DropDownWidensToTheLongestItem()
        {
            using (var combo = new ComboBox { Width = 40 })
            {
                combo.Items.Add("a rather long decode chip name that does not fit");
                AutoAdjustingComboxLengthUtils.AdjustComboBoxDropDownListWidth(combo);
                Assert.True(combo.DropDownWidth > 40);
            }
        }

        [Fact]
        public void DecodeRamRecordIsReadFromJson()
        {
            var ram = JsonConvert.DeserializeObject<DecodeRam>(
                "{\"ID\":3,\"GroupTypeID\":7,\"RamTableA\":\"0A0B\",\"RamTableB\":\"\",\"tuples\":[{\"A\":1,\"B\":2,\"C\":\"x\"}]}");

            Assert.Equal(3, ram.ID);
            Assert.Equal(7, ram.GroupTypeID);
            Assert.Equal("0A0B", ram.RamTableA);
            Assert.Equal("x", Assert.Single(ram.Tuples).C);
        }

        [Fact]
        public void GrayScalesAreEqualByModeAndBits()
        {
            Assert.Equal(new GrayLightScale(GrayModeType.Normallight, 8), new GrayLightScale(GrayModeType.Normallight, 8));
            Assert.NotEqual(new GrayLightScale(GrayModeType.Normallight, 8), new GrayLightScale(GrayModeType.Normallight, 10));
            Assert.NotEqual(new GrayLightScale(GrayModeType.Highlight, 8), new GrayLightScale(GrayModeType.Normallight, 8));
        }

        [Fact]
        public void EqualGrayScalesAreOneKeyInAHashSet()
        {
            var set = new HashSet<GrayLightScale> { new GrayLightScale(GrayModeType.Normallight, 8), new GrayLightScale(GrayModeType.Normallight, 8) };
            Assert.Single(set);
            Assert.Contains(new GrayLightScale(GrayModeType.Normallight, 8), set);
        }
    }
}
