using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipToolChainML;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.Message.Client;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 接收卡页：the receiving-card (rcfgx) tab of Form_LEDScreenConfig. It shows the receiving card's
    /// module size, driver chip, regular or irregular cabinet and cabinet size from the ScanBoardProp it
    /// is handed; 从接收卡读取 reads
    /// them from the first receiving card (ScannerPropertyReader), 发送 sends them to all receiving cards
    /// (ScannerPropertyAccessor), which the window's save to hardware then makes permanent. Below them
    /// the chosen driver chip's extend page (ChipLib through 194's ChipUIAdapter) edits the same
    /// ScanBoardProp.
    /// </summary>
    public partial class UC_ScanBoard : UserControl
    {
        /// <summary>
        /// 接收卡带载宽高（像素），used to size the flash wait after a solidify; 0 when unknown.
        /// </summary>
        public int iDelayData_width;
        public int iDelayData_height;

        private ScanBoardProperty _scanBoardProp;
        private bool _isRefreshing;

        public UC_ScanBoard()
        {
            InitializeComponent();
        }

        public ILCTServerBaseProxy ServerProxy { get; set; }

        public SenderProperty SenderProp { get; set; }

        public ScanBoardProperty ScanBoardProp
        {
            get { return _scanBoardProp; }
            set
            {
                _scanBoardProp = value;
                RefreshPage();
            }
        }

        public ScanBoardProgramVersion ScanBoardProgramVerInfo { get; set; }

        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic { get; set; }

        public string SelectedPortName { get; set; }

        public List<ILEDDisplayInfo> LedDisplayInfoList { get; set; }

        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set
            {
                _chipBuildInAttributeDict = value;
                RefreshPage();
            }
        }
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;

        public NSCardType HWCardType { get; set; }

        public string CurLangFlag { get; set; }

        public bool IsDemoMode { get; set; }

        public bool IsTestMode { get; set; }

        public bool IsClearGhost { get; set; }

        /// <summary>
        /// 页面参数是否合理（红字参数时为 false）
        /// </summary>
        public bool IsParametersValidate { get; set; } = true;

        public int MinOE2038S { get; set; }

        public ModuleCabinetDataBase ModuleCabinetDB { get; set; }

        public SaveDataToHWInfo SaveDataToHW { get; set; }

        public CapabilityInterfaceDecorate CapabilityInterfaceDecorate { get; set; }

        /// <summary>
        /// 异形箱体选项
        /// </summary>
        public RadioButton RadioButton_Irregular
        {
            get { return radioButton_Irregular; }
        }

        /// <summary>
        /// 返回快速配屏：the button shown when the window was opened from quick configuration hands back the page's receiving card.
        /// </summary>
        public event ReturnToQuickConfigModeEventHandler ReturnToQuickConfigModeEvent;

        /// <summary>
        /// 进入/退出快速配置按钮可见性：shown when 高级设置 of quick configuration opened the window, hidden otherwise.
        /// </summary>
        public void SetQuickConfigButtonVisible(bool isVisible)
        {
            crystalButton_ReturnToQuickConfig.Visible = isVisible;
        }

        private void crystalButton_ReturnToQuickConfig_Click(object sender, EventArgs e)
        {
            if (ReturnToQuickConfigModeEvent != null)
            {
                ReturnToQuickConfigModeEvent(this, _scanBoardProp);
            }
        }

        /// <summary>
        /// 关闭前清除固件升级信息：the page's firmware-update part is not in the tree, so it holds
        /// no update info and there is nothing to clear.
        /// </summary>
        public void DeleteUpdateFirmwareInfo()
        {
        }

        /// <summary>
        /// 生成接收卡配置临时文件（rcfgx）：ScanBoardProp written by RcfgxOperation to the temp folder under
        /// the name the window's clean-up removes, then the path handed on; an empty path reports a failure.
        /// </summary>
        public void GetRCFGXTempFile(CompleteSaveRCFGX complete)
        {
            string path = ConstValue.TEMP_FOLDER + ConstValue.TEMP_ASYFILENAME + ".rcfgx";
            Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            bool isSaved = RcfgxOperation.SaveScanProToFile(path, _scanBoardProp);
            if (complete != null)
            {
                complete(isSaved ? path : string.Empty);
            }
        }

        #region 页面
        /// <summary>
        /// 显示 ScanBoardProp 的模组、接收卡大小、驱动芯片和箱体（常规/异形），以及该芯片的扩展页。芯片表如 180 的芯片选择窗体：
        /// ChipBuildInAttributeDict 的内置芯片、芯片组（194）的芯片和 ChipLib 插件带来的芯片（ChipDataMaker）
        /// </summary>
        private void RefreshPage()
        {
            groupBox_Module.Enabled = _scanBoardProp != null;
            crystalButton_SendToHW.Enabled = _scanBoardProp != null;
            crystalButton_SmartSetting.Enabled = _scanBoardProp != null;
            if (_scanBoardProp == null)
            {
                return;
            }
            _isRefreshing = true;
            numericUpDown_ModuleWidth.Value = Math.Max(1, _scanBoardProp.StandardLedModuleProp.ModulePixelCols);
            numericUpDown_ModuleHeight.Value = Math.Max(1, _scanBoardProp.StandardLedModuleProp.ModulePixelRows);
            numericUpDown_CabinetWidth.Value = Math.Max(1, _scanBoardProp.Width);
            numericUpDown_CabinetHeight.Value = Math.Max(1, _scanBoardProp.Height);
            comboBox_DriverChip.Items.Clear();
            IEnumerable<ChipType> chips = ChipGroupManagerCore.GetChipMembers().Select(m => m.ChipId)
                .Concat(ChipDataMaker.GetChipInfoBaseList().Select(c => c.ChipType).Where(c => c > ChipType.Unknown));
            if (_chipBuildInAttributeDict != null)
            {
                chips = chips.Concat(_chipBuildInAttributeDict.Keys);
            }
            comboBox_DriverChip.Items.AddRange(chips.Distinct().OrderBy(ChipName).Cast<object>().ToArray());
            ChipType driverChip = ChipGroupManagerCore.GetChipByIndex(_scanBoardProp.StandardLedModuleProp.DriverChipType, _scanBoardProp.StandardLedModuleProp.DriverTypePro) ?? _scanBoardProp.StandardLedModuleProp.DriverChipType;
            if (!comboBox_DriverChip.Items.Contains(driverChip))
            {
                comboBox_DriverChip.Items.Add(driverChip);
            }
            comboBox_DriverChip.SelectedItem = driverChip;
            radioButton_Regular.Checked = !_scanBoardProp.IsIrRegular;
            radioButton_Irregular.Checked = _scanBoardProp.IsIrRegular;
            _isRefreshing = false;
            ShowChipPage();
        }

        /// <summary>
        /// 芯片在列表中的名称，如 180 的芯片选择窗体（From_ChooseLEDChipType.GetChipType）所名：具名芯片取语言表或芯片库（MLCore）的名称，
        /// 其余取芯片组成员名称最后一个 '_' 之后的部分、芯片库的名称或插件的 ChipName；都没有时为 ToString
        /// </summary>
        private static string ChipName(ChipType chip)
        {
            string name;
            if (ChipTypeHelper.GetValues().Contains(chip)
                && (CustomTransform.GetLanguageString(chip.ToString(), Form_LEDScreenConfig.HsProtocalTable, out name) || MLCore.GetChipName((int)chip, out name)))
            {
                return name;
            }
            var member = ChipGroupManagerCore.GetChipMembers().FirstOrDefault(m => m.ChipId == chip);
            if (member != null)
            {
                return member.ChipName.Split('_').Last();
            }
            if (MLCore.GetChipName((int)chip, out name))
            {
                return name;
            }
            return ChipDataMaker.GetChipInfoBaseList().FirstOrDefault(c => c.ChipType == chip)?.ChipName ?? chip.ToString();
        }

        private void comboBox_DriverChip_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = ChipName((ChipType)e.ListItem);
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (_isRefreshing || _scanBoardProp == null)
            {
                return;
            }
            _scanBoardProp.StandardLedModuleProp.ModulePixelCols = (int)numericUpDown_ModuleWidth.Value;
            _scanBoardProp.StandardLedModuleProp.ModulePixelRows = (int)numericUpDown_ModuleHeight.Value;
            _scanBoardProp.Width = (int)numericUpDown_CabinetWidth.Value;
            _scanBoardProp.Height = (int)numericUpDown_CabinetHeight.Value;
        }

        private void radioButton_Irregular_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isRefreshing && _scanBoardProp != null)
            {
                _scanBoardProp.IsIrRegular = radioButton_Irregular.Checked;
            }
        }

        /// <summary>
        /// 换驱动芯片：ScanBoardProp 随芯片换扩展属性（DriverChipType 的变更通知），芯片库版本取该芯片的最新版本。
        /// 芯片组（194）的芯片如卡上所存：组的主芯片（插件的数据与扩展属性所属），组内序号为 DriverTypePro；组外的芯片 DriverTypePro 为 0
        /// </summary>
        private void comboBox_DriverChip_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isRefreshing || _scanBoardProp == null || !(comboBox_DriverChip.SelectedItem is ChipType))
            {
                return;
            }
            ChipType chipType = (ChipType)comboBox_DriverChip.SelectedItem;
            _scanBoardProp.StandardLedModuleProp.DriverTypePro = 0;
            if (ChipGroupManagerCore.IsVaildGroupManagerChip(chipType))
            {
                _scanBoardProp.StandardLedModuleProp.DriverTypePro = (byte)ChipGroupManagerCore.GetChipIndex(chipType);
                chipType = ChipGroupManagerCore.GetMainChipIfExisted(chipType);
            }
            byte chipLibVersion;
            ChipVersionManagement.GetLatestChipLibVersion(chipType, out chipLibVersion);
            _scanBoardProp.ConfigFileVersion.ChipLibVersion = chipLibVersion;
            _scanBoardProp.StandardLedModuleProp.DriverChipType = chipType;
            ShowChipPage();
        }

        /// <summary>
        /// 当前驱动芯片的扩展页（芯片库中导出的页面）；芯片库没有该芯片的页面时不显示
        /// </summary>
        private void ShowChipPage()
        {
            foreach (System.Windows.Forms.Control old in panel_ChipPage.Controls.Cast<System.Windows.Forms.Control>().ToList())
            {
                panel_ChipPage.Controls.Remove(old);
                old.Dispose();
            }
            if (_scanBoardProp == null)
            {
                return;
            }
            try
            {
                UC_ChipExtendBase page = ChipUIAdapter.Instance.ControlReflectionByChipId<UC_ChipExtendBase>(
                    _scanBoardProp.StandardLedModuleProp.DriverChipType, EnumReflectChipControlTypes.ExtendProperties,
                    _scanBoardProp.ConfigFileVersion.ChipLibVersion);
                if (page == null)
                {
                    return;
                }
                page.ServerProxy = ServerProxy;
                page.SelectedPortName = SelectedPortName;
                page.SenderProperty = SenderProp;
                page.ScanBdProp = _scanBoardProp;
                page.Location = new System.Drawing.Point(0, 0);
                panel_ChipPage.Controls.Add(page);
                page.UpdateDataParam();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("UC_ScanBoard chip page: " + ex);
            }
        }

        /// <summary>
        /// 智能设置：the driver chip's step-by-step setting page (ChipLib's auto-set page) in a window of its
        /// own, in the screen configuration's language (the page fills its lists from it); 确定 takes what it set into ScanBoardProp. A chip without such a page says so.
        /// </summary>
        private void crystalButton_SmartSetting_Click(object sender, EventArgs e)
        {
            if (_scanBoardProp == null)
            {
                return;
            }
            UC_AutoSetStepHomeBase page = null;
            try
            {
                page = ChipUIAdapter.Instance.ControlReflectionByChipId<UC_AutoSetStepHomeBase>(
                    _scanBoardProp.StandardLedModuleProp.DriverChipType, EnumReflectChipControlTypes.AutoSetting,
                    _scanBoardProp.ConfigFileVersion.ChipLibVersion);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("UC_ScanBoard smart setting page: " + ex);
            }
            if (page == null)
            {
                CustomMessageBox.ShowCustomMessageBox(FindForm(), "当前驱动芯片没有智能设置！", "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            using (Form wizard = new Form() { Text = "智能设置", StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                Nova.Control.CrystalButton ok = new Nova.Control.CrystalButton() { Name = "crystalButton_OK", Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom,
                    AutoEllipsis = true, BackColor = System.Drawing.Color.DodgerBlue, BottonActivatedColor = System.Drawing.Color.LimeGreen, ButtonBusyBorderColor = System.Drawing.Color.DimGray,
                    ButtonClickColor = System.Drawing.Color.Green, ButtonCornorRadius = 5, ButtonFreeBorderColor = System.Drawing.Color.DimGray, ButtonSelectedColor = System.Drawing.Color.LimeGreen,
                    ForeColor = System.Drawing.Color.Black, IsButtonFoucs = false, Transparency = 50, UseVisualStyleBackColor = false };
                wizard.ClientSize = new System.Drawing.Size(page.Width, page.Height + ok.Height);
                page.Dock = DockStyle.Fill;
                page.ScanBoardProp = _scanBoardProp;
                page.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
                page.ExtendUIInit(_scanBoardProp);
                wizard.Controls.Add(page);
                wizard.Controls.Add(ok);
                wizard.AcceptButton = ok;
                if (wizard.ShowDialog(FindForm()) == DialogResult.OK && page.CheckParamtersValid() && page.UpdateScanBoardProperty())
                {
                    page.ExtendParam(_scanBoardProp);
                    RefreshPage();
                }
            }
        }
        #endregion

        #region 接收卡读写
        /// <summary>
        /// 从接收卡读取：第一个发送卡、网口的第一张接收卡
        /// </summary>
        private void crystalButton_ReadFromHW_Click(object sender, EventArgs e)
        {
            if (ServerProxy == null || string.IsNullOrEmpty(SelectedPortName))
            {
                return;
            }
            label_Result.Text = "正在读取接收卡参数...";
            ScannerPropertyReader reader = new ScannerPropertyReader(ServerProxy, SelectedPortName);
            reader.ReadScanBdInfo(new ScanBoardPosition() { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 }, OnCompletedReadScanBdProperty);
        }

        private void OnCompletedReadScanBdProperty(CompletedReadScanBdPropInfo info)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CompletedReadScanBdProperty(OnCompletedReadScanBdProperty), info);
                return;
            }
            if (info.ReadRes == ReadConfigRes.Succeed && info.ScanBdProperty != null)
            {
                label_Result.Text = "";
                if (_scanBoardProp == null || !info.ScanBdProperty.CopyTo(_scanBoardProp))
                {
                    _scanBoardProp = info.ScanBdProperty;
                }
                RefreshPage();
            }
            else
            {
                label_Result.Text = "读取接收卡参数失败！";
                SystemLogCtrl.Info("UC_ScanBoard read: " + info.ReadRes);
            }
        }

        /// <summary>
        /// 发送：当前参数发送到该通信口的所有接收卡
        /// </summary>
        private void crystalButton_SendToHW_Click(object sender, EventArgs e)
        {
            if (IsDemoMode)
            {
                Form_LEDScreenConfig.ShowDemoModeMsg();
                return;
            }
            if (ServerProxy == null || _scanBoardProp == null)
            {
                return;
            }
            crystalButton_SendToHW.Enabled = false;
            label_Result.Text = "正在发送接收卡参数...";
            List<ScanBoardPosition> allScanBoards = new List<ScanBoardPosition>() { new ScanBoardPosition() { SenderIndex = 0xFF, PortIndex = 0xFF, ScanBdIndex = 0xFFFF } };
            ScannerPropertyAccessor accessor = new ScannerPropertyAccessor(ServerProxy, _scanBoardProp, SelectedPortName, MinOE2038S,
                _chipBuildInAttributeDict, _scanBoardProp.IsIrRegular, _scanBoardProp.IrCabinetProp, OnCompleteWriteScanBdProperty, false);
            accessor.IsTestMode = IsTestMode;
            accessor.SendParametersToAllScanBd(false, allScanBoards, false);
        }

        private void OnCompleteWriteScanBdProperty(WriteConfigRes res)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CompleteWriteConfig(OnCompleteWriteScanBdProperty), res);
                return;
            }
            crystalButton_SendToHW.Enabled = true;
            label_Result.Text = res == WriteConfigRes.Succeed ? "发送成功！" : "发送失败！";
        }
        #endregion
    }
}
