using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Correction.UI;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Assistant;
using Nova.Windows.Forms;

using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.DataClass;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Coefficient;
using Novc.Platform.DAL.Player.Access;
using BrightDarkLineFileOperate;
using MultiLayerCorrectionFileOperate;
using System.Configuration;
using Nova.Database;
using Nova.Correct.QuickViewCorrect;
using Nova.Correct.CommonEnum;
using System.Security.Authentication;
using GalaSoft.MvvmLight.Messaging;
using ZoneCoefs = Nova.Coefficient.ZoneCoefs;
using PixelCoefs = Nova.Coefficient.PixelCoefs;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_CorrectionBase : UserControl
    {
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        public List<WriteCoefficientInfo> cInfo;

        protected delegate DialogResult ShowCustomMessageBoxDele(Form parent, string msg, string title, MessageBoxButtons buttons, MessageBoxIconType icon);
#endif

        public bool IsExitUpload
        {
            // Forwarded only when the serial uploader exists. It is set-only and does not reach
            // the DVI uploader.
            set
            {
                if (this._serUploader != null)
                {
                    this._serUploader.IsExitUpload = value;
                }
            }
        }

        public UC_CorrectionBase()
            : base()
        {
            this.InitializeComponent();
        }

        #region public and protected

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private int _maxScanBordCardArea;
        private int _scanBoardCount;
        private int _scanBoardCurrent;

        /// <summary>
        /// 进度窗体
        /// </summary>
        protected static Form_ProcessingEx _frmProc;

        /// <summary>
        /// 当前上传系数线程参数
        /// </summary>
        private ThreadParameters _currentThreadParameters;

        /// <summary>
        /// 服务端代理
        /// </summary>
        [Browsable(false)]
        public virtual ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
                if (_serverProxy != null)
                {
                    // The card type is set only when the currently selected port is already in the
                    // equipment table, so setting the proxy before the port skips this.
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int moduleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(moduleID);
                        this.OnSetNsCardType(nsCardType);
                    }
                }
            }
        }

        /// <summary>
        /// 选中的端口名称
        /// </summary>
        public virtual string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                _selectedPortName = value;
                if (_serverProxy != null)
                {
                    // The port name reaches SetPortName only when a proxy is set and knows the
                    // port. Setting the port before the proxy never calls it.
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int moduleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        this.SetPortName(_selectedPortName);
                    }
                }
            }
        }
#endif

        /// <summary>
        /// 预计算延时时间
        /// </summary>
        public int CaculateDelayExpectTime
        {
            get
            {
                return _caculateDelayExpectTime;
            }
            set
            {
                _caculateDelayExpectTime = value;
            }
        }

        /// <summary>
        /// 是否拓展屏
        /// </summary>
        [Browsable(false)]
        public bool IsUseExtendScreen
        {
            get
            {
                return _isUseExtendScreen;
            }
            set
            {
                _isUseExtendScreen = value;
            }
        }

        /// <summary>
        /// 服务器关联的硬件卡类型
        /// </summary>
        protected NSCardType HWCardType
        {
            private set
            {
                _nsCardType = value;
                this.OnSetNsCardType(_nsCardType);
            }

            get
            {
                return _nsCardType;
            }
        }

        /// <summary>
        /// 系数类型
        /// </summary>
        protected CoefType CoefType
        {
            set
            {
                m_CoefType = value;
            }
            get
            {
                return m_CoefType;
            }
        }

        /// <summary>
        /// 上传模式
        /// </summary>
        public UploadMode UploadMode
        {
            set
            {
                _uploadMode = value;
            }
            get
            {
                return _uploadMode;
            }
        }

        #endregion

        #region private

        /// <summary>
        /// 服务器代理
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 当前选中端口名称
        /// </summary>
        protected string _selectedPortName = string.Empty;

        /// <summary>
        /// 预估计算延时时间
        /// </summary>
        protected int _caculateDelayExpectTime = 4000;

        /// <summary>
        /// 计算实际延时时间，单位是S
        /// </summary>
        private int _caculateRealTime = 4;

        /// <summary>
        /// 是否是拓展屏
        /// </summary>
        protected bool _isUseExtendScreen = false;

        /// <summary>
        /// 过程控件是否可用
        /// </summary>
        private bool _isProcessCtrlEnable = true;
        private DialogResult _lastDialogRes = DialogResult.Cancel;

        /// <summary>
        /// 服务器关联的硬件类型
        /// </summary>
        private NSCardType _nsCardType = NSCardType.Invalid;

        private SyveTra.GigabitSystem.Common.CoefType m_CoefType = CoefType.common;
#endif

        #region //回读单块校正系数

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected bool _isMultiLayerCommonFirst = false;

        /// <summary>
        /// 扫描板相关接收卡区域信息
        /// </summary>
        private ScanBoardSelectedAreaInfo _scanBoardAreaInfo = null;
        private bool isSuccess = true;
#endif


        #endregion


        #region //拉平计算

        /// <summary>
        /// 回读三基色系数元数据标识
        /// </summary>
        private string READ_COEFS_AVER_MATRIX = "ReadAverMatrix";

        /// <summary>
        /// 计算平均系数的接收卡区域集合
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private List<ScanBoardSelectedAreaInfo> _readAverMatrixList = null;

        /// <summary>
        /// 通知提升亮度的三基色系数
        /// </summary>
        private List<WriteCoefficientInfo> _notifyAverMatrixList = null;

        /// <summary>
        /// 当前平均系数矩阵的索引
        /// </summary>
        private int _curAverMatrixIndex = 0;

        /// <summary>
        /// 区域ID号
        /// </summary>
        private int _areaID = 0;
#endif

        #endregion

        #region //退出时回读系数的线程

        /// <summary>
        /// 读取的总字节数
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private int _totalCoefsBytes = 0;

        /// <summary>
        /// 当前回读的字节数 
        /// </summary>
        private int _curReadCoefsBytes = 0;

        /// <summary>
        /// 当前回读百分比值
        /// </summary>
        private int _curReadCoefsPercent = 0;
        private ManualResetEvent _readCoefMetux = new ManualResetEvent(false);

        /// <summary>
        /// 回读硬件系数的时候绑定的对象信息
        /// </summary>
        private ReadCoefIndex _readCoefIndexInfo = new ReadCoefIndex();

        /// <summary>
        /// 每个接收卡要读取系数的信息记录的集合
        /// </summary>
        private List<ScannerReadCoefInfo> _sbCoefReadList = null;
#endif

        #endregion

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private bool _isBusyReadingCoef = false;
        private bool _isReadingCoefComplete = true;

        /// <summary>
        /// 是否撤销
        /// </summary>
        private bool _isCancel = false;

        /// <summary>
        /// 是否需要上传校正系数
        /// </summary>
        protected bool _isNeedUploadCoef = false;               // 是否需要上传校正系数
        private DVICoefficientUpload _dviUploader = null;       // 使用DVI上传
        private SerialPortUploadCoefs _serUploader = null;       // 使用串口上传
        protected UploadMode _uploadMode = UploadMode.SerialPort; // 上传模式
#endif

        #region //给硬件写校正系数线程

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private Thread _writeCoefsThread = null;
#endif

        #endregion

        #region

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected Form_ProcessingEx _processForm = null;
#endif

        #endregion

        #endregion

        #region common

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private IContainer components;

        /// <summary>
        /// Maps database results to read errors. Values not listed become DB_UNKNOWN.
        /// </summary>
        public ReadCoefsError DBErrorToReadError(DBOperationType operationRes)
        {
            ReadCoefsError errType = ReadCoefsError.DB_OTHERS;
            switch (operationRes)
            {
                case DBOperationType.DB_DATALACK:
                    errType = ReadCoefsError.DB_DATALACK;
                    break;
                case DBOperationType.DB_INVALID_PARAS:
                    errType = ReadCoefsError.DB_INVALID_PARAS;
                    break;
                case DBOperationType.DB_INVALID_PASSWORD:
                    errType = ReadCoefsError.DB_INVALID_PASSWORD;
                    break;
                case DBOperationType.DB_NOCONNECTION:
                    errType = ReadCoefsError.DB_NOCONNECTION;
                    break;
                case DBOperationType.DB_NOFOUND_SPECIFIEDDATA:
                    errType = ReadCoefsError.DB_NOFOUND_SPECIFIEDDATA;
                    break;
                case DBOperationType.DB_OCCUPY:
                    errType = ReadCoefsError.DB_OCCUPY;
                    break;
                case DBOperationType.DB_OTHERS:
                    errType = ReadCoefsError.DB_OTHERS;
                    break;
                case DBOperationType.DB_OVERFLOW:
                    errType = ReadCoefsError.DB_OVERFLOW;
                    break;
                default:
                    errType = ReadCoefsError.DB_UNKNOWN;
                    break;
            }
            return errType;
        }

        /// 读取数据库父函数的返回值转出对应系数读取的错误值  
        /// <summary>
        /// 读取数据库父函数的返回值转出对应系数读取的错误值  
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public ReadCoefsError CabinetErrorToReadError(CabinetDBOperateResType res)
        {
            ReadCoefsError errType = ReadCoefsError.DB_OTHERS;
            switch (res)
            {
                case CabinetDBOperateResType.DB_INVALID_PASSWORD:
                    errType = ReadCoefsError.DB_INVALID_PASSWORD;
                    break;
                case CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA:
                    errType = ReadCoefsError.DB_NOFOUND_SPECIFIEDDATA;
                    break;
                case CabinetDBOperateResType.DB_EXISTED_FULLFILL:
                    errType = ReadCoefsError.DB_EXISTED_FULLFILL;
                    break;
                case CabinetDBOperateResType.DB_EXISTED_PARTFILL:
                    errType = ReadCoefsError.DB_EXISTED_PARTFILL;
                    break;
                case CabinetDBOperateResType.DB_NOMAJORRECORD:
                    errType = ReadCoefsError.DB_NOMAJORRECORD;
                    break;
                case CabinetDBOperateResType.DB_DATALACK:
                    errType = ReadCoefsError.DB_DATALACK;
                    break;
                case CabinetDBOperateResType.DB_OVERFLOW:
                    errType = ReadCoefsError.DB_OVERFLOW;
                    break;
                case CabinetDBOperateResType.DB_INVALID_PARAS:
                    errType = ReadCoefsError.DB_INVALID_PARAS;
                    break;
                case CabinetDBOperateResType.DB_NOCONNECTION:
                    errType = ReadCoefsError.DB_NOCONNECTION;
                    break;
                case CabinetDBOperateResType.DB_OCCUPY:
                    errType = ReadCoefsError.DB_OCCUPY;
                    break;
                case CabinetDBOperateResType.DB_OTHERS:
                    errType = ReadCoefsError.DB_OTHERS;
                    break;
                default:
                    break;
            }
            return errType;
        }

        /// 错误信息转换
        /// <summary>
        /// 错误信息转换
        /// </summary>
        /// <param name="err"></param>
        /// <returns></returns>
        public string ReadCoefsErrorToString(ReadCoefsError err)
        {
            string strValue = "";
            switch (err)
            {
                case ReadCoefsError.DB_CANNOTOPEN:
                    if (!CustomTransform.GetLanguageString("DB_CANNOTOPEN", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_DATALACK:
                    if (!CustomTransform.GetLanguageString("DB_DATALACK", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_EXISTED_FULLFILL:
                    if (!CustomTransform.GetLanguageString("DB_EXISTED_FULLFILL", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_EXISTED_PARTFILL:
                    if (!CustomTransform.GetLanguageString("DB_EXISTED_PARTFILL", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_FILENOTEXIST:
                    if (!CustomTransform.GetLanguageString("DB_FILENOTEXIST", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_FILENOTSELECT:
                    if (!CustomTransform.GetLanguageString("DB_FILENOTSELECT", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_INVALID_PARAS:
                    if (!CustomTransform.GetLanguageString("DB_INVALID_PARAS", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_INVALID_PASSWORD:
                    if (!CustomTransform.GetLanguageString("DB_INVALID_PASSWORD", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_NOCONNECTION:
                    if (!CustomTransform.GetLanguageString("DB_NOCONNECTION", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_NOFOUND_SPECIFIEDDATA:
                    if (!CustomTransform.GetLanguageString("DB_NOFOUND_SPECIFIEDDATA", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_NOMAJORRECORD:
                    if (!CustomTransform.GetLanguageString("DB_NOMAJORRECORD", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_NOTSELECTCABINETID:
                    if (!CustomTransform.GetLanguageString("DB_NOTSELECTCABINETID", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_OCCUPY:
                    if (!CustomTransform.GetLanguageString("DB_OCCUPY", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_OTHERS:
                    if (!CustomTransform.GetLanguageString("DB_OTHERS", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_OVERFLOW:
                    if (!CustomTransform.GetLanguageString("DB_OVERFLOW", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.DB_UNKNOWN:
                    if (!CustomTransform.GetLanguageString("DB_UNKNOWN", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.HW_READCOEFSERROR:
                    if (!CustomTransform.GetLanguageString("HW_READCOEFSERROR", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "读取硬件超时：";
                    }
                    break;
                case ReadCoefsError.NOSELECTRECT:
                    if (!CustomTransform.GetLanguageString("DB_NOSELECTRECT", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                case ReadCoefsError.SUCCEED:
                    if (!CustomTransform.GetLanguageString("DB_SUCCEED", Frm_CorrectionConfig.HsLangTable, out strValue))
                    {
                        strValue = "数据库错误：";
                    }
                    break;
                default:
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// dialog安全版
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="msg"></param>
        /// <param name="title"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public virtual DialogResult ShowCustomMessageBox(Form parent, string msg, string title, MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            if (!InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
            }
            else
            {
                ShowCustomMessageBoxDele dele = new ShowCustomMessageBoxDele(ShowCustomMessageBox);
                return (DialogResult)Invoke(dele, new object[] { parent, msg, title, buttons, icon });
            }
        }

        public delegate DialogResult SetProcCtrlTextDele(string text, bool showCancelButton);
#endif
        /// <summary>
        /// Opens a modal progress dialog on the UI thread and blocks until it closes. Any previous
        /// dialog is closed with OK first. While disabled through SetProcCtrlEnable, it returns the
        /// last result instead of showing anything.
        /// </summary>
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

                    if (_frmProc != null && !_frmProc.IsDisposed)
                    {
                        _frmProc.DialogResult = DialogResult.OK;
                        _frmProc.Close();
                        _frmProc.Dispose();
                    }
                    _frmProc = new Form_ProcessingEx();
                    _frmProc.ExitEvent += new EventHandler(this.FrmProc_ExitEvent);
                    _frmProc.IsShowCancelButton = showCancelButton;
                    _frmProc.ProcessText = text;
                    _frmProc.StartPosition = FormStartPosition.CenterParent;
                    Log.SystemLogCtrl.Info("ShowProcess");
                    DialogResult res = _frmProc.ShowDialog(ParentForm);
                    return res;
                }
                catch (Exception ex)
                {
                    // Exceptions are swallowed and reported as DialogResult.None.
                    ex.ToString();
                    return DialogResult.None;
                }
            }
            else
            {
                SetProcCtrlTextDele dele = new SetProcCtrlTextDele(SetProcCtrlText);
                return (DialogResult)Invoke(dele, new object[] { text, showCancelButton });
            }
        }

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected virtual DialogResult SetProcCtrlText(string text, bool showCancelButton, Action<object, EventArgs> cancelAction)
        {
            if (!InvokeRequired)
            {
                try
                {
                    if (!_isProcessCtrlEnable)
                    {
                        return _lastDialogRes;
                    }

                    if (_frmProc != null && !_frmProc.IsDisposed)
                    {
                        _frmProc.DialogResult = DialogResult.OK;
                        _frmProc.Close();
                        _frmProc.Dispose();
                    }
                    _frmProc = new Form_ProcessingEx();
                    // cancelAction must not be null, or this throws and the call returns None.
                    _frmProc.ExitEvent += new EventHandler(cancelAction.Invoke);
                    _frmProc.IsShowCancelButton = showCancelButton;
                    _frmProc.ProcessText = text;
                    _frmProc.StartPosition = FormStartPosition.CenterParent;
                    Log.SystemLogCtrl.Info("ShowProcess");
                    DialogResult res = _frmProc.ShowDialog(ParentForm);
                    return res;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return DialogResult.None;
                }
            }
            else
            {
                Func<string, bool, Action<object, EventArgs>, DialogResult> dele = new Func<string, bool, Action<object, EventArgs>, DialogResult>(SetProcCtrlText);
                return (DialogResult)Invoke(dele, new object[] { text, showCancelButton, cancelAction });
            }
        }

        protected virtual void SetProcCtrlEnable(bool enable)
        {
            _isProcessCtrlEnable = enable;
        }

        private delegate void ResetProcCtrlTextDele(string text, bool showCancelButton);
        protected virtual void ResetProcCtrlText(string text, bool showCancelButton)
        {
            if (!InvokeRequired)
            {
                if (_frmProc == null || _frmProc.IsDisposed)
                {
                    return;
                }
                _frmProc.IsShowCancelButton = showCancelButton;
                _frmProc.ProcessText = text;
            }
            else
            {
                ResetProcCtrlTextDele dele = new ResetProcCtrlTextDele(ResetProcCtrlText);
                Invoke(dele, new object[] { text, showCancelButton });
            }
        }

        protected delegate void CloseProcessFormDele(DialogResult dlgRes);
#endif
        protected virtual void CloseProcessForm(DialogResult dlgRes)
        {
            try
            {
                if (!InvokeRequired)
                {
                    if (_frmProc != null && !_frmProc.IsDisposed)
                    {
                        // The stored result is what later SetProcCtrlText calls return while the
                        // dialog is disabled.
                        _lastDialogRes = _frmProc.DialogResult = dlgRes;
                        _frmProc.Close();
                        Log.SystemLogCtrl.Info("CloseProcess");
                    }
                    else
                    {
                        // With no open dialog, the result is still recorded, so a close arriving
                        // before the show still sets _lastDialogRes.
                        _lastDialogRes = dlgRes;
                    }
                }
                else
                {
                    CloseProcessFormDele dele = new CloseProcessFormDele(CloseProcessForm);
                    Invoke(dele, new object[] { dlgRes });
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                Log.SystemLogCtrl.Error(ex.Message);
            }
        }

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        public delegate void SetCompleteReadCoefDele();
#endif
        /// <summary>
        /// Clears the busy, complete and cancel flags on the UI thread. It runs from every
        /// OnCompleteReadCoefs unless a subclass overrides that without calling base.
        /// </summary>
        private void SetCompleteReadCoef()
        {
            if (!InvokeRequired)
            {
                _isBusyReadingCoef = false;
                this._isReadingCoefComplete = true;
                _isCancel = false;
            }
            else
            {
                SetCompleteReadCoefDele dele = new SetCompleteReadCoefDele(SetCompleteReadCoef);
                Invoke(dele);
            }
        }

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected virtual void OnCancelComplete()
        {
        }

        protected delegate void RequestCompleteDele(PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase request);

        protected virtual void FrmProc_ExitEvent(object sender, EventArgs e)
        {
        }
#endif
        #endregion
        #region 读取校正系数

        /// <summary>
        /// 硬件校正系数数据打包
        /// </summary>   
        protected void ParseScannerReadCoefInfo(List<ScannerReadCoefInfo> readCoefInfo)
        {
            int coefPointByte = GetPointByte();

            for (int scanBoardIndex = 0; scanBoardIndex < readCoefInfo.Count; scanBoardIndex++)
            {
                ScannerReadCoefInfo sbReadInfo = readCoefInfo[scanBoardIndex];

                foreach (ScanBoardPartInfo partInfo in sbReadInfo.ScanBoardPartInfoList)
                {
                    // For example, a 64 × 32 common-type part needs 64 × 32 × 32 = 65536 bytes.
                    // Chunks whose total is larger make Array.Copy throw.
                    int initialLen = partInfo.SanBoardPart.Width * partInfo.SanBoardPart.Height * coefPointByte;

                    partInfo.Coefs = new byte[initialLen];

                    int partOffset = 0;

                    for (int subIndex = 0; subIndex < partInfo.ScanBoardSubPartInfoList.Count; subIndex++)
                    {
                        ScanBoardSubPartInfo subPart = partInfo.ScanBoardSubPartInfoList[subIndex];
                        int subPartLen = subPart.Coefs.Length;
                        Array.Copy(subPart.Coefs, 0, partInfo.Coefs, partOffset, subPartLen);
                        partOffset += subPartLen;
                        subPart.Coefs = null; // 释放临时缓存
                    }
                }
            }
        }

        /// <summary>
        /// Only the Average brush type is built. Any other type returns null, and passing that to
        /// BrushCoefs throws.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected CoefsBrush GetCoefsBrush(CoefsBrushType brushType, List<WriteCoefficientInfo> refCoefsList)
        {
            List<ZoneCoefs> refCoefsListTemp = new List<ZoneCoefs>();
            for (int i = 0; i < refCoefsList.Count; i++)
            {
                List<PixelCoefs> refPixelCoefsList = new List<PixelCoefs>();
                ushort[] refCoefList = refCoefsList[i].Coefficient;
                for (int k = 0; k < refCoefList.Length; )
                {
                    // The soft coefficient array is grouped per pixel as 9 ushorts, and PixelCoefs
                    // takes them in transposed order (0, 3, 6, 1, 4, 7, 2, 5, 8). The write-back
                    // in BrushCoefs uses the same mapping. The array length must be a multiple of
                    // 9, or k + 8 overruns.
                    PixelCoefs pixelCoefInfo = new PixelCoefs(refCoefList[k], refCoefList[k + 3], refCoefList[k + 6],
                        refCoefList[k + 1], refCoefList[k + 4], refCoefList[k + 7],
                        refCoefList[k + 2], refCoefList[k + 5], refCoefList[k + 8]);
                    k += 9;
                    refPixelCoefsList.Add(pixelCoefInfo);
                }
                ZoneCoefs zoneCoefs = new ZoneCoefs(refCoefsList[i].areaRect, refPixelCoefsList);
                refCoefsListTemp.Add(zoneCoefs);
            }

            if (brushType == CoefsBrushType.Average)
            {
                return new AvrCoefsBrush(refCoefsListTemp);
            }
            return null;
        }

        /// <summary>
        /// refreshCoefInfo is changed in place, and the result is always true. The brush must
        /// return the zones in the same order and with the same pixel counts, because the
        /// write-back indexes by position.
        /// </summary>
        protected bool BrushCoefs(CoefsBrush brush, ref List<WriteCoefficientInfo> refreshCoefInfo)
        {
            List<ZoneCoefs> refCoefsList = new List<ZoneCoefs>();
            for (int i = 0; i < refreshCoefInfo.Count; i++)
            {
                List<PixelCoefs> refPixelCoefsList = new List<PixelCoefs>();
                ushort[] refCoefList = refreshCoefInfo[i].Coefficient;
                for (int k = 0; k < refCoefList.Length;)
                {
                    PixelCoefs pixelCoefInfo = new PixelCoefs(refCoefList[k], refCoefList[k + 3], refCoefList[k + 6],
                        refCoefList[k + 1], refCoefList[k + 4], refCoefList[k + 7],
                        refCoefList[k + 2], refCoefList[k + 5], refCoefList[k + 8]);
                    k += 9;
                    refPixelCoefsList.Add(pixelCoefInfo);
                }
                ZoneCoefs zoneCoefs = new ZoneCoefs(refreshCoefInfo[i].areaRect, refPixelCoefsList);
                refCoefsList.Add(zoneCoefs);
            }

            brush.RefreshCoefs(ref refCoefsList);
            for (int j = 0; j < refCoefsList.Count;j++ )
            {
                ZoneCoefs zoneCoefs = refCoefsList[j];
                for (int zp = 0; zp < zoneCoefs.CoefsList.Count;zp++ )
                {
                    PixelCoefs pixelCoefs = zoneCoefs.CoefsList[zp];
                    refreshCoefInfo[j].Coefficient[zp * 9] = pixelCoefs.Rr;
                    refreshCoefInfo[j].Coefficient[zp * 9 + 3] = pixelCoefs.Gr;
                    refreshCoefInfo[j].Coefficient[zp * 9 + 6] = pixelCoefs.Br;

                    refreshCoefInfo[j].Coefficient[zp * 9 + 1] = pixelCoefs.Rg;
                    refreshCoefInfo[j].Coefficient[zp * 9 + 4] = pixelCoefs.Gg;
                    refreshCoefInfo[j].Coefficient[zp * 9 + 7] = pixelCoefs.Bg;

                    refreshCoefInfo[j].Coefficient[zp * 9 + 2] = pixelCoefs.Rb;
                    refreshCoefInfo[j].Coefficient[zp * 9 + 5] = pixelCoefs.Gb;
                    refreshCoefInfo[j].Coefficient[zp * 9 + 8] = pixelCoefs.Bb;
                }             
            }

            return true;
        }
#endif
        #endregion

        #region

        /// <summary>
        /// 以当前软件内存中的校正系数矩阵和转换中间值矩阵得到转换后的校正系数矩阵
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        /// <param name="matrix"></param>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected bool TransformAdjustMatrix(List<WriteCoefficientInfo> source, List<WriteCoefficientInfo> dest, out MatrixLibrary.Matrix matrix)
        {
            // This uses the Nova.Correction.UI coefficient types, not the aliased Nova.Coefficient
            // ones, because UC_ColorManager.GetAdjustMatrix takes those.
            List<Nova.Correction.UI.ZoneCoefs> sourceCoefsList = new List<Nova.Correction.UI.ZoneCoefs>();
            List<Nova.Correction.UI.ZoneCoefs> destCoefsList = new List<Nova.Correction.UI.ZoneCoefs>();
            for (int i = 0; i < source.Count; i++)
            {
                List<Nova.Correction.UI.PixelCoefs> refPixelCoefsList = new List<Nova.Correction.UI.PixelCoefs>();
                ushort[] refCoefList = source[i].Coefficient;
                for (int k = 0; k < refCoefList.Length; )
                {
                    Nova.Correction.UI.PixelCoefs pixelCoefInfo = new Nova.Correction.UI.PixelCoefs(refCoefList[k], refCoefList[k + 3], refCoefList[k + 6],
                        refCoefList[k + 1], refCoefList[k + 4], refCoefList[k + 7],
                        refCoefList[k + 2], refCoefList[k + 5], refCoefList[k + 8]);
                    k += 9;
                    refPixelCoefsList.Add(pixelCoefInfo);
                }
                Nova.Correction.UI.ZoneCoefs zoneCoefs = new Nova.Correction.UI.ZoneCoefs(source[i].areaRect, refPixelCoefsList);
                sourceCoefsList.Add(zoneCoefs);
            }

            for (int i = 0; i < dest.Count; i++)
            {
                List<Nova.Correction.UI.PixelCoefs> refPixelCoefsList = new List<Nova.Correction.UI.PixelCoefs>();
                ushort[] refCoefList = dest[i].Coefficient;
                for (int k = 0; k < refCoefList.Length; )
                {
                    Nova.Correction.UI.PixelCoefs pixelCoefInfo = new Nova.Correction.UI.PixelCoefs(refCoefList[k], refCoefList[k + 3], refCoefList[k + 6],
                        refCoefList[k + 1], refCoefList[k + 4], refCoefList[k + 7],
                        refCoefList[k + 2], refCoefList[k + 5], refCoefList[k + 8]);
                    k += 9;
                    refPixelCoefsList.Add(pixelCoefInfo);
                }
                Nova.Correction.UI.ZoneCoefs zoneCoefs = new Nova.Correction.UI.ZoneCoefs(dest[i].areaRect, refPixelCoefsList);
                destCoefsList.Add(zoneCoefs);
            }
            // A temporary control is created only to compute the matrix and is disposed right
            // after. It is not disposed if GetAdjustMatrix throws.
            UC_ColorManager colorManager = new UC_ColorManager();

            bool isConverd = colorManager.GetAdjustMatrix(sourceCoefsList, destCoefsList, out matrix);
            colorManager.Dispose();
            return isConverd;
        }
#endif

        /// <summary>
        /// 大屏幕全部系数在线调亮线
        /// </summary>
        protected void ScreenAdjustLineMerger(Point screenPoint, WriteCoefficientInfo writeInfo, List<OutputCoefficientInfo> outputCoefficientList)
        {
            // On an extended screen the point is first shifted into the secondary display's
            // coordinates. See GetScreenDisplayLocation.
            if (_isUseExtendScreen)
            {
                screenPoint = GetScreenDisplayLocation(_isUseExtendScreen, screenPoint);
            }

            List<OutputCoefficientInfo> infoList = outputCoefficientList.FindAll(delegate(OutputCoefficientInfo item)
            {
                // Only output entries whose card origin, relative to the screen point, equals this
                // write block's BaseX/BaseY are merged into it.
                if (item.ScanBoardInfo.X - screenPoint.X == writeInfo.BaseX && item.ScanBoardInfo.Y - screenPoint.Y == writeInfo.BaseY)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });

            if (null == infoList || infoList.Count == 0)
            {
                return;
            }

            MatrixEx.Matrix matrix1 = new MatrixEx.Matrix(3, 3);
            MatrixEx.Matrix matrix2 = new MatrixEx.Matrix(3, 3);
            MatrixEx.Matrix resultMatrix = new MatrixEx.Matrix(3, 3);
            MatrixEx.MatrixOperation matrixOpt = new MatrixEx.MatrixOperation();


            int beginX = writeInfo.areaRect.X;
            int beginY = writeInfo.areaRect.Y;
            int width = writeInfo.areaRect.Width;
            int height = writeInfo.areaRect.Height;

            int indexPos = 0;
            foreach (OutputCoefficientInfo tmpInfo in infoList)
            {
                for (int col = tmpInfo.RectangleInfo.X + tmpInfo.ScanBoardInfo.X - screenPoint.X; col < tmpInfo.RectangleInfo.X + tmpInfo.ScanBoardInfo.X - screenPoint.X + tmpInfo.RectangleInfo.Width; col++)
                {
                    for (int row = tmpInfo.RectangleInfo.Y + tmpInfo.ScanBoardInfo.Y - screenPoint.Y; row < tmpInfo.RectangleInfo.Y + tmpInfo.ScanBoardInfo.Y - screenPoint.Y + tmpInfo.RectangleInfo.Height; row++)
                    {
                        // 排除应用区域外的像素点，防止调亮线作用到区域外
                        if (!writeInfo.areaRect.IntersectsWith(new Rectangle(col, row, 1, 1)))
                        {
                            continue;
                        }
                        // Each pixel takes 9 ushorts in row-major order within the area. For
                        // example, col = beginX + 2 and row = beginY + 1 in a 10-wide area gives
                        // (2 + 10) × 9 = 108.
                        indexPos = ((col - beginX) + (row - beginY) * width) * 9;
                        // This skips pixels whose 9-value block would run past the array, which
                        // covers an areaRect larger than the supplied coefficients.
                        if ((indexPos + 9) > writeInfo.Coefficient.Length)
                        {
                            continue;
                        }

                        matrix1[0, 0] = writeInfo.Coefficient[indexPos] * 1.0;
                        matrix1[0, 1] = writeInfo.Coefficient[indexPos + 1] * 1.0;
                        matrix1[0, 2] = writeInfo.Coefficient[indexPos + 2] * 1.0;

                        matrix1[1, 0] = writeInfo.Coefficient[indexPos + 3] * 1.0;
                        matrix1[1, 1] = writeInfo.Coefficient[indexPos + 4] * 1.0;
                        matrix1[1, 2] = writeInfo.Coefficient[indexPos + 5] * 1.0;

                        matrix1[2, 0] = writeInfo.Coefficient[indexPos + 6] * 1.0;
                        matrix1[2, 1] = writeInfo.Coefficient[indexPos + 7] * 1.0;
                        matrix1[2, 2] = writeInfo.Coefficient[indexPos + 8] * 1.0;

                        // Incoming matrix values are fixed point with 2048 as 1.0. For example,
                        // 1024 becomes 0.5 before the multiply, so the result stays on the
                        // coefficient scale.
                        matrix2[0, 0] = tmpInfo.MatrixValue[0, 0] / 2048.0;
                        matrix2[0, 1] = tmpInfo.MatrixValue[0, 1] / 2048.0;
                        matrix2[0, 2] = tmpInfo.MatrixValue[0, 2] / 2048.0;

                        matrix2[1, 0] = tmpInfo.MatrixValue[1, 0] / 2048.0;
                        matrix2[1, 1] = tmpInfo.MatrixValue[1, 1] / 2048.0;
                        matrix2[1, 2] = tmpInfo.MatrixValue[1, 2] / 2048.0;

                        matrix2[2, 0] = tmpInfo.MatrixValue[2, 0] / 2048.0;
                        matrix2[2, 1] = tmpInfo.MatrixValue[2, 1] / 2048.0;
                        matrix2[2, 2] = tmpInfo.MatrixValue[2, 2] / 2048.0;

                        resultMatrix = matrixOpt.Multiply(matrix1, matrix2);

                        writeInfo.Coefficient[indexPos] = GetMatrixResult(resultMatrix[0, 0]);
                        writeInfo.Coefficient[indexPos + 1] = GetMatrixResult(resultMatrix[0, 1]);
                        writeInfo.Coefficient[indexPos + 2] = GetMatrixResult(resultMatrix[0, 2]);

                        writeInfo.Coefficient[indexPos + 3] = GetMatrixResult(resultMatrix[1, 0]);
                        writeInfo.Coefficient[indexPos + 4] = GetMatrixResult(resultMatrix[1, 1]);
                        writeInfo.Coefficient[indexPos + 5] = GetMatrixResult(resultMatrix[1, 2]);

                        writeInfo.Coefficient[indexPos + 6] = GetMatrixResult(resultMatrix[2, 0]);
                        writeInfo.Coefficient[indexPos + 7] = GetMatrixResult(resultMatrix[2, 1]);
                        writeInfo.Coefficient[indexPos + 8] = GetMatrixResult(resultMatrix[2, 2]);
                    }
                }
            }
        }

        /// <summary>
        /// Results are clamped to at most 2660. Negative or non-finite values are not clamped; they
        /// go through the plain ushort cast.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private ushort GetMatrixResult(double matrixValue)
        {
            if (matrixValue > 2660)
            {
                return 2660;
            }
            return (ushort)matrixValue;
        }
#endif
        #endregion

        /// <summary>
        /// 获取屏幕的显示位置
        /// </summary>
        protected Point GetScreenDisplayLocation(bool isExpand, Point screenPosition)
        {
            if (isExpand)
            {
                // Only X past the primary working-area width is shifted back by that width. Any X
                // within the primary area becomes 0.
                if (screenPosition.X > SystemInformation.WorkingArea.Width)
                {
                    return new Point(screenPosition.X - SystemInformation.WorkingArea.Width, screenPosition.Y);
                }
                else
                {
                    return new Point(0, screenPosition.Y);
                }
            }
            else
            {
                return screenPosition;
            }
        }

        /// <summary>
        /// The file extension picks the accessor. Any type other than NovaClb, including unknown
        /// ones, uses the SQLite handler and its password.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected ICabinetScreenAccessor GetDBOper(string fileName, out string passWord)
        {
            EnumFileType type = FileProperty.IsAllowedExtension(fileName);
            string extName = Path.GetExtension(fileName);
            Nova.Database.ICabinetScreenAccessor handler = null;
            passWord = "<CLB_DB_PASSWORD>";
            #region
            switch (type)
            {
                case EnumFileType.NovaClb:
                    handler = new Nova.Database.CabinetScreenAccessor();
                    passWord = "<CLB_DB_PASSWORD>";
                    break;
                case EnumFileType.NovaDb:
                    handler = new Nova.Database.CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
                default:
                    handler = new Nova.Database.CabinetSqliteHandler();
                    passWord = "<SQLITE_DB_PASSWORD>";
                    break;
            }
            #endregion
            return handler;
        }

        protected void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase pack = e.Request;
            if (pack != null)
            {
                string strTag = pack.Tag;
                RequestComplete(pack.PackResult, pack.CommResult, (AckResults)pack.AckCode, strTag, pack);
            }
        }
#endif

        protected virtual void RequestComplete(PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // Any non-OK ack, comm result or package result counts as failure. This clears
            // isSuccess, which stays false until a full set of SetAreaAdjustMatrix replies resets
            // it.
            if (!(ackType == AckResults.ok && comRes == Nova.IO.Port.CommResults.OK && packageRes == PackageResults.ok))
            {
                isSuccess = false;
                if (strTag == "ReadCoefficient")
                {
                    Log.SystemLogCtrl.Info("回读系数：硬件回包异常");
                    _isReadingCoefComplete = true;
                    this.OnCompleteReadCoefs(false, null);
                }
                else if (strTag == READ_COEFS_AVER_MATRIX || strTag == "CaculateAreaCoefs")
                {
                    // 发送结束命令
                    SpecialPackageRequest crcsr = new SpecialPackageRequest(10, (ushort)_caculateRealTime);
                    int iUid;
                    _serverProxy.SendEndRequestSpecialPacke(crcsr, out iUid);
                    this.OnCompleteReadAverageMatrix(_areaID, false, null);
                }
                else if (strTag == "SetAreaAdjustMatrix")
                {
                    // Both failure and success replies count toward _scanBoardCount. The error
                    // message is shown only when the last reply arrives after a failure.
                    _scanBoardCurrent++;
                    if (_scanBoardCurrent == _scanBoardCount && !isSuccess)
                    {
                        SendParametersCompleted(WriteConfigRes.CommunicateError);
                        _scanBoardCurrent = 0;
                        isSuccess = true;
                    }
                }
            }
            else
            {
                // 读取校正系数 
                if (strTag == "ReadCoefficient")
                {
                    // On cancel, the chain stops without raising read completion, so
                    // _isBusyReadingCoef stays set until a subclass resets it.
                    if (_isCancel)
                    {
                        _isReadingCoefComplete = true;
                        OnCancelComplete();
                        return;
                    }

                    string fileName;
                    bool bres = TGProtocolParser.ParseCoefficientByOffset(request as PackageRequestReadFile, out fileName);
                    if (!bres)
                    {
                        _isReadingCoefComplete = true;
                        OnCompleteReadCoefs(false, null);
                        return;
                    }

                    byte[] tmp = null;
                    // The chunk is read back from the file written by the parser. A single Read
                    // call is assumed to fill the whole buffer.
                    using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        tmp = new byte[fs.Length];
                        fs.Read(tmp, 0, (int)fs.Length);
                    }

                    _curReadCoefsBytes += tmp.Length;
                    // Progress is reported only when it rises by more than 1 point, so steps of
                    // exactly 1% are skipped until the gap grows. A total of 0 bytes gives an
                    // infinite percentage, which becomes an undefined int.
                    int percent = (int)(_curReadCoefsBytes * 1f / _totalCoefsBytes * 100);
                    int flag = (percent - _curReadCoefsPercent);
                    if (flag > 1)
                    {
                        _curReadCoefsPercent = percent;
                        OnReadCoefsPercentChanged(this, _curReadCoefsPercent);
                    }

                    int sbIndex = _readCoefIndexInfo.ScanBoardIndex;
                    int rectIndex = _readCoefIndexInfo.RectInSBIndex;
                    int cutMapIndex = _readCoefIndexInfo.CutMapInSbIndex;

                    ScannerReadCoefInfo info = _sbCoefReadList[sbIndex];
                    ScanBoardRegionInfo sbInfo = info.ScanBoardInfo;
                    ScanBoardPartInfo partInfo = info.ScanBoardPartInfoList[rectIndex];
                    ScanBoardSubPartInfo subPartInfo = partInfo.ScanBoardSubPartInfoList[cutMapIndex];
                    subPartInfo.Coefs = tmp;

                    // Advance order: chunk, then rectangle, then scan board. When all boards are
                    // done, the chunks are assembled and converted, and the results are raised;
                    // otherwise the next chunk is requested.
                    _readCoefIndexInfo.CutMapInSbIndex++;
                    if (_readCoefIndexInfo.CutMapInSbIndex >= partInfo.ScanBoardSubPartInfoList.Count) // 一行Cutmap读取结束
                    {
                        _readCoefIndexInfo.CutMapInSbIndex = 0;
                        _readCoefIndexInfo.RectInSBIndex++;
                        if (_readCoefIndexInfo.RectInSBIndex >= info.ScanBoardPartInfoList.Count) // 一块接收卡多矩形区域读取结束
                        {
                            _readCoefIndexInfo.RectInSBIndex = 0;
                            _readCoefIndexInfo.ScanBoardIndex++;
                            if (_readCoefIndexInfo.ScanBoardIndex >= _sbCoefReadList.Count) // 多块接收卡读取结束  
                            {
                                _readCoefIndexInfo.ScanBoardIndex = 0;

                                ParseScannerReadCoefInfo(_sbCoefReadList);
                                List<WriteCoefficientInfo> obj = new List<WriteCoefficientInfo>();
                                for (int i = 0; i < _sbCoefReadList.Count; i++) // 逐块接收卡取值
                                {
                                    int offsetX = _sbCoefReadList[i].ScanBdPosInScreen.X;
                                    int offsetY = _sbCoefReadList[i].ScanBdPosInScreen.Y;
                                    for (int j = 0; j < _sbCoefReadList[i].ScanBoardPartInfoList.Count; j++)
                                    {
                                        WriteCoefficientInfo tmpWCInfo = new WriteCoefficientInfo();
                                        tmpWCInfo.BaseX = offsetX;
                                        tmpWCInfo.BaseY = offsetY;
                                        Rectangle rctSB = _sbCoefReadList[i].ScanBoardPartInfoList[j].SanBoardPart;
                                        tmpWCInfo.areaRect = new Rectangle(rctSB.X + offsetX, rctSB.Y + offsetY, rctSB.Width, rctSB.Height);
                                        if (CoefType.lowlum == m_CoefType)
                                        {
                                            bres = CustomTransform.ToLowlumSoftCoefs(_sbCoefReadList[i].ScanBoardPartInfoList[j].Coefs, out tmpWCInfo.Coefficient);
                                        }
                                        else if (CoefType.MultiLayer == m_CoefType)
                                        {
                                            bres = CustomTransform.ToMultiLayerSoftCoefs(_sbCoefReadList[i].ScanBoardPartInfoList[j].Coefs, out tmpWCInfo.Coefficient);
                                        }
                                        else
                                        {
                                            bres = CustomTransform.HWCoefsToSoftCoefs(_sbCoefReadList[i].ScanBoardPartInfoList[j].Coefs, out tmpWCInfo.Coefficient);
                                        }
                                        // Parts that fail conversion are dropped silently. The
                                        // completed list can therefore hold fewer entries than the
                                        // selected rectangles.
                                        if (!bres)
                                        {
                                            continue;
                                        }
                                        obj.Add(tmpWCInfo);
                                    }
                                }
                                _isMultiLayerCommonFirst = true;
                                OnCompleteReadCoefs(true, obj);

                                // CorrectionGlobal.isReadSaveSuccess is passed as the completion
                                // flag, not the local conversion result.
                                OnReadCoefsScanBoardCompleted(this, CorrectionGlobal.isReadSaveSuccess);

                                _isReadingCoefComplete = true;
                                return;
                            }
                        }
                    }
                    ReadOneScannerCoef(_selectedPortName, _sbCoefReadList, _readCoefIndexInfo);
                }
                // 计算拉平矩阵
                else if (strTag == "CaculateAreaCoefs")
                {
                    // The configured base can be overridden in app settings under
                    // "CaculateAreaCoefsTimeBase". A missing or non-numeric value falls back to
                    // 266.
                    string timeStr = System.Configuration.ConfigurationManager.AppSettings["CaculateAreaCoefsTimeBase"];
                    int caculateBase;
                    if (!int.TryParse(timeStr, out caculateBase))
                    {
                        caculateBase = 266;
                    }

                    // Hardware wait for the area-average calculation, in milliseconds: width ×
                    // height × base / 32 / 32. With the default base of 266, a 256 × 256 card
                    // gives 65536 × 266 / 1024 = 17024 ms. When the product rounds down to 0, the
                    // wait falls back to the pre-computed _caculateRealTime in seconds.
                    int waitHW = (((_readAverMatrixList[_curAverMatrixIndex].ScanBoardInfo.Width * _readAverMatrixList[_curAverMatrixIndex].ScanBoardInfo.Height) * caculateBase) / 32 / 32); // 计算需要等待时间
                    if (waitHW != 0)
                    {
                        CustomTransform.Delay(waitHW, 30);
                    }
                    else
                    {
                        CustomTransform.Delay(_caculateRealTime * 1000, 20);
                    }
                    this.ReadOneCoefsAverageMatrix(_readAverMatrixList[_curAverMatrixIndex]);
                }
                // 回读三基色拉平系数
                else if (strTag == READ_COEFS_AVER_MATRIX)
                {
                    // 发送结束命令
                    SpecialPackageRequest crcsr = new SpecialPackageRequest(10, (ushort)_caculateRealTime);
                    int iUid;
                    _serverProxy.SendEndRequestSpecialPacke(crcsr, out iUid);
                    WriteCoefficientInfo wCoefsInfo = new WriteCoefficientInfo();
                    ScanBoardSelectedAreaInfo tmp = _readAverMatrixList[_curAverMatrixIndex];
                    int offsetX = tmp.SelectedSbPosInScreen.X;
                    int offsetY = tmp.SelectedSbPosInScreen.Y;
                    // Only the first selected rectangle of each card is used. Its position is
                    // shifted by the card's screen position.
                    wCoefsInfo.areaRect = new Rectangle(tmp.SelectedRectInSB[0].X + offsetX, tmp.SelectedRectInSB[0].Y + offsetY, tmp.SelectedRectInSB[0].Width, tmp.SelectedRectInSB[0].Height);
                    wCoefsInfo.BaseX = offsetX;
                    wCoefsInfo.BaseY = offsetY;
                    byte[] averMatrix;
                    TGProtocolParser.ParseAverMatrix(request as PackageRequestReadData, out averMatrix);
                    int needCnt = wCoefsInfo.areaRect.Width * wCoefsInfo.areaRect.Height;
                    // The single average matrix read back is repeated once per pixel, so the soft
                    // coefficient block covers every pixel of the area with the same values.
                    byte[] tmpSoft = new byte[needCnt * averMatrix.Length];
                    for (int cntIndex = 0; cntIndex < needCnt; cntIndex++)
                    {
                        int offsetIndex = cntIndex * averMatrix.Length;
                        Array.Copy(averMatrix, 0, tmpSoft, offsetIndex, averMatrix.Length);
                    }
                    bool bretTmp = CustomTransform.HWCoefsToSoftCoefs(tmpSoft, out wCoefsInfo.Coefficient);
                    _notifyAverMatrixList.Add(wCoefsInfo);

                    // Each area runs calculate, wait, read in turn. The next area starts only
                    // after this read completes, and the list is raised once after the last one.
                    if (_curAverMatrixIndex == _readAverMatrixList.Count - 1)
                    {
                        this.OnCompleteReadAverageMatrix(_areaID, true, _notifyAverMatrixList);
                        return;
                    }
                    else
                    {
                        _curAverMatrixIndex++;
                        this.CaculateOneCoefsAverageMatrix(_readAverMatrixList[_curAverMatrixIndex]);
                    }
                }
                else if (strTag == "SetAreaAdjustMatrix")
                {
                    // Read from app settings under "SetAreaAdjustMatrix". A missing or non-numeric
                    // value falls back to 172.
                    string timeStr = System.Configuration.ConfigurationManager.AppSettings["SetAreaAdjustMatrix"];
                    int caculateBase;
                    if (!int.TryParse(timeStr, out caculateBase))
                    {
                        caculateBase = 172;
                    }

                    // Like the average-matrix wait, this one is in milliseconds. When the product
                    // rounds down to 0, the fallback of _caculateRealTime seconds is used.
                    int waitHW = ((_maxScanBordCardArea * caculateBase) / 32 / 32); // 计算需要等待时间
                    if (waitHW != 0)
                    {
                        CustomTransform.Delay(waitHW, 30);
                    }
                    else
                    {
                        CustomTransform.Delay(_caculateRealTime * 1000, 20);
                    }
                    _scanBoardCurrent++;
                    if (_scanBoardCurrent == _scanBoardCount)
                    {
                        if (isSuccess)
                        {
                            SendParametersCompleted();
                        }
                        else
                        {
                            // An earlier reply failed: report it as the failure branch does.
                            SendParametersCompleted(WriteConfigRes.CommunicateError);
                        }
                        _scanBoardCurrent = 0;
                        isSuccess = true;
                    }
                }
            }
        }

        #region //回读接收卡区域的校正系数

        /// <summary>
        /// 回读选中区域的系数
        /// </summary>
        /// <param name="scanBoardRectList"></param>
        protected bool ReadScannerRectCoef(List<ScanBoardSelectedAreaInfo> scanBoardRectList)
        {
            // The flag is cleared while a read chain runs and set again when it ends, so a
            // second read is refused until then.
            if (!_isReadingCoefComplete)
            {
                return false;
            }
            _isReadingCoefComplete = false;

            this._totalCoefsBytes = 0;
            this._curReadCoefsBytes = 0;
            this._curReadCoefsPercent = 0;

            _isCancel = false;
            _sbCoefReadList = new List<ScannerReadCoefInfo>();

            int pointToBytes = GetPointByte();

            for (int index = 0; index < scanBoardRectList.Count; index++)
            {
                ScanBoardRegionInfo sbInfo = scanBoardRectList[index].ScanBoardInfo;
                ScannerReadCoefInfo readInfo = new ScannerReadCoefInfo();
                readInfo.ScanBoardInfo = sbInfo;
                readInfo.ScanBdPosInScreen = scanBoardRectList[index].SelectedSbPosInScreen;

                Log.SystemLogCtrl.Info(string.Format("网口：{0},接收卡：{1},起始位置（{2}，{3}）,带载宽高（{4},{5}）", sbInfo.PortIndex, sbInfo.ConnectIndex, sbInfo.X, sbInfo.Y, sbInfo.Width, sbInfo.Height));

                for (int rectIndex = 0; rectIndex < scanBoardRectList[index].SelectedRectInSB.Count; rectIndex++)
                {
                    Rectangle rect = scanBoardRectList[index].SelectedRectInSB[rectIndex];
                    ScanBoardPartInfo partInfo = new ScanBoardPartInfo();
                    partInfo.SanBoardPart = rect;
                    readInfo.ScanBoardPartInfoList.Add(partInfo);

                    Size receiverSize = new Size(sbInfo.Width, sbInfo.Height);
                    List<CutMapInfo> tmpCutMapChunks;

                    CommonCaculator.CaculateCutMapAddrIndex(receiverSize, rect, pointToBytes, out tmpCutMapChunks);

                    for (int i = 0; i < tmpCutMapChunks.Count; i++)
                    {
                        ScanBoardSubPartInfo subPartInfo = new ScanBoardSubPartInfo();
                        subPartInfo.CutMap = tmpCutMapChunks[i];
                        partInfo.ScanBoardSubPartInfoList.Add(subPartInfo);
                        // The total bytes drive the progress percentage. They must count the same
                        // LineBytes the hardware returns, or the percentage will not reach 100.
                        this._totalCoefsBytes += subPartInfo.CutMap.LineBytes;
                    }
                }
                _sbCoefReadList.Add(readInfo);
            }

            if (_sbCoefReadList.Count == 0)
            {
                _isReadingCoefComplete = true;
                return false;
            }

            // A fresh index starts the walk at card 0, rect 0, chunk 0. The walk advances chunk,
            // then rect, then card.
            _readCoefIndexInfo = new ReadCoefIndex();
            ReadOneScannerCoef(_selectedPortName, _sbCoefReadList, _readCoefIndexInfo);

            return true;
        }

        /// <summary>
        /// Bytes per pixel in hardware memory. Lowlum uses 8 at 16-bit coefficients and 4
        /// otherwise, MultiLayer uses 4 per uploaded layer, and common uses 32.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private int GetPointByte()
        {
            int pointToBytes = 0;
            if (CoefType.lowlum == m_CoefType)
            {
                if (ConstValue.CorrectionCoefsBitLength == 16)
                {
                    pointToBytes = 8;
                }
                else
                    pointToBytes = 4;
            }
            else if (CoefType.MultiLayer == m_CoefType)
            {
                pointToBytes = 4 * CorrectionGlobal.UploadLayer;
            }
            else
            {
                pointToBytes = 32; //全彩是32个BYTE
            }

            return pointToBytes;
        }
        private void ReadOneScannerCoef(string serPortName, List<ScannerReadCoefInfo> sbReadList, ReadCoefIndex readIndex)
        {
            int sbIndex = readIndex.ScanBoardIndex;
            int rectInSbIndex = readIndex.RectInSBIndex;
            int cutMapInSbIndex = readIndex.CutMapInSbIndex;

            ScannerReadCoefInfo readInfo = sbReadList[sbIndex];
            ScanBoardRegionInfo sbInfo = readInfo.ScanBoardInfo;
            ScanBoardPartInfo partInfo = readInfo.ScanBoardPartInfoList[rectInSbIndex];
            ScanBoardSubPartInfo subInfo = partInfo.ScanBoardSubPartInfoList[cutMapInSbIndex];

            this.SendCmdReadCoefficient(serPortName, sbInfo.SenderIndex, sbInfo.PortIndex, sbInfo.ConnectIndex, subInfo.CutMap.AddrIndex, subInfo.CutMap.LineBytes);
        }

        /// <summary>
        /// 发送读取指令
        /// </summary>
        protected virtual void SendCmdReadCoefficient(string serPortName, byte senderIndex, byte portIndex, ushort connectIndex, int dataStartAddr, int dataLen)
        {
            _isBusyReadingCoef = true;
            PackageRequestReadFile prrf = null;
            if (CoefType.lowlum == m_CoefType)
            {
                prrf = TGProtocolParser.ReadLowlumCoefficientByOffset(serPortName, senderIndex, portIndex, connectIndex,
                       CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadCoefficient", dataStartAddr, dataLen, ConstValue.READ_COEFFICIENT_FILEPATH,
                       null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            else if (CoefType.MultiLayer == m_CoefType)
            {
                prrf = TGProtocolParser.ReadMultiLayerCoefficientByOffset(serPortName, senderIndex, portIndex, connectIndex,
                       CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadCoefficient", dataStartAddr, dataLen, ConstValue.READ_COEFFICIENT_FILEPATH,
                       null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            else
            {
                prrf = TGProtocolParser.ReadCoefficientByOffset(serPortName, senderIndex, portIndex, connectIndex,
                       CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadCoefficient", dataStartAddr, dataLen, ConstValue.READ_COEFFICIENT_FILEPATH,
                       null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }

            _serverProxy.SendRequestReadFile(prrf);
        }



        /// <summary>
        /// When no request is in flight, cancel completes at once. Otherwise it takes effect at the
        /// next read reply.
        /// </summary>
        protected virtual void ReadHWCoefsExitEvent(object sender, EventArgs e)
        {
            _isCancel = true;
            if (!this._isBusyReadingCoef)
            {
                this.OnCancelComplete();
            }
        }
#endif
        #endregion

        #region //计算拉平矩阵

        /// <summary>
        /// 读取回读亮区域的平均系数
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected virtual void ReadCoefsAverageMatrix(int areaID, List<ScanBoardSelectedAreaInfo> scanBoardAreaInfoList, CoefType selectCoefType = CoefType.common)
        {
            _readAverMatrixList = scanBoardAreaInfoList;
            _notifyAverMatrixList = new List<WriteCoefficientInfo>();
            _curAverMatrixIndex = 0;
            _areaID = areaID;

            this.CaculateOneCoefsAverageMatrix(_readAverMatrixList[_curAverMatrixIndex]);
        }
#endif

        private void CaculateOneCoefsAverageMatrix(ScanBoardSelectedAreaInfo scanBoardAreaInfo)
        {
            // Values are cast to ushort and split into little-endian bytes. Values above 65535
            // wrap.
            ushort startX = (ushort)scanBoardAreaInfo.SelectedRectInSB[0].X;
            ushort startY = (ushort)scanBoardAreaInfo.SelectedRectInSB[0].Y;
            ushort width = (ushort)scanBoardAreaInfo.SelectedRectInSB[0].Width;
            ushort height = (ushort)scanBoardAreaInfo.SelectedRectInSB[0].Height;

            // The 41-byte parameter block holds the operation code in byte 0, then X, Y, width and
            // height as little-endian 16-bit values in bytes 1–8, then 32 bytes of matrix data.
            // Here the matrix area stays zero.
            byte[] param = new byte[41];
            param[0] = 0; //拉平
            param[1] = (byte)startX;
            param[2] = (byte)(startX >> 8);
            param[3] = (byte)startY;
            param[4] = (byte)(startY >> 8);
            param[5] = (byte)width;
            param[6] = (byte)(width >> 8);
            param[7] = (byte)height;
            param[8] = (byte)(height >> 8);

            int count = width * height;
            // 计算延时时间
            int delayTime = (int)((((float)count) / 16384) * _caculateDelayExpectTime);
            if (delayTime < 2000)
            {
                delayTime = 2000;
            }
            // 开始预计算
            SpecialPackageRequest scpr = null;
            // scpr stays null for any other proxy type, and SendStartRequestSpecialPacke then
            // receives null.
            if (_serverProxy is LCTServerMessageProxy)
            {
                // The delay is rounded up to whole seconds, so 8500 ms becomes 9. This same value
                // is later sent in the end request on both the success and failure paths.
                _caculateRealTime = delayTime / 1000;
                if (delayTime % 1000 != 0)
                {
                    _caculateRealTime++;
                }
                scpr = new SpecialPackageRequest(10, (ushort)_caculateRealTime);
            }

            int signID;
            bool bBeginRst = _serverProxy.SendStartRequestSpecialPacke(scpr, out signID);

            PackageRequestWriteData preParams = TGProtocolParser.SetAreaCoefsOperate(this._selectedPortName
                     , scanBoardAreaInfo.ScanBoardInfo.SenderIndex
                     , scanBoardAreaInfo.ScanBoardInfo.PortIndex
                     , scanBoardAreaInfo.ScanBoardInfo.ConnectIndex
                     , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                     , "CaculateAreaCoefs"
                     , false
                     , param
                     , null
                     , new CompletePackageRequestEventHandler(CompleteRequestDealing));
            // Reserved2 = 10 matches the special-package type 10 used for the start and end
            // requests.
            preParams.Reserved2 = 10;
            _serverProxy.SendRequestWriteData(preParams);
        }

        private void ReadOneCoefsAverageMatrix(ScanBoardSelectedAreaInfo scanBoardAreaInfo)
        {
            string strTag = READ_COEFS_AVER_MATRIX;
            PackageRequestReadData prrfData = TGProtocolParser.ReadAverMatrix(_selectedPortName,
                 scanBoardAreaInfo.ScanBoardInfo.SenderIndex,
                 scanBoardAreaInfo.ScanBoardInfo.PortIndex,
                 scanBoardAreaInfo.ScanBoardInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 strTag,
                 null,
                 new CompletePackageRequestEventHandler(CompleteRequestDealing));
            prrfData.Reserved2 = 10;
            _serverProxy.SendRequestReadData(prrfData);
        }

        /// <summary>
        /// 设置查看的平均系数矩阵
        /// </summary>
        /// <param name="coefsAverMatrix"></param>
        protected virtual void SetAreaSpecifyCoefs(ScanBoardSelectedAreaInfo scanBoardAreaInfo, byte[] coefsAverMatrix, string tag)
        {
            byte[] param = new byte[41];

            //拉平矩阵：区域起始点的X=0,Y=0,width=Screenwidth,height=Screenheight
            int startX = scanBoardAreaInfo.SelectedRectInSB[0].X;
            int startY = scanBoardAreaInfo.SelectedRectInSB[0].Y;
            // 这个就是用户选择的预测显示的区域（区域宽度-1 区域高度-1）
            int width = scanBoardAreaInfo.SelectedRectInSB[0].Width;
            int height = scanBoardAreaInfo.SelectedRectInSB[0].Height;

            // Byte 0 selects the operation: 0 means hardware computes the average, 1 means a
            // custom adjust matrix, and 2 means set the given average matrix directly. These match
            // AreaCoefsOperateType.
            param[0] = 2;    // 2--根据选择的区域，直接设置要显示的区域系数所有像素的平均系数矩阵
            param[1] = (byte)startX;
            param[2] = (byte)(startX >> 8);
            param[3] = (byte)startY;
            param[4] = (byte)(startY >> 8);
            param[5] = (byte)width;
            param[6] = (byte)(width >> 8);
            param[7] = (byte)height;
            param[8] = (byte)(height >> 8);
            //按顺序写平均系数矩阵
            Array.Copy(coefsAverMatrix, 0, param, 9, coefsAverMatrix.Length);

            PackageRequestWriteData preParams = TGProtocolParser.SetAreaCoefsOperate(this._selectedPortName
                     , scanBoardAreaInfo.ScanBoardInfo.SenderIndex
                     , scanBoardAreaInfo.ScanBoardInfo.PortIndex
                     , scanBoardAreaInfo.ScanBoardInfo.ConnectIndex
                     , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                     , tag
                     , false
                     , param
                     , null
                     , new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestWriteData(preParams);
        }

        /// <summary>
        /// 设置选中点亮区域的拉平系数矩阵
        /// </summary>
        /// <param name="coefsAverMatrix"></param>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected virtual void SetAreaAdjustMatrix(int ScanBoardCount, int iMaxScanBordArea, ScanBoardSelectedAreaInfo scanBoardAreaInfo, MatrixLibrary.Matrix matrix, string tag)
        {
            // An empty selection closes the progress form and warns the user. The counters are
            // left unchanged, so no reply will arrive for this card.
            if (scanBoardAreaInfo.SelectedRectInSB.Count <= 0)
            {
                string strValue = "";
                this.CloseProcessForm(DialogResult.OK);
                if (!CustomTransform.GetLanguageString("SelectedApplyArea", Frm_CorrectionConfig.HsLangTable, out strValue))
                {
                    strValue = "选择应用区域！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }


            this._scanBoardCount = ScanBoardCount;
            this._scanBoardAreaInfo = scanBoardAreaInfo;

            this._maxScanBordCardArea = iMaxScanBordArea;
            Log.SystemLogCtrl.Info(@"KT-------------转换矩阵：");
            Log.SystemLogCtrl.Info(matrix[0, 0].ToString() + "," + matrix[0, 1].ToString() + "," + matrix[0, 2].ToString());
            Log.SystemLogCtrl.Info(matrix[1, 0].ToString() + "," + matrix[1, 1].ToString() + "," + matrix[1, 2].ToString());
            Log.SystemLogCtrl.Info(matrix[2, 0].ToString() + "," + matrix[2, 1].ToString() + "," + matrix[2, 2].ToString());

            byte[] param = new byte[41];

            //单选区域的起始点为区域0点，增加区域起始点的X,Y坐标值
            //拉平矩阵：区域起始点的X=0,Y=0,width=Screenwidth,height=Screenheight
            int startX = scanBoardAreaInfo.SelectedRectInSB[0].X;
            int startY = scanBoardAreaInfo.SelectedRectInSB[0].Y;
            // 这个就是用户选择的预测显示的区域（区域宽度-1 区域高度-1）
            int width = scanBoardAreaInfo.SelectedRectInSB[0].Width;
            int height = scanBoardAreaInfo.SelectedRectInSB[0].Height;

            param[0] = 1;    // 1--自定义设置      0--根据计算自动计算
            param[1] = (byte)startX;
            param[2] = (byte)(startX >> 8);
            param[3] = (byte)startY;
            param[4] = (byte)(startY >> 8);
            param[5] = (byte)width;
            param[6] = (byte)(width >> 8);
            param[7] = (byte)height;
            param[8] = (byte)(height >> 8);
            //按顺序写拉平矩阵
            int bindex = 9;
            // The hardware takes a 4 × 4 grid: 16 entries × 2 bytes = 32 bytes from offset 9,
            // ending at byte 40 of the 41-byte buffer. The fourth row and column are always zero.
            for (int row = 0; row < 4; row++)    //生成3*3矩阵
            {
                for (int col = 0; col < 4; col++)
                {
                    //兼容4*3
                    //硬件需求调整，第四行和第四列全部置0
                    short s = 0;
                    if (row == 3 || col == 3)
                    {
                        s = 0;
                    }
                    else
                    {
                        // Matrix entries are sent as signed 16-bit fixed point scaled by 2047, low
                        // byte first. For example, 1.0 becomes 2047 (0x07FF) and -0.5 becomes
                        // -1023.
                        s = (short)(matrix[row, col] * 2047d);
                    }
                    // The index is (row × 4 + col) × 2 + 9. For example, row 1, col 2 lands at
                    // bytes 21 and 22.
                    param[(row * 4 + col) * 2 + bindex] = (byte)s; //低八位
                    param[(row * 4 + col) * 2 + 1 + bindex] = (byte)(s >> 8); //高八位
                }
            }
            PackageRequestWriteData preParams = TGProtocolParser.SetAreaCoefsOperate(this._selectedPortName
                    , scanBoardAreaInfo.ScanBoardInfo.SenderIndex
                    , scanBoardAreaInfo.ScanBoardInfo.PortIndex
                    , scanBoardAreaInfo.ScanBoardInfo.ConnectIndex
                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , tag
                    , false
                    , param
                    , null
                    , new CompletePackageRequestEventHandler(CompleteRequestDealing));
            // The area info is attached as UserToken so completion handlers can tell which card
            // replied.
            preParams.UserToken = scanBoardAreaInfo;
            _serverProxy.SendRequestWriteData(preParams);
        }

        /// <summary>
        /// 存储系数
        /// </summary>
        public void SaveCoefsToFlash(byte senderIndex, byte portIndex, ushort connectIndex, FlashType flashType, string tag)
        {
            PackageRequestWriteData prwd = null;
            // Any flash type other than SPI or IIc leaves prwd null, and null is then sent to the
            // proxy.
            if (flashType == FlashType.SPIFlash)
            {
                prwd = TGProtocolParser.SetCoefficientStore2SpiFlash(this._selectedPortName
                    , senderIndex
                    , portIndex
                    , connectIndex
                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , tag
                    , false
                    , 0
                    , null
                    , new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            else if (flashType == FlashType.IIcFlash)
            {
                prwd = TGProtocolParser.SetCoefficientStore2IIcFlash(this._selectedPortName
                    , senderIndex
                    , portIndex
                    , connectIndex
                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , tag
                    , false
                    , 0
                    , null
                    , new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            _serverProxy.SendRequestWriteData(prwd);
        }

        protected virtual void OnCompleteReadCoefs(bool readRes, List<WriteCoefficientInfo> readCoefInfo)
        {
            this.SetCompleteReadCoef();
        }
#endif

        protected virtual void OnCompleteReadOneScanCoefs(bool res, List<WriteCoefficientInfo> readCoefInfo)
        { }

        /// <summary>
        /// 回读矩阵完毕
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected virtual void OnCompleteReadAverageMatrix(int areaID, bool readRes, List<WriteCoefficientInfo> readCoefAverMatrix)
        { }
#endif
        #endregion

        #region

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private void UC_CorrectionBase_Load(object sender, System.EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
            }

            // 是否需要上传校正系数模块准备工作
            if (_isNeedUploadCoef)
            {
                _dviUploader = new DVICoefficientUpload(this._serverProxy, this._selectedPortName);
                _dviUploader.CoefUploadCompleted += new CoefUploadCompletedEventHandler(DviUploader_CoefUploadCompleted);
                _serUploader = new SerialPortUploadCoefs(_serverProxy, this._selectedPortName);
                _serUploader.CoefUploadCompleted += new CoefUploadCompletedEventHandler(DviUploader_CoefUploadCompleted);
                _serUploader.CoefUploadPercentChanged += new CoefUploadPercentChangedEventHandler(SerUploader_CoefUploadPercentChanged);
            }
        }

        /// <summary>
        /// The thread starts before the modal dialog is shown. A very fast completion can close
        /// before the dialog opens, and then the dialog stays open.
        /// </summary>
        protected virtual void StartUploadCoefsToHW(ThreadParameters paras)
        {
            this._currentThreadParameters = paras;
            _writeCoefsThread = new Thread(new ParameterizedThreadStart(WriteCoefsThreadCallBack));
            _writeCoefsThread.Start(paras);
            string strValue = "";
            if (!CustomTransform.GetLanguageString("BusyUploadCoefs", Frm_CorrectionConfig.HsLangTable, out strValue))
            {
                strValue = "正在上传校正系数,请稍候......"; 
            }

            if (paras.IsShowProcessBar)
            {
                SetProcCtrlText(strValue,paras.IsShowCancelButton);
            }
        }

        protected delegate void DviUploader_CoefUploadCompletedDele(object sender, CoefUploadCompletedEventArgs e);
        protected virtual void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            if (!InvokeRequired)
            {
                CloseProcessForm(DialogResult.OK);
            }
            else
            {
                DviUploader_CoefUploadCompletedDele dele = new DviUploader_CoefUploadCompletedDele(DviUploader_CoefUploadCompleted);
                Invoke(dele, new object[] { sender, e });
            }
        }

        protected virtual void SerUploader_CoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            string strValue = "";
            if (!CustomTransform.GetLanguageString("BusyUploadCoefs", Frm_CorrectionConfig.HsLangTable, out strValue))
            {
                strValue = "正在上传校正系数,请稍候......";
            }
            strValue = strValue + "(" + e.CurPercent.ToString() + "%" + ")";
            // _currentThreadParameters is set only by StartUploadCoefsToHW. A percent event before
            // that call throws.
            ResetProcCtrlText(strValue, _currentThreadParameters.IsShowCancelButton);
        }
#endif

        #region //给接收卡写系数

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected class ThreadParameters
        {
            public List<ILEDDisplayInfo> ledDisplayList;
            public int screenIndex;
            public List<WriteCoefficientInfo> coefficientInfo;
            public List<WriteCoefficientInfo> lowlumcoefficientInfo;
            public CoefType CurrCoefType = CoefType.common;
            public bool IsShowProcessBar = true;
            public bool IsShowCancelButton = false;
        }

        private void WriteCoefsThreadCallBack(object state)
        {
            ThreadParameters paras = (ThreadParameters)state;
            // Only Common and Lowlum pick a list. Any other type leaves cInfo null, and null is
            // passed to the uploader.
            cInfo = new List<WriteCoefficientInfo>();
            switch (paras.CurrCoefType)
            {
                case CoefType.common:
                    cInfo = paras.coefficientInfo;
                    break;
                case CoefType.lowlum:
                    cInfo = paras.lowlumcoefficientInfo;
                    break;
                default:
                    break;
            }

            if (this._uploadMode == UploadMode.DVI)
            {
                this._dviUploader.StartUpload(paras.ledDisplayList, paras.screenIndex, cInfo, paras.CurrCoefType);
            }
            else
            {
                this._serUploader.StartUpload(paras.ledDisplayList, paras.screenIndex, cInfo, paras.CurrCoefType);
            }
        }
#endif
        #endregion

        #endregion

        #region 操作退出时的回读系数过程

        /// <summary>
        /// Upload kind split between DVI and serial for low-brightness coefficients.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private enum CoefUploadType
        {
            Common = 0,
            LowlumDvi = 1,
            LowlumSerial = 2
        }

        /// <summary>
        /// 读取硬件系数信息的索引
        /// </summary>
        private class ReadCoefIndex
        {
            public int ScanBoardIndex;
            public int RectInSBIndex;
            public int CutMapInSbIndex;
        }
#endif

        #region 扫描板要读取系数信息的存储

        protected class ScannerReadCoefInfo
        {
            /// <summary>
            /// 扫描板的路数信息
            /// </summary>
            public ScanBoardRegionInfo ScanBoardInfo;

            public Point ScanBdPosInScreen;

            public List<ScanBoardPartInfo> ScanBoardPartInfoList = new List<ScanBoardPartInfo>();
        }

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected class ScanBoardPartInfo
        {
            public Rectangle SanBoardPart;

            public byte[] Coefs;

            public List<ScanBoardSubPartInfo> ScanBoardSubPartInfoList = new List<ScanBoardSubPartInfo>();
        }
#endif

        protected class ScanBoardSubPartInfo
        {
            public CutMapInfo CutMap;

            public byte[] Coefs;
        }
        #endregion

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected virtual void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// 回读系数进度变化
        /// </summary>
        protected virtual void OnReadCoefsPercentChanged(object sender, int percent)
        {
        }

        /// <summary>
        /// 接收卡系数回读完成
        /// </summary>
        protected virtual void OnReadCoefsScanBoardCompleted(object sender, bool isCompleted)
        {
        }
#endif

        public delegate void CoefsBrushCompleteDelegate();

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        public enum CoefsBrushType
        {
            Average = 0,
        }
#endif
        #endregion

        #region 操作的哪一部分

        protected enum AreaCoefsOperateType
        {
            /// <summary>
            /// 硬件内部计算拉平矩阵
            /// </summary>
            HWCaclCoefsAver = 0,

            /// <summary>
            /// 设置拉平矩阵 
            /// </summary>
            SetAdjustMatrix = 1,

            /// <summary>
            /// 直接选择起始点和宽高，设置指定区域的所有平均系数矩阵
            /// </summary>
            SetAreaCoefs = 2
        }
        #endregion

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private delegate void CloseProcFormDele();

        private delegate void ResetProcessFormTextDele(string msg);

        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        private delegate void ShowMessageBoxDel();
#endif
        #region //遮罩层

        /// <summary>
        /// Always replaces the form with a new one and shows it modally; a live form is disposed
        /// first. Unlike SetProcCtrlText, no exit handler is attached.
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (!InvokeRequired)
            {
                if (_processForm == null || _processForm.IsDisposed)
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
                ShowProcessFormDele dele = new ShowProcessFormDele(ShowProcessForm);
                Invoke(dele, msg, isShowCancelButton);
            }
        }

        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton, Action<object, EventArgs> cancelAction)
        {
            if (!InvokeRequired)
            {
                if (_processForm == null || _processForm.IsDisposed)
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
                _processForm.ExitEvent += new EventHandler(cancelAction.Invoke);
                _processForm.ShowDialog(ParentForm);
            }
            else
            {
                Action<string, bool, Action<object, EventArgs>> dele = new Action<string, bool, Action<object, EventArgs>>(ShowProcessForm);
                Invoke(dele, msg, isShowCancelButton, cancelAction);
            }
        }
        protected virtual void CloseProcessForm()
        {
            if (!InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcFormDele dele = new CloseProcFormDele(CloseProcessForm);
                Invoke(dele);
            }
        }

        protected virtual void ResetProcessFormText(string msg)
        {
            if (!InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele dele = new ResetProcessFormTextDele(ResetProcessFormText);
                Invoke(dele, msg);
            }
        }

        public void SendParametersCompleted(WriteConfigRes res)
        {
            this.CloseProcessForm();
            string strValue = "";
            // 发布信息
            if (res == WriteConfigRes.SUCCESS)
            {
                // The success message is shown from a new thread, and ShowMessageBox marshals back
                // to the UI thread. The caller therefore returns without waiting for the box.
                Thread t = new Thread(new ThreadStart(ShowMessageBox));
                t.Start();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendParamsError", Frm_CorrectionConfig.HsLangTable, out strValue))
                {
                    strValue = "设置失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        public void SendParametersCompleted()
        {
            this.CloseProcessForm();
        }

        protected void ShowMessageBox()
        {
            if (this.InvokeRequired)
            {
                ShowMessageBoxDel dele = new ShowMessageBoxDel(ShowMessageBox);
                Invoke(dele);
            }
            else
            {
                string strValue = "";
                if (!CustomTransform.GetLanguageString("SendParamsSuccessful", Frm_CorrectionConfig.HsLangTable, out strValue))
                {
                    strValue = "设置成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
#endif
        #endregion

        #region //多区域拉平系数回读过程

        public virtual void UploadResultHandle(ResultData result)
        {
        }

        public virtual void UploadResultHandle_CompositeCoefUpload(ResultData result)
        {
        }
        #endregion
        #region 退出程序时的资源释放操作


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // UC_CorrectionBase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Load += new System.EventHandler(this.UC_CorrectionBase_Load);
            Name = "UC_CorrectionBase";
            Size = new System.Drawing.Size(566, 416);
            ResumeLayout(false);
        }
#endif
        #endregion
        #endregion

        /// <summary>
        /// 更新多语言
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="hsProtocalTable"></param>
#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        public virtual void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            if (this.ParentForm != null)
            {
                // 更新多语言
                Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, this.ParentForm.Name, this);
            }
        }

        /// <summary>
        /// 关联的硬件卡类型
        /// </summary>
        protected virtual void OnSetNsCardType(NSCardType cardType)
        {
        }

        protected virtual void SetPortName(string PortName)
        {
        }
#endif

        #region common

#if UC_CORRECTIONBASE_COPY // repeats members that UC_CorrectionBase.cs holds fuller
        protected bool GetOneScreenScaners(ILEDDisplayInfo led, out List<ScanBoardRegionInfo> scnnerInfos)
        {
            scnnerInfos = new List<ScanBoardRegionInfo>();
            if (led == null)
            {
                return false;
            }
            ScanBoardRegionInfo curSelScanner = null;
            // Walks the card list until the index returns -1. A null display returns false with an
            // empty list.
            int sbIndex = led.GetFirstScanBoardInList(out curSelScanner);
            while (sbIndex != -1)
            {
                scnnerInfos.Add(curSelScanner);
                sbIndex = led.GetNextScanBoardInList(sbIndex, out curSelScanner);
            }

            return true;
        }

        /// <summary>
        /// Same success test as RequestComplete: package successful, comm OK and ack OK.
        /// </summary>
        protected bool IsCompleteOK(PackageBase pack)
        {
            return pack.PackResult == PackageResults.ok && pack.CommResult == Nova.IO.Port.CommResults.OK && pack.AckCode == (ushort)AckResults.ok;
        }
#endif
        #endregion
    }
}
