using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Resource.Language;
using System.Collections;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Flash数据校验错误结果显示窗口
    /// </summary>
    public partial class Frm_ErrorCoefScanner : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Flash数据校验错误结果显示列表
        /// </summary>
#if FRM_ERRORCOEFSCANNER_COPY // repeats members that Frm_ErrorCoefScanner.cs holds fuller
        public List<Common.ErrorFlashCoefScannerInfo> ErrScannerList
        {
            get { return _errScannerList; }
            set { _errScannerList = value; }
        }
        private List<Common.ErrorFlashCoefScannerInfo> _errScannerList;//Flash数据校验错误结果显示列表
#endif

        public Frm_ErrorCoefScanner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表头
        /// </summary>
#if FRM_ERRORCOEFSCANNER_COPY // repeats members that Frm_ErrorCoefScanner.cs holds fuller
        private string[] _headText = {"发送卡", "网口", "接收卡", "FlashX坐标", "FlashY坐标", "Flash宽度", "Flash高度", "错误类型" };
#endif

        /// <summary>
        /// 数据初始化，包括表格的初始化
        /// </summary>
        private void InitialGrid()
        {
            // _headText is indexed by column position, so the grid must have no more columns than
            // the eight header texts; adding a column without extending the array throws
            // IndexOutOfRangeException.
            for (int i = 0; i < dataGridView_errCoefScanner.ColumnCount;i++)
            {
                dataGridView_errCoefScanner.Columns[i].HeaderText = _headText[i];
            }

            // A null list is allowed and leaves the grid empty.
            if (_errScannerList != null)
            {
                for (int i = 0; i < _errScannerList.Count; i++)
                {
                    // Rows are added one by one to the binding source; calling InitialGrid again
                    // without clearing it would list every entry twice.
                    bs_errorCoefScanner.Add(_errScannerList[i]);
                }
            }

            // false means only the row data is refreshed, not the column schema, which the
            // designer fixes.
            bs_errorCoefScanner.ResetBindings(false);
        }

        #region ILCTFunctionForm 成员
#if FRM_ERRORCOEFSCANNER_COPY // repeats members that Frm_ErrorCoefScanner.cs holds fuller
        public bool UpdateFont(System.Drawing.Font font)
        {
            FontAdjuster.UpdateCtrlFont(this, font);
            return true;
        }
        private Hashtable _hsLangTable = null;

        private string _communicationError = string.Empty;//通信错误
        private string _hardwareError = string.Empty;//硬件问题
        private string _correctionCodeError = string.Empty;//矫正码错误
        private string _flashTopologyError = string.Empty;//Flash位置有误

        /// <summary>
        /// 更新语言资源
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <returns>更新是否成功</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ErrorCoefScanner_String", ref _hsLangTable);
            string result = string.Empty;
            // Each key overwrites its default Chinese header only when the language file has it,
            // so a missing key keeps the previous text.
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
#endif
        #endregion

        /// <summary>
        /// 窗口载入方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_ErrorCoefScanner_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, so ErrScannerList and the header texts
            // from UpdateLanguage are only used if they are set before the form is shown.
            InitialGrid();
        }

        /// <summary>
        /// 表格单元格数据格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if FRM_ERRORCOEFSCANNER_COPY // repeats members that Frm_ErrorCoefScanner.cs holds fuller
        private void dataGridView_errCoefScanner_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 7 is the ErrorType column only while the designer column order stays as it
            // is; RowIndex -1 is the header row, which has no error value to translate.
            if (e.RowIndex != -1 && e.ColumnIndex == 7)
            {
                // The bound value is unboxed straight to the enum, so a null or non-enum value in
                // this column would throw here.
                FlashCheckErrorType type = (FlashCheckErrorType)e.Value;
                if (type == FlashCheckErrorType.CommunicationError)
                {
                    // These texts stay empty until UpdateLanguage finds the key, so an
                    // untranslated error type shows as a blank cell; a type not listed below keeps
                    // its raw enum value.
                    e.Value = _communicationError;
                }
                else if (type == FlashCheckErrorType.HardwareError)
                {
                    e.Value = _hardwareError;
                }
                else if (type == FlashCheckErrorType.CorrectionCodeError)
                {
                    e.Value = _correctionCodeError;
                }
                else if (type == FlashCheckErrorType.FlashTopologyError)
                {
                    e.Value = _flashTopologyError;
                }
            }
        }
#endif

    }
}
