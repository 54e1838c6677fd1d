using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.Collections;
using LCT.Utils.Models;
using SyveTra.Message.Client;
using LCT.DataManager.TGDataManager;
using LCT.DataManager;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正失败的扫描板情况
    /// </summary>
    public partial class Frm_ErrorCoefScanner : Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        /// <summary>
        /// Read only once, in InitialGrid at Load. Setting the list after the form has loaded does
        /// not change the grid.
        /// </summary>
        private List<ErrorFlashCoefScannerInfo> _errScannerList = null;
        /// <summary>
        /// 失败硬件列表
        /// </summary>
        public List<ErrorFlashCoefScannerInfo> ErrScannerList
        {
            get { return _errScannerList; }
            set { _errScannerList = value; }
        }

        private List<ScanBoardPositionNew> _selectScanPosNew = null;
        ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// 头文本数组
        /// </summary>
        string[] _headText = new string[]{ "发送卡(S)", "网口(P)", "接收卡(#)", "FlashX坐标", "FlashY坐标",
            "Flash宽度", "Flash高度", "错误类型" };
        Hashtable _hsLangTable = null;
        string _communicationError = string.Empty;
        string _hardwareError = string.Empty;
        string _correctionCodeError = string.Empty;
        string _flashTopologyError = string.Empty;

        /// <summary>
        /// These are single-byte payloads written to Scanner_FlashDotScreenAddr. The first turns
        /// the result display on and the second cancels it.
        /// </summary>
        private const byte FLASHDOTSCREEN = 0x07;
        private const byte FLASHDOTSCREENCANCEL = 0x08;

        public Frm_ErrorCoefScanner(List<ScanBoardPositionNew> selectScanPosNew, ILCTServerBaseProxy serverProxy)
        {
            InitializeComponent();
            _selectScanPosNew = selectScanPosNew;
            _serverProxy = serverProxy;

        }

        /// <summary>
        /// 初始化DataGridView控件表头及数据
        /// </summary>
#if FRM_ERRORCOEFSCANNER_COPY // repeats members that Frm_ErrorCoefScanner.GridInit.cs holds fuller
        private void InitialGrid()
        {
            // Headers are copied only here at Load, so a later UpdateLanguage call changes
            // _headText but not the grid.
            for (int i = 0; i < dataGridView_errCoefScanner.ColumnCount; i++)
            {
                // Headers are matched to _headText by position, so the eight texts must stay in
                // column order. A column without a text throws an index exception.
                dataGridView_errCoefScanner.Columns[i].HeaderText = _headText[i];
            }
            // A null list leaves the grid empty.
            if (_errScannerList != null)
            {
                for (int i = 0; i < _errScannerList.Count; i++)
                {
                    bs_errorCoefScanner.Add(_errScannerList[i]);
                }
            }

            bs_errorCoefScanner.ResetBindings(false);
        }
#endif

        /// <summary>
        /// 根据字体定义控件最佳大小
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        public bool UpdateFont(System.Drawing.Font font)
        {
            Nova.Drawing.FontAdjuster.UpdateCtrlFont(this, font);
            return true;
        }

        /// <summary>
        /// 根据语言文件刷新控件文本
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <param name="proxyLangName">多语言代理服务器列名</param>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            //刷新自定义资源
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName,
                "Frm_ErrorCoefScanner_String", out _hsLangTable);
            string result = string.Empty;

            // A missing key keeps the Chinese default header. A missing error key leaves that
            // error text empty, so its cell shows blank.
            if (CustomTransform.GetLanguageString("SenderIndex", _hsLangTable, out result))
            {
                _headText[0] = result;
            }

            if (CustomTransform.GetLanguageString("PortIndex", _hsLangTable, out result))
            {
                _headText[1] = result;
            }

            if (CustomTransform.GetLanguageString("ScannerIndex", _hsLangTable, out result))
            {
                _headText[2] = result;
            }

            if (CustomTransform.GetLanguageString("StartX", _hsLangTable, out result))
            {
                _headText[3] = result;
            }

            if (CustomTransform.GetLanguageString("StartY", _hsLangTable, out result))
            {
                _headText[4] = result;
            }

            if (CustomTransform.GetLanguageString("Width", _hsLangTable, out result))
            {
                _headText[5] = result;
            }

            if (CustomTransform.GetLanguageString("Height", _hsLangTable, out result))
            {
                _headText[6] = result;
            }

            if (CustomTransform.GetLanguageString("ErrorType", _hsLangTable, out result))
            {
                _headText[7] = result;
            }

            if (CustomTransform.GetLanguageString("CommunicationError", _hsLangTable, out result))
            {
                _communicationError = result;
            }
            if (CustomTransform.GetLanguageString("HardwareError", _hsLangTable, out result))
            {
                _hardwareError = result;
            }
            if (CustomTransform.GetLanguageString("CorrectionCodeError", _hsLangTable, out result))
            {
                _correctionCodeError = result;
            }
            if (CustomTransform.GetLanguageString("FlashTopologyError", _hsLangTable, out result))
            {
                _flashTopologyError = result;
            }

            return true;
        }

#if FRM_ERRORCOEFSCANNER_COPY // repeats members that Frm_ErrorCoefScanner.GridInit.cs holds fuller
        private void Frm_ErrorCoefScanner_Load(object sender, EventArgs e)
        {
            InitialGrid();
            InitControls();
        }
#endif
        private void InitControls()
        {
            // The checkbox is disabled when the function list is absent or lacks the flag.
            // Otherwise it follows the flag's value.
            if ((CorrectionGlobal.FunctionListScanner == null) ||
               (!CorrectionGlobal.FunctionListScanner.ContainsKey(ScannerFunctionList.IsSupportFlashDotScr)))
            {
                checkBox_FlashDotScreen.Enabled = false;
            }
            else
            {
                checkBox_FlashDotScreen.Enabled = CorrectionGlobal.FunctionListScanner[ScannerFunctionList.IsSupportFlashDotScr];
            }
        }

        private void dataGridView_errCoefScanner_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Index 7 is the ErrorType column, eighth in the AddRange order of the designer.
                // Reordering the columns breaks this mapping. Values that match no branch keep
                // their default formatting.
                if (e.ColumnIndex == 7)
                {//将错误类型转为相应的文本
                    // The cast assumes the bound ErrorType property is a FlashCheckErrorType.
                    FlashCheckErrorType errType = (FlashCheckErrorType)e.Value;
                    if (errType == FlashCheckErrorType.CommunicationError)
                    {//通讯失败
                        e.Value = _communicationError;
                    }
                    else if (errType == FlashCheckErrorType.HardwareError)
                    {//硬件配置失败
                        e.Value = _hardwareError;
                    }
                    else if (errType == FlashCheckErrorType.CorrectionCodeError)
                    {//校正码校验失败
                        e.Value = _correctionCodeError;
                    }
                    else if (errType == FlashCheckErrorType.FlashTopologyError)
                    {//拓扑关系校验失败
                        e.Value = _flashTopologyError;
                    }
                }
            }
        }

        private void checkBox_FlashDotScreen_CheckedChanged(object sender, EventArgs e)
        {
            SendDorScreenCmd();
        }

        void SendDorScreenCmd()
        {
            // Without a proxy no command is sent, and the checkbox state changes nothing on the
            // screen.
            if (_serverProxy == null)
            {
                return;
            }
            byte[] data;
            if (checkBox_FlashDotScreen.Checked)
            {
                data = new byte[] { FLASHDOTSCREEN };
            }
            else
            {
                data = new byte[] { FLASHDOTSCREENCANCEL };
            }
            // The command goes to every card passed to the constructor, not only the rows shown in
            // the grid.
            foreach (ScanBoardPositionNew scan in _selectScanPosNew)
            {
                MarsDataSend.SendCommandByScanner(_serverProxy, scan, AddressMappingScanner.Scanner_FlashDotScreenAddr, "", data);
            }
        }

        /// <summary>
        /// Checked is cleared first because SendDorScreenCmd picks its byte from Checked, so
        /// clearing it makes the send carry the cancel value. Without this, closing with the box
        /// ticked would leave the cards showing their check result.
        /// </summary>
        private void Frm_ErrorCoefScanner_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (checkBox_FlashDotScreen.Checked)
            {
                checkBox_FlashDotScreen.Checked = false;
                SendDorScreenCmd();// 取消Flash检验结果打屏
            }
        }
    }
}
