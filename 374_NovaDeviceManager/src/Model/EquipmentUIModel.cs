/*
 * Row model for one device entry in the device list. It carries identity, hardware and firmware
 * versions, flash capability, flashing progress and error-bit status, each raising change
 * notifications for bindings. Two setters derive display values: IsSupportFlash fills
 * IsSupportFlashStr with localized text, and ErrorStatus picks StatusBrush and UTextDecorations.
 * RefreshErrorCodeStr is the entry point for error data: it turns a nullable error count into
 * ErrorStatus and ErrorDetail, using the newest time in ListErrorCode. The four status brushes are
 * static, so every instance shares the same brush objects.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Nova.DeviceManager.Model
{
    /// <summary>
    /// 设备UI模型
    /// </summary>
    public class EquipmentUIModel : ObservableObject
    {
        /// <summary>
        /// 是否选中
        /// </summary>
        private bool _isSelected = false;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; RaisePropertyChanged("IsSelected"); }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// 系列型号
        /// </summary>
        public string SeriesModel { get; set; }
        private string manufactor;
        /// <summary>
        /// 厂家
        /// </summary>
        public string Manufactor
        {
            get { return manufactor; }
            set { manufactor = value; RaisePropertyChanged("Manufactor"); }
        }
        /// <summary>
        /// 箱体位置
        /// </summary>
        public string CabinetPosition { get; set; }
        private string cabinetName;
        /// <summary>
        /// 箱体名称
        /// </summary>
        public string CabinetName
        {
            get { return cabinetName; }
            set { cabinetName = value; RaisePropertyChanged("CabinetName"); }
        }
        /// <summary>
        /// 接收卡型号
        /// </summary>
        public string ReceiverCardModel { get; set; }
        private string firmwareVersion;
        /// <summary>
        /// 版本号
        /// </summary>
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; RaisePropertyChanged("FirmwareVersion"); }
        }

        #region 硬件信息

        /// <summary>
        /// The hardware info properties in this region are plain notifying values; nothing in this
        /// class computes them.
        /// </summary>
        private string _MCUVersion;
        public string MCUVersion
        {
            get { return _MCUVersion; }
            set { _MCUVersion = value; RaisePropertyChanged("MCUVersion"); }
        }
        
        private string _MCUNote;
        public string MCUNote
        {
            get { return _MCUNote; }
            set { _MCUNote = value; RaisePropertyChanged("MCUNote"); }
        }
        
        private string _FPGAVersion;
        public string FPGAVersion
        {
            get { return _FPGAVersion; }
            set { _FPGAVersion = value; RaisePropertyChanged("FPGAVersion"); }
        }
        
        private string _FPGANote;
        public string FPGANote
        {
            get { return _FPGANote; }
            set { _FPGANote = value; RaisePropertyChanged("FPGANote"); }
        }
        /// <summary>
        /// 箱体误码汇总
        /// </summary>
        private int _cumulativeErrorCode;
        /// <summary>
        /// 箱体误码汇总
        /// </summary>
        public int CumulativeErrorCode
        {
            get { return _cumulativeErrorCode; }
            set { _cumulativeErrorCode = value; RaisePropertyChanged("CumulativeErrorCode"); }
        }

        /// <summary>
        /// Nullable so that three states can be shown: unknown, supported and not supported.
        /// </summary>
        private bool? _isSupportFlash;
        public bool? IsSupportFlash
        {
            get { return _isSupportFlash; }
            set
            {
                _isSupportFlash = value;
                // true and false map to localized supported and not-supported texts, and null
                // shows as ---. Only IsSupportFlashStr raises a change notification here;
                // IsSupportFlash itself does not.
                if (value.HasValue)
                {
                    IsSupportFlashStr = value.Value ? LangStrResource.ModeBase.GetLangStrEx("支持", "Device_Support") : LangStrResource.ModeBase.GetLangStrEx("不支持", "Device_NotSupport");
                }
                else
                {
                    IsSupportFlashStr = "---";
                }
            }

        }
        
        private string _IsSupportFlashStr;
        public string IsSupportFlashStr
        {
            get { return _IsSupportFlashStr; }
            set { _IsSupportFlashStr = value; RaisePropertyChanged("IsSupportFlashStr"); }
        }
        #endregion 硬件信息

        /// <summary>
        /// 连接信息
        /// </summary>
        public string info { get; set; }
        /// <summary>
        /// 标识
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 设备
        /// </summary>
        public object equipment { get; set; }

        /// <summary>
        /// Raw byte buffers kept with the row; nothing in this class reads or writes them.
        /// </summary>
        public byte[] FlashTopoData { get; set; }
        public byte[] FlashData { get; set; }

        /// <summary>
        /// 箱体位置是否变色
        /// </summary>
        private bool isCabLocPressed;
        /// <summary>
        /// 箱体位置是否变色
        /// </summary>
        public bool IsCabLocPressed
        {
            get { return isCabLocPressed; }
            set { isCabLocPressed = value; RaisePropertyChanged("IsCabLocPressed"); }
        }

        /// <summary>
        /// 读取状态
        /// </summary>
        private string brushReadState;
        /// <summary>
        /// 读取状态
        /// </summary>
        public string BrushReadState
        {
            get { return brushReadState; }
            set { brushReadState = value; RaisePropertyChanged("BrushReadState"); }
        }

        /// <summary>
        /// 刷写状态
        /// </summary>
        private string brushState;
        /// <summary>
        /// 刷写状态
        /// </summary>
        public string BrushState
        {
            get { return brushState; }
            set { brushState = value; RaisePropertyChanged("BrushState"); }
        }

        /// <summary>
        /// 刷写进度
        /// </summary>
        private double percent;
        /// <summary>
        /// 刷写进度
        /// </summary>
        public double Percent
        {
            get { return percent; }
            set { percent = value; RaisePropertyChanged("Percent"); }
        }

        /// <summary>
        /// 是否刷写成功
        /// </summary>
        private bool isSuccess;
        /// <summary>
        /// 是否刷写成功
        /// </summary>
        public bool IsSuccess
        {
            get { return isSuccess; }
            set
            { isSuccess = value; RaisePropertyChanged("IsSuccess"); }
        }

        /// <summary>
        /// 当箱体为刷写源箱体，该属性值为True
        /// </summary>
        private bool isBrushOriginCab;
        /// <summary>
        /// 当箱体为刷写源箱体，该属性值为True
        /// </summary>
        public bool IsBrushOriginCab
        {
            get { return isBrushOriginCab; }
            set { isBrushOriginCab = value; RaisePropertyChanged("IsBrushOriginCab"); }
        }

        /// <summary>
        /// 是否允许操作该箱体
        /// </summary>
        private bool isBrushEnabled = true;
        /// <summary>
        /// Starts true, so a new row can be operated until something turns it off.
        /// </summary>
        public bool IsBrushEnabled
        {
            get { return isBrushEnabled; }
            set { isBrushEnabled = value; RaisePropertyChanged("IsBrushEnabled"); }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        private bool isSelectedBrush;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelectedBrush
        {
            get { return isSelectedBrush; }
            set { isSelectedBrush = value; RaisePropertyChanged("IsSelectedBrush"); }
        }

        /// <summary>
        /// 误码查看集合
        /// </summary>
        private List<Tuple<DateTime, int>> _ListErrorCode = new List<Tuple<DateTime, int>>();
        /// <summary>
        /// RefreshErrorCodeStr prints the last element's DateTime as the time of the latest
        /// reading. Replacing the list does not refresh ErrorDetail, so RefreshErrorCodeStr must be
        /// called afterward.
        /// </summary>
        public List<Tuple<DateTime, int>> ListErrorCode
        {
            get { return _ListErrorCode; }
            set
            {
                _ListErrorCode = value;
                RaisePropertyChanged("ListErrorCode");
            }
        }

        /// <summary>
        /// 更新误码值
        /// </summary>
        /// <param name="_cumulativeErrorCode"></param>
        public void RefreshErrorCodeStr(int? _cumulativeErrorCode)
        {
            // The parameter shadows the _cumulativeErrorCode field, so only the argument is
            // examined and CumulativeErrorCode is left unchanged. null means the device cannot
            // report errors, giving the grey NoSupport state.
            if (_cumulativeErrorCode == null)
            {
                ErrorStatus = ErrorBitStatus.NoSupport;
                ErrorDetail = string.Format(LangStrResource.ModeBase.GetLangStrEx("不支持检测", "Device_DetectionNoSupported"));
            }
            else if (_cumulativeErrorCode == 0)
            {
                // Zero errors counts as OK: green brush, underlined text, and a detail such as
                // <误码数 label>:0. That is followed by the newest ListErrorCode time, or by nothing
                // when the list is null or empty.
                ErrorStatus = ErrorBitStatus.OK;
                ErrorDetail = string.Format("{0}:{1} {2}", LangStrResource.ModeBase.GetLangStrEx("误码数", "Device_ErrBitNum"), _cumulativeErrorCode, _ListErrorCode != null && _ListErrorCode.Count > 0 ? _ListErrorCode[_ListErrorCode.Count - 1].Item1.ToString("yyyy-MM-dd HH:mm:ss") : "");
            }
            else if (_cumulativeErrorCode > 0)
            {
                // A positive count such as 5 gives Error, with the red brush and the detail
                // <label>:5 plus the newest timestamp.
                ErrorStatus = ErrorBitStatus.Error;
                ErrorDetail = string.Format("{0}:{1} {2}", LangStrResource.ModeBase.GetLangStrEx("误码数", "Device_ErrBitNum"), _cumulativeErrorCode, _ListErrorCode != null && _ListErrorCode.Count > 0 ? _ListErrorCode[_ListErrorCode.Count - 1].Item1.ToString("yyyy-MM-dd HH:mm:ss") : "");
            }
            else if (_cumulativeErrorCode < 0)
            {
                // A negative count means reading failed: amber brush, no underline, and a
                // localized read-failed message without a count.
                ErrorStatus = ErrorBitStatus.ReadDataError;
                ErrorDetail = string.Format(LangStrResource.ModeBase.GetLangStrEx("读取失败", "Device_ReadFailed"));
            }
        }

        /// <summary>
        /// Starts grey because field initialization does not run the ErrorStatus setter. The enum
        /// default is OK, yet the row shows grey until ErrorStatus is assigned.
        /// </summary>
        private SolidColorBrush _StatusBrush = _StatusBrush4;
        public SolidColorBrush StatusBrush
        {
            get { return _StatusBrush; }
            set { _StatusBrush = value; RaisePropertyChanged("StatusBrush"); }
        }

        /// <summary>
        /// Static brushes shared by all rows: green for OK, red for Error, amber for ReadDataError,
        /// and grey for NoSupport or any other value.
        /// </summary>
        private static SolidColorBrush _StatusBrush1 = new SolidColorBrush(Color.FromRgb(58, 194, 125));
        private static SolidColorBrush _StatusBrush2 = new SolidColorBrush(Color.FromRgb(246, 31, 17));
        private static SolidColorBrush _StatusBrush3 = new SolidColorBrush(Color.FromRgb(233, 176, 30));
        private static SolidColorBrush _StatusBrush4 = new SolidColorBrush(Color.FromRgb(116, 116, 116));

        /// <summary>
        /// 误码状态
        /// </summary>
        public enum ErrorBitStatus
        {
            /// <summary>
            /// 正常
            /// </summary>
            OK = 0,
            /// <summary>
            /// 异常（未处理）
            /// </summary>
            Error = 1,
            /// <summary>
            /// 读取失败
            /// </summary>
            ReadDataError = 2,
            /// <summary>
            /// 不支持检测
            /// </summary>
            NoSupport = 3,
        }

        private ErrorBitStatus _ErrorStatus;
        public ErrorBitStatus ErrorStatus
        {
            get { return _ErrorStatus; }
            set
            {
                // The status is stored and announced before the brush and decoration change;
                // StatusBrush and UTextDecorations raise their own notifications right after.
                _ErrorStatus = value;
                RaisePropertyChanged("ErrorStatus");
                // Only OK and Error underline the text; ReadDataError and NoSupport clear the
                // decoration. Any value outside the enum falls into the grey default branch.
                switch (value)
                {
                    case ErrorBitStatus.OK:
                        StatusBrush = _StatusBrush1;
                        UTextDecorations = System.Windows.TextDecorations.Underline;
                        break;
                    case ErrorBitStatus.Error:
                        StatusBrush = _StatusBrush2;
                        UTextDecorations = System.Windows.TextDecorations.Underline;
                        break;
                    case ErrorBitStatus.ReadDataError:
                        StatusBrush = _StatusBrush3;
                        UTextDecorations = null;
                        break;
                    case ErrorBitStatus.NoSupport:
                    default:
                        StatusBrush = _StatusBrush4;
                        UTextDecorations = null;
                        break;
                }
            }
        }
        
        private string _ControlName;
        public string ControlName
        {
            get { return _ControlName; }
            set { _ControlName = value; RaisePropertyChanged("ControlName"); }
        }
        
        private string _ErrorDetail;
        public string ErrorDetail
        {
            get { return _ErrorDetail; }
            set { _ErrorDetail = value; RaisePropertyChanged("ErrorDetail"); }
        }
        
        private DateTime _TimeStart;
        public DateTime TimeStart
        {
            get { return _TimeStart; }
            set { _TimeStart = value; RaisePropertyChanged("TimeStart"); }
        }
        
        /// <summary>
        /// Set only by the ErrorStatus setter in this class; null means no decoration.
        /// </summary>
        private System.Windows.TextDecorationCollection _UTextDecorations;
        public System.Windows.TextDecorationCollection UTextDecorations
        {
            get { return _UTextDecorations; }
            set { _UTextDecorations = value; RaisePropertyChanged("UTextDecorations"); }
        }
        
        private bool _IsViewTest;
        public bool IsViewTest
        {
            get { return _IsViewTest; }
            set { _IsViewTest = value; RaisePropertyChanged("IsViewTest"); }
        }
        
        private string _ViewTestString;
        public string ViewTestString
        {
            get { return _ViewTestString; }
            set { _ViewTestString = value; RaisePropertyChanged("ViewTestString"); }
        }
    }
}
