using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Xunit;

namespace Tests.ChipRT5938SS_Com
{
    public class ChipRT5938SS_ComTests
    {
        [Fact]
        public void CurrentGainIsSentAsTheRegisterGroupAt0x200_0x8d()
        {
            var rgbv = new ChipRT5938SS_ComRGBVExtendProperty();
            rgbv.SetChipRegisterDefaultValue();   // 0x68F0: gain 48
            rgbv.RedGain = 5;

            RegisterCmdInfo cmd = Assert.Single(rgbv.GetCurrentGainSendCmds());

            Assert.Equal(0x200, cmd.Address.HightAddress);
            Assert.Equal(0x8d, cmd.Address.LowAddress);
            Assert.Equal(RegisterGroupType.SecondGroup, cmd.RegisterType);
            // red word 0x68C5 (low six bits now 5), green and blue keep 0x68F0, extra red 0
            Assert.Equal(new byte[] { 0xC5, 0x68, 0xF0, 0x68, 0xF0, 0x68, 0x00, 0x00 }, cmd.RegisterData);
        }

        [Fact]
        public void DescriptionListGivesSubFieldsForKindOfBrightValue()
        {
            var item = new OEDiscriptionItem { GrayRealize = GrayRealizeType.KindOfBrightValue, GrayBitMode = 12, GrayMode = GrayModeType.Normallight, TotalSubFieldsNum = 37 };
            int count = ChipRT5938SS_ComScannerCapability.GetSubFieldNumPerRef(12, GrayModeType.Normallight, GrayRealizeType.KindOfBrightValue,
                LowGrayQueryMode.None, new List<OEDiscriptionItem> { item });
            Assert.Equal(37, count);
        }

        [Fact]
        public void GrayRealizeComboListsEveryTypeButIC16AndIC32()
        {
            using (var page = new UC_Capability_ChipRT5938SS_Com())
            {
                page.ScanBdProperty = new ScanBoardProperty { GrayRealize = GrayRealizeType.GrayRealize_Line, GrayMode = GrayModeType.GrayMode_PWM, GrayDepth = 14 };
                var combo = (ComboBox)typeof(UC_Capability_ChipRT5938SS_Com).GetField("comboBox_grayRealType", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);

                var listed = combo.Items.Cast<object>().Select(i => (GrayRealizeType)i.GetType().GetProperty("GrayRealizeType").GetValue(i)).ToList();
                Assert.Contains(GrayRealizeType.GrayRealize_Frame, listed);
                Assert.Contains(GrayRealizeType.GrayRealize_Static, listed);
                Assert.DoesNotContain(GrayRealizeType.GrayRealize_IC16, listed);
                Assert.DoesNotContain(GrayRealizeType.GrayRealize_IC32, listed);
                Assert.Equal(GrayRealizeType.GrayRealize_Line, (GrayRealizeType)combo.SelectedItem.GetType().GetProperty("GrayRealizeType").GetValue(combo.SelectedItem));
            }
        }
    }
}
