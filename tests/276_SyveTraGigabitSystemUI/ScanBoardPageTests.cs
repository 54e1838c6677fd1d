extern alias UI276;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.SyveTraGigabitSystemUI276
{
    /// <summary>
    /// The receiving-card tab of the screen configuration, opened in demo mode through FormMain's own handler and
    /// the port dialog: its chip list, its regular/irregular choice and the window's 恢复屏体 that writes its
    /// receiving card to a temp .rcfgx.
    /// </summary>
    [Collection("WinForms")]
    public class ScanBoardPageTests
    {
        /// <summary>
        /// Opens the window as the user does and hands it and its receiving-card page on; the dialogs are answered
        /// by answer, else the message boxes no.
        /// </summary>
        private static void OnReceivingCardTab(Action<FormMain> before, Action<Form_LEDScreenConfig, UC_ScanBoard> use, EventHandler answer = null)
        {
            CreateFlashFiles();
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var demo = EnterDemo(main);
                if (answer == null)
                {
                    AnswerNo(boxes);
                }
                else
                {
                    boxes.Tick += answer;
                    boxes.Start();
                }
                try
                {
                    before(main);
                    Form_LEDScreenConfig config = OpenScreenConfig(main);
                    Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_ReceiveCard");
                    use(config, Field<UC_ScanBoard>(config, "UC_ScanBoardConfig"));
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }

        /// <summary>
        /// Runs use with a plug-in of out/ChipLib copied into the program folder's ChipLib under a name of this test's own.
        /// </summary>
        private static void WithPlugIn(string plugIn, Action use)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "out", "ChipLib")))
            {
                dir = dir.Parent;
            }
            Assert.NotNull(dir);
            string copy = Tests.ChipLibLoader.ChipLibFiles.Copy(Path.Combine(dir.FullName, "out", "ChipLib", plugIn), "UiTest276." + plugIn);
            try
            {
                // The chip data and chip page makers scan ChipLib once, when first used: they scan again with the copy in place.
                foreach (Type maker in new[] { typeof(ChipDataMaker), typeof(ChipUIMaker) })
                {
                    FieldInfo scan = maker.GetField("_chipReverberator", BindingFlags.NonPublic | BindingFlags.Static);
                    scan.SetValue(null, Activator.CreateInstance(scan.FieldType, true));
                }
                use();
            }
            finally
            {
                File.Delete(copy);
            }
        }

        /// <summary>
        /// ICND2165 is not in the built-in chip table FormMain hands the window: its data and page come from its
        /// plug-in in ChipLib.
        /// </summary>
        [Fact]
        public void APlugInChipPickedInTheChipList_ShowsItsExtendPage()
        {
            WithPlugIn("SyveTra.GigabitSystem.ChipDataClass.311.dll", () => OnReceivingCardTab(main => { }, (config, page) =>
            {
                Assert.DoesNotContain(ChipType.Chip_ICND2165, config.ChipBuildInAttributeDict.Keys);
                Field<ComboBox>(page, "comboBox_DriverChip").SelectedItem = ChipType.Chip_ICND2165;
                Assert.Equal(ChipType.Chip_ICND2165, config.ScanBoardProp.StandardLedModuleProp.DriverChipType);
                Assert.Equal("UC_ICND2165Extend", Assert.Single(Field<Panel>(page, "panel_ChipPage").Controls.Cast<Control>()).GetType().Name);
            }));
        }

        /// <summary>
        /// DP3265I is a member of DP3265's chip group (194), whose plug-in (074) gives the data, extend property and
        /// page of the group's main chip only: picked, it is kept as the card keeps it, DP3265 with the member's index
        /// in the group, so the receiving card gets DP3265's extend property and the page, loaded, knows the member;
        /// a chip outside a group picked next is kept in mode 0. The list names each chip as 180's chooser does: the
        /// group members without a ChipType field (769, DP5125h) not by their code.
        /// </summary>
        [Fact]
        public void AChipGroupMemberPicked_IsKeptAsItsGroupsMainChipAndIndex()
        {
            WithPlugIn("SyveTra.GigabitSystem.ChipDataClass.074.dll", () => OnReceivingCardTab(main => { }, (config, page) =>
            {
                ComboBox chips = Field<ComboBox>(page, "comboBox_DriverChip");
                chips.SelectedItem = ChipType.Chip_DP3265I;
                Assert.Equal(ChipType.Chip_DP3265, config.ScanBoardProp.StandardLedModuleProp.DriverChipType);
                Assert.Equal(1, config.ScanBoardProp.StandardLedModuleProp.DriverTypePro);
                Assert.Equal("ChipDP3265RGBVExtendProperty", config.ScanBoardProp.ChipPropey.GetType().Name);
                Control chipPage = Assert.Single(Field<Panel>(page, "panel_ChipPage").Controls.Cast<Control>());
                WaitFor(() => !Field<bool>(chipPage, "_isChips"));
                Assert.False(Field<bool>(chipPage, "_isChips"));

                page.ScanBoardProp = config.ScanBoardProp;
                Assert.Equal(ChipType.Chip_DP3265I, chips.SelectedItem);
                Assert.DoesNotContain(chips.Items.Cast<object>(), c => chips.GetItemText(c).All(char.IsDigit));

                chips.SelectedItem = ChipType.Chip_MBI5039;
                Assert.Equal(0, config.ScanBoardProp.StandardLedModuleProp.DriverTypePro);
            }));
        }

        /// <summary>
        /// A picked chip's extend page loads without an exception dialog: ICND1065's page reads its preset gamma
        /// tables from the program folder's CommonData (GAMA1-4.gamdat, shipped by 350), LS9004's shows its
        /// property's compensation in a 0-9999 box.
        /// </summary>
        [Theory]
        [InlineData("SyveTra.GigabitSystem.ChipDataClass.381.dll", "Chip_ICND1065", "UC_ICND1065Extend")]
        [InlineData("SyveTra.GigabitSystem.ChipDataClass.395.dll", "LS9004", "UC_LS9004Extend")]
        public void APickedChipsExtendPage_LoadsWithoutAnException(string plugIn, string chip, string pageName)
        {
            // The program folder's gamma tables (the test host's folder is not out/).
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "CommonData"));
            foreach (string table in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonData"), "*.gamdat"))
            {
                File.Copy(table, Path.Combine(Application.StartupPath, "CommonData", Path.GetFileName(table)), true);
            }
            Assert.Empty(ThreadExceptionsDuring(thrown => WithPlugIn(plugIn, () => OnReceivingCardTab(main => { }, (config, page) =>
            {
                ComboBox chips = Field<ComboBox>(page, "comboBox_DriverChip");
                chips.SelectedItem = chips.Items.Cast<object>().Single(c => c.ToString() == chip);
                Assert.Equal(pageName, Assert.Single(Field<Panel>(page, "panel_ChipPage").Controls.Cast<Control>()).GetType().Name);
                Pump(() => thrown.Count > 0, 20);
            }))));
        }

        /// <summary>
        /// 智能设置 opens the picked chip's auto-set page in the screen configuration's language: ICND1068's page
        /// fills its single/double-edge list from it as it loads (left empty, its Load threw).
        /// </summary>
        [Fact]
        public void SmartSetting_OpensThePickedChipsAutoSetPage()
        {
            int edges = -1;
            Assert.Empty(ThreadExceptionsDuring(thrown => WithPlugIn("SyveTra.GigabitSystem.ChipDataClass.306.dll", () => OnReceivingCardTab(main => { }, (config, page) =>
            {
                ComboBox chips = Field<ComboBox>(page, "comboBox_DriverChip");
                chips.SelectedItem = chips.Items.Cast<object>().Single(c => c.ToString() == "Chip_ICND1068");
                Field<Button>(page, "crystalButton_SmartSetting").PerformClick();
            }, (s, e) =>
            {
                Application.OpenForms.OfType<CustomMessageBox>().ToList().ForEach(b => b.DialogResult = DialogResult.Cancel);
                foreach (Form wizard in Application.OpenForms.Cast<Form>().Where(f => f.Text == "智能设置").ToList())
                {
                    Control autoSet = wizard.Controls.Cast<Control>().Single(c => c.GetType().Name == "UC_ICND1068AutoSetStepHome");
                    edges = Field<ComboBox>(autoSet, "comboBox_SingleOrDoubleEdge").Items.Count;
                    wizard.DialogResult = DialogResult.Cancel;
                }
            }))));
            Assert.Equal(2, edges);
        }

        /// <summary>
        /// The exceptions that reach Application.ThreadException (the program's exception dialog) while act runs;
        /// act is handed the list as it fills.
        /// </summary>
        private static List<Exception> ThreadExceptionsDuring(Action<List<Exception>> act)
        {
            var thrown = new List<Exception>();
            ThreadExceptionEventHandler record = (s, e) => thrown.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                act(thrown);
            }
            finally
            {
                Application.ThreadException -= record;
            }
            return thrown;
        }

        /// <summary>
        /// 发送 on the tab with a plug-in chip picked: 025's sender builds the card's packages, and the completion of
        /// the last self-test write recalculates on the cards it carries (the reply thread threw when it carried none).
        /// </summary>
        [Fact]
        public void APlugInChipSent_RecalculatesOnTheCardsAndSucceeds()
        {
            WithPlugIn("SyveTra.GigabitSystem.ChipDataClass.311.dll", () => OnReceivingCardTab(main => { }, (config, page) => SendsWith(page, ChipType.Chip_ICND2165)));
        }

        /// <summary>
        /// CFD535A, the member of CFD555B's chip group, sends: the sender looks up 134's scanner configuration of CFD555B.
        /// </summary>
        [Fact]
        public void CFD555BsGroupMemberSent_Succeeds()
        {
            WithPlugIn("SyveTra.GigabitSystem.ChipDataClass.134.dll", () => OnReceivingCardTab(main => { }, (config, page) => SendsWith(page, ChipType.Chip_CFD535A)));
        }

        /// <summary>
        /// MBI5039, a built-in chip with a register configuration, sends: 350's configuration writes the chip's code as
        /// its first byte (Convert.ToByte of the chip type).
        /// </summary>
        [Fact]
        public void ARegisterConfiguredChipSent_Succeeds()
        {
            OnReceivingCardTab(main => { }, (config, page) => SendsWith(page, ChipType.Chip_MBI5039));
        }

        private static void SendsWith(UC_ScanBoard page, ChipType chip)
        {
            // The program's temp folder, where the sender writes the card's run-line table.
            Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            Label result = Field<Label>(page, "label_Result");
            Field<ComboBox>(page, "comboBox_DriverChip").SelectedItem = chip;
            Field<Button>(page, "crystalButton_SendToHW").PerformClick();
            WaitFor(() => result.Text.StartsWith("发送"));
            Assert.Equal("发送成功！", result.Text);
        }

        /// <summary>
        /// The page shows the receiving card's irregular flag, and what is chosen there is what the window's backup
        /// records (createCareParam's ScannerData).
        /// </summary>
        [Fact]
        public void TheCabinetChoice_IsWhatTheWindowsBackupRecords()
        {
            OnReceivingCardTab(main => Field<ScanBoardProperty>(main, "_scanBoardProp").IsIrRegular = true, (config, page) =>
            {
                Func<bool> recorded = () => ((BackUpFromParam)typeof(Form_LEDScreenConfig).GetMethod("createCareParam", Flags).Invoke(config, null)).ScannerData.RadioButton_IrregularChecked;
                Assert.True(Field<RadioButton>(page, "radioButton_Irregular").Checked);
                Assert.True(recorded());

                Field<RadioButton>(page, "radioButton_Regular").PerformClick();
                Assert.False(config.ScanBoardProp.IsIrRegular);
                Assert.False(recorded());
            });
        }

        /// <summary>
        /// 恢复屏体 (a button the window keeps hidden; its handler): once confirmed, the page's receiving card is written
        /// to the temp .rcfgx that the window then uploads to the terminal (the player stand-in refuses, which it reports).
        /// </summary>
        [Fact]
        public void RecoverScreen_WritesThePagesReceivingCardForItsUpload()
        {
            string rcfgx = ConstValue.TEMP_FOLDER + ConstValue.TEMP_ASYFILENAME + ".rcfgx";
            File.Delete(rcfgx);
            bool refused = false;
            OnReceivingCardTab(main => { }, (config, page) =>
            {
                Field<NumericUpDown>(page, "numericUpDown_ModuleWidth").Value = 48;
                typeof(Form_LEDScreenConfig).GetMethod("crystalButton_recoverScreen_Click", Flags).Invoke(config, new object[] { null, EventArgs.Empty });
                // The refusal comes from the upload's worker once the handler is back: nothing of it is left for a later test.
                WaitFor(() => refused);
                Assert.True(refused);
            }, (s, e) =>
            {
                Application.OpenForms.OfType<Form_RecoverScreen>().ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                foreach (CustomMessageBox box in Application.OpenForms.OfType<CustomMessageBox>().ToList())
                {
                    refused = true;
                    box.DialogResult = DialogResult.Cancel;
                }
            });

            string msg;
            ScanBoardProperty written;
            Assert.True(RcfgxOperation.GetScanBordInfo(rcfgx, new Hashtable(), out msg, out written));
            Assert.Equal(48, written.StandardLedModuleProp.ModulePixelCols);
        }

        /// <summary>
        /// LS9960's extend page: a gain box cleared to type a new value is no error (its TextChanged converted the
        /// empty text).
        /// </summary>
        [Fact]
        public void LS9960sGainBoxCleared_IsNoError()
        {
            using (var page = new UI276::SyveTra.GigabitSystem.UI.ExtendCapability.UC_LS9960Extend())
            {
                Field<TextBox>(page, "floatNumberTextbox_RedGain").Text = "";
            }
        }

        /// <summary>
        /// SM16207S's extend page: leaving advanced mode reads the red register boxes into VRed as well (bytes 9 and 10
        /// as sending builds them), so VRed's word is red's.
        /// </summary>
        [Fact]
        public void SM16207SLeavingAdvancedMode_GivesVRedTheRedRegister()
        {
            using (var page = new UI276::SyveTra.GigabitSystem.UI.ExtendCapability.UC_SM16207SExtend())
            {
                var card = new ScanBoardProperty();
                card.StandardLedModuleProp.DriverChipType = ChipType.Chip_SM16207S;
                card.ChipPropey = new ChipSM16207SExtendProperty();
                page.ScanBdProp = card;
                page.ExtendPropty.IsAdvancedMode = true;
                foreach (string colour in new[] { "Red", "Green", "Blue" })
                {
                    Field<TextBox>(page, "textBox_SM16207S" + colour + "LowReg").Text = "34";
                    Field<TextBox>(page, "textBox_SM16207S" + colour + "HighReg").Text = "12";
                }
                page.GetType().GetMethod("crystalButton_expert_Click", Flags).Invoke(page, new object[] { null, EventArgs.Empty });
                Assert.Equal(0x1234, page.ExtendPropty.RedRegValueConfigFirst);
                Assert.Equal(0x1234, page.ExtendPropty.VRedRegValueConfigFirst);
            }
        }

        /// <summary>
        /// MBI5051B's extend page: its dead-pixel button pressed before a proxy or a port is set is no crash, and
        /// the button, which no reply will re-enable, is usable again.
        /// </summary>
        [Fact]
        public void MBI5051BDeadPixelButtonWithoutProxyOrPort_IsNoCrashAndStaysUsable()
        {
            using (var page = new UC_MBI5051BExtend())
            {
                var card = new ScanBoardProperty();
                card.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5051B;
                card.ChipPropey = new Chip5051BRGBVExtendPropey();
                page.ScanBdProp = card;
                page.GetType().GetMethod("crystalButton_SetConfig_Click", Flags).Invoke(page, new object[] { null, EventArgs.Empty });
                Assert.True(Field<Control>(page, "crystalButton_SetConfig").Enabled);
            }
        }

        /// <summary>
        /// RT5924's extend page: a colour whose precharge box was unticked stays off when the precharge time is
        /// changed afterwards.
        /// </summary>
        [Fact]
        public void RT5924PrechargeTimeChanged_KeepsAnUntickedColourOff()
        {
            using (var page = new UC_RT5924Extend())
            {
                var card = new ScanBoardProperty();
                var chip = new ChipRT5924ExtendProperty();
                card.ChipPropey = chip;
                page.ScanBdProp = card;
                Field<CheckBox>(page, "checkBox_GreenStar").Checked = true;
                Field<CheckBox>(page, "checkBox_RedStar").Checked = true;
                Field<CheckBox>(page, "checkBox_RedStar").Checked = false;
                var time = Field<NumericUpDown>(page, "numericUpDown_time");
                time.Value = time.Value == 2 ? 3 : 2;
                Assert.False(chip.RPrechargeFun);
                Assert.False(chip.VRPrechargeFun);
                Assert.True(chip.GPrechargeFun);
                Assert.False(chip.BPrechargeFun);
            }
        }

        /// <summary>
        /// MBI5125's extend page: noise "Mode 1" (value 0) picked for green or for blue is taken by the other two
        /// colours.
        /// </summary>
        [Theory]
        [InlineData("G")]
        [InlineData("B")]
        public void MBI5125NoiseModeOneForGreenOrBlue_IsTakenByTheOtherTwoColours(string colour)
        {
            using (var page = new UI276::SyveTra.GigabitSystem.UI.ExtendCapability.UC_MBI5125Extend())
            {
                var chip = new Chip5125RGBVExtendPropey();
                page.ExtendProperty = chip;
                chip.RedProperty.SettingNoise = chip.GreenProperty.SettingNoise = chip.BlueProperty.SettingNoise = 2;
                (colour == "G" ? chip.GreenProperty : chip.BlueProperty).SettingNoise = 0;
                page.GetType().GetMethod("comboBox_" + colour + "SettingNoise_SelectedIndexChanged", Flags).Invoke(page, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { 0, 0, 0 }, new[] { chip.RedProperty.SettingNoise, chip.GreenProperty.SettingNoise, chip.BlueProperty.SettingNoise });
            }
        }

        /// <summary>
        /// SM16169s's extend page: with dead-pixel removal ticked, a failed first (initial register) write is reported
        /// and the set button is usable again.
        /// </summary>
        [Fact]
        public void SM16169sInitialRegisterWriteFailed_ReEnablesTheSetButton()
        {
            var card = new ScanBoardProperty();
            card.ChipPropey = new Chip16169sRGBExtendProperty();
            var proxy = new Tests.ScanBdRelay.WriteProxy { Result = Nova.Message.Common.PackageResults.timeOut };
            using (var boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            using (var page = new UI276::SyveTra.GigabitSystem.UI.ExtendCapability.UC_SM16169sExtend(card, proxy, "COM3"))
            {
                Assert.NotEqual(IntPtr.Zero, page.Handle);
                AnswerNo(boxes);
                Field<CheckBox>(page, "checkBox_FailureLEDElimination").Checked = true;
                page.GetType().GetMethod("crystalButton_SetConfig_Click", Flags).Invoke(page, new object[] { null, EventArgs.Empty });
                Pump(() => Field<Control>(page, "crystalButton_SetConfig").Enabled, 200);
                boxes.Stop();
                Assert.True(Field<Control>(page, "crystalButton_SetConfig").Enabled);
            }
        }
    }
}
