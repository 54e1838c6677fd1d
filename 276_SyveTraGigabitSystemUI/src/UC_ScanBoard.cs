using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 接收卡页：the receiving-card (rcfgx) tab of Form_LEDScreenConfig. The tree holds only the
    /// state the form hands it and reads back for backups.
    /// </summary>
    public class UC_ScanBoard : UserControl
    {
        /// <summary>
        /// 接收卡带载宽高（像素），used to size the flash wait after a solidify; 0 when unknown.
        /// </summary>
        public int iDelayData_width;
        public int iDelayData_height;

        private readonly RadioButton _radioButtonIrregular = new RadioButton();
        private bool _isQuickConfigButtonVisible = true;

        public ILCTServerBaseProxy ServerProxy { get; set; }

        public SenderProperty SenderProp { get; set; }

        public ScanBoardProperty ScanBoardProp { get; set; }

        public ScanBoardProgramVersion ScanBoardProgramVerInfo { get; set; }

        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic { get; set; }

        public string SelectedPortName { get; set; }

        public List<ILEDDisplayInfo> LedDisplayInfoList { get; set; }

        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }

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
            get { return _radioButtonIrregular; }
        }

        /// <summary>
        /// 进入/退出快速配置按钮可见性
        /// </summary>
        public void SetQuickConfigButtonVisible(bool isVisible)
        {
            _isQuickConfigButtonVisible = isVisible;
        }

        /// <summary>
        /// 关闭前清除固件升级信息：the page's firmware-update part is not in the tree, so it holds
        /// no update info and there is nothing to clear.
        /// </summary>
        public void DeleteUpdateFirmwareInfo()
        {
        }

        /// <summary>
        /// 生成接收卡配置临时文件（rcfgx），完成后以文件路径回调；an empty path reports a failure.
        /// </summary>
        public void GetRCFGXTempFile(CompleteSaveRCFGX complete)
        {
            // No rcfgx writer for this page is in the tree, so no file is made and the caller is
            // told it failed.
            if (complete != null)
            {
                complete(string.Empty);
            }
        }
    }
}
