/*
 * These types carry data for the correction coefficient workflows: uploading, reading, adjusting
 * matrices and lines, and switching correction modes. Most event-argument classes take every value
 * in the constructor and expose it through get-only properties over private fields, so subscribers
 * cannot replace the values, although lists and dictionaries handed over by reference can still be
 * changed. A few members have public setters: CorrectionMode, IsChromaCorrentionLowGray,
 * LowLumCoefsInfoList, CoefType, IsCorrectThree and AutoCorrectLightUpload. The parameter holders
 * in the second region use public fields or auto-properties with defaults and are filled in by
 * their callers. ResumeChangedEventArgs can only be built inside the assembly, and it bundles the
 * success and failure sets with the server proxy and upload objects.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using System.Drawing;
using Nova.Drawing;
using MatrixLibrary;
using Evtavo.Platform.DAL.Player.Access;
using SyveTra.CorrectionProtocol;
using Nova.Correct.CommonEnum;
using RSG;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew;

namespace SyveTra.GigabitSystem.UI
{
    #region 事件参数类
    /// <summary>
    /// 较正系数上传完成事件参数类
    /// </summary>
    public class CoefUploadCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// 当前屏索引
        /// </summary>
        public int ScreenIndex { get { return _screenIndex; } }
        /// <summary>
        /// 当前系统系数上传结果
        /// </summary>
        public CoefOperationResult Result { get { return _result; } }
        /// <summary>
        /// 硬件是否支持新系数写入命令
        /// </summary>
        public bool IsSupportNewHWCoefs { get { return _isSupportNewHWCoefs; } }
        /// <summary>
        /// 是否支持新协议指令
        /// </summary>
        public bool IsSupportCompressCoefs { get { return _isSupportCompressCoefs; } }
        /// <summary>
        /// 上传上传的系数类型
        /// </summary>
        public CoefType CurCoefType { get { return _coefType; } }
        /// <summary>
        /// 上传方式
        /// </summary>
        public UploadMode CurUploadMode { get { return _uploadMode; } }

        /// <summary>
        /// The class's single constructor assigns all six fields, so these initial values are
        /// always overwritten before any getter can be read.
        /// </summary>
        private int _screenIndex = 0;
        private CoefOperationResult _result = CoefOperationResult.Unknown;
        private bool _isSupportNewHWCoefs = false;
        private bool _isSupportCompressCoefs = false;
        private CoefType _coefType = CoefType.common;
        private UploadMode _uploadMode = UploadMode.SerialPort;

        /// <summary>
        /// 较正系数上传完成事件参数初始化
        /// </summary>
        /// <param name="screenIndex">当前屏索引</param>
        /// <param name="result">当前系统系数上传结果</param>
        /// <param name="isSupportNewHWCoefs">硬件是否支持新系数写入命令 true:硬件支持新指令 false:不支持</param>
        /// <param name="isSupportCompressCoefs">是否支持新协议指令</param>
        /// <param name="coeftype">当前上传的系数类型</param>
        /// <param name="uploadmode">上传方式</param>
        public CoefUploadCompletedEventArgs(int screenIndex, CoefOperationResult result, bool isSupportNewHWCoefs, bool isSupportCompressCoefs, CoefType coeftype, UploadMode uploadmode)
        {
            // Each argument goes to its same-named field. In the parameter list, the two support
            // flags come before coeftype and uploadmode, so positional callers must follow that
            // order and not the order of the properties.
            _screenIndex = screenIndex;
            _result = result;
            _coefType = coeftype;
            _uploadMode = uploadmode;
            _isSupportNewHWCoefs = isSupportNewHWCoefs;
            _isSupportCompressCoefs = isSupportCompressCoefs;
    }
    }

    /// <summary>
    /// 较正数据库类型类
    /// </summary>
    public class DatabaseCoefType
    {
        /// <summary>
        /// 当前数据库类型
        /// </summary>
        public CoefType CurCoefType { get { return curcoeftype; } }
        /// <summary>
        /// 当前数据库类型信息
        /// </summary>
        public string CurCoefMes
        { get
            {
                // The empty initial value is always replaced by the lookup result on the next
                // line.
                string CurCoefTypeMes = "";
                // The text is looked up on every read, not cached. The enum member name has "Coef"
                // appended to form the key, so CoefType.common produces the key "commonCoef".
                CurCoefTypeMes = Frm_CorrectionConfig.GetLanguageInfo(curcoeftype.ToString() + "Coef");
                return CurCoefTypeMes;
            }
          }

        /// <summary>
        /// The constructor always replaces this default, so the class's only constructor decides
        /// which CurCoefType the instance reports.
        /// </summary>
        private CoefType curcoeftype = CoefType.common;

        /// <summary>
        ///  较正数据库类型初始化
        /// </summary>
        /// <param name="curCoefType"></param>
        public DatabaseCoefType(CoefType curCoefType)
        {
            curcoeftype = curCoefType;
        }
    }

    /// <summary>
    /// 较正系数上传时的过程事件参数类
    /// </summary>
    public class CoefUploadProcessingEventArgs : EventArgs
    {
        /// <summary>
        /// This field has no initializer, but the only constructor always sets it.
        /// </summary>
        private CoefProcessingType _coefProcessingType;
        /// <summary>
        /// 当前处理过程
        /// </summary>
        public CoefProcessingType CoefProcessingType { get { return _coefProcessingType; } }

        /// <summary>
        /// 较正系数上传时的过程事件参数初始化
        /// </summary>
        /// <param name="coefProcessingType">当前处理过程</param>
        public CoefUploadProcessingEventArgs(CoefProcessingType coefProcessingType)
        {
            // The processing stage is fixed at construction, and nothing can change it afterwards.
            _coefProcessingType = coefProcessingType;
        }
    }

    /// <summary>
    /// 系数上传状态改变事件参数类
    /// </summary>
    public class CoefUploadPercentChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 当前系数传送进度
        /// </summary>
        public int CurPercent { get { return _curPercent; } }

        /// <summary>
        /// No range is enforced here. Whatever the caller passes, including values below 0 or above
        /// 100, is reported unchanged as the percentage.
        /// </summary>
        private int _curPercent = 0;

        /// <summary>
        /// 系数上传状态改变事件初始化
        /// </summary>
        /// <param name="curPercent"></param>
        public CoefUploadPercentChangedEventArgs(int curPercent)
        {
            // The percent is stored as given; clamping or rounding, if any, must happen before
            // this event argument is built.
            _curPercent = curPercent;
        }
    }

    /// <summary>
    /// 协议封装结果改变事件参数类
    /// </summary>
    public class ProtocolEncapsulationResultChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 当前协议封装结果
        /// </summary>
        public bool ResultData { get { return _resultData; } }

        /// <summary>
        /// This default is always overwritten by the constructor argument.
        /// </summary>
        private bool _resultData = false;

        /// <summary>
        /// 协议封装结果改变事件参数初始化
        /// </summary>
        /// <param name="resultData">当前协议封装结果</param>
        public ProtocolEncapsulationResultChangedEventArgs(bool resultData)
        {
            // A true value reports that encapsulation succeeded, and false reports that it failed.
            // There is no third state, so an unknown outcome cannot be represented.
            _resultData = resultData;
        }
    }

    /// <summary>
    /// 产品打包结果改变事件参数
    /// </summary>
    public class ProtocolPackageResultChangedEventArgs : EventArgs
    {
        /// <summary>
        /// This type follows the same pattern as the other bool result arguments: a read-only flag
        /// set once by the constructor.
        /// </summary>
        public bool ResultData { get { return _resultData; } }
        /// <summary>
        /// The false default is always replaced by the constructor.
        /// </summary>
        private bool _resultData = false;
        /// <summary>
        /// The constructor has a single statement that stores the package result.
        /// </summary>
        public ProtocolPackageResultChangedEventArgs(bool resultData) { _resultData = resultData; }
    }

    /// <summary>
    /// Http请求结果改变事件参数类
    /// </summary>
    public class HttpRequestResultChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 当前请求结果
        /// </summary>
        public bool ResultData { get { return _resultData; } }

        /// <summary>
        /// The constructor always replaces this default.
        /// </summary>
        private bool _resultData = false;

        /// <summary>
        /// 请求结果改变事件参数初始化
        /// </summary>
        /// <param name="resultData">当前请求结果</param>
        public HttpRequestResultChangedEventArgs(bool resultData)
        {
            // The HTTP request outcome is reduced to one success flag, so any status or error
            // detail is not carried with it.
            _resultData = resultData;
        }
    }

    /// <summary>
    /// mcu请求页的结果改变事件参数
    /// </summary>
    public class McuRequestResultChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 当前请求结果
        /// </summary>
        public bool ResultData { get { return _resultData; } }

        /// <summary>
        /// The constructor always replaces this default.
        /// </summary>
        private bool _resultData = false;

        /// <summary>
        /// 请求页结果改变事件参数初始化
        /// </summary>
        /// <param name="resultData">当前请求页结果</param>
        public McuRequestResultChangedEventArgs(bool resultData)
        {
            // The page request outcome from the MCU is stored as one flag that cannot be changed
            // afterwards.
            _resultData = resultData;
        }
    }

    /// <summary>
    /// 协议封装压入结果改变事件参数
    /// </summary>
    public class ProtocolEncapsulationSendDataResultChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 是否传输系数成功标识
        /// </summary>
        public bool ResultData { get { return _resultData; } }

        /// <summary>
        /// 获取传输失败的模组信息及其系数
        /// </summary>
        public Dictionary<string, QueueCorrectionCofeOriginal> FailData { get { return _failData; } }

        /// <summary>
        /// 获取传输成功的模组集合信息
        /// </summary>
        public List<string> SuccessData { get { return _successData; } }

        /// <summary>
        /// The success list and the failure map start as null and stay null when the caller omits
        /// them.
        /// </summary>
        private bool _resultData = false;
        /// <summary>
        /// Subscribers must check SuccessData for null before enumerating it, because the
        /// constructor's optional parameter defaults to null.
        /// </summary>
        private List<string> _successData = null;
        /// <summary>
        /// This dictionary is keyed by a module identifier string, and each value is the original
        /// queued coefficient data that failed to transfer. It may be null when not supplied.
        /// </summary>
        private Dictionary<string, QueueCorrectionCofeOriginal> _failData = null;
        /// <summary>
        /// 系数传输压入结果初始化
        /// </summary>
        /// <param name="resultData">压入结果</param>
        public ProtocolEncapsulationSendDataResultChangedEventArgs(bool resultData, List<string> successData = null, Dictionary<string, QueueCorrectionCofeOriginal> failData = null)
        {
            // Only resultData is required. Calling the constructor with just true gives null for
            // both SuccessData and FailData, not empty collections.
            _resultData = resultData;
            // The caller's list reference is stored as-is, so later changes the caller makes to
            // that list show through SuccessData.
            this._successData = successData;
            // The dictionary reference is kept as-is, so later changes by the caller show through
            // FailData.
            this._failData = failData;
        }
    }

    /// <summary>
    /// 中止后改变数据的参数
    /// </summary>
    public class ResumeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 获取传输失败的模组信息及其系数
        /// </summary>
        internal Dictionary<string, QueueCorrectionCofeOriginal> FailData = null;

        /// <summary>
        /// 获取传输成功的模组集合信息
        /// </summary>
        internal List<string> SuccessData = null;
        /// <summary>
        /// 服务
        /// </summary>
        internal ILCTServerBaseProxy ServerProxy = null;
        /// <summary>
        /// 上传类型
        /// </summary>
        internal ISingleCoefUploadStrategy UploadStrategy = null;

        /// <summary>
        /// This field holds the upload implementation object that goes with UploadStrategy and
        /// BaseCoefUpload. Like the other fields here, any code in the assembly can reassign it
        /// after construction.
        /// </summary>
        internal ISingleCoefUploadImp UploadTypeImp = null;
        /// <summary>
        /// 上传基类
        /// </summary>
        internal BaseSingleCoefUpload BaseCoefUpload = null;
        /// <summary>
        /// 结果改变后改变数据
        /// </summary>
        /// <param name="successData"></param>
        /// <param name="failData"></param>
        internal ResumeChangedEventArgs(List<string> successData, Dictionary<string, QueueCorrectionCofeOriginal> failData,ILCTServerBaseProxy serverProxy, BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ISingleCoefUploadStrategy uploadStrategy)
        {
            // The parameter order differs from the field order: uploadStrategy is the last
            // argument, and uploadTypeImp comes before it. Swapping them in a call compiles only
            // if the two interface types are compatible, so match each argument by name.
            this.SuccessData = successData;
            this.FailData = failData;
            // The proxy is stored next to the partial results so that a resumed upload can reuse
            // the same server connection object together with the failed set.
            this.ServerProxy = serverProxy;
            this.UploadStrategy = uploadStrategy;
            this.UploadTypeImp = uploadTypeImp;
            this.BaseCoefUpload = baseCoefUpload;
        }
    }

    /// <summary>
    /// 较正系数上传状态改变事件参数类
    /// </summary>
    public class CoefUploadProcessingInfoEventArgs : EventArgs
    {
        /// <summary>
        /// 当前处理信息
        /// </summary>
        public string InfoMsg { get { return _infoMsg; } }

        /// <summary>
        /// The default is string.Empty, but the constructor stores its argument unchecked, so
        /// InfoMsg can still be null if null is passed.
        /// </summary>
        private string _infoMsg = string.Empty;

        /// <summary>
        /// 系数上传状态改变事件初始化
        /// </summary>
        /// <param name="infoMsg"></param>
        public CoefUploadProcessingInfoEventArgs(string infoMsg)
        {
            // The message text is taken as given and is not translated or formatted here.
            _infoMsg = infoMsg;
        }
    }
    #endregion

    #region 类
    /// <summary>
    /// 上一次Gammatable及亮度数据
    /// </summary>
    public class LastGammaBright
    {
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProp = new ScanBoardProperty();
        /// <summary>
        /// 上一次gammatable
        /// </summary>
        public byte[] LastGammaTable = null;
        /// <summary>
        /// 上一次gammatable
        /// </summary>
        public byte[] LastGreenGammaTable = null;
        /// <summary>
        /// 上一次bluecoefarray
        /// </summary>
        public byte[] LastBlueGammaTable = null;
        /// <summary>
        /// 上一次gammatable
        /// </summary>
        public byte[] LastExtendGammaTable = null;
        /// <summary>
        /// 上一次gammatable
        /// </summary>
        public byte[] LastExtendGreenGammaTable = null;
        /// <summary>
        /// 上一次bluecoefarray
        /// </summary>
        public byte[] LastExtendBlueGammaTable = null;
        /// <summary>
        /// 是否进入校正
        /// </summary>
        public bool IsEnterCorrenct = false;
        /// <summary>
        /// 水平分割块数
        /// </summary>
        public int DivideModWidth = 0;
        /// <summary>
        /// 垂直分割块数
        /// </summary>
        public int DivideModHeight = 0;
        /// <summary>
        /// 扫描板HD
        /// </summary>
        public HDEnableMode HDMode = HDEnableMode.HD_None;
    }

    /// <summary>
    /// 扫描板选中区域较正系数信息
    /// </summary>
    public class ScanBoardSelRectCoefInfo
    {
        /// <summary>
        /// 扫描板信息
        /// </summary>
        /// 
        public ScanBoardRegionInfo ScanBoardInfo;
        /// <summary>
        /// 扫描板区域矩形较正系数映射列表
        /// </summary>
        public List<ScanBoardRectCoefMapping> CoefMapping;
    }

    /// <summary>
    /// 扫描板区域矩形较正系数映射
    /// </summary>
    public class ScanBoardRectCoefMapping
    {
        /// <summary>
        /// 扫描板选中区域
        /// </summary>
        public Rectangle ScanBoarSelRect;
        /// <summary>
        /// 较正系数
        /// </summary>
        public byte[] Coefficients;
    }

    /// <summary>
    /// 线程参数封装类
    /// </summary>
    public class DVIThreadPara
    {
        /// <summary>
        /// LED屏显示信息表
        /// </summary>
        public List<ILEDDisplayInfo> ledDisplayList;

        /// <summary>
        /// 显示屏索引
        /// </summary>
        public int screenIndex;

        /// <summary>
        /// 亮度参数集合
        /// </summary>
        public List<WriteCoefficientInfo> coefficientInfo;
    }

    /// <summary>
    /// 更新的时候校验扫描板flash的参数
    /// </summary>
    public class FlashCheckParams
    {
        /// <summary>
        /// 校正系数列表
        /// </summary>
        public List<UpdateCoefParams> UpdateCoefs { get; set; }
        /// <summary>
        /// 总数
        /// </summary>
        public int SumCount { get; set; }
        /// <summary>
        /// 当前下标
        /// </summary>
        public int Index { get; set; }
    }
    #endregion

    #region 全局函数

    /// <summary>
    /// 读取数据类型事件参数类
    /// </summary>
    public class DatabaseChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 当前数据库名
        /// </summary>
        public string DatabaseName { get { return _databaseName; } }
        /// <summary>
        /// 当前数据库类型
        /// </summary>
        public DataBaseType DataBaseType { get { return _databaseType; } }

        /// <summary>
        /// This default and the one below are always overwritten by the only constructor.
        /// </summary>
        private string _databaseName = "";
        private DataBaseType _databaseType = DataBaseType.Screen;

        /// <summary>
        /// 读取数据类型事件初始化
        /// </summary>
        /// <param name="databaseName">当前数据库名</param>
        /// <param name="databaseType">当前数据库类型</param>
        public DatabaseChangedEventArgs(string databaseName, DataBaseType databaseType)
        {
            // The name is stored without validation, so an empty or null name passes through to
            // subscribers.
            _databaseName = databaseName;
            _databaseType = databaseType;
        }

    }

    /// <summary>
    /// 读取系数完成事件参数类
    /// </summary>
    public class CompletedCoefsEventArgs : EventArgs
    {
        /// <summary>
        /// This field has no initializer; the only constructor always assigns it.
        /// </summary>
        private ReadCoefsError _result;
        /// <summary>
        /// 读取系数结果
        /// </summary>
        public ReadCoefsError Result { get { return _result; } }

        /// <summary>
        /// Set only through the constructor; the list reference is shared with the caller.
        /// </summary>
        private List<WriteCoefficientInfo> _coefsInfoList = null;
        /// <summary>
        /// 当前系数信息
        /// </summary>
        public List<WriteCoefficientInfo> CoefsInfoList { get { return _coefsInfoList; } }

        /// <summary>
        /// 低亮度系数信息
        /// </summary>
        public List<WriteCoefficientInfo> LowLumCoefsInfoList { get; set; }
        /// <summary>
        /// 系数类型
        /// </summary>
        public CoefType CoefType { get; set; }

        /// <summary>
        /// 读取系数完成时间参数初始化
        /// </summary>
        /// <param name="result">读取系数结果</param>
        /// <param name="coefsInfoList">当前系数信息集合</param>
        /// <param name="lowlumcoefsInfoList">低亮度系数信息</param>
        public CompletedCoefsEventArgs(ReadCoefsError result, List<WriteCoefficientInfo> coefsInfoList, List<WriteCoefficientInfo> lowlumcoefsInfoList)
        {
            // This records the read outcome, which subscribers should check before using the
            // lists.
            _result = result;
            _coefsInfoList = coefsInfoList;
            // Unlike CoefsInfoList, this goes through a public setter, so subscribers can replace
            // the low-luminance list after the event is raised.
            LowLumCoefsInfoList = lowlumcoefsInfoList;
        }

    }

    /// <summary>
    /// 读取加强线完成事件参数类
    /// </summary>
    public class CompletedAdjustLineEventArgs : EventArgs
    {
        /// <summary>
        /// Assigned only by the constructor.
        /// </summary>
        private ReadCoefsError _result;
        /// <summary>
        /// 读取系数结果
        /// </summary>
        public ReadCoefsError Result { get { return _result; } }

        /// <summary>
        /// The constructor's isExistDb argument sets this flag, which tells whether the adjustment
        /// lines came from stored database data.
        /// </summary>
        private bool _isExistDB;
        /// <summary>
        /// 是否为读取数据库数据
        /// </summary>
        public bool IsExistDB { get { return _isExistDB; } }

        /// <summary>
        /// The selected module areas are passed by reference and may be null if the caller supplies
        /// null.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _selectScanbdAreaInfo = null;
        /// <summary>
        /// 选中的模组信息
        /// </summary>
        public List<ScanBoardSelectedAreaInfo> SelectScanbdAreaInfo { get { return _selectScanbdAreaInfo; } }

        /// <summary>
        /// The adjust-line output list is also shared with the caller and is not copied.
        /// </summary>
        private List<OutputCoefficientInfo> _adjustLineInfoList = null;
        /// <summary>
        /// 辅助调节线信息
        /// </summary>
        public List<OutputCoefficientInfo> AdjustLineInfoList { get { return _adjustLineInfoList; } }

        /// <summary>
        /// 读取系数完成事件初始化
        /// </summary>
        /// <param name="result">读取系数结果</param>
        /// <param name="isExistDb">是否为读取数据库数据</param>
        /// <param name="selectScanbdAreaInfo">选中的模组信息</param>
        /// <param name="adjustLineInfoList">辅助调节线信息</param>
        public CompletedAdjustLineEventArgs(ReadCoefsError result, bool isExistDb, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, List<OutputCoefficientInfo> adjustLineInfoList)
        {
            // All four values are stored directly, with no null checks or copying.
            _result = result;
            _isExistDB = isExistDb;
            _selectScanbdAreaInfo = selectScanbdAreaInfo;
            _adjustLineInfoList = adjustLineInfoList;
        }
    }

    /// <summary>
    /// 矩阵调节完成事件参数类
    /// </summary>
    public class CompletedAdjustMatrixEventArgs : EventArgs
    {
        /// <summary>
        /// Assigned only by the constructor; true reports that the matrix adjustment succeeded.
        /// </summary>
        private bool _result;
        /// <summary>
        /// 矩阵调节结果
        /// </summary>
        public bool Result { get { return _result; } }

        /// <summary>
        /// The adjusted coefficient list is kept by reference.
        /// </summary>
        private List<WriteCoefficientInfo> _coefsInfoList = null;
        /// <summary>
        /// 当前系数信息
        /// </summary>
        public List<WriteCoefficientInfo> CoefsInfoList { get { return _coefsInfoList; } }

        /// <summary>
        /// The reference coefficients used for the matrix adjustment are held separately from the
        /// adjusted list, so subscribers can compare or restore them.
        /// </summary>
        private List<WriteCoefficientInfo> _refCoefsInfoList = null;
        /// <summary>
        /// 矩阵参考系数信息
        /// </summary>
        public List<WriteCoefficientInfo> RefCoefsInfoList { get { return _refCoefsInfoList; } }

        /// <summary>
        /// 矩阵调节完成事件初始化
        /// </summary>
        /// <param name="result"></param>
        /// <param name="coefsInfoList"></param>
        /// <param name="refCoefsInfoList"></param>
        public CompletedAdjustMatrixEventArgs(bool result, List<WriteCoefficientInfo> coefsInfoList, List<WriteCoefficientInfo> refCoefsInfoList)
        {
            // The constructor stores the three values without checking them.
            _result = result;
            _coefsInfoList = coefsInfoList;
            _refCoefsInfoList = refCoefsInfoList;
        }

    }

    /// <summary>
    /// 矩阵改变参数类
    /// </summary>
    public class AdjustMatrixChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The matrix reference comes from MatrixLibrary and is stored without copying, so later
        /// changes to the same object are visible through this property.
        /// </summary>
        private Matrix _matrix;
        /// <summary>
        /// 矩阵
        /// </summary>
        public Matrix Matrix { get { return _matrix; } }

        /// <summary>
        /// 矩阵改变参数初始化
        /// </summary>
        /// <param name="matrix"></param>
        public AdjustMatrixChangedEventArgs(Matrix matrix)
        {
            // The matrix is stored exactly as passed.
            _matrix = matrix;
        }
    }

    /// <summary>
    /// 较正进度显示方式改变参数类
    /// </summary>
    public class CorrectionDisplayMethedEventArgs : EventArgs
    {
        /// <summary>
        /// The false initializer is always replaced by the constructor, and the public setter lets
        /// subscribers change the value afterwards.
        /// </summary>
        public bool IsCorrectThree { get; set; } = false;
        /// <summary>
        /// 较正进度显示初始化
        /// </summary>
        /// <param name="isCorrectThree"></param>
        public CorrectionDisplayMethedEventArgs(bool isCorrectThree)
        {
            // The display-mode flag is copied from the argument.
            IsCorrectThree = isCorrectThree;
        }
    }

    /// <summary>
    /// 扫描板亮色度校正模式改变事件参数
    /// </summary>
    public class CorrectionSwitchChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Whether correction is enabled, fixed at construction because this property has no
        /// setter.
        /// </summary>
        private bool _isEnable = false;
        /// <summary>
        /// 亮色度修正是否打开
        /// </summary>
        public bool IsEnable { get { return _isEnable; } }

        /// <summary>
        /// Both constructors assign this field, so the Community default is never observed.
        /// </summary>
        private CorrectType _correctionMode = CorrectType.Community;
        /// <summary>
        /// 系数较正模式
        /// </summary>
        public CorrectType CorrectionMode
        {
            // Unlike IsEnable, the correction mode has a public setter, so a subscriber can change
            // it on the shared argument object.
            get { return _correctionMode; }
            set { _correctionMode = value; }
        }

        /// <summary>
        /// The default true is always replaced by either constructor.
        /// </summary>
        private bool _isChromaCorrentionLowGray = true;
        /// <summary>
        /// 是否要进行色度修正
        /// </summary>
        public bool IsChromaCorrentionLowGray
        {
            get { return _isChromaCorrentionLowGray; }
            set { _isChromaCorrentionLowGray = value; }
        }

        /// <summary>
        /// 是否打开亮暗线校正
        /// </summary>
        public bool IsEnableBrightDarkLine { get; set; }

        /// <summary>
        /// 打开全灰阶校正
        /// </summary>
        public bool IsEnableTotalGrayScale { get; set; }

        /// <summary>
        /// 亮色度模式改变事件初始化
        /// </summary>
        public CorrectionSwitchChangeEventArgs(bool isEnable, CorrectType correctionMode, bool isChromaCorrentionLowGray)
        {
            // This constructor leaves IsEnableBrightDarkLine and IsEnableTotalGrayScale false
            // unless a caller sets them afterwards.
            _isEnable = isEnable;
            _correctionMode = correctionMode;
            _isChromaCorrentionLowGray = isChromaCorrentionLowGray;
        }

        /// <summary>
        /// 亮色度模式改变事件初始化
        /// </summary>
        public CorrectionSwitchChangeEventArgs(ScanBoardProperty scanbd)
        {
            // The scanbd argument must not be null, because reading its first property would throw
            // a NullReferenceException.
            _isEnable = scanbd.IsEnableCalibration;
            _correctionMode = scanbd.CorrectionMode;
            _isChromaCorrentionLowGray = scanbd.IsChromaCorrentionLowGray;
            // Only this constructor fills the bright/dark line and full gray-scale flags, taken
            // from the scan board property.
            this.IsEnableBrightDarkLine = scanbd.IsEnableBrightDarkLine;
            this.IsEnableTotalGrayScale = scanbd.IsEnableTotalGrayScale;
        }
    }

    /// <summary>
    /// 亮度校正一致性系数上传改变属性参数
    /// </summary>
    public class AutoCorrectLightUploadEventArgs : EventArgs
    {
        /// <summary>
        /// 获取亮度校正一致性系数上传状态
        /// </summary>
        public bool AutoCorrectLightUpload { get; set; }

        /// <summary>
        /// 属性参数初始化
        /// </summary>
        /// <param name="autoCorrectLightUpload"></param>
        public AutoCorrectLightUploadEventArgs(bool autoCorrectLightUpload)
        {
            // The upload state flag is copied once here, and its public setter allows it to be
            // changed later.
            this.AutoCorrectLightUpload = autoCorrectLightUpload;
        }
    }

    /// <summary>
    /// 模组flash读取存储参数封装类
    /// </summary>
    public class ModuleFlashOperateStoreParams
    {
        /// <summary>
        /// 矩形框包含扫描板队列
        /// </summary>
        public List<ScanBoardRegionInfo> RectContainScanBdList = null;

        /// <summary>
        /// 当前读取内码
        /// </summary>
        public int CurReadIndex = 0;

        /// <summary>
        /// 硬体校验和
        /// </summary>
        public ushort HardwareCheckSum = 0;

        /// <summary>
        /// 软体校验和
        /// </summary>
        public ushort SoftwareCheckSum = 0;

        /// <summary>
        /// 操作等待轮次
        /// </summary>
        public int WaitUnit = 0;

        /// <summary>
        /// 模组flash操作类型
        /// </summary>

        public ModuleFlashOperation ModuleOperation = ModuleFlashOperation.Idle;
    }
    #endregion
}
