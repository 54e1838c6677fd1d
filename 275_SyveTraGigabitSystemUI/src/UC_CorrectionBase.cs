#region

using System.ComponentModel;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MatrixEx;
using Nova.Coefficient;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LCT.Utils.Models;
using MatrixLibrary;
using Nova.Database;
using DataSend = LCT.DataManager.TGDataManager.MarsDataSend;
using FontAdjuster1 = Nova.Drawing.FontAdjuster;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
using HardwareInfo = SyveTra.GigabitSystem.Common.HardwareInfo;
using FileProperty = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.FileProperty;

#endregion

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_CorrectionBase : System.Windows.Forms.UserControl
    {
        #region Variables

        //The max card area
        private int _maxScanBordCardArea;

        //Save the client interface information
        protected ILCTServerBaseProxy _serverProxy = null;

        protected string _selectedPortName = string.Empty;

        //调节系数计算所需预计时间
        protected int _caculateDelayExpectTime = 4000;

        //Save the selected extend screen
        protected bool _isUseExtendScreen = false;

        //The receiver card count
        private int _scanBoardCount;

        private NSCardType _nsCardType = (NSCardType) 0xFFFF;

        //Save the nscard type information
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected NSCardType HWCardType
        {
            get { return _nsCardType; }

            private set
            {
                _nsCardType = value;
                OnSetNsCardType(_nsCardType);
            }
        }
#endif

        private CoefType m_CoefType = CoefType.common; //系数类型，这在校正配置与修改使用，而多层的系数比例相差大，需要动态调节

        /// <summary>
        /// Keep this fixed from ReadScannerRectCoef until OnCompleteReadCoefs, because the point
        /// size, read command and conversion each read it at a different moment.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected CoefType CoefType
        {
            get { return m_CoefType; }
            set { m_CoefType = value; }
        }
#endif

        //当前接收卡
        private int _scanBoardCurrent;
        /// <summary>
        /// Static, so one progress form is shared by every instance of this control.
        /// </summary>
        protected static Form_ProcessingEx _frmProc;
        protected bool _isMultiLayerCommonFirst = false;

        private ThreadParameters _currentThreadParameters;
        private ScanBoardSelectedAreaInfo _scanBoardAreaInfo = null;
        private bool isSuccess = true;
        public List<WriteCoefficientInfo> cInfo;
        protected UploadMode _uploadMode = UploadMode.SerialPort;

        //保存接收卡计算进度条的时间
        private int _caculateRealTime = 4;

        /// <summary>
        /// When false, SetProcCtrlText shows nothing and returns _lastDialogRes.
        /// </summary>
        private bool _isProcessCtrlEnable = true;
        private DialogResult _lastDialogRes = DialogResult.Cancel;

        //保存从方案中获得的接收卡区域平均值矩阵(在方案中需要调整接收卡平均值此时会用到)
        private List<ScanBoardSelectedAreaInfo> _readAverMatrixList = null;

        //保存计算出的接收卡区域平均值矩阵
        private List<WriteCoefficientInfo> _notifyAverMatrixList = null;

        //保存当前正在设置接受卡区域系数的索引
        private int _curAverMatrixIndex = 0;

        //当前正在计算的区域
        private int _areaID = 0;

        //记录处理一个区域读回系数时，一共系数的bytes
        private int _totalCoefsBytes = 0;

        //记录处理当前区域已读取到的系数bytes
        private int _curReadCoefsBytes = 0;

        //记录已经通知上层的读取系数进度百分比
        private int _curReadCoefsPercent = 0;

        private ManualResetEvent _readCoefMetux = new ManualResetEvent(false);

        //保存迭代读取系数的索引信息
        private ReadCoefIndex _readCoefIndexInfo = new ReadCoefIndex();

        //保存迭代读取系数的区域信息
        private List<ScannerReadCoefInfo> _sbCoefReadList = null;
        private bool _isBusyReadingCoef = false; //Check if loading coefficient information
        private bool _isReadingCoefComplete = true; //检查是否加载完等效系数信息
        private bool _isCancel = false; //Check if cancel load coefficient information
        protected bool _isNeedUploadCoef = false;

        //保存上传系数的接口
        private DVICoefficientUpload _dviUploader = null;
        private SerialPortUploadCoefs _serUploader = null;
        private Thread _writeCoefsThread = null;

        //定义等待窗体
        protected Form_ProcessingEx _processForm = null;

        #endregion

        #region Properties

        /// <summary>
        /// Forwarded only to the serial uploader, and ignored until Load has created it.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        public bool IsExitUpload
        {
            set
            {
                if (_serUploader != null)
                {
                    _serUploader.IsExitUpload = value;
                }
            }
        }
#endif

        /// <summary>
        /// 控制接口的初始化
        /// </summary>
        [Browsable(false)]
        public virtual ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            // When the proxy already knows the selected port, its module id is mapped to a card
            // type and passed straight to OnSetNsCardType, so HWCardType keeps its previous value.
            // Setting the port first and the proxy second resolves the card type; the other way
            // round only SetPortName runs.
            set
            {
                _serverProxy = value;
                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        var protocalType =
                            (uint) (_serverProxy.EquipmentTable[(_selectedPortName)].ModuleID); //获取当前串口的设备型号
                        var cardType = CustomTransform.ModelIdToNSCarType((int) protocalType);
                        OnSetNsCardType(cardType);
                    }
                }

                OnDeviceConnectionChanged();
            }
        }

        /// <summary>
        ///     控制器当前通讯串口的初始化
        /// </summary>
        public virtual string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;

                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        var protocalType =
                            (uint) (_serverProxy.EquipmentTable[(_selectedPortName)].ModuleID); //获取当前串口的设备型号
                        // SetPortName runs only when the proxy's equipment table holds this port.
                        SetPortName(_selectedPortName);
                    }
                }

                OnDeviceConnectionChanged();
            }
        }

        protected virtual void OnDeviceConnectionChanged()
        {
        }

        /// <summary>
        /// Returns false when there is no proxy, no port, or the port is missing from the equipment
        /// table.
        /// </summary>
        protected bool IsCurrentDeviceAsynchronous()
        {
            if (_serverProxy != null &&
                !string.IsNullOrEmpty(_selectedPortName) &&
                _serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return HardwareInfo.HardwareInfoList.IsAsynchronous(
                     _serverProxy.EquipmentTable[(_selectedPortName)].ModuleID);
            }

            return false;
        }

        /// <summary>
        /// Hides the DVI option for asynchronous devices and moves a checked DVI choice to the
        /// stable option, so no hidden option stays selected. A null dviUploadButton does nothing.
        /// Without stableUploadButton, a hidden DVI button stays checked.
        /// </summary>
        protected void UpdateDviUploadButtonVisibility(RadioButton dviUploadButton, RadioButton stableUploadButton = null)
        {
            if (dviUploadButton == null)
            {
                return;
            }

            dviUploadButton.Visible = !IsCurrentDeviceAsynchronous();

            if (!dviUploadButton.Visible && stableUploadButton != null && dviUploadButton.Checked)
            {
                stableUploadButton.Checked = true;
            }
        }

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        public int CaculateDelayExpectTime
        {
            get { return _caculateDelayExpectTime; }
            set { _caculateDelayExpectTime = value; }
        }

        /// <summary>
        ///     使用扩展屏的标志
        /// </summary>
        [Browsable(false)]
        public bool IsUseExtendScreen
        {
            get { return _isUseExtendScreen; }
            set { _isUseExtendScreen = value; }
        }

        public UploadMode UploadMode
        {
            get { return _uploadMode; }
            set { _uploadMode = value; }
        }
#endif

        #endregion

        #region Constructor / Destructor

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        public UC_CorrectionBase()
        {
            InitializeComponent();
        }
#endif

        #endregion

        #region Methods

        #region CommonFunction

        /// <summary>
        /// Values without a case map to DB_UNKNOWN.
        /// </summary>
        public ReadCoefsError DBErrorToReadError(DBOperationType operationRes)
        {
            var readError = ReadCoefsError.DB_OTHERS;
            switch (operationRes)
            {
                case DBOperationType.DB_DATALACK:
                    readError = ReadCoefsError.DB_DATALACK;
                    break;

                case DBOperationType.DB_INVALID_PARAS:
                    readError = ReadCoefsError.DB_INVALID_PARAS;
                    break;

                case DBOperationType.DB_INVALID_PASSWORD:
                    readError = ReadCoefsError.DB_INVALID_PASSWORD;
                    break;

                case DBOperationType.DB_NOCONNECTION:
                    readError = ReadCoefsError.DB_NOCONNECTION;
                    break;

                case DBOperationType.DB_NOFOUND_SPECIFIEDDATA:
                    readError = ReadCoefsError.DB_NOFOUND_SPECIFIEDDATA;
                    break;

                case DBOperationType.DB_OCCUPY:
                    readError = ReadCoefsError.DB_OCCUPY;
                    break;

                case DBOperationType.DB_OTHERS:
                    readError = ReadCoefsError.DB_OTHERS;
                    break;

                case DBOperationType.DB_OVERFLOW:
                    readError = ReadCoefsError.DB_OVERFLOW;
                    break;

                default:
                    readError = ReadCoefsError.DB_UNKNOWN;
                    break;
            }

            return readError;
        }

        /// <summary>
        /// There is no default, so values without a case stay DB_OTHERS.
        /// </summary>
        public ReadCoefsError CabinetErrorToReadError(CabinetDBOperateResType res)
        {
            var readError = ReadCoefsError.DB_OTHERS;
            switch (res)
            {
                case CabinetDBOperateResType.DB_INVALID_PASSWORD:
                    readError = ReadCoefsError.DB_INVALID_PASSWORD;
                    break;

                case CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA:
                    readError = ReadCoefsError.DB_NOFOUND_SPECIFIEDDATA;
                    break;

                case CabinetDBOperateResType.DB_EXISTED_FULLFILL:
                    readError = ReadCoefsError.DB_EXISTED_FULLFILL;
                    break;

                case CabinetDBOperateResType.DB_EXISTED_PARTFILL:
                    readError = ReadCoefsError.DB_EXISTED_PARTFILL;
                    break;

                case CabinetDBOperateResType.DB_NOMAJORRECORD:
                    readError = ReadCoefsError.DB_NOMAJORRECORD;
                    break;

                case CabinetDBOperateResType.DB_DATALACK:
                    readError = ReadCoefsError.DB_DATALACK;
                    break;

                case CabinetDBOperateResType.DB_OVERFLOW:
                    readError = ReadCoefsError.DB_OVERFLOW;
                    break;

                case CabinetDBOperateResType.DB_INVALID_PARAS:
                    readError = ReadCoefsError.DB_INVALID_PARAS;
                    break;

                case CabinetDBOperateResType.DB_NOCONNECTION:
                    readError = ReadCoefsError.DB_NOCONNECTION;
                    break;

                case CabinetDBOperateResType.DB_OCCUPY:
                    readError = ReadCoefsError.DB_OCCUPY;
                    break;

                case CabinetDBOperateResType.DB_OTHERS:
                    readError = ReadCoefsError.DB_OTHERS;
                    break;
            }

            return readError;
        }

        /// <summary>
        /// Looks up the error's name in the language table and falls back to a fixed text.
        /// NOSELECTRECT and SUCCEED are looked up under "DB_NOSELECTRECT" and "DB_SUCCEED" rather
        /// than their own names. Values without a case return an empty string.
        /// </summary>
        public string ReadCoefsErrorToString(ReadCoefsError err)
        {
            var str = "";
            switch (err)
            {
                case ReadCoefsError.DB_CANNOTOPEN:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_CANNOTOPEN).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_DATALACK:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_DATALACK).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_EXISTED_FULLFILL:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_EXISTED_FULLFILL).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_EXISTED_PARTFILL:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_EXISTED_PARTFILL).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_FILENOTEXIST:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_FILENOTEXIST).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_FILENOTSELECT:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_FILENOTSELECT).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_INVALID_PARAS:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_INVALID_PARAS).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_INVALID_PASSWORD:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_INVALID_PASSWORD).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_NOCONNECTION:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_NOCONNECTION).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_NOFOUND_SPECIFIEDDATA:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_NOFOUND_SPECIFIEDDATA).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_NOMAJORRECORD:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_NOMAJORRECORD).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_NOTSELECTCABINETID:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_NOTSELECTCABINETID).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_OCCUPY:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_OCCUPY).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_OTHERS:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_OTHERS).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_OVERFLOW:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_OVERFLOW).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.DB_UNKNOWN:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.DB_UNKNOWN).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.HW_READCOEFSERROR:
                    if (!CustomTransform.GetLanguageString(
                            (ReadCoefsError.HW_READCOEFSERROR).ToString(),
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "读取硬件超时：";
                    }

                    break;

                case ReadCoefsError.NOSELECTRECT:
                    if (!CustomTransform.GetLanguageString(
                            "DB_NOSELECTRECT",
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;

                case ReadCoefsError.SUCCEED:
                    if (!CustomTransform.GetLanguageString(
                            "DB_SUCCEED",
                            Frm_CorrectionConfig.HsLangTable,
                            out str))
                    {
                        str = "数据库错误：";
                    }

                    break;
            }

            return str;
        }

        /// <summary>
        /// Marshals to the UI thread when needed and waits for the box to close.
        /// </summary>
        public virtual DialogResult ShowCustomMessageBox(
            Form parent,
            string msg,
            string title,
            MessageBoxButtons buttons,
            MessageBoxIconType icon)
        {
            if (!InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
            }

            ShowCustomMessageBoxDele dele = ShowCustomMessageBox;
            return (DialogResult) Invoke(dele, new object[] {parent, msg, title, buttons, icon});
        }

        protected delegate DialogResult ShowCustomMessageBoxDele(
            Form parent,
            string msg,
            string title,
            MessageBoxButtons buttons,
            MessageBoxIconType icon);

        public delegate DialogResult SetProcCtrlTextDele(string text, bool showCancelButton);

        /// <summary>
        /// Shows the shared modal progress form and returns its result once the form closes, so the
        /// caller waits until then. Calls from other threads are marshalled with Invoke and wait as
        /// well. An open form is first closed with OK. While disabled by SetProcCtrlEnable nothing
        /// is shown, and the result last given to CloseProcessForm is returned. Exceptions give
        /// DialogResult.None.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected virtual DialogResult SetProcCtrlText(string text, bool showCancelButton)
        {
            if (!InvokeRequired)
            {
                try
                {
                    if (!_isProcessCtrlEnable)
                    {
                        return _lastDialogRes;
                    }

                    if ((_frmProc != null) && !_frmProc.IsDisposed)
                    {
                        _frmProc.DialogResult = DialogResult.OK;
                        _frmProc.Close();
                        _frmProc.Dispose();
                    }

                    _frmProc = new Form_ProcessingEx();
                    _frmProc.ExitEvent += FrmProc_ExitEvent;
                    _frmProc.IsShowCancelButton = showCancelButton;
                    _frmProc.ProcessText = text;
                    _frmProc.StartPosition = FormStartPosition.CenterParent;
                    SystemLogCtrl.Info("ShowProcess");
                    var res = _frmProc.ShowDialog(ParentForm);
                    return res;
                }
                catch (Exception err)
                {
                    err.ToString();
                    return DialogResult.None;
                }
            }

            SetProcCtrlTextDele dele = SetProcCtrlText;
            return (DialogResult) Invoke(dele, new object[] {text, showCancelButton});
        }
#endif

        /// <summary>
        /// Same as the overload above, but cancelAction handles the cancel button.
        /// </summary>
        protected virtual DialogResult SetProcCtrlText(
            string text,
            bool showCancelButton,
            Action<object, EventArgs> cancelAction)
        {
            if (!InvokeRequired)
            {
                try
                {
                    if (!_isProcessCtrlEnable)
                    {
                        return _lastDialogRes;
                    }

                    if ((_frmProc != null) && !_frmProc.IsDisposed)
                    {
                        _frmProc.DialogResult = DialogResult.OK;
                        _frmProc.Close();
                        _frmProc.Dispose();
                    }

                    _frmProc = new Form_ProcessingEx();
                    _frmProc.ExitEvent += cancelAction.Invoke;
                    _frmProc.IsShowCancelButton = showCancelButton;
                    _frmProc.ProcessText = text;
                    _frmProc.StartPosition = FormStartPosition.CenterParent;
                    SystemLogCtrl.Info("ShowProcess");
                    var res = _frmProc.ShowDialog(ParentForm);
                    return res;
                }
                catch (Exception err)
                {
                    err.ToString();
                    return DialogResult.None;
                }
            }

            Func<string, bool, Action<object, EventArgs>, DialogResult> dele = SetProcCtrlText;
            return (DialogResult) Invoke(dele, new object[] {text, showCancelButton, cancelAction});
        }

        protected virtual void SetProcCtrlEnable(bool enable)
        {
            _isProcessCtrlEnable = enable;
        }

        private delegate void ResetProcCtrlTextDele(string text, bool showCancelButton);

        /// <summary>
        /// Updates the text of the open form; does nothing when none is open.
        /// </summary>
        protected virtual void ResetProcCtrlText(string text, bool showCancelButton)
        {
            if (!InvokeRequired)
            {
                if ((_frmProc == null) || _frmProc.IsDisposed)
                {
                    return;
                }

                _frmProc.IsShowCancelButton = showCancelButton;
                _frmProc.ProcessText = text;
            }
            else
            {
                ResetProcCtrlTextDele dele = ResetProcCtrlText;
                Invoke(dele, new object[] {text, showCancelButton});
            }
        }

        protected delegate void CloseProcessFormDele(DialogResult dlgRes);

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected virtual void CloseProcessForm(DialogResult dlgRes)
        {
            try
            {
                if (!InvokeRequired)
                {
                    if ((_frmProc != null) && !_frmProc.IsDisposed)
                    {
                        // The result is kept even when no form is open, so SetProcCtrlText can
                        // return it while disabled.
                        _lastDialogRes = _frmProc.DialogResult = dlgRes;
                        _frmProc.Close();
                        SystemLogCtrl.Info("CloseProcess");
                    }
                    else
                    {
                        _lastDialogRes = dlgRes;
                    }
                }
                else
                {
                    CloseProcessFormDele dele = CloseProcessForm;
                    Invoke(dele, new object[] {dlgRes});
                }
            }
            catch (Exception err)
            {
                err.ToString();
                SystemLogCtrl.Error(err.Message);
            }
        }
#endif

        public delegate void SetCompleteReadCoefDele();

        /// <summary>
        /// Once these flags are reset, ReadScannerRectCoef accepts a new read.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        private void SetCompleteReadCoef()
        {
            if (!InvokeRequired)
            {
                _isBusyReadingCoef = false;
                _isReadingCoefComplete = true;
                _isCancel = false;
            }
            else
            {
                Invoke(new SetCompleteReadCoefDele(SetCompleteReadCoef));
            }
        }
#endif

        protected virtual void OnCancelComplete()
        {
        }

        private enum CoefUploadType
        {
            /// <summary>
            ///     平常的上传方式
            /// </summary>
            Common = 0,

            /// <summary>
            ///     低亮度下的DVI上传
            /// </summary>
            LowlumDvi = 1,

            /// <summary>
            ///     低亮度模式下的串口上传
            /// </summary>
            LowlumSerial = 2
        }

        protected virtual void FrmProc_ExitEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///     Parse receive card coefficients
        /// </summary>
        /// <param name="readCoefInfo">接收卡系数。每个系数文件信息</param>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected void ParseScannerReadCoefInfo(List<ScannerReadCoefInfo> readCoefInfo)
        {
            //一个点多少字节
            var pointByte = GetPointByte();
            for (var si = 0; si < readCoefInfo.Count; si++)
            {
                var eachScanBdInfo = readCoefInfo[si];
                for (var i = 0; i < eachScanBdInfo.ScanBoardPartInfoList.Count; i++)
                {
                    var eachPartInfo = eachScanBdInfo.ScanBoardPartInfoList[i];
                    var coefLength = eachPartInfo.SanBoardPart.Width * eachPartInfo.SanBoardPart.Height * pointByte;
                    eachPartInfo.Coefs = new byte[coefLength];

                    var coefArrayIndex = 0;
                    for (var j = 0; j < eachPartInfo.ScanBoardSubPartInfoList.Count; j++)
                    {
                        var eachSubPartInfo = eachPartInfo.ScanBoardSubPartInfoList[j];
                        var length = eachSubPartInfo.Coefs.Length;
                        Array.Copy(eachSubPartInfo.Coefs, 0, eachPartInfo.Coefs, coefArrayIndex, length);
                        coefArrayIndex += length;
                        // Sub-part buffers are released once copied, so this runs only once per
                        // read.
                        eachSubPartInfo.Coefs = null;
                    }
                }
            }
        }
#endif

        #endregion

        #region FileRead/Write

        public enum CoefsBrushType
        {
            /// <summary>
            ///     获取区域平均值矩阵
            /// </summary>
            Average
        }

        /// <summary>
        /// Wraps the reference coefficients as zones and builds a brush of the requested type. It
        /// returns null for a type without a case.
        /// </summary>
        protected CoefsBrush GetCoefsBrush(
            CoefsBrushType brushType,
            List<WriteCoefficientInfo> refCoefsList)
        {
            var refZoneList = new List<ZoneCoefs>();
            for (var j = 0; j < refCoefsList.Count; j++)
            {
                var refPixelList = new List<PixelCoefs>();
                var refCoef = refCoefsList[j].Coefficient;
                // Each pixel takes 9 consecutive values, stored as Rr, Rg, Rb, Gr, Gg, Gb, Br, Bg,
                // Bb (the order BrushCoefs writes them back). The constructor takes Rr, Gr, Br,
                // Rg, Gg, Bg, Rb, Gb, Bb, hence the picks in steps of 3. Coefficient length must
                // be a multiple of 9.
                for (var i = 0; i < refCoef.Length;)
                {
                    var refPixel = new PixelCoefs(
                        refCoef[i],
                        refCoef[i + 3],
                        refCoef[i + 6],
                        refCoef[i + 1],
                        refCoef[i + 4],
                        refCoef[i + 7],
                        refCoef[i + 2],
                        refCoef[i + 5],
                        refCoef[i + 8]);
                    i += 9;
                    refPixelList.Add(refPixel);
                }

                var refZone = new ZoneCoefs(refCoefsList[j].areaRect, refPixelList);
                refZoneList.Add(refZone);
            }

            switch (brushType)
            {
                case CoefsBrushType.Average:
                    return new AvrCoefsBrush(refZoneList);
            }

            return null;
        }

        /// <summary>
        /// Lets the brush rewrite the zones, then copies the pixel values back into the same
        /// Coefficient arrays in place. This assumes the brush keeps the zone order and pixel
        /// count. The method always returns true.
        /// </summary>
        protected bool BrushCoefs(CoefsBrush brush, ref List<WriteCoefficientInfo> refreshCoefInfo)
        {
            var refList = new List<ZoneCoefs>();
            for (var j = 0; j < refreshCoefInfo.Count; j++)
            {
                var refPixelList = new List<PixelCoefs>();
                var refCoef = refreshCoefInfo[j].Coefficient;
                for (var i = 0; i < refCoef.Length;)
                {
                    var refPixel = new PixelCoefs(
                        refCoef[i],
                        refCoef[i + 3],
                        refCoef[i + 6],
                        refCoef[i + 1],
                        refCoef[i + 4],
                        refCoef[i + 7],
                        refCoef[i + 2],
                        refCoef[i + 5],
                        refCoef[i + 8]);
                    i += 9;
                    refPixelList.Add(refPixel);
                }

                var refZone = new ZoneCoefs(refreshCoefInfo[j].areaRect, refPixelList);
                refList.Add(refZone);
            }

            brush.RefreshCoefs(ref refList);

            // The write-back uses the same 9-value layout as the read above.
            for (var i = 0; i < refList.Count; i++)
            {
                var zoneCoefs = refList[i];
                for (var j = 0; j < zoneCoefs.CoefsList.Count; j++)
                {
                    var pixel = zoneCoefs.CoefsList[j];
                    refreshCoefInfo[i].Coefficient[j * 9] = pixel.Rr;
                    refreshCoefInfo[i].Coefficient[j * 9 + 3] = pixel.Gr;
                    refreshCoefInfo[i].Coefficient[j * 9 + 6] = pixel.Br;
                    refreshCoefInfo[i].Coefficient[j * 9 + 1] = pixel.Rg;
                    refreshCoefInfo[i].Coefficient[j * 9 + 4] = pixel.Gg;
                    refreshCoefInfo[i].Coefficient[j * 9 + 7] = pixel.Bg;
                    refreshCoefInfo[i].Coefficient[j * 9 + 2] = pixel.Rb;
                    refreshCoefInfo[i].Coefficient[j * 9 + 5] = pixel.Gb;
                    refreshCoefInfo[i].Coefficient[j * 9 + 8] = pixel.Bb;
                }
            }

            return true;
        }

        #region Matrix

        /// <summary>
        /// Converts both lists to the colour manager's zone form, using the same 9-value layout,
        /// and asks it for the adjust matrix between them. The manager is disposed right after, and
        /// its result is returned.
        /// </summary>
        protected bool TransformAdjustMatrix(
            List<WriteCoefficientInfo> source,
            List<WriteCoefficientInfo> dest,
            out MatrixLibrary.Matrix matrix)
        {
            var eqRefList = new List<global::Nova.Correction.UI.ZoneCoefs>();
            var eqDestList = new List<global::Nova.Correction.UI.ZoneCoefs>();
            for (var j = 0; j < source.Count; j++)
            {
                var refPixelList = new List<global::Nova.Correction.UI.PixelCoefs>();
                var refCoef = source[j].Coefficient;
                for (var i = 0; i < refCoef.Length;)
                {
                    var refPixel = new global::Nova.Correction.UI.PixelCoefs(
                        refCoef[i],
                        refCoef[i + 3],
                        refCoef[i + 6],
                        refCoef[i + 1],
                        refCoef[i + 4],
                        refCoef[i + 7],
                        refCoef[i + 2],
                        refCoef[i + 5],
                        refCoef[i + 8]);
                    i += 9;
                    refPixelList.Add(refPixel);
                }

                var refZone = new global::Nova.Correction.UI.ZoneCoefs(source[j].areaRect, refPixelList);
                eqRefList.Add(refZone);
            }

            for (var j = 0; j < dest.Count; j++)
            {
                var refPixelList = new List<global::Nova.Correction.UI.PixelCoefs>();
                var refCoef = dest[j].Coefficient;
                for (var i = 0; i < refCoef.Length;)
                {
                    var refPixel = new global::Nova.Correction.UI.PixelCoefs(
                        refCoef[i],
                        refCoef[i + 3],
                        refCoef[i + 6],
                        refCoef[i + 1],
                        refCoef[i + 4],
                        refCoef[i + 7],
                        refCoef[i + 2],
                        refCoef[i + 5],
                        refCoef[i + 8]);
                    i += 9;
                    refPixelList.Add(refPixel);
                }

                var refZone = new global::Nova.Correction.UI.ZoneCoefs(dest[j].areaRect, refPixelList);
                eqDestList.Add(refZone);
            }

            var colorManager = new global::Nova.Correction.UI.UC_ColorManager();

            var res = colorManager.GetAdjustMatrix(eqRefList, eqDestList, out matrix);
            colorManager.Dispose();
            return res;
        }

        /// <summary>
        /// Applies the output correction to one coefficient block. An output entry matches when its
        /// card origin minus screenPoint equals writeInfo's base. For each match, every pixel it
        /// covers inside areaRect has its 3×3 coefficient matrix multiplied by the output matrix.
        /// Coordinates are relative to screenPoint, which is first remapped on an extended screen.
        /// With no matching entry nothing changes.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected void ScreenAdjustLineMerger(
            Point screenPoint,
            WriteCoefficientInfo writeInfo,
            List<OutputCoefficientInfo> outputCoefficientList)
        {
            if (_isUseExtendScreen)
            {
                screenPoint = GetScreenDisplayLocation(_isUseExtendScreen, screenPoint);
            }

            var matchingOutPutInfoList = outputCoefficientList.FindAll(
                item =>
                {
                    if (((item.ScanBoardInfo.X - screenPoint.X) == writeInfo.BaseX) &&
                        ((item.ScanBoardInfo.Y - screenPoint.Y) == writeInfo.BaseY))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });

            if ((matchingOutPutInfoList == null) || (matchingOutPutInfoList.Count == 0))
            {
            }
            else
            {
                var leftMat = new MatrixEx.Matrix(3, 3);
                var rightMat = new MatrixEx.Matrix(3, 3);
                var resultMat = new MatrixEx.Matrix(3, 3);
                var matrixOperation = new MatrixEx.MatrixOperation();
                var areaX = writeInfo.areaRect.X;
                var areaY = writeInfo.areaRect.Y;
                var areaWidth = writeInfo.areaRect.Width;
                var areaHeight = writeInfo.areaRect.Height;
                var index = 0;
                foreach (var outPutInfo in matchingOutPutInfoList)
                {
                    for (var i = (outPutInfo.RectangleInfo.X + outPutInfo.ScanBoardInfo.X) - screenPoint.X;
                         i <
                         (outPutInfo.RectangleInfo.X + outPutInfo.ScanBoardInfo.X) - screenPoint.X +
                         outPutInfo.RectangleInfo.Width;
                         i++)
                    {
                        for (var j = (outPutInfo.RectangleInfo.Y + outPutInfo.ScanBoardInfo.Y) - screenPoint.Y;
                             j <
                             (outPutInfo.RectangleInfo.Y + outPutInfo.ScanBoardInfo.Y) - screenPoint.Y +
                             outPutInfo.RectangleInfo.Height;
                             j++)
                        {
                            if (writeInfo.areaRect.IntersectsWith(new Rectangle(i, j, 1, 1)))
                            {
                                // Row-major offset, 9 values per pixel. Example: area at (10,20),
                                // width 64, pixel (12,21): ((12 − 10) + 1 × 64) × 9 = 594.
                                index = ((i - areaX) + ((j - areaY) * areaWidth)) * 9;
                                // A pixel whose 9 values would run past the array is skipped.
                                if ((index + 9) > writeInfo.Coefficient.Length)
                                {
                                    continue;
                                }

                                rightMat[0, 0] = writeInfo.Coefficient[index];
                                rightMat[0, 1] = writeInfo.Coefficient[index + 1];
                                rightMat[0, 2] = writeInfo.Coefficient[index + 2];
                                rightMat[1, 0] = writeInfo.Coefficient[index + 3];
                                rightMat[1, 1] = writeInfo.Coefficient[index + 4];
                                rightMat[1, 2] = writeInfo.Coefficient[index + 5];
                                rightMat[2, 0] = writeInfo.Coefficient[index + 6];
                                rightMat[2, 1] = writeInfo.Coefficient[index + 7];
                                rightMat[2, 2] = writeInfo.Coefficient[index + 8];

                                // Output matrix entries are fixed-point with 2048 as 1.0, so 1024
                                // becomes 0.5.
                                leftMat[0, 0] = outPutInfo.MatrixValue[0, 0] / 2048d;
                                leftMat[0, 1] = outPutInfo.MatrixValue[0, 1] / 2048d;
                                leftMat[0, 2] = outPutInfo.MatrixValue[0, 2] / 2048d;
                                leftMat[1, 0] = outPutInfo.MatrixValue[1, 0] / 2048d;
                                leftMat[1, 1] = outPutInfo.MatrixValue[1, 1] / 2048d;
                                leftMat[1, 2] = outPutInfo.MatrixValue[1, 2] / 2048d;
                                leftMat[2, 0] = outPutInfo.MatrixValue[2, 0] / 2048d;
                                leftMat[2, 1] = outPutInfo.MatrixValue[2, 1] / 2048d;
                                leftMat[2, 2] = outPutInfo.MatrixValue[2, 2] / 2048d;
                                // The coefficients (rightMat) go first and the output matrix
                                // second; swapping them changes the result.
                                resultMat = matrixOperation.Multiply(rightMat, leftMat);

                                writeInfo.Coefficient[index] = GetMatrixResult(resultMat[0, 0]);
                                writeInfo.Coefficient[index + 1] = GetMatrixResult(resultMat[0, 1]);
                                writeInfo.Coefficient[index + 2] = GetMatrixResult(resultMat[0, 2]);
                                writeInfo.Coefficient[index + 3] = GetMatrixResult(resultMat[1, 0]);
                                writeInfo.Coefficient[index + 4] = GetMatrixResult(resultMat[1, 1]);
                                writeInfo.Coefficient[index + 5] = GetMatrixResult(resultMat[1, 2]);
                                writeInfo.Coefficient[index + 6] = GetMatrixResult(resultMat[2, 0]);
                                writeInfo.Coefficient[index + 7] = GetMatrixResult(resultMat[2, 1]);

                                writeInfo.Coefficient[index + 8] = GetMatrixResult(resultMat[2, 2]);
                            }
                        }
                    }
                }
            }
        }
#endif

        /// <summary>
        /// Caps at 2660 and drops the fraction. Example: 3072.0 becomes 2660 and 1500.7 becomes
        /// 1500. The compare uses the int part, so 2660.9 passes and becomes 2660.
        /// </summary>
        private ushort GetMatrixResult(double matrixValue)
        {
            if ((int) matrixValue > 2660) //2047*1.3
            {
                return 2660; //2047 * 1.3
            }

            return (ushort) matrixValue;
        }

        #endregion

        /// <summary>
        /// On an extended screen, an X beyond the primary working-area width is moved left by that
        /// width, and any other X becomes 0. Example with a 1920-wide working area: X 2000 becomes
        /// 80, and X 1920 becomes 0. Y is unchanged. Without extension the point is returned as is.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected Point GetScreenDisplayLocation(bool isExpand, Point screenPosition)
        {
            if (isExpand)
            {
                if (screenPosition.X > SystemInformation.WorkingArea.Width)
                {
                    return new Point(screenPosition.X - SystemInformation.WorkingArea.Width, screenPosition.Y);
                }

                return new Point(0, screenPosition.Y);
            }

            return screenPosition;
        }
#endif

        /// <summary>
        /// Device files use CabinetScreenAccessor. Board files and any other type use
        /// CabinetSqliteHandler, each with its own password.
        /// </summary>
        protected ICabinetScreenAccessor GetDBOper(string fileName, out string passWord)
        {
            var fileType = FileProperty.IsAllowedExtension(fileName);
            var fileExtend = Path.GetExtension(fileName);
            ICabinetScreenAccessor dBOperate = null;
            passWord = "<cabinet-coef-password>";
            switch (fileType)
            {
                case EnumFileType.Access:
                    dBOperate = new CabinetScreenAccessor();
                    passWord = "<cabinet-coef-password>";
                    break;

                case EnumFileType.Sqlite:
                    dBOperate = new CabinetSqliteHandler();
                    passWord = "<board-coef-password>";
                    break;

                default:
                    dBOperate = new CabinetSqliteHandler();
                    passWord = "<board-coef-password>";
                    break;
            }

            return dBOperate;
        }

        #endregion

        #region command send

        /// <summary>
        /// A reply without a request is ignored.
        /// </summary>
        protected void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            var request = e.Request;
            if (request != null)
            {
                var strTag = request.Tag;
                RequestComplete(request.PackResult, request.CommResult, (AckResults) request.AckCode, strTag, request);
            }
        }

        protected delegate void RequestCompleteDele(
            PackageResults packageRes,
            CommResults comRes,
            AckResults ackType,
            string strTag,
            PackageBase request);

        /// <summary>
        /// One completion path serves every request sent with CompleteRequestDealing, and the tag
        /// tells them apart. Each "ReadCoefficient" reply stores one cut map and then sends the
        /// next request, so only one read is ever outstanding. "SetAreaAdjustMatrix" replies are
        /// counted per receiving card until the count reaches _scanBoardCount. Replies with any
        /// other tag only clear isSuccess when they fail.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected virtual void RequestComplete(
            PackageResults packageRes,
            CommResults comRes,
            AckResults ackType,
            string strTag,
            PackageBase request)
        {
            // A failed reply ends a coefficient read: OnCompleteReadCoefs(false, null) is raised
            // and no next request is sent. A failed adjust-matrix reply still counts its card, so
            // the total can still reach _scanBoardCount. isSuccess was cleared just above, so
            // reaching the count here always reports WriteConfigRes.Error and then resets the
            // counter and the flag.
            if ((ackType != AckResults.Succeed) || (comRes != CommResults.Succeed) ||
                (packageRes != PackageResults.ok))
            {
                isSuccess = false;
                if (strTag == "ReadCoefficient")
                {
                    SystemLogCtrl.Info("回读系数：硬件回包异常");
                    OnCompleteReadCoefs(false, null);
                }
                else if (strTag == "SetAreaAdjustMatrix")
                {
                    _scanBoardCurrent++;
                    if ((_scanBoardCurrent == _scanBoardCount) && !isSuccess)
                    {
                        SendParametersCompleted(WriteConfigRes.Error);
                        _scanBoardCurrent = 0;
                        isSuccess = true;
                    }
                }

                return;
            }

            if (strTag == "ReadCoefficient")
            {
                // Cancellation takes effect only here, when the next reply arrives, because a
                // request is already out. Returning without sending another request stops the
                // chain.
                if (_isCancel)
                {
                    OnCancelComplete();
                    return;
                }

                string fileStorePath;
                // The parser writes the received block to a file and returns its path. The whole
                // file is then read back as this cut map's bytes.
                var bSucc = TGProtocolParser.ParseCoefficientByOffset((PackageRequestReadFile) request, out fileStorePath);
                if (bSucc == false)
                {
                    OnCompleteReadCoefs(false, null);
                    return;
                }

                byte[] coefsValue;
                using (var fs = new FileStream(fileStorePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    coefsValue = new byte[fs.Length];
                    fs.Read(coefsValue, 0, (int) fs.Length);
                }

                //回读系数成功则进度增加
                _curReadCoefsBytes += coefsValue.Length;

                //计算百分比
                var curPercent = (int) (((float) _curReadCoefsBytes / (float) _totalCoefsBytes) * 100.0f);

                //如果大于一个百分点，再通知上层
                var percentIncrease = curPercent - _curReadCoefsPercent;
                // Only rises of at least 2 points are reported, since the test is > 1. A last rise
                // of a single point is therefore never reported.
                if (percentIncrease > 1)
                {
                    _curReadCoefsPercent = curPercent;

                    OnReadCoefsPercentChanged(this, _curReadCoefsPercent);
                }

                var scanIndex = _readCoefIndexInfo.ScanBoardIndex;
                var rectIndex = _readCoefIndexInfo.RectInSBIndex;
                var cutMapIndex = _readCoefIndexInfo.CutMapInSbIndex;

                //保存数据
                var scanBoard = _sbCoefReadList[scanIndex];
                var pointPartList = scanBoard.ScanBoardPartInfoList[rectIndex];
                var subPartList = pointPartList.ScanBoardSubPartInfoList[cutMapIndex];
                subPartList.Coefs = coefsValue;

                //填充索引信息
                _readCoefIndexInfo.CutMapInSbIndex += 1;
                if (_readCoefIndexInfo.CutMapInSbIndex >= pointPartList.ScanBoardSubPartInfoList.Count)
                {
                    _readCoefIndexInfo.CutMapInSbIndex = 0;
                    _readCoefIndexInfo.RectInSBIndex += 1;
                    if (_readCoefIndexInfo.RectInSBIndex >= scanBoard.ScanBoardPartInfoList.Count)
                    {
                        _readCoefIndexInfo.RectInSBIndex = 0;
                        _readCoefIndexInfo.ScanBoardIndex += 1;
                        if (_readCoefIndexInfo.ScanBoardIndex >= _sbCoefReadList.Count)
                        {
                            // Past the last card every cut map has arrived. The index is reset to
                            // zero and the results are assembled.
                            _readCoefIndexInfo.ScanBoardIndex = 0;

                            //系数值解析
                            ParseScannerReadCoefInfo(_sbCoefReadList);

                            //转化为带软件操作的类
                            var coefList = new List<WriteCoefficientInfo>();
                            // Each selected rect becomes one WriteCoefficientInfo whose areaRect
                            // is the rect shifted by the card's screen position. Example: rect
                            // (16,0,32,32) on a card at (128,64) gives (144,64,32,32).
                            for (var i = 0; i < _sbCoefReadList.Count; i++)
                            {
                                var baseX = _sbCoefReadList[i].ScanBdPosInScreen.X;
                                var baseY = _sbCoefReadList[i].ScanBdPosInScreen.Y;
                                for (var j = 0; j < _sbCoefReadList[i].ScanBoardPartInfoList.Count; j++)
                                {
                                    var ci = new WriteCoefficientInfo {BaseX = baseX, BaseY = baseY};
                                    var subInfo = _sbCoefReadList[i].ScanBoardPartInfoList[j].SanBoardPart;

                                    ci.areaRect = new Rectangle(
                                        subInfo.X + baseX,
                                        subInfo.Y + baseY,
                                        subInfo.Width,
                                        subInfo.Height);

                                    // The conversion must match the point size from GetPointByte
                                    // and the read command chosen in SendCmdReadCoefficient, and
                                    // all three branch on m_CoefType. AdaptiveCoefs without
                                    // adaptive support falls through to the plain conversion here.
                                    if (CoefType.lowlum == m_CoefType)
                                    {
                                        bSucc = CustomTransform.ToLowlumSoftCoefs(
                                            _sbCoefReadList[i].ScanBoardPartInfoList[j].Coefs,
                                            out ci.Coefficient);
                                    }
                                    else if (CoefType.MultiLayer == m_CoefType)
                                    {
                                        bSucc = CustomTransform.ToMultiLayerSoftCoefs(
                                            _sbCoefReadList[i].ScanBoardPartInfoList[j].Coefs,
                                            out ci.Coefficient);
                                    }
                                    else if ((CoefType.SelfAdaption == m_CoefType) && CorrectionGlobal.AdaptiveCorrectionIsSupport)
                                    {
                                        bSucc = CustomTransform.DecompressionelfAdaption(
                                            _sbCoefReadList[i].ScanBoardPartInfoList[j].Coefs,
                                            out ci.Coefficient);
                                    }
                                    else
                                    {
                                        bSucc = CustomTransform.HWCoefsToSoftCoefs(
                                            _sbCoefReadList[i].ScanBoardPartInfoList[j].Coefs,
                                            out ci.Coefficient);
                                    }

                                    // A rect whose bytes fail to convert is left out. coefList
                                    // then holds fewer entries than rects were selected, and its
                                    // order lines up with the selection only when every conversion
                                    // succeeds.
                                    if (!bSucc)
                                    {
                                        continue;
                                    }

                                    coefList.Add(ci);
                                }
                            }

                            _isMultiLayerCommonFirst = true;
                            // In the base class this callback also clears the busy, complete and
                            // cancel flags through SetCompleteReadCoef.
                            OnCompleteReadCoefs(true, coefList);
                            OnReadCoefsScanBoardCompleted(this, CorrectionGlobal.isReadSaveSuccess);

                            _isReadingCoefComplete = true;
                            return;
                        }
                    }
                }

                // The chain is not finished, so this requests the cut map the indices now point
                // to. Each request goes out only after the previous reply, which keeps reads
                // strictly in sequence.
                ReadOneScannerCoef(_selectedPortName, _sbCoefReadList, _readCoefIndexInfo);
            }
            else if (strTag == "SetAreaAdjustMatrix")
            {
                // This pause runs after each adjust-matrix reply and scales with the largest card
                // area. The factor comes from the app setting "SetAreaAdjustMatrix" and falls back
                // to 172 when the setting is missing or not an integer.
                var cc = ConfigurationManager.AppSettings["SetAreaAdjustMatrix"];
                int tc;
                if (!int.TryParse(cc, out tc))
                {
                    tc = 172;
                }

                // All integer arithmetic. Example with 172 and an area of 512 × 512 = 262,144:
                // 262,144 × 172 = 45,088,768, then /32 = 1,409,024, /32 = 44,032, /1000 = 44.
                // Areas of 5,953 points or fewer give 0 and use the fixed delay below. The product
                // must stay within int range, which at 172 means an area below about 12.48 million
                // points.
                var TG = _maxScanBordCardArea * tc / 32 / 32 / 1000;
                if (TG != 0)
                {
                    CustomTransform.Delay(TG, 30);
                }
                else
                {
                    // The fallback is _caculateRealTime (4) × 1000 = 4000.
                    CustomTransform.Delay(_caculateRealTime * 1000, 20);
                }

                // Both branches close the process form the same way once every card has answered,
                // then reset the counter and flag for the next batch. The count only matches if
                // SetAreaAdjustMatrix was given the total number of cards before the first reply
                // arrived.
                _scanBoardCurrent++;
                if ((_scanBoardCurrent == _scanBoardCount) && isSuccess)
                {
                    SendParametersCompleted();
                    _scanBoardCurrent = 0;
                    isSuccess = true;
                }
                else if ((_scanBoardCurrent == _scanBoardCount) && !isSuccess)
                {
                    SendParametersCompleted();
                    _scanBoardCurrent = 0;
                    isSuccess = true;
                }
            }
        }

        /// <summary>
        ///     Read coefficient base on the choosed rect
        /// </summary>
        /// <param name="scanBoardRectList">接收卡选择的区域</param>
        /// <returns>是否创建回读线程</returns>
        protected bool ReadScannerRectCoef(List<ScanBoardSelectedAreaInfo> scanBoardRectList)
        {
            _totalCoefsBytes = 0;
            _curReadCoefsBytes = 0;
            _curReadCoefsPercent = 0;
            if (!_isReadingCoefComplete)
            {
                return false; // 正在读取中，需要取消才能启动读取
            }

            _isCancel = false;
            _sbCoefReadList = new List<ScannerReadCoefInfo>();
            var pointByte = GetPointByte();
            for (var scanArea = 0; scanArea < scanBoardRectList.Count; scanArea++)
            {
                var scanBoardInfo = scanBoardRectList[scanArea].ScanBoardInfo;
                var readCoefInfo = new ScannerReadCoefInfo();
                readCoefInfo.ScanBoardInfo = scanBoardInfo;
                readCoefInfo.ScanBdPosInScreen = scanBoardRectList[scanArea].SelectedSbPosInScreen;
                SystemLogCtrl.Info(
                    $"网口：{scanBoardInfo.PortIndex},接收卡：{scanBoardInfo.ConnectIndex},起始位置（{scanBoardInfo.X}，{scanBoardInfo.Y}）,带载宽高（{scanBoardInfo.Width},{scanBoardInfo.Height}）");
                for (var j = 0; j < scanBoardRectList[scanArea].SelectedRectInSB.Count; j++)
                {
                    var rect = scanBoardRectList[scanArea].SelectedRectInSB[j];
                    var partInfo = new ScanBoardPartInfo { SanBoardPart = rect };
                    readCoefInfo.ScanBoardPartInfoList.Add(partInfo);

                    var scanBdWidth = scanBoardInfo.Width;
                    var scanBdHeight = scanBoardInfo.Height;
                    List<CutMapInfo> rectList;
                    // Each rect is split into cut maps by address. The byte total of all cut maps
                    // is the 100 percent mark for progress.
                    CommonCaculator.CaculateCutMapAddrIndex(
                            new Size(scanBdWidth, scanBdHeight),
                            rect,
                            pointByte,
                            out rectList);
                    for (var i = 0; i < rectList.Count; i++)
                    {
                        var part = new ScanBoardSubPartInfo { CutMap = rectList[i] };
                        partInfo.ScanBoardSubPartInfoList.Add(part);
                        _totalCoefsBytes += part.CutMap.LineBytes;
                    }
                }

                _sbCoefReadList.Add(readCoefInfo);
            }

            if (_sbCoefReadList.Count == 0)
            {
                _isReadingCoefComplete = true;
                return false;
            }

            // Fresh indices start the chain at card 0, rect 0, cut map 0.
            _readCoefIndexInfo = new ReadCoefIndex();
            ReadOneScannerCoef(_selectedPortName, _sbCoefReadList, _readCoefIndexInfo);
            return true;
        }
#endif

        /// <summary>
        /// Gives the bytes stored per LED point for the current coefficient type. The value sizes
        /// the cut maps and the buffer in ParseScannerReadCoefInfo. Example: Original uses 32, so a
        /// 16 × 16 rect is 256 × 32 = 8,192 bytes; MultiLayer with 3 layers uses 12 per point.
        /// </summary>
        private int GetPointByte()
        {
            int pointByte;
            if (CoefType.lowlum == m_CoefType)
            {
                if (ConstValue.CorrectionCoefsBitLength == 16)
                {
                    // 8 bytes per point with 16-bit coefficients, 4 otherwise.
                    pointByte = 8;
                }
                else
                    pointByte = 4;
            }
            else if (CoefType.MultiLayer == m_CoefType)
            {
                pointByte = 4 * CorrectionGlobal.MultiLightLayers_scan;
            }
            else if ((CoefType.SelfAdaption == m_CoefType) && CorrectionGlobal.AdaptiveCorrectionIsSupport)
            {
                // Adaptive support is tested before dynamic support, so with both supported the
                // per-layer size applies.
                pointByte = 4 * CorrectionGlobal.MultiLightLayers_scan;
            }
            else if ((CoefType.SelfAdaption == m_CoefType) && CorrectionGlobal.DynamicCorrectionIsSupport)
            {
                pointByte = 20;
            }
            else
            {
                pointByte = 32;
            }

            return pointByte;
        }

        private void ReadOneScannerCoef(
            string serPortName,
            List<ScannerReadCoefInfo> sbReadList,
            ReadCoefIndex readIndex)
        {
            var scanIndex = readIndex.ScanBoardIndex;
            var rectIndex = readIndex.RectInSBIndex;
            var cutMapIndex = readIndex.CutMapInSbIndex;

            var scanBoard = sbReadList[scanIndex];
            var scanPosInfo = scanBoard.ScanBoardInfo;
            var pointPartList = scanBoard.ScanBoardPartInfoList[rectIndex];
            var subPartList = pointPartList.ScanBoardSubPartInfoList[cutMapIndex];

            SendCmdReadCoefficient(
                serPortName,
                scanPosInfo.SenderIndex,
                scanPosInfo.PortIndex,
                scanPosInfo.ConnectIndex,
                subPartList.CutMap.AddrIndex,
                subPartList.CutMap.LineBytes);
        }

        /// <summary>
        /// Reads dataLen bytes at dataStartAddr from one card. The command is chosen by m_CoefType,
        /// and the reply reaches RequestComplete with the tag "ReadCoefficient".
        /// </summary>
        protected virtual void SendCmdReadCoefficient(
            string serPortName,
            byte senderIndex,
            byte portIndex,
            ushort connectIndex,
            int dataStartAddr,
            int dataLen)
        {
            // Marks a request as out, so a cancel waits for its reply.
            _isBusyReadingCoef = true;
            PackageRequestReadFile request = null;

            if (CoefType.lowlum == m_CoefType)
            {
                request = TGProtocolParser.ReadLowlumCoefficientByOffset(
                    serPortName,
                    senderIndex,
                    portIndex,
                    connectIndex,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                    "ReadCoefficient",
                    dataStartAddr,
                    dataLen,
                    ConstValue.READ_COEFFICIENT_FILEPATH,
                    null,
                    CompleteRequestDealing);
            }
            else if (CoefType.MultiLayer == m_CoefType)
            {
                request = TGProtocolParser.ReadMultiLayerCoefficientByOffset(
                    serPortName,
                    senderIndex,
                    portIndex,
                    connectIndex,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                    "ReadCoefficient",
                    dataStartAddr,
                    dataLen,
                    ConstValue.READ_COEFFICIENT_FILEPATH,
                    null,
                    CompleteRequestDealing);
            }
            else if (CoefType.SelfAdaption == m_CoefType)
            {
                request = TGProtocolParser.ReadDynamicCoefficientByOffset(
                    serPortName,
                    senderIndex,
                    portIndex,
                    connectIndex,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                    "ReadCoefficient",
                    dataStartAddr,
                    dataLen,
                    ConstValue.READ_COEFFICIENT_FILEPATH,
                    null,
                    CompleteRequestDealing);
            }
            else
            {
                request = TGProtocolParser.ReadCoefficientByOffset(
                    serPortName,
                    senderIndex,
                    portIndex,
                    connectIndex,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                    "ReadCoefficient",
                    dataStartAddr,
                    dataLen,
                    ConstValue.READ_COEFFICIENT_FILEPATH,
                    null,
                    CompleteRequestDealing);
            }

            _serverProxy.SendRequestReadFile(request);
        }

        /// <summary>
        /// If a reply is pending, cancellation completes in RequestComplete when it arrives;
        /// otherwise it completes here.
        /// </summary>
        protected virtual void ReadHWCoefsExitEvent(object sender, EventArgs e)
        {
            _isCancel = true;

            //如果此刻正在回读数据,则要等到回包处理时去取消
            if (_isBusyReadingCoef == false)
            {
                OnCancelComplete();
            }
        }

        #region Read Coefs Average Matrix

        /// <summary>
        /// Resets the average state for areaID and runs the whole send, wait and read sequence on
        /// the calling thread. The result arrives through OnCompleteReadAverageMatrix before this
        /// returns.
        /// </summary>
        protected virtual void ReadCoefsAverageMatrix(
            int areaID,
            List<ScanBoardSelectedAreaInfo> scanBoardAreaInfoList,
            CoefType selectCoefType = CoefType.common)
        {
            _readAverMatrixList = scanBoardAreaInfoList;
            _notifyAverMatrixList = new List<WriteCoefficientInfo>();
            _curAverMatrixIndex = 0;
            _areaID = areaID;

            CaculateCoefsAverageMatrix(scanBoardAreaInfoList);
        }

        /// <summary>
        /// Drops the collected averages. The next ReadCoefsAverageMatrix call creates a new list.
        /// </summary>
        protected void ClearAverMatrix()
        {
            if (_notifyAverMatrixList != null)
            {
                _notifyAverMatrixList.Clear();
                _notifyAverMatrixList = null;
            }
        }

        /// <summary>
        /// Order matters: the compute command goes to every card first, then the last card is
        /// polled until free, then all results are read. Only the last card in the list is polled.
        /// If it never becomes free, the read fails with a null list.
        /// </summary>
        private void CaculateCoefsAverageMatrix(List<ScanBoardSelectedAreaInfo> scanBoardAreaInfoList)
        {
            if (scanBoardAreaInfoList?.Count == 0)
            {
                OnCompleteReadAverageMatrix(_areaID, false, null);
                return;
            }

            //发送发送计算平均值矩阵命令
            SendCoefsAverageMatrix(scanBoardAreaInfoList);
            //从扫描卡读取计算得来的平均值矩阵
            var scaner = new ScanBoardPositionNew
            {
                SelectedPortName = _selectedPortName
            };
            var lastIndex = scanBoardAreaInfoList.Count - 1;
            scaner.SenderIndex = scanBoardAreaInfoList[lastIndex].ScanBoardInfo.SenderIndex;
            scaner.PortIndex = scanBoardAreaInfoList[lastIndex].ScanBoardInfo.PortIndex;
            scaner.ScanBdIndex = scanBoardAreaInfoList[lastIndex].ScanBoardInfo.ConnectIndex;

            var isStop = global::LCT.DataManager.CommonDataManager.HardwarePoll.CheckScannerIsFree(_serverProxy, scaner, 30000, 100, 250);
            if (!isStop)
            {
                OnCompleteReadAverageMatrix(_areaID, false, null);
                return;
            }

            ReadCoefsAverageMatrix(scanBoardAreaInfoList);
        }

        /// <summary>
        /// Reads the 32-byte average from each card in order and repeats it over every point of the
        /// first rect, so all points hold the same value. Example: a 4 × 2 rect gives 8 × 32 = 256
        /// bytes. The bytes always go through HWCoefsToSoftCoefs, whatever m_CoefType is. An empty
        /// reply from any card aborts with failure and a null list.
        /// </summary>
        private void ReadCoefsAverageMatrix(List<ScanBoardSelectedAreaInfo> scanBoardAreaInfoList)
        {
            if (scanBoardAreaInfoList?.Count == 0)
            {
                OnCompleteReadAverageMatrix(_areaID, false, null);
                return;
            }

            ScanBoardSelectedAreaInfo scanBoardAreaInfo = null;
            var scaner = new ScanBoardPositionNew
            {
                SelectedPortName = _selectedPortName
            };
            byte[] responseData = null;
            for (var i = 0; i < scanBoardAreaInfoList.Count; i++)
            {
                scanBoardAreaInfo = scanBoardAreaInfoList[i];
                scaner.SenderIndex = scanBoardAreaInfo.ScanBoardInfo.SenderIndex;
                scaner.PortIndex = scanBoardAreaInfo.ScanBoardInfo.PortIndex;
                scaner.ScanBdIndex = scanBoardAreaInfo.ScanBoardInfo.ConnectIndex;

                scanBoardAreaInfo = scanBoardAreaInfoList[i];
                responseData = DataSend.ReceiveCommandByScanner(_serverProxy, scaner, 0x02000110, "", 32);
                if ((responseData == null) || (responseData.Length == 0))
                {
                    OnCompleteReadAverageMatrix(_areaID, false, null);
                    return;
                }

                var rect = scanBoardAreaInfo.SelectedRectInSB[0];
                var pointNum = rect.Width * rect.Height;
                var coef = new byte[pointNum * responseData.Length];

                for (var j = 0; j < pointNum; j++)
                {
                    var destIndex = j * responseData.Length;
                    Array.Copy(responseData, 0, coef, destIndex, responseData.Length);
                }

                var ci = new WriteCoefficientInfo();
                var baseX = scanBoardAreaInfo.SelectedSbPosInScreen.X;
                var baseY = scanBoardAreaInfo.SelectedSbPosInScreen.Y;
                ci.areaRect = new Rectangle(rect.X + baseX, rect.Y + baseY, rect.Width, rect.Height);
                ci.BaseX = baseX;
                ci.BaseY = baseY;
                var res = CustomTransform.HWCoefsToSoftCoefs(coef, out ci.Coefficient);
                _notifyAverMatrixList.Add(ci);
            }

            OnCompleteReadAverageMatrix(_areaID, true, _notifyAverMatrixList);
        }

        #region protocol

        /// <summary>
        /// Asks each card to compute the average over its first selected rect (operation 0,
        /// HWCaclCoefsAver). One buffer is reused: only bytes 0–8 change per card, and bytes 9–40
        /// stay zero. Callers must pass a non-null list, since only an empty one is handled here.
        /// </summary>
        private void SendCoefsAverageMatrix(List<ScanBoardSelectedAreaInfo> scanBoardAreaInfoList)
        {
            if (scanBoardAreaInfoList?.Count == 0)
            {
                return;
            }

            //设置区域位置 sx sy ex ey
            var data = new byte[41];

            ScanBoardSelectedAreaInfo scanBoardAreaInfo = null;
            var scaner = new ScanBoardPositionNew
            {
                SelectedPortName = _selectedPortName
            };
            for (var i = 0; i < scanBoardAreaInfoList.Count; i++)
            {
                scanBoardAreaInfo = scanBoardAreaInfoList[i];
                var sx = (ushort) scanBoardAreaInfo.SelectedRectInSB[0].X;
                var sy = (ushort) scanBoardAreaInfoList[i].SelectedRectInSB[0].Y;
                var width = (ushort) scanBoardAreaInfoList[i].SelectedRectInSB[0].Width;
                var height = (ushort) scanBoardAreaInfoList[i].SelectedRectInSB[0].Height;

                int senderIndex = scanBoardAreaInfo.ScanBoardInfo.SenderIndex;
                int portIndex = scanBoardAreaInfo.ScanBoardInfo.PortIndex;
                int canIndex = scanBoardAreaInfo.ScanBoardInfo.ConnectIndex;

                data[0] = 0;
                data[1] = (byte) sx;
                data[2] = (byte) (sx >> 8);
                data[3] = (byte) sy;
                data[4] = (byte) (sy >> 8);
                data[5] = (byte) width;
                data[6] = (byte) (width >> 8);
                data[7] = (byte) height;
                data[8] = (byte) (height >> 8);

                scaner.SenderIndex = senderIndex;
                scaner.PortIndex = portIndex;
                scaner.ScanBdIndex = canIndex;

                DataSend.SendCommandByScanner(_serverProxy, scaner, 0x01000024, "", data);
            }
        }

        /// <summary>
        /// Uses the same 41-byte layout with operation 2 (SetAreaCoefs), and only the first
        /// selected rect is sent. The given bytes start at offset 9, so at most 32 fit; more makes
        /// Array.Copy throw.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected virtual void SetAreaSpecifyCoefs(
            ScanBoardSelectedAreaInfo scanBoardAreaInfo,
            byte[] coefsAverMatrix,
            string tag)
        {
            var data = new byte[41];
            var sx = scanBoardAreaInfo.SelectedRectInSB[0].X;
            var sy = scanBoardAreaInfo.SelectedRectInSB[0].Y;
            var width = scanBoardAreaInfo.SelectedRectInSB[0].Width;
            var height = scanBoardAreaInfo.SelectedRectInSB[0].Height;

            data[0] = 2;
            data[1] = (byte) sx;
            data[2] = (byte) (sx >> 8);
            data[3] = (byte) sy;
            data[4] = (byte) (sy >> 8);
            data[5] = (byte) width;
            data[6] = (byte) (width >> 8);
            data[7] = (byte) height;
            data[8] = (byte) (height >> 8);
            Array.Copy(coefsAverMatrix, 0, data, 9, coefsAverMatrix.Length);

            var request = TGProtocolParser.SetAreaCoefsOperate(
                _selectedPortName,
                scanBoardAreaInfo.ScanBoardInfo.SenderIndex,
                scanBoardAreaInfo.ScanBoardInfo.PortIndex,
                scanBoardAreaInfo.ScanBoardInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                tag,
                false,
                data,
                null,
                CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }
#endif

        /// <summary>
        /// Sends the adjust matrix for the first selected rect of one card. It also records the
        /// batch size and the largest area for the pacing in RequestComplete. With no rect selected
        /// it closes the progress form, shows a message and sends nothing, so that card never adds
        /// to the count.
        /// </summary>
        protected virtual void SetAreaAdjustMatrix(
            int ScanBoardCount,
            int iMaxScanBordArea,
            ScanBoardSelectedAreaInfo scanBoardAreaInfo,
            MatrixLibrary.Matrix matrix,
            string tag)
        {
            if (scanBoardAreaInfo.SelectedRectInSB.Count <= 0)
            {
                var str = "";
                CloseProcessForm(DialogResult.OK);
                if (!CustomTransform.GetLanguageString(
                        SetProcessForm.SelectedApplyArea.ToString(),
                        Frm_CorrectionConfig.HsLangTable,
                        out str))
                {
                    str = "选择应用区域！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            _scanBoardCount = ScanBoardCount;
            _scanBoardAreaInfo = scanBoardAreaInfo;
            _maxScanBordCardArea = iMaxScanBordArea;
            SystemLogCtrl.Info("ZK-------------转换矩阵：");
            SystemLogCtrl.Info(matrix[0, 0] + "," + matrix[0, 1] + "," + matrix[0, 2]);
            SystemLogCtrl.Info(matrix[1, 0] + "," + matrix[1, 1] + "," + matrix[1, 2]);
            SystemLogCtrl.Info(matrix[2, 0] + "," + matrix[2, 1] + "," + matrix[2, 2]);

            //设置区域位置 sx sy ex ey
            var data = new byte[41];

            var sx = scanBoardAreaInfo.SelectedRectInSB[0].X;
            var sy = scanBoardAreaInfo.SelectedRectInSB[0].Y;
            var width = scanBoardAreaInfo.SelectedRectInSB[0].Width;
            var height = scanBoardAreaInfo.SelectedRectInSB[0].Height;

            // Layout: byte 0 is the operation (1 = SetAdjustMatrix). Bytes 1–8 hold x, y, width
            // and height as 16-bit little-endian values. Bytes 9–40 hold a 4×4 matrix of 16-bit
            // values, row-major, so 9 + 16 × 2 = 41. Only the low 16 bits of each coordinate are
            // sent.
            data[0] = 1;
            data[1] = (byte) sx;
            data[2] = (byte) (sx >> 8);
            data[3] = (byte) sy;
            data[4] = (byte) (sy >> 8);
            data[5] = (byte) width;
            data[6] = (byte) (width >> 8);
            data[7] = (byte) height;
            data[8] = (byte) (height >> 8);

            var matrixArrayStart = 9;
            for (var i = 0; i < 4; i++)
            {
                for (var j = 0; j < 4; j++)
                {
                    short val = 0;
                    // The 3×3 matrix sits top-left; the fourth row and column are zeros.
                    if ((i == 3) || (j == 3))
                    {
                        val = 0;
                    }
                    else
                    {
                        // Scaled with 2047 as 1.0 and truncated: 1.0 gives 2047 (bytes FF 07) and
                        // 0.5 gives 1023. Values must lie within about ±16 to fit a short.
                        val = (short) (matrix[i, j] * 2047);
                    }

                    data[(((i * 4) + j) * 2) + matrixArrayStart] = (byte) val;
                    data[((((i * 4) + j) * 2) + 1) + matrixArrayStart] = (byte) (val >> 8);
                }
            }

            var request = TGProtocolParser.SetAreaCoefsOperate(
                _selectedPortName,
                scanBoardAreaInfo.ScanBoardInfo.SenderIndex,
                scanBoardAreaInfo.ScanBoardInfo.PortIndex,
                scanBoardAreaInfo.ScanBoardInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                tag,
                false,
                data,
                null,
                CompleteRequestDealing);
            // The area info travels with the request as its token.
            request.UserToken = scanBoardAreaInfo;
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 保存系数到Flash
        /// </summary>
        /// <param name="senderIndex">-</param>
        /// <param name="portIndex">-</param>
        /// <param name="connectIndex">-</param>
        /// <param name="flashType">-</param>
        /// <param name="tag">-</param>
        public void SaveCoefsToFlash(
            byte senderIndex,
            byte portIndex,
            ushort connectIndex,
            FlashType flashType,
            string tag)
        {
            // Only SPIFlash and IIcFlash build a request, so callers should pass one of those.
            PackageRequestWriteData request = null;
            if (flashType == FlashType.SPIFlash)
            {
                request = TGProtocolParser.SetCoefficientStore2SpiFlash(
                    _selectedPortName,
                    senderIndex,
                    portIndex,
                    connectIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag,
                    false,
                    0,
                    null,
                    CompleteRequestDealing);
            }
            else if (flashType == FlashType.IIcFlash)
            {
                request = TGProtocolParser.SetCoefficientStore2IIcFlash(
                    _selectedPortName,
                    senderIndex,
                    portIndex,
                    connectIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag,
                    false,
                    0,
                    null,
                    CompleteRequestDealing);
            }

            _serverProxy.SendRequestWriteData(request);
        }

        #endregion

        #endregion

        //Register a callback func after readCoefs has completed
        protected virtual void OnCompleteReadCoefs(bool readRes, List<WriteCoefficientInfo> readCoefInfo)
        {
            SetCompleteReadCoef();
        }

        protected virtual void OnCompleteReadAverageMatrix(int areaID, bool readRes,
            List<WriteCoefficientInfo> readCoefAverMatrix)
        {
        }

        #endregion

        /// <summary>
        /// The uploaders take the proxy and port current at load time. ServerProxy,
        /// SelectedPortName and _isNeedUploadCoef must therefore be set before the control loads;
        /// later changes do not reach them.
        /// </summary>
        private void UC_CorrectionBase_Load(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.FormClosing += ParentForm_FormClosing;
            }

            if (_isNeedUploadCoef)
            {
                //创建系数上传对象
                _dviUploader = new DVICoefficientUpload(_serverProxy, _selectedPortName);
                _dviUploader.CoefUploadCompleted += DviUploader_CoefUploadCompleted;
                //创建系数上传对象
                _serUploader = new SerialPortUploadCoefs(_serverProxy, _selectedPortName);
                _serUploader.CoefUploadCompleted += DviUploader_CoefUploadCompleted;
                //订阅百分比更改事件
                _serUploader.CoefUploadPercentChanged += SerUploader_CoefUploadPercentChanged;
            }
        }

        /// <summary>
        /// The upload thread starts before the progress form appears, since SetProcCtrlText blocks
        /// until the form closes; the completion handler closes it. This needs the uploaders
        /// created in Load, which happens only when _isNeedUploadCoef is true.
        /// </summary>
        protected virtual void StartUploadCoefsToHW(ThreadParameters paras)
        {
            // Kept for the percent handler, which reads IsShowCancelButton from it.
            _currentThreadParameters = paras;
            _writeCoefsThread = new Thread(WriteCoefsThreadCallBack);
            _writeCoefsThread.Start(paras);
            var str = "";
            if (!CustomTransform.GetLanguageString(
                    SetProcessForm.BusyUploadCoefs.ToString(),
                    Frm_CorrectionConfig.HsLangTable,
                    out str))
            {
                str = "正在上传校正系数,请稍候......";
            }

            if (paras.IsShowProcessBar)
            {
                SetProcCtrlText(str, paras.IsShowCancelButton);
            }
        }

        protected delegate void DviUploader_CoefUploadCompletedDele(
            object sender,
            CoefUploadCompletedEventArgs e);

        /// <summary>
        /// Both uploaders share this handler. It closes the progress form opened by
        /// StartUploadCoefsToHW with OK, then reports success or failure from e.Result.
        /// </summary>
        protected virtual void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            if (!InvokeRequired)
            {
                CloseProcessForm(DialogResult.OK);

                var result = string.Empty;
                if (e.Result != CoefOperationResult.Succeed)
                {
                    result = Frm_CorrectionConfig.GetLanguageInfo(SetProcessForm.CofeLoadFail.ToString());
                }
                else
                {
                    result = Frm_CorrectionConfig.GetLanguageInfo(SetProcessForm.CofeLoadOK.ToString());
                }

                CustomMessageBox.ShowCustomMessageBox(
                    ParentForm,
                    result,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
            }
            else
            {
                DviUploader_CoefUploadCompletedDele dele = DviUploader_CoefUploadCompleted;
                Invoke(dele, new[] {sender, e});
            }
        }

        /// <summary>
        /// Appends the percent, e.g. "(35%)". It relies on _currentThreadParameters set by
        /// StartUploadCoefsToHW.
        /// </summary>
        protected virtual void SerUploader_CoefUploadPercentChanged(
            object sender,
            CoefUploadPercentChangedEventArgs e)
        {
            var str = "";
            if (!CustomTransform.GetLanguageString(
                    SetProcessForm.BusyUploadCoefs.ToString(),
                    Frm_CorrectionConfig.HsLangTable,
                    out str))
            {
                str = "正在上传校正系数,请稍候......";
            }

            str = str + "(" + e.CurPercent + "%)";
            ResetProcCtrlText(str, _currentThreadParameters.IsShowCancelButton);
        }

        /// <summary>
        /// Runs on the upload thread and picks the list by CurrCoefType. For types other than
        /// Original and Lowlum, the empty list created first is uploaded. Any mode other than DVI
        /// uses the serial uploader.
        /// </summary>
        private void WriteCoefsThreadCallBack(object state)
        {
            var paras = (ThreadParameters) state;
            cInfo = new List<WriteCoefficientInfo>();
            switch (paras.CurrCoefType)
            {
                case CoefType.common:
                    cInfo = paras.coefficientInfo;
                    break;

                case CoefType.lowlum:
                    cInfo = paras.lowlumcoefficientInfo;
                    break;
            }

            //通过DVI上传系数
            if (_uploadMode == UploadMode.DVI)
            {
                _dviUploader.StartUpload(
                    paras.ledDisplayList,
                    paras.screenIndex,
                    cInfo,
                    paras.CurrCoefType);
            }
            else
            {
                _serUploader.StartUpload(
                    paras.ledDisplayList,
                    paras.screenIndex,
                    cInfo,
                    paras.CurrCoefType);
            }
        }

        /// <summary>
        /// These values are byte 0 of the 41-byte area packets: 0 in SendCoefsAverageMatrix, 1 in
        /// SetAreaAdjustMatrix and 2 in SetAreaSpecifyCoefs.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected enum AreaCoefsOperateType
        {
            HWCaclCoefsAver = 0x00,
            SetAdjustMatrix = 0x01,
            SetAreaCoefs = 0x02 //设置选择区域的矫正系数
        }
#endif

        protected virtual void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        ///     通知上层当前读回系数的百分比
        /// </summary>
        /// <param name="percent"></param>
        protected virtual void OnReadCoefsPercentChanged(object sender, int percent)
        {
        }

        /// <summary>
        ///     通知上层已读完一张接收卡的根据方案请求的所有切图的系数
        /// </summary>
        /// <param name="isCompleted"></param>
        protected virtual void OnReadCoefsScanBoardCompleted(object sender, bool isCompleted)
        {
        }

        /// <summary>
        /// One card in a chained read. ScanBdPosInScreen shifts its rects into screen coordinates.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected class ScannerReadCoefInfo
        {
            public ScanBoardRegionInfo ScanBoardInfo;

            //接收卡在屏幕中的位置
            public Point ScanBdPosInScreen;

            //保存接收卡各个区域提取系数的信息
            public List<ScanBoardPartInfo> ScanBoardPartInfoList = new List<ScanBoardPartInfo>();
        }
#endif

        protected class ScanBoardPartInfo
        {
            public Rectangle SanBoardPart;
            public byte[] Coefs;

            //保存接收卡取切图方式的区域提取系数的信息
            public List<ScanBoardSubPartInfo> ScanBoardSubPartInfoList = new List<ScanBoardSubPartInfo>();
        }

        /// <summary>
        /// Coefs is set by RequestComplete and cleared by ParseScannerReadCoefInfo.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.ReadCoefs.cs holds fuller
        protected class ScanBoardSubPartInfo
        {
            public CutMapInfo CutMap;
            public byte[] Coefs;
        }
#endif

        protected class ThreadParameters
        {
            /// <summary>
            ///     LED显示屏列表信息
            /// </summary>
            public List<ILEDDisplayInfo> ledDisplayList;

            /// <summary>
            ///     Led屏索引
            /// </summary>
            public int screenIndex;

            /// <summary>
            ///     系数信息
            /// </summary>
            public List<WriteCoefficientInfo> coefficientInfo;

            /// <summary>
            ///     系数信息
            /// </summary>
            public List<WriteCoefficientInfo> lowlumcoefficientInfo;

            /// <summary>
            ///     指示当前上传的系数是正常点校正还是低亮度校正
            /// </summary>
            public CoefType CurrCoefType = CoefType.common;

            /// <summary>
            ///     标记当前是否需要显示进度条，默认为true
            /// </summary>
            public bool IsShowProcessBar = true;

            /// <summary>
            ///     标记当前是否需要显示进度条的取消按键，默认不显示false
            /// </summary>
            public bool IsShowCancelButton = false;
        }

        /// <summary>
        ///     记录迭代读取校正系数的各个索引
        /// </summary>
        private class ReadCoefIndex
        {
            /// <summary>
            /// Position of the next cut map to read, advanced in RequestComplete.
            /// </summary>
            public int ScanBoardIndex;
            public int RectInSBIndex;
            public int CutMapInSbIndex;
        }

        #region 用户控件方法，保证能够再特别繁忙的情况下，在用户控件线程执行，而不影响主界面线程的执行

        public virtual void UpdateLanguage(
            Hashtable hsTable,
            Hashtable hsProtocalTable)
        {
            // Applies only when the control sits in a form.
            if (ParentForm != null)
            {
                MultiLanguageUtils.UpdateLanguage(
                    Frm_CorrectionConfig.LanguageFileName,
                    ParentForm.Name,
                    this);
            }
        }

        protected virtual void OnSetNsCardType(NSCardType cardType)
        {
        }

        protected virtual void SetPortName(string PortName)
        {
        }

        #endregion

        #region Function for loading coefficients

        /// <summary>
        ///     Get scanner information on one led display
        /// </summary>
        /// <param name="led">Led screen information</param>
        /// <param name="scnnerInfos">接收卡信息</param>
        /// <returns>is get successfully</returns>
        protected bool GetOneScreenScaners(
            ILEDDisplayInfo led,
            out List<ScanBoardRegionInfo> scnnerInfos)
        {
            // Walks the display's card list until -1 comes back. A null display gives false and an
            // empty list.
            scnnerInfos = new List<ScanBoardRegionInfo>();
            if (led == null)
            {
                return false;
            }

            ScanBoardRegionInfo PointInfo;
            var i = led.GetFirstScanBoardInList(out PointInfo);
            while (i != -1)
            {
                scnnerInfos.Add(PointInfo);
                i = led.GetNextScanBoardInList(i, out PointInfo);
            }

            return true;
        }

        protected bool IsCompleteOK(PackageBase pack)
        {
            if ((pack.PackResult != PackageResults.ok) ||
                (pack.CommResult != CommResults.Succeed) ||
                (pack.AckCode != (ushort) AckResults.Succeed))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This form is separate from _frmProc. An open one is disposed and replaced, and the
        /// caller waits until the new one closes.
        /// </summary>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (!InvokeRequired)
            {
                if ((_processForm == null) || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                }

                _processForm = new Form_ProcessingEx();
                _processForm.StartPosition = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog(ParentForm);
            }
            else
            {
                ShowProcessFormDele dele = ShowProcessForm;
                Invoke(dele, new object[] {msg, isShowCancelButton});
            }
        }

        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton, Action<object, EventArgs> cancelAction)
        {
            if (!InvokeRequired)
            {
                if ((_processForm == null) || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                }

                _processForm = new Form_ProcessingEx();
                _processForm.StartPosition = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ExitEvent += cancelAction.Invoke;
                _processForm.ShowDialog(ParentForm);
            }
            else
            {
                Action<string, bool, Action<object, EventArgs>> dele = ShowProcessForm;
                Invoke(dele, new object[] { msg, isShowCancelButton, cancelAction });
            }
        }

        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        private delegate void CloseProcFormDele();

        /// <summary>
        /// Closes _processForm only; _frmProc is closed by CloseProcessForm(DialogResult).
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (!InvokeRequired)
            {
                if ((_processForm != null) && !_processForm.IsDisposed)
                {
                    // The box is modal: given its result and hidden, its ShowDialog ends; ShowProcessForm disposes it with
                    // the next box. Disposed inside its ShowDialog, its Mono loop waited for a quit the next box took (134).
                    _processForm.DialogResult = DialogResult.Cancel;
                    _processForm.Hide();
                }
            }
            else
            {
                CloseProcFormDele dele = CloseProcessForm;
                Invoke(dele);
            }
        }

        private delegate void ResetProcessFormTextDele(string msg);

        protected virtual void ResetProcessFormText(string msg)
        {
            if (!InvokeRequired)
            {
                if ((_processForm != null) && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele dele = ResetProcessFormText;
                Invoke(dele, new object[] {msg});
            }
        }

        #region 用户控件方法，保证能够再特别繁忙的情况下，在用户控件线程执行，而不影响主界面线程的执行

        /// <summary>
        /// Closes _processForm first. On success the message box is shown from a new thread that
        /// marshals to the UI thread, so this method returns without waiting. On failure the error
        /// box is shown from the calling thread.
        /// </summary>
        public void SendParametersCompleted(WriteConfigRes res)
        {
            CloseProcessForm();
            var str = "";
            if (res == WriteConfigRes.Succeed)
            {
                var thrd = new Thread(ShowMessageBox);
                thrd.Start();
            }
            else
            {
                if (!CustomTransform.GetLanguageString(
                        SetProcessForm.SendParamsError.ToString(),
                        Frm_CorrectionConfig.HsLangTable,
                        out str))
                {
                    str = "设置失败！";
                }

                CustomMessageBox.ShowCustomMessageBox(
                    ParentForm,
                    str,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// Closes the form without any message.
        /// </summary>
        public void SendParametersCompleted()
        {
            CloseProcessForm();
        }

        #endregion

        protected void ShowMessageBox()
        {
            if (InvokeRequired)
            {
                ShowMessageBoxDel dele = ShowMessageBox;
                Invoke(dele);
            }
            else
            {
                var str = "";
                if (!CustomTransform.GetLanguageString(
                        SetProcessForm.SendParamsSuccessful.ToString(),
                        Frm_CorrectionConfig.HsLangTable,
                        out str))
                {
                    str = "设置成功！";
                }

                CustomMessageBox.ShowCustomMessageBox(
                    ParentForm,
                    str,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
            }
        }

        private delegate void ShowMessageBoxDel();

        #endregion

        #endregion
        #region Component Designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UC_CorrectionBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "UC_CorrectionBase";
			this.Size = new System.Drawing.Size(566, 416);
			this.Load += new System.EventHandler(this.UC_CorrectionBase_Load);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}

}
