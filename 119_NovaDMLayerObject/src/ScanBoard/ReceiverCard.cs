/*
 * Holds data models for a scan board receiver card and the items shown with it in the UI.
 * LowGrayCorrectPropertySet and Program copy chosen properties into another instance through
 * CopyTo, and their Clone methods build a fresh instance and fill it that way. Program raises
 * PropertyChanged for its bound properties so WPF views refresh. ReceiverCard gathers variable,
 * constant, calibration and program data. Its SyncProperties and Update methods derive factory
 * info, module flash layout, data group counts and shift units from
 * ConstData.CabinetConstructionInfo, so that structure must be filled in before they are called.
 */
using Common.Log;
using Common.Params;
using Common.Public.Enums;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.DMLayer.Object.DetectPointConfig;
using Nova.DMLayer.Object.ModuleFlash;
using Nova.DMLayer.Object.CapabilityParam;
using Nova.DMLayer.Object.ScanBoard.Mode;
using Nova.DMLayer.Object.TemperatureCalibration;
using Nova.SampleFrameWork.Cache;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 低灰点校正属性集合
    /// </summary> 
    public class LowGrayCorrectPropertySet : BasicCorrectProperSet, IDeepCopyReferenceType<LowGrayCorrectPropertySet>, IDeepCloneable<LowGrayCorrectPropertySet>
    {
        /// <summary>
        /// 深拷贝
        /// </summary> 
        public new LowGrayCorrectPropertySet Clone()
        {
            // The new keyword hides the base Clone rather than overriding it, so a call made
            // through a BasicCorrectProperSet reference reaches the base method, not this one.
            LowGrayCorrectPropertySet obj = new LowGrayCorrectPropertySet();
            // obj was just created and is non-null, so CopyTo returns true and the null branch is
            // not reached from here.
            if (!CopyTo(obj))
            {
                return null;
            }
            return obj;
        }

        /// <summary>
        /// 属性拷贝入
        /// </summary> 
        public bool CopyTo(LowGrayCorrectPropertySet obj)
        {
            // A null target gives false instead of throwing, and Clone turns that into a null
            // result.
            if (obj == null)
            {
                return false;
            }
            // Each of the fourteen properties is assigned one by one, so a property added to the
            // set must also be added here or clones keep its default.
            LowGrayCorrectPropertySet target = obj;
            target.CorrectType = this.CorrectType;
            target.CorrectResult = this.CorrectResult;
            target.CorrectTime = this.CorrectTime;
            target.CorrectTemperature = this.CorrectTemperature;
            target.ResultVisbility = this.ResultVisbility;
            target.CorrectOperationVisibility = this.CorrectOperationVisibility;
            target.CorrectOperationIcon = this.CorrectOperationIcon;
            target.CorrectGuidance = this.CorrectGuidance;
            target.CorrectLoseEfficacy = this.CorrectLoseEfficacy;
            target.GrayScale = this.GrayScale;
            target.IsSampleTemperatureVisbility = this.IsSampleTemperatureVisbility;
            target.CorrectTypeIndex = this.CorrectTypeIndex;
            target.CorrectResultIndex = this.CorrectResultIndex;
            target.CorrectResultType = this.CorrectResultType;

            return true;
        }
    }

    /// <summary>
    /// 节目文件
    /// </summary>
    public class Program : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; each setter passes its own name
        /// string, which must match the property name for bindings to pick the change up.
        /// </summary>
        protected internal virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Mark, Number, PrograTime, ProgramName, FileModel, Version and the three loading flags
        /// notify on every set, even when the value is unchanged; auto-properties such as
        /// ProgramFilePath never notify.
        /// </summary>
        bool mark = false;
        /// <summary>
        /// 是否被选中
        /// </summary> 
        public bool Mark
        {
            get { return mark; }
            set
            {
                this.mark = value;
                OnPropertyChanged("Mark");
            }
        }

        /// <summary>
        /// 序号 
        /// </summary>
        private int number;
        public int Number 
        {
            get 
            { 
                return this.number; 
            }
            set 
            {
                this.number = value;
                OnPropertyChanged("Number");
            }
        }

        /// <summary>
        /// 节目创建时间
        /// </summary> 
        private string prograTime;
        public string PrograTime
        {
            get { return prograTime; }
            set
            {
                this.prograTime = value;
                OnPropertyChanged("PrograTime");
            }
        }

        private string programName;
        /// <summary>
        /// 节目名称
        /// </summary>
        public string ProgramName
        {
            get 
            {
                return this.programName;
            }
            set 
            {
                this.programName = value;
                OnPropertyChanged("ProgramName");
            }
        }
        /// <summary>
        /// 文件的绝对路径
        /// </summary>
        public string ProgramFilePath { get; set; }

        /// <summary>
        /// 节目ini文件路径
        /// </summary>
        public string ProgramIniFilePath { get; set; }

        /// <summary>
        /// 包含扩展名的节目名
        /// </summary>
        public string ProgramNameWithExtension { get; set; }

        /// <summary>
        /// 文件类型标记 
        /// </summary>
        public string FileTypeStr { get; set; }

        private string fileModel;
        /// <summary>
        /// 文件标识 
        /// </summary>
        public string FileModel
        {
            get 
            {
                return this.fileModel;
            }
            set 
            {
                this.fileModel = value;
                OnPropertyChanged("FileModel");
            }
        }

        private string version;
        /// <summary>
        /// 版本号 
        /// </summary>
        public string Version
        {
            get 
            {
                return this.version;
            }
            set 
            {
                this.version = value; 
                OnPropertyChanged("Version");
            }
        }

        public ScanCardIni IniInfo { get; set; }

        /// <summary>
        /// 依赖环境信息
        /// </summary>
        public NCPServerCore.Scripts.Models.HardwareUpgrades HardwareInfo { get; set; }

        /// <summary>
        /// IsLoading, IsLoaded and IsLoadedFailed are separate flags, and nothing in this class
        /// keeps them consistent with one another, so whoever loads the file info has to set each
        /// one.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// 信息正在加载
        /// </summary>
        public bool IsLoading
        {
            get { return this.isLoading; }
            set
            {
                this.isLoading = value;
                OnPropertyChanged("IsLoading");
            }
        }

        /// <summary>
        /// 文件信息是否加载成功
        /// </summary>
        private bool isLoaded;
        public bool IsLoaded
        {
            get
            {
                return isLoaded;
            }
            set
            {
                isLoaded = value;
                OnPropertyChanged("IsLoaded");
            }
        }

        /// <summary>
        /// 文件信息是否加载失败
        /// </summary>
        private bool isLoadedFailed;
        public bool IsLoadedFailed { get { return isLoadedFailed; } set { isLoadedFailed = value; OnPropertyChanged("IsLoadedFailed"); } }

        /// <summary>
        /// 文件依赖MCU版本
        /// </summary>
        public string MCUVersion { get; set; }

        /// <summary>
        /// MCU版本说明
        /// </summary>
        public string MCUNote { get; set; }

        /// <summary>
        /// 文件依赖FPGA版本
        /// </summary>
        public string FPGAVersion { get; set; }

        /// <summary>
        /// FPGA版本说明
        /// </summary>
        public string FPGANote { get; set; }

        /// <summary>
        /// 文件的支持芯片
        /// </summary>
        public List<NCPServerCore.Scripts.Models.ChipInfo> SupportChips { get; set; } = new List<NCPServerCore.Scripts.Models.ChipInfo>();

        /// <summary>
        /// XML序列化忽略属性 - 文件夹ID
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public string FolderId { get; set; }

        /// <summary>
        /// 显示名
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This returns an empty string while ProgramName is still null.
            return this.ProgramName ?? string.Empty;
        }
        /// <summary>
        /// 属性拷贝入
        /// </summary> 
        public bool CopyTo(Program obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only the names, paths, type marker, model, version, selection, number, time and
            // FolderId are copied; IniInfo, HardwareInfo, the MCU and FPGA fields, SupportChips
            // and the loading flags keep the target's existing values.
            Program target = obj;
            target.ProgramName = this.ProgramName;
            target.ProgramFilePath = this.ProgramFilePath;
            target.ProgramIniFilePath = this.ProgramIniFilePath;
            target.ProgramNameWithExtension = this.ProgramNameWithExtension;
            target.FileTypeStr = this.FileTypeStr;
            target.FileModel = this.FileModel;
            target.Version = this.Version;
            target.Mark = this.Mark;
            target.Number = this.Number;
            // PrograTime is written straight to the backing field, so the target raises no
            // PrograTime notification, while the other notifying properties copied here do.
            target.prograTime = this.PrograTime;
            target.FolderId = this.FolderId;
            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary> 
        public Program Clone()
        {
            Program obj = new Program();
            // CopyTo fails only for a null target, and a new Program is never null, so Clone
            // returns a filled copy here.
            if (!CopyTo(obj))
                return null;
            return obj;
        }
    }

    /// <summary>
    /// 接收卡相关信息 --对应NCP.ReceiverCard_ManageModule表
    /// </summary> 
    public class ReceiverCard : NormalSingleton<ReceiverCard>, IJsonFormatter, IDeepCopyReferenceType<ReceiverCard>, IDeepCloneable<ReceiverCard>
    {
        #region 静态方法
        /// <summary>
        /// 芯片类型
        /// </summary>
        public ChipMode ChipModlEnum { get; set; } = ChipMode.UNKNOWN;

        /// <summary>
        /// Serialized under the JSON name "version" rather than the property name.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "version")]
        public int Version { get; set; } = 0;
        #endregion

        #region 序列化 变量定义
        /// <summary>
        /// 用于存放不同模式id对应的模式头文件数据 -- key对应的是Id,byte[]对应是二进制数据
        /// 用于不同模式下写入模式数据，大小（register）
        /// </summary>
        public Dictionary<string, byte[]> dicModeBin = new Dictionary<string, byte[]>();
        /// <summary>
        /// ChipParams and the list members are created by initializers, so a new card has them
        /// non-null until a caller assigns null.
        /// </summary>
        public ChipParam ChipParams { set; get; } = new ChipParam();
        public ControlParam ControlParam { get; set; } = new ControlParam();
        /// <summary>
        /// 第三方APP标识
        ///  true -- 第3方APP
        ///  false-- 标准的 APP, 默认情况
        /// </summary>
        public bool Is3thApp { get; set;} = false;
        /// <summary>
        /// 接收卡修正/版本信息
        /// </summary>
        public List<RevisionInfo> RevisionInfos { get; set; } = new List<RevisionInfo>();
        /// <summary>
        /// 箱体文件版本信息
        /// </summary>
        public List<CabinetFileVersionInfo> CabinetFileVersionInfo { get; set; } = new List<CabinetFileVersionInfo>();
        /// <summary>
        /// 各种模式的校准系数数据
        /// </summary>
        public CalibrationData CalibrationData { get; set; } = new CalibrationData();
        /// <summary>
        /// 多模式，高灰点亮度差异数据
        /// </summary>
        public DisplayMarkInfo DisplayMarkInfo { get; set; } = new DisplayMarkInfo();
        /// <summary>
        /// 校准报告节点信息
        /// </summary>
        public CalibrationReportInfo CalibrationReportInfo { get; set; } = new CalibrationReportInfo();
        #endregion

        /// <summary>
        /// 是否开启数字证书（控制字配置）
        /// </summary>
        public bool GuidEnabled { get; set; } = true;
        /// <summary>
        /// 初始化
        /// </summary> 
        public ReceiverCard()
        {
            // Field initializers run before this body, so ControlParam and CalibrationData,
            // already created by their initializers, are replaced here by second instances. CopyTo
            // later relies on VarData, ConstData, Scanboard02Info and CabinetPlanConfig being
            // non-null as set here.
            VarData = new ReceiverCardVarData();
            ConstData = new ReceiverCardConstData();
            PreciseGrayscalesList = new List<PreciseGrayscaleCoef>();
            NcpSpace = new NcPSoftSpaceMode();
            TempCalibrationInfo = new TemperatureCalibrationInfo();
            TemperatureCalibrationInfoNew = new TemperatureCalibration.TemperatureCalibrationInfoNew();
            DetectPointConfig = new DetectPointConfigParam();
            MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
            MutiModeBrightnessOverDive = new MutiModeBrightnessOverDive();
            ChipListImageQuality = new Dictionary<object, object>();
            ControlParam = new ControlParam();
            Scanboard02Info = new ReceiverCard02Info();
            CalibrationData = new CalibrationData();
            CabinetPlanConfig = new CabinetPlanConfig();
        }

        /// <summary>
        /// 批次类型
        /// </summary>
        public ObservableCollection<object> BatchNumberModels { get; set; }

        /// <summary>
        /// 是否旋转 
        /// </summary>
        public bool IsRotate { get; set; }
        public object Chip { get; set; }
        public List<object> ChipList { get; set; }

        public Dictionary<object, object> ChipListImageQuality { get; set; }

        /// <summary>
        /// 用于接收卡模式集合
        /// </summary>
        public string[] Modes { get; set; }

        public int SelectChipModelIndex { get; set; }

        public List<object> ModelCommonParams { get; set; }

        /// <summary>
        /// 芯片版本
        /// </summary> 
        public string ChipVersion { get; set; }

        /// <summary>
        /// FreqVersion and IsVsFreqMode wrap plain nullable fields with no notification or checks;
        /// both stay null until set, and CopyTo carries over FreqVersion but not IsVsFreqMode.
        /// </summary>
        private FreVerionEnum? freqVersion;
        /// <summary>
        /// 接收卡频率版本
        /// </summary> 
        public FreVerionEnum? FreqVersion
        {
            get
            {
                return freqVersion;
            }
            set
            {
                freqVersion = value;
            }
        }

        private bool? isVsFreqMode;
        public bool? IsVsFreqMode
        {
            get
            {
                return isVsFreqMode;

            }
            set
            {
                isVsFreqMode = value;
            }
        }

        /// <summary>
        /// 接收卡变量信息
        /// </summary> 
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "varData")]
        public ReceiverCardVarData VarData { get; set; }

        /// <summary>
        /// 接收卡常数信息
        /// </summary> 
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "constData")]
        public ReceiverCardConstData ConstData { get; set; }

        /// <summary>
        /// scanboard2 信息
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "scanboard02AddressInfo")]
        public ReceiverCard02Info Scanboard02Info { get; set; }

        /// <summary>
        /// 关联的节目对应的文件模型,和UI关联
        /// </summary> 
        public Program Program { get; set; }


        /// <summary>
        /// 接收卡软空间数据
        /// </summary>
        public NcPSoftSpaceMode NcpSpace { get; set; }

        /// <summary>
        /// 接收卡超高灰精准灰度校正系数集
        /// </summary>
        public List<PreciseGrayscaleCoef> PreciseGrayscalesList { get; set; }

        /// <summary>
        /// 因为温度校准数据需要存储到平台数据库，所以需要序列化到json
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "tempCalibrationInfo")]
        public TemperatureCalibrationInfo TempCalibrationInfo { get; set; }
        /// <summary>
        /// 因为温度校准数据需要存储到平台数据库，所以需要序列化到json
        /// 
        /// 数据增改
        /// 校准点ID
        /// ，校准点温差
        /// 校准时的温度
        /// 
        /// 二进制编解码
        /// int ResultLowerLimitTemperature { get; set; }//校正结果下限温度
        /// int ResultUpperLimitTemperature { get; set; }//校正结果上限温度
        /// list<main>校准节点集合
        /// </summary>
        public TemperatureCalibrationInfoNew TemperatureCalibrationInfoNew { get; set; }
        /// <summary>
        /// 芯片类型标记：0 - 2.0芯片，1-3.0芯片，2-通用芯片
        /// </summary> 
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "chipTypeFlag")]
        public int ChipTypeFlag { get; set; }

        /// <summary>
        /// 检测点配置参数
        /// </summary> 
        public DetectPointConfigParam DetectPointConfig { get; set; }
        /// <summary>
        /// 幕墙产品 高灰色差校准
        /// </summary> 
        public MutiModeCalibrationInfo MutiModeCalibrationInfo { get; set; }

        /// <summary>
        /// 读取模式文件中的datas 数据
        /// </summary>
        public Byte[] Bin { get; set; }
        /// <summary>
        /// 多模式扫描配置
        /// </summary>
        public MutiModeBrightnessOverDive MutiModeBrightnessOverDive { get; set; }

        public byte[] CabinetConfigGuid { get; set; }

        #region 方法
        /// <summary>
        /// 属性拷贝入
        /// </summary> 
        public bool CopyTo(ReceiverCard obj)
        {
            // A null target gives false, and Clone and CloneWithoutModulePointsInfo then return
            // null.
            if (obj == null)
            {
                return false;
            }
            ReceiverCard target = obj;
            // VarData, ConstData and Scanboard02Info are cloned without a null check, so each must
            // be non-null on the source or CopyTo throws before the later members are set. Program
            // and the temperature data use ?. and end up null on the target when they are null on
            // the source.
            target.VarData = this.VarData.Clone();
            target.ConstData = this.ConstData.Clone();
            target.Scanboard02Info = this.Scanboard02Info.Clone();
            target.Program = this.Program?.Clone();
            target.TempCalibrationInfo = this.TempCalibrationInfo?.Clone();
            target.TemperatureCalibrationInfoNew = this.TemperatureCalibrationInfoNew?.Clone();
            // DetectPointConfig, MutiModeCalibrationInfo and the RevisionInfos list get their own
            // copies. Apart from CabinetPlanConfig, the other values are shared by reference.
            // Changing MutiModeBrightnessOverDive, CabinetConfigGuid or CalibrationData on a copy
            // also changes the source.
            target.DetectPointConfig = this.DetectPointConfig?.Clone();
            target.MutiModeCalibrationInfo = this.MutiModeCalibrationInfo?.Clone();
            target.MutiModeBrightnessOverDive = this.MutiModeBrightnessOverDive;
            target.FreqVersion = this.FreqVersion;
            target.Version = this.Version;
            target.CabinetConfigGuid = this.CabinetConfigGuid;
            // A null source list stays null on the target rather than becoming an empty list.
            target.RevisionInfos = this.RevisionInfos == null ? null : new List<RevisionInfo>(this.RevisionInfos);
            target.CalibrationData = this.CalibrationData;
            target.GuidEnabled = this.GuidEnabled;
            // CabinetPlanConfig is cloned without ?., so it must be non-null on the source.
            target.CabinetPlanConfig = this.CabinetPlanConfig.Clone();
            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary> 
        public ReceiverCard Clone()
        {
            ReceiverCard obj = new ReceiverCard();
            // CopyTo sets only selected members, so the clone keeps the constructor's fresh
            // objects for the rest, such as ChipParams, ControlParam, NcpSpace,
            // PreciseGrayscalesList, Bin, dicModeBin, ChipTypeFlag and Is3thApp.
            if (!CopyTo(obj))
                return null;
            return obj;
        }

        /// <summary>
        /// 克隆一份不带点信息的ReceiverCard
        /// </summary>
        /// <returns></returns>
        public ReceiverCard CloneWithoutModulePointsInfo()
        {
            // Starts from the same partial copy as Clone, then clears point data on the copy's
            // modules only.
            ReceiverCard receiver = new ReceiverCard();
            if (!CopyTo(receiver))
                return null;

            // ConstData.CabinetConstructionInfo and its ModuleInfos must be non-null here or the
            // loop throws. Each module gets an empty string and an empty array rather than null,
            // so code that iterates them sees zero points.
            foreach (var module in receiver.ConstData.CabinetConstructionInfo.ModuleInfos)
            {
                module.ModulePointInfoStr = "";
                module.ModulePointInfos = new ModulePointInfo[] { };
            }
            return receiver;
        }
        /// <summary>
        /// 组合数据
        /// 
        /// 有些属性信息在其他信息所存在，因此为了取数据方便，部分属性进行了多重存储
        /// </summary>
        public void SyncProperties()
        {
            // 人员信息
            ConstData.FactoryInfo.Author = ConstValue.Instance.Authorizing.UserName;
            // 厂商
            ConstData.FactoryInfo.Manufacture = this.ConstData.CabinetConstructionInfo.FilePropertySet.Manufacturer;
            //厂家编号
            ConstData.FactoryInfo.ManufactureID = this.ConstData.CabinetConstructionInfo.FilePropertySet.ManufacturerId;
            // 文件夹信息
            ConstData.FactoryInfo.FolderId = this.ConstData.CabinetConstructionInfo.FilePropertySet.FolderId;
            // 像素间距
            ConstData.FactoryInfo.PointSpacing = (this.ConstData.CabinetConstructionInfo.PropertySet.PointSpacing?.ToString()) ?? "0.001";
            // 模组的宽和高
            this.ConstData.FactoryInfo.PixelWidth = (uint)this.ConstData.CabinetConstructionInfo.PropertySet.WidthPixel;
            // FactoryInfo acts as a flattened copy of the cabinet construction data and is
            // overwritten on every call. None of these reads is null-checked, so ConstData,
            // FactoryInfo, CabinetConstructionInfo and its PropertySet and FilePropertySet must
            // all exist.
            this.ConstData.FactoryInfo.PixelHeight = (uint)this.ConstData.CabinetConstructionInfo.PropertySet.HeightPixel;
            // 物理宽和高
            this.ConstData.FactoryInfo.WidthSize = this.ConstData.CabinetConstructionInfo.PropertySet.WidthPhysicalSize ?? 0;
            // Unset physical sizes become 0, as do Weight and RatedPower below, while an unset
            // PointSpacing above falls back to the string "0.001".
            this.ConstData.FactoryInfo.HeightSize = this.ConstData.CabinetConstructionInfo.PropertySet.HeightPhysicalSize ?? 0;
            // 重量
            this.ConstData.FactoryInfo.Weight = this.ConstData.CabinetConstructionInfo.PropertySet.Weight ?? 0;
            // 功率
            this.ConstData.FactoryInfo.Power = (float)(this.ConstData.CabinetConstructionInfo.PropertySet.RatedPower ?? 0);
            // 描述
            this.ConstData.FactoryInfo.Description = ConstData.CabinetConstructionInfo.FilePropertySet.Description;
            // 状态
            this.ConstData.FactoryInfo.Status = this.ConstData.CabinetConstructionInfo.FilePropertySet.Status;
            // 获取最新权属状态
            this.ConstData.FactoryInfo.NewState = ConstData.CabinetConstructionInfo.FilePropertySet.NewState;
            // 获取创建时间
            this.ConstData.FactoryInfo.CreateTime = ConstData.CabinetConstructionInfo.FilePropertySet.CreateTime;
            // 获取修改时间
            this.ConstData.FactoryInfo.ModifiedTime = ConstData.CabinetConstructionInfo.FilePropertySet.ModifiedTime;

            // Runs last, so the flash layout is built from the same cabinet structure just
            // mirrored into FactoryInfo.
            SetModuleFlashInfo(); // 【模组FLASH动态更新】设置 闪存初始化 项
        }

        /// <summary>
        /// 设置 模组Flash初始化 项
        /// </summary>
        private void SetModuleFlashInfo()
        {
            // When advanced flash setup is enabled, the whole ModuleFlashInfo, including
            // FlashMessages, and VarData.ModuleCols and ModuleRows stay exactly as they were.
            if (ConstData.ModuleFlashInfo.IsEnableFlashAdvance) // 如果启用了网页端设置的功能，则不自动设置任何值
            {
                return;
            }

            // If there is no structure or Verify rejects it, ModuleFlashInfo and VarData are left
            // unchanged.
            if (ConstData.CabinetConstructionInfo != null && ConstData.CabinetConstructionInfo.Verify()) // 有箱体结构信息
            {
                // Only module 0's pixel size sets the grid, so the counts below are right only
                // when every module has that size.
                ModuleInfo moduleInfo = ConstData.CabinetConstructionInfo.ModuleInfos[0]; // 固定用第一个

                // Flash初始化参数
                ModuleFlashInfo info = ConstData.ModuleFlashInfo;
                // Example: a cabinet 512 pixels wide and 256 high built from 128 by 64 modules
                // gives FlashCols 4 and FlashRows 4; the results are cast to byte.
                info.FlashCols = (byte)(ConstData.CabinetConstructionInfo.Width / moduleInfo.PixelCols);
                info.FlashRows = (byte)(ConstData.CabinetConstructionInfo.Height / moduleInfo.PixelRows);

                // The same counts are mirrored into VarData so both places agree after this call.
                VarData.ModuleCols = info.FlashCols; // 模组列数
                VarData.ModuleRows = info.FlashRows; // 模组行数

                // 总线连接超时判定
                info.TopOInfoValidH = 5;
                info.TopOInfoValidL = 2;

                // 每Bus的模组数
                Dictionary<int, int> busModulesNums = new Dictionary<int, int>(); // Key: BusIndex; Value:模组数量
                // First pass counts modules per HubIndex; for example, hub indexes 0, 0, 1 give
                // {0: 2, 1: 1}.
                foreach (var tmp in ConstData.CabinetConstructionInfo.ModuleInfos)
                {
                    if (!busModulesNums.ContainsKey(tmp.HubIndex))
                    {
                        busModulesNums.Add(tmp.HubIndex, 1);
                    }
                    else
                    {
                        busModulesNums[tmp.HubIndex]++;
                    }
                }

                // 模组分布参数
                List<FlashMessageInfo> messageInfos = new List<FlashMessageInfo>();
                foreach (ModuleInfo module in ConstData.CabinetConstructionInfo.ModuleInfos)
                {
                    int busModuleCount = 0;
                    // The first pass counted every module's HubIndex from the same array, so this
                    // lookup finds it and busModuleCount is at least 1.
                    if (busModulesNums.ContainsKey(module.HubIndex))
                    {
                        busModuleCount = busModulesNums[module.HubIndex];
                    }

                    // One entry per module, in ModuleInfos order. FlashExist is false for a
                    // negative HubIndex, and TotalFlashInBus is the per-hub count, which is 2 for
                    // each hub 0 module in the example above.
                    messageInfos.Add(new FlashMessageInfo
                    {
                        BusIndex = (byte)module.HubIndex,
                        FlashExist = module.HubIndex >= 0,
                        FlashX = (ushort)module.OffsetX,
                        FlashY = (ushort)module.OffsetY,
                        GroupNum = (byte)module.DataGroupCount,
                        Height = (ushort)module.PixelRowOfEnclosingRectangle,
                        NumOnThisBus = (byte)(module.HubConnectIndex),
                        TotalFlashInBus = (byte)busModuleCount,
                        Width = (ushort)module.PixelColsOfEnclosingRectangle
                    });
                }
                // The new array replaces FlashMessages as a whole, so entries from an earlier call
                // never remain.
                info.FlashMessages = messageInfos.ToArray();
            }
        }

        /// <summary>
        /// 根据箱体结构工具中设置的参数刷新接收卡的参数。
        /// </summary>
        public void UpdateRecivedCardParamByCabinetStructTool()
        {
            // Returns without changes when there is no structure or no modules, since module 0 is
            // read below.
            if (ConstData == null || ConstData.CabinetConstructionInfo == null
                || ConstData.CabinetConstructionInfo.ModuleInfos == null || ConstData.CabinetConstructionInfo.ModuleInfos.Length == 0)
            {
                return;
            }
            // PointCountPerDriver is the largest sum of scan points found over the groups, and
            // ShiftUnitCount is derived from it using module 0 alone.
            ConstData.CapabilityParam.PointCountPerDriver = (uint)ConstData.CabinetConstructionInfo.GetMaxSumOfScanPointInGroup();
            // Normal drivers, and modules whose IsChannelScan is 5, get one shift unit per point.
            // The same branches appear in UpdateRecivedCardParamByCabinetStruct, so the two must
            // be changed together.
            if (ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType == ModuleScreenDriverType.Normal)
            {
                ConstData.CapabilityParam.ShiftUnitCount = ConstData.CapabilityParam.PointCountPerDriver;
            }
            else if (ConstData.CabinetConstructionInfo.ModuleInfos[0].IsChannelScan == 5)
            {
                ConstData.CapabilityParam.ShiftUnitCount = ConstData.CapabilityParam.PointCountPerDriver;
            }
            else
            {
                // Otherwise the point count is multiplied by SerialColorNum, or by 3 when that is
                // zero or negative; for example, 64 points with SerialColorNum 0 give
                // ShiftUnitCount 192.
                int channelNum = ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum > 0 ? ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum : 3;
                ConstData.CapabilityParam.ShiftUnitCount = (uint)(ConstData.CapabilityParam.PointCountPerDriver * channelNum);
            }
        }

        /// <summary>
        /// 根据箱体结构中的信息刷新接收卡的参数（注意：请自行确保箱体结构中的参数正确）
        /// </summary>
        /// <remarks>
        /// 此方法将会影响到的参数是：
        /// 1) 物理数量
        /// 2) 逻辑数量
        /// 3) 总点数
        /// 4) 多少个点需要左移（与解码芯片相关）
        /// 5) 水平和垂直的就扫描点数（点数保持不变，但是可分割数有变）
        /// 6) 宽度和高度
        /// </remarks>
        public void UpdateRecivedCardParamByCabinetStruct(bool isSynWidth = true)
        {
            // Same guard as the tool variant; after it, Scanboard02Info and VarData must be
            // non-null because they are written without checks.
            if (ConstData == null || ConstData.CabinetConstructionInfo == null
                || ConstData.CabinetConstructionInfo.ModuleInfos == null || ConstData.CabinetConstructionInfo.ModuleInfos.Length == 0)
                return;
            // Module 0's driver type is taken as the screen driver type for the whole card.
            Scanboard02Info.ScreenDriveType = ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType;

            // The physical count is computed first because the logical count is converted from it
            // using module 0's ScreenDriverType and DriverChipType. The ushort result is written
            // back into the structure so that VarData and the structure hold the same value.
            VarData.PhysicalDataGroupCount = ConstData.CabinetConstructionInfo.GetPhysicalDataGroupCount();
            VarData.LogicalDataGroupCount = (ushort)DMCustomTransform.RealDataGroupToLogicalFourthGeneration(
                VarData.PhysicalDataGroupCount,
                ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType,
                ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);
            ConstData.CabinetConstructionInfo.LogicalDataGroupCount = VarData.LogicalDataGroupCount;

            // From here on, the shift unit computation is identical to
            // UpdateRecivedCardParamByCabinetStructTool.
            ConstData.CapabilityParam.PointCountPerDriver = (uint)ConstData.CabinetConstructionInfo.GetMaxSumOfScanPointInGroup();
            if (ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType == ModuleScreenDriverType.Normal)
            {
                ConstData.CapabilityParam.ShiftUnitCount = ConstData.CapabilityParam.PointCountPerDriver;
            }
            else if (ConstData.CabinetConstructionInfo.ModuleInfos[0].IsChannelScan == 5)
            {
                ConstData.CapabilityParam.ShiftUnitCount = ConstData.CapabilityParam.PointCountPerDriver;
            }
            else
            {
                int channelNum = ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum > 0 ? ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum : 3;
                ConstData.CapabilityParam.ShiftUnitCount = (uint)(ConstData.CapabilityParam.PointCountPerDriver * channelNum);
            }
            // With isSynWidth false, VarData keeps its current Width and Height while everything
            // above is still refreshed.
            if (isSynWidth)
            {
                VarData.Width = (uint)ConstData.CabinetConstructionInfo.PropertySet.WidthPixel;
                VarData.Height = (uint)ConstData.CabinetConstructionInfo.PropertySet.HeightPixel;
            }
        }

        /// <summary>
        /// 箱体规划配置
        /// </summary>
        public CabinetPlanConfig CabinetPlanConfig { get; set; }

        /// <summary>
        /// Fills DecodeParamCBB with fixed defaults picked by module 0's DecodeChipType, and does
        /// nothing when DecodeParamCBB is null.
        /// </summary>
        public void SetScanCBBDecodeParamDefault()
        {
            // ConstData itself is dereferenced here, so it must be non-null before this method is
            // called.
            if (ConstData.DecodeParamCBB == null)
            {
                return;
            }
            else
            {
                ModuleInfo[] moduleInfos = ConstData?.CabinetConstructionInfo?.ModuleInfos;
                // decodeType stays null when there are no modules; null matches none of the four
                // chip types, so the else branch runs.
                ModuleDecodeType? decodeType = null;
                if (moduleInfos != null && moduleInfos.Length != 0)
                {
                    decodeType = moduleInfos[0].DecodeChipType;
                }

                // In both branches each Send value is eight times its counterpart, for example 150
                // and 1200, 140 and 1120, 100 and 800, 1 and 8.
                if (decodeType == ModuleDecodeType.ICND2035
                    || decodeType == ModuleDecodeType.UBCND2038
                    || decodeType == ModuleDecodeType.ICND2030
                    || decodeType == ModuleDecodeType.ICND2036)
                {
                    ConstData.DecodeParamCBB.BlankTime = 150;
                    ConstData.DecodeParamCBB.RowCtrlEnd = 140;
                    ConstData.DecodeParamCBB.RowChangPointEndLabCbb = 100;
                    ConstData.DecodeParamCBB.BalnkStartTimecbb = 1;
                    ConstData.DecodeParamCBB.BlankTimeSend = 1200;
                    ConstData.DecodeParamCBB.RowCtrlEndSend = 1120;
                    ConstData.DecodeParamCBB.RowChangPointEndLabCbbSend = 800;
                    ConstData.DecodeParamCBB.BalnkStartTimecbbSend = 8;

                }
                else
                {
                    // This branch does not set BalnkStartTimecbb or BalnkStartTimecbbSend, so they
                    // keep whatever values they held before.
                    ConstData.DecodeParamCBB.BlankTime = 150;
                    ConstData.DecodeParamCBB.RowCtrlEnd = 100;
                    ConstData.DecodeParamCBB.RowChangPointEndLabCbb = 30;
                    ConstData.DecodeParamCBB.BlankTimeSend = 1200;
                    ConstData.DecodeParamCBB.RowCtrlEndSend = 800;
                    ConstData.DecodeParamCBB.RowChangPointEndLabCbbSend = 240;
                }
            }
        }
        #endregion
    }
}
