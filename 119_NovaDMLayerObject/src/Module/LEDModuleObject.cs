/*
 * Holds the full configuration of one LED module: identity and authoring fields, driver and decode
 * chip selections, scan and data-group byte tables, serial colour settings, irregular-shape point
 * data and the virtual layout mode. A few setters raise PropertyChanged, and only when the new
 * value differs: the chip type, the extended chip, the two byte chip selectors, the scan type and
 * the virtual-mode flag. The other properties only store their values. CopyTo writes this object's
 * state into an existing instance and Clone builds a new one through it. Setting VirtualMode also
 * recomputes VirtualModeName from a localized lookup.
 */
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ModuleFlash;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;

namespace Nova.DMLayer.Object.Module
{
    /// <summary>
    /// 模组对象
    /// </summary>
    public class LEDModuleObject : IDeepCopyReferenceType<LEDModuleObject>, IDeepCloneable<LEDModuleObject>, INotifyPropertyChanged
    {
        /// <summary>
        /// Excluded from Json.NET serialization, and CopyTo does not carry it over, so a clone
        /// starts with no image.
        /// </summary>
        [JsonIgnore]
        public BitmapSource BitmapSource { get; set; }

        #region Module Info

        /// <summary>
        /// 获取或设置模组的修改时间
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// 获取或设置模组的名称
        /// </summary>
        public string Name { get; set; }

        public string FolderID { get; set; } = string.Empty;

        /// <summary>
        /// Not copied by CopyTo, so a clone keeps the empty default.
        /// </summary>
        public string LastName { get; set; } = "";

        /// <summary>
        /// 获取或设置模组的作者
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// tbs5312扫描数
        /// </summary>
        public byte Tbs5312ScanNum { get; set; }


        /// <summary>
        /// 获取或设置模组的创建时的状态：旋转过，未旋转过，特殊形状点
        /// </summary>
        public RotateTypeEnum IsRotateTypeEnum { get; set; } = RotateTypeEnum.UnKnown;

        /// <summary>
        /// 获取或设置模组的角度
        /// </summary>
        public int RotateAngle { get; set; } = 0;
        /// <summary>
        /// 获取或设置模组的状态
        /// </summary>
        public Common.ModuleStatusType Status { get; set; } = default(Common.ModuleStatusType);

        /// <summary>
        /// Each instance starts with its own chip type built by the constructor. CopyTo overwrites
        /// it through the DriverChipType setter, which may raise PropertyChanged on the
        /// destination.
        /// </summary>
        private ModuleChipType _driverChipType = new ModuleChipType(118);   //驱动ic
        /// <summary>
        /// 获取或设置驱动芯片类型
        /// </summary>
        public ModuleChipType DriverChipType
        {
            get => _driverChipType;
            // Compares before storing, so PropertyChanged fires only when the new value differs
            // under !=. Assigning an equal value is silent.
            set
            {
                bool isNotify = false;
                if (_driverChipType != value)
                    isNotify = true;
                _driverChipType = value;
                if (isNotify)
                    NotifyPropertyChanged(nameof(DriverChipType));
            }
        }

        /// <summary>
        /// 获取或设置扩展的芯片类型
        /// </summary>
        private byte _driverChipTypeExtend = 0;
        /// <summary>
        /// Uses the same change-only notification as DriverChipType.
        /// </summary>
        public byte DriverChipTypeExtend
        {
            get => _driverChipTypeExtend;
            set
            {
                bool isNotify = false;
                if (_driverChipTypeExtend != value)
                    isNotify = true;
                _driverChipTypeExtend = value;
                if (isNotify)
                    NotifyPropertyChanged(nameof(DriverChipTypeExtend));
            }
        }

        /// <summary>
        /// 蓝牌驱动IC
        /// </summary>
        private byte _driverTypePro = 0;
        public byte DriverTypePro
        {
            get => _driverTypePro;
            set
            {
                bool isNotify = false;
                if (_driverTypePro != value)
                    isNotify = true;
                _driverTypePro = value;
                if (isNotify)
                    NotifyPropertyChanged(nameof(DriverTypePro));
            }
        }

        /// <summary>
        /// 蓝牌decode
        /// </summary>
        private byte _decodeTypePro = 0;
        public byte DecodeTypePro
        {
            get => _decodeTypePro;
            set
            {
                bool isNotify = false;
                if (_decodeTypePro != value)
                    isNotify = true;
                _decodeTypePro = value;
                if (isNotify)
                    NotifyPropertyChanged(nameof(DecodeTypePro));
            }
        }

        /// <summary>
        /// 单点隔点，隔行，顺行
        /// </summary>
        /// 
        private ModuleScanType _scanType = ModuleScanType.NoSkip;
        /// <summary>
        /// Uses the same change-only notification. It is one of the setters that can raise events
        /// on the destination while CopyTo runs.
        /// </summary>
        public ModuleScanType ScanType
        {
            get => _scanType;
            set
            {
                bool isNotify = false;
                if (_scanType != value)
                    isNotify = true;

                _scanType = value;
                if (isNotify)
                    NotifyPropertyChanged(nameof(ScanType));
            }
        }

        public byte RowSharedChipCount { get; set; } = 1;
        private ModuleOEPolarityType _oePolarity = ModuleOEPolarityType.Normal;
        /// <summary>
        /// Unlike the chip and scan properties, this setter and the ones that follow raise no
        /// PropertyChanged, so bindings to them are not told of changes.
        /// </summary>
        public ModuleOEPolarityType OEPolarity { 
            get => _oePolarity; 
            set {
                _oePolarity = value;
            } }
        private ModuleDecodeType _decType = ModuleDecodeType.IcDecode;
        public ModuleDecodeType DecType { get => _decType; set { _decType = value; } }
        private ModuleDataDirectionType _dataDirectType = ModuleDataDirectionType.FromLeftToRight;
        public ModuleDataDirectionType DataDirectType { get => _dataDirectType; set {_dataDirectType = value;} }
        private byte _dataGroup = 2;
        public byte DataGroup { 
            get => _dataGroup; 
            set {
                if (value == _dataGroup)
                    return;
                _dataGroup = value;
            } }
        /// <summary>
        /// Fixed 64-byte buffer. CopyTo writes into the destination's existing array rather than
        /// replacing it, so each side keeps its own length.
        /// </summary>
        private byte[] _dataGroupSequence = new byte[64];
        public byte[] DataGroupSequence { get => _dataGroupSequence; set=> _dataGroupSequence = value; }
        /// <summary>
        /// Sized by the shared MAX_MODULE_SCAN constant. CopyTo copies it element-wise into the
        /// destination's existing array, like the other fixed tables.
        /// </summary>
        private byte[] _scanABCDCode = new byte[MaximumValueConstants.MAX_MODULE_SCAN];
        public byte[] ScanABCDCode { get => _scanABCDCode; set => _scanABCDCode = value; }
        /// <summary>
        /// A 128-byte table, copied element-wise up to the shorter length, the same as
        /// ScanABCDCode.
        /// </summary>
        private byte[] _newScanABCDCode = new byte[128];
        public byte[] NewScanABCDCode { get => _newScanABCDCode; set => _newScanABCDCode = value; }
        private byte[] _scanABCDCodeSpecial = new byte[32];
        public byte[] ScanABCDCodeSpecial { get => _scanABCDCodeSpecial; set => _scanABCDCodeSpecial = value; }
        /// <summary>
        /// Four bytes, copied element-wise into the destination's own array by CopyTo.
        /// </summary>
        private byte[] _rgbCode = new byte[4];
        public byte[] RGBCode
        { 
            get => _rgbCode; 
            set => _rgbCode = value; 
        }
        /// <summary>
        /// The default of 128 points matches the 256-byte PointTableData below, at two bytes per
        /// point. CopyTo reallocates the destination table as 2 * TotalPointInTable bytes.
        /// </summary>
        private int _totalPointInTable = 128;
        public int TotalPointInTable { get => _totalPointInTable; set => _totalPointInTable = value; }
        private byte[] _pointTableData = new byte[256];
        public byte[] PointTableData { get => _pointTableData; set => _pointTableData = value; }
        /// <summary>
        /// A 64-byte table, copied element-wise into the destination's existing array by CopyTo.
        /// </summary>
        private byte[] _rowsCtrlByDataGroup = new byte[64];
        public byte[] RowsCtrlByDataGroup { get => _rowsCtrlByDataGroup; set => _rowsCtrlByDataGroup = value; }
        private ModuleScreenDriverType _screenDriverType = ModuleScreenDriverType.NoSkip;
        public ModuleScreenDriverType ScreenDriverType { get => _screenDriverType; set => _screenDriverType = value; }

        /// <summary>
        /// 行偏置
        /// </summary>
        private int _lineBias = 0;
        public int LineBias { get => _lineBias; set => _lineBias = value; }

        /// <summary>
        /// CopyTo reads the Length of this array without a null check, so it must stay non-null on
        /// both source and destination.
        /// </summary>
        private byte[] _startPositionOfDataGroup = new byte[64];
        /// <summary>
        /// 记录模组数据组的起始位置
        /// </summary>
        public byte[] StartPositionOfDataGroup { get => _startPositionOfDataGroup; set => _startPositionOfDataGroup = value; }

        /// <summary>
        /// The default of 3 colour groups, together with SerialDotsNumPerColor and SerialRGBCode,
        /// is copied directly by CopyTo.
        /// </summary>
        private byte _serialColorNum = 3;
        /// <summary>
        /// 串行数据多少组颜色，与模组数据组不同，现在串行数据的那16通道是按模组数据组映射的
        /// </summary>
        public byte SerialColorNum { get => _serialColorNum; set => _serialColorNum = value; }

        private byte _serialDotsNumPerColor = 1;
        public byte SerialDotsNumPerColor { get => _serialDotsNumPerColor; set => _serialDotsNumPerColor = value; }

        private byte[] _serialRGBCode = new byte[4];
        public byte[] SerialRGBCode { get => _serialRGBCode; set => _serialRGBCode = value; }

        /// <summary>
        /// 计算生成模组的亮度时，通道开启时合并亮度中点数的最小规律循环个数
        /// </summary>
        private int _chipMinLawRepeatNumber = 1;
        public int ChipMinLawRepeatNumber { get => _chipMinLawRepeatNumber; set => _chipMinLawRepeatNumber = value; }

        /// <summary>
        /// CopyTo gives the destination a fresh array of the source's length instead of reusing its
        /// own, so lengths always match afterwards.
        /// </summary>
        private byte[] _channelEnableData = new byte[2];
        public byte[] ChannelEnableData { get => _channelEnableData; set => _channelEnableData = value; }

        private byte[] _channelData = new byte[2];
        public byte[] ChannelData { get => _channelData; set => _channelData = value; }

        private byte _chipNumber = 0;
        /// <summary>
        /// 总驱动ic数目
        /// </summary>
        public byte ChipNumber { get => _chipNumber; set => _chipNumber = value; }

        private ushort _oneChipDriverPointNumber = 0;
        /// <summary>
        /// 一颗驱动ic20号参数（一个驱动芯片驱动的点数）
        /// </summary>
        public ushort OneChipDriverPointNumber { get => _oneChipDriverPointNumber; set => _oneChipDriverPointNumber = value; }
        
        /// <summary>
        /// Defaults to 1. The setter ignores an equal value and raises no notification.
        /// </summary>
        private byte _isIrRegular = 1;
        /// <summary>
        /// 是否为不规则模组
        /// </summary>
        public byte IsIrRegular
        {
            get=> _isIrRegular;
            set
            {
                if (value == _isIrRegular)
                    return;
                _isIrRegular = value;
            }
        }

        public int CutCols { get; set; } = 0;
        public int CutRows { get; set; } = 0;
        public int ModuleIndex { get; set; } = 0;

        public ModuleType ModuleType { get; set; }

        /// <summary>
        /// 获取或设置不规则模组的配置信息（包括子类模组PointInfoArray属性）
        /// </summary>
        public IrregularModulePointInfo[] IrregularPointInfoArray { get; set; }

        /// <summary>
        /// Stays null until it is assigned. CopyTo clones each pair only when the source array is
        /// non-null; otherwise the destination keeps whatever array it already had.
        /// </summary>
        private DataGroupDriverChipNumPair[] dataGroupDriverChipNumPairs = null;
        /// <summary>
        /// 获取或设置床定item行列扫组合单元的驱动芯片个数
        /// </summary>
        public DataGroupDriverChipNumPair[] DataGroupDriverChipNumPairArray { get => dataGroupDriverChipNumPairs; set => dataGroupDriverChipNumPairs = value; }

        /// <summary>
        /// 获取或设置不规则模组的配置信息
        /// </summary>
        public string IrregularPointInfo { get; set; }

        /// <summary>
        /// 获取开启了ODD/Row EVEN Even分割的七寸的行
        /// </summary>
        public ushort[] PumpRows { get; set; }

        /// <summary>
        /// 获取开启了L/R分割的机线的列
        /// </summary>
        public ushort[] PumpCols { get; set; }

        /// <summary>
        /// Notifies on change. CopyTo sets it before VirtualMode.
        /// </summary>
        private bool _IsVirtualMode = false;
        public bool IsVirtualMode
        {
            get => _IsVirtualMode;
            set
            {
                bool isNotify = false;
                if (_IsVirtualMode != value)
                    isNotify = true;

                _IsVirtualMode = value;
                if (isNotify)
                    NotifyPropertyChanged(nameof(IsVirtualMode));
            }
        }

        /// <summary>
        /// Starts at 0 without going through the setter, so VirtualModeName is null on a new
        /// object, even though 0 would map to an empty string.
        /// </summary>
        private int virtualMode = 0;
        /// <summary>
        /// Every set recomputes VirtualModeName. For example, 5 gives "RGGB", and 0 or any unmapped
        /// value gives an empty string. CopyTo relies on this instead of copying the name.
        /// </summary>
        public int VirtualMode
        {
            get => virtualMode;
            set
            {
                virtualMode = value;
                VirtualModeName = GetLightVirtualModeName(VirtualMode);
            }
        }
        /// <summary>
        /// Can also be set directly, so it may not match VirtualMode until VirtualMode is next
        /// assigned.
        /// </summary>
        public string VirtualModeName { get; set; }

        public int IndexVirtualColor { get; set; } = 0;
        /// <summary>
        /// CopyTo assigns this array by reference, so the source and the copy share the same string
        /// array.
        /// </summary>
        public string[] VirtualModeRGB { get; set; }
        /// <summary>
        /// 截图生成的模组位图
        /// </summary>
        public byte[] BitmapBytes { get; set; } = null;

        public bool IregularCaculate { get; set; } = false;
        public bool IsArcRotated { get; set; } = false;
        public int JXIndex { get; set; } = 0;

        /// <summary>
        /// 模组绘制区宽:七寸显示时宽度有512的限制 [驱动布局]
        /// </summary>
        [XmlElement("ModuleDrawAreaWidth")]
        public int ModuleDrawAreaWidth { get; set; } = 0;
        /// <summary>
        /// 模组绘制区高:七寸显示时宽度有512的限制 [驱动布局]
        /// </summary>
        [XmlElement("ModuleDrawAreaHeight")]
        public int ModuleDrawAreaHeight { get; set; } = 0;
        /// <summary>
        /// 获取或设置模组的显示点 宽
        /// </summary>
        [XmlElement("ModulePixelCols")]
        public int PixelCols { get; set; } = 16;
        /// <summary>
        /// 获取或设置模组的显示点 高
        /// </summary>
        [XmlElement("ModulePixelRows")]
        public int PixelRows { get; set; } = 8;

        /// <summary>
        /// 获取或设置模组库版本
        /// </summary>
        public string Version { get; set; } = "2.0";
        /// <summary>
        /// Backed by chipLibVersion, declared further down. Because ModuleDriverChipVersion is a
        /// class, CopyTo makes both modules share one version object.
        /// </summary>
        public ModuleDriverChipVersion DriverChipVersion
        {
            get=> chipLibVersion; 
            set { 
                chipLibVersion = value;
            }
        }
        /// <summary>
        /// 监听属性
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 监听属性
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Checks for subscribers first; with none attached the event is null and nothing is
            // raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public int? RowPipe { get; set; }

        /// <summary>
        /// Defaults to null. CopyTo passes the same InitialValue object to the destination rather
        /// than cloning it.
        /// </summary>
        public InitialValue InitialValue { get; set; } = null;

        public float? WhiteResistanceR { get; set; }
        public float? WhiteResistanceG { get; set; }
        public float? WhiteResistanceB { get; set; }
        public byte ChannelColorIndex { get; set; }

        public bool IsAdvancedMode { get; set; } = false;

        public bool IsChannel { get; set; } = false;

        /// <summary>
        /// 是否支持双色屏模组逐点调整
        /// </summary>
        public bool IsSupportPixEdit { get; set; } = true;

        /// <summary>
        /// Null until it is assigned; the DriverChipVersion property reads and writes it.
        /// </summary>
        private ModuleDriverChipVersion chipLibVersion;

        /// <summary>
        /// Overwrites obj with this module's state and returns true; it returns false only for a
        /// null target. Scalars and strings are assigned directly, and most byte tables are copied
        /// element-wise into the target's own arrays. PointTableData, ChannelEnableData,
        /// ChannelData and the pump arrays get new arrays. Data-group pairs and irregular points
        /// are cloned per element. VirtualModeRGB, InitialValue, DriverChipVersion and BitmapBytes
        /// are shared by reference.
        /// </summary>
        public bool CopyTo(LEDModuleObject obj)
        {
            // reference object copy       
            if (obj == null)
                return false;

            LEDModuleObject destObject = obj;

            int minCount = 20;
            int i;
            destObject.Status = this.Status;
            destObject.Name = this.Name;
            destObject.Version = this.Version;
            destObject.PixelCols = this.PixelCols;
            destObject.PixelRows = this.PixelRows;
            // This goes through a notifying setter, as ScanType and IsVirtualMode do further down,
            // so the destination's listeners hear each of these fields that changes during the
            // copy.
            destObject.DriverChipType = this.DriverChipType;
            destObject.DriverChipVersion = this.DriverChipVersion;
            destObject.DriverChipTypeExtend = this.DriverChipTypeExtend;
            destObject.DriverTypePro = DriverTypePro;
            destObject.DecodeTypePro = DecodeTypePro;
            destObject.ScanType = this.ScanType;
            destObject.RowSharedChipCount = this.RowSharedChipCount;
            destObject.FolderID = this.FolderID;

            destObject.OEPolarity = this.OEPolarity;
            destObject.DecType = this.DecType;
            destObject.DataDirectType = this.DataDirectType;
            destObject.DataGroup = this.DataGroup;
            destObject.OEPolarity = this.OEPolarity;
            destObject.DecType = this.DecType;
            destObject.DataDirectType = this.DataDirectType;
            destObject.DataGroup = this.DataGroup;
            destObject.ModuleType = this.ModuleType;
            destObject.ModifyTime = this.ModifyTime;
            destObject.Author = this.Author;
            destObject.Description = this.Description;
            destObject.Tbs5312ScanNum = this.Tbs5312ScanNum;


            destObject.IsRotateTypeEnum = this.IsRotateTypeEnum;
            destObject.RotateAngle = this.RotateAngle;

            destObject.IsVirtualMode = this.IsVirtualMode;
            // Assigning VirtualMode also recomputes the destination's VirtualModeName.
            destObject.VirtualMode = this.VirtualMode;
            destObject.IndexVirtualColor = this.IndexVirtualColor;
            destObject.VirtualModeRGB = this.VirtualModeRGB;
            destObject.InitialValue = this.InitialValue;
            destObject.IregularCaculate = this.IregularCaculate;
            destObject.IsArcRotated = this.IsArcRotated;
            destObject.JXIndex = this.JXIndex;

            destObject.ModuleDrawAreaHeight = this.ModuleDrawAreaHeight;
            destObject.ModuleDrawAreaWidth = this.ModuleDrawAreaWidth;
            destObject.IsAdvancedMode = this.IsAdvancedMode;
            destObject.RowPipe = this.RowPipe;
            destObject.WhiteResistanceR = this.WhiteResistanceR;
            destObject.WhiteResistanceG = this.WhiteResistanceG;
            destObject.WhiteResistanceB = this.WhiteResistanceB;
            destObject.IsChannel = this.IsChannel;
            destObject.ChannelColorIndex = this.ChannelColorIndex;
            destObject.IsSupportPixEdit = this.IsSupportPixEdit;
            destObject.IsIrRegular = this.IsIrRegular;
            destObject.CutCols = this.CutCols;
            destObject.CutRows = this.CutRows;
            destObject.ModuleIndex = this.ModuleIndex;

            // Element-wise copy bounded by the shorter array. With a 64-byte source and a 32-byte
            // target, only the first 32 bytes are copied; if the target is longer, its extra bytes
            // keep their old values.
            if (DataGroupSequence != null)
            {
                minCount = Math.Min(this.DataGroupSequence.Length, destObject.DataGroupSequence.Length);

                for (i = 0; i < minCount; i++)
                {
                    destObject.DataGroupSequence[i] = this.DataGroupSequence[i];
                }
            }

            if (RowsCtrlByDataGroup != null)
            {
                minCount = Math.Min(this.RowsCtrlByDataGroup.Length, destObject.RowsCtrlByDataGroup.Length);
                for (i = 0; i < minCount; i++)
                {
                    destObject.RowsCtrlByDataGroup[i] = this.RowsCtrlByDataGroup[i];
                }
            }

            if (ScanABCDCode != null)
            {
                minCount = Math.Min(this.ScanABCDCode.Length, destObject.ScanABCDCode.Length);
                for (i = 0; i < minCount; i++)
                {
                    destObject.ScanABCDCode[i] = this.ScanABCDCode[i];
                }
            }

            if (ScanABCDCodeSpecial != null)
            {
                minCount = Math.Min(this.ScanABCDCodeSpecial.Length, destObject.ScanABCDCodeSpecial.Length);
                for (i = 0; i < minCount; i++)
                {
                    destObject.ScanABCDCodeSpecial[i] = this.ScanABCDCodeSpecial[i];
                }
            }

            if (NewScanABCDCode != null)
            {
                minCount = Math.Min(this.NewScanABCDCode.Length, destObject.NewScanABCDCode.Length);
                for (i = 0; i < minCount; i++)
                {
                    destObject.NewScanABCDCode[i] = this.NewScanABCDCode[i];
                }
            }

            if (RGBCode != null)
            {
                minCount = Math.Min(this.RGBCode.Length, destObject.RGBCode.Length);

                for (i = 0; i < minCount; i++)
                {
                    destObject.RGBCode[i] = this.RGBCode[i];
                }
            }
            destObject.TotalPointInTable = this.TotalPointInTable;
            // The destination table is rebuilt from TotalPointInTable: 128 points give 256 bytes.
            // If the source data is shorter, the tail stays zero; if it is longer, it is
            // truncated.
            destObject.PointTableData = new byte[2 * this.TotalPointInTable];
            if (PointTableData != null)
            {
                minCount = Math.Min(this.PointTableData.Length, destObject.PointTableData.Length);

                for (i = 0; i < minCount; i++)
                {
                    destObject.PointTableData[i] = this.PointTableData[i];
                }
            }

            destObject.ScreenDriverType = this.ScreenDriverType;

            destObject.LineBias = this.LineBias;

            // Reads both Length values without a null check, so both StartPositionOfDataGroup
            // arrays must exist here.
            minCount = Math.Min(this.StartPositionOfDataGroup.Length, destObject.StartPositionOfDataGroup.Length);
            for (i = 0; i < minCount; i++)
            {
                destObject.StartPositionOfDataGroup[i] = this.StartPositionOfDataGroup[i];
            }

            destObject.SerialColorNum = this.SerialColorNum;
            destObject.SerialDotsNumPerColor = this.SerialDotsNumPerColor;
            // Follows the same shorter-length rule as the other fixed tables; the bound is
            // recomputed on each pass.
            for (i = 0; i < Math.Min(this.SerialRGBCode.Length, destObject.SerialRGBCode.Length); i++)
            {
                destObject.SerialRGBCode[i] = this.SerialRGBCode[i];
            }

            destObject.ChipMinLawRepeatNumber = this.ChipMinLawRepeatNumber;

            // A fresh array sized to the source, so the source ChannelEnableData must be non-null.
            // ChannelData below follows the same rule.
            destObject.ChannelEnableData = new byte[this.ChannelEnableData.Length];
            for (i = 0; i < this.ChannelEnableData.Length; i++)
            {
                destObject.ChannelEnableData[i] = this.ChannelEnableData[i];
            }

            destObject.ChannelData = new byte[this.ChannelData.Length];
            for (i = 0; i < this.ChannelData.Length; i++)
            {
                destObject.ChannelData[i] = this.ChannelData[i];
            }

            destObject.ChipNumber = this.ChipNumber;

            destObject.OneChipDriverPointNumber = this.OneChipDriverPointNumber;

            if (this.DataGroupDriverChipNumPairArray != null)
            {
                destObject.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[DataGroupDriverChipNumPairArray.Length];
                for (i = 0; i < DataGroupDriverChipNumPairArray.Length; i++)
                {
                    // Each pair is cloned, so the source and destination hold no pair objects in
                    // common.
                    destObject.DataGroupDriverChipNumPairArray[i] = DataGroupDriverChipNumPairArray[i].Clone();
                }
            }

            destObject.IrregularPointInfo = this.IrregularPointInfo;
            // A null source gives a null destination; otherwise every element is cloned, so the
            // copies share no point-info objects.
            if (this.IrregularPointInfoArray == null)
            {
                destObject.IrregularPointInfoArray = null;
            }
            else
            {
                destObject.IrregularPointInfoArray = new IrregularModulePointInfo[this.IrregularPointInfoArray.Length];
                for (i = 0; i < this.IrregularPointInfoArray.Length; i++)
                {
                    destObject.IrregularPointInfoArray[i] = this.IrregularPointInfoArray[i].Clone();
                }
            }

            #region 屏显无数据点
            // An empty source array becomes null on the destination, not an empty array; the same
            // happens for PumpCols below.
            if (this.PumpRows != null && this.PumpRows.Length != 0)
            {
                destObject.PumpRows = new ushort[this.PumpRows.Length];
                Array.Copy(this.PumpRows, destObject.PumpRows, this.PumpRows.Length);
            }
            else
                destObject.PumpRows = null;

            if (this.PumpCols != null && this.PumpCols.Length != 0)
            {
                destObject.PumpCols = new ushort[this.PumpCols.Length];
                Array.Copy(this.PumpCols, destObject.PumpCols, this.PumpCols.Length);
            }
            else
                destObject.PumpCols = null;
            #endregion

            #region 模组预览
            // Both branches end with the destination holding the source's reference, so both
            // modules share one byte array and edits to its bytes show in both.
            if (this.BitmapBytes == null)
            {
                destObject.BitmapBytes = null;
            }
            else
            {
                destObject.BitmapBytes = this.BitmapBytes;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Builds a fresh default module and fills it through CopyTo. The target is never null, so
        /// the result is never null. Fields that CopyTo skips, such as LastName and BitmapSource,
        /// keep their defaults.
        /// </summary>
        public LEDModuleObject Clone()
        {
            LEDModuleObject obj = new LEDModuleObject();
            if (!CopyTo(obj))
                return null;
            return obj;


        }

        /// <summary>
        /// 获取虚拟排布模式字符串
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private string GetLightVirtualModeName(int mode) =>
        mode switch
        {
            1 => LangStrResource.ModeBase.GetLangStrEx("Delta_横向1", "Virtual_Layout1"),//钻石横1
            2 => LangStrResource.ModeBase.GetLangStrEx("Delta_横向2", "Virtual_Layout2"),//钻石横2
            3 => LangStrResource.ModeBase.GetLangStrEx("Delta_纵向1", "Virtual_Layout3"),//钻石纵1
            4 => LangStrResource.ModeBase.GetLangStrEx("Delta_纵向2", "Virtual_Layout4"),//钻石纵2
            5 => "RGGB",
            6 => "Detal3_R",
            7 => LangStrResource.ModeBase.GetLangStrEx("虚实纵向1", "Module_VirtualVerticalRight"),
            8 => LangStrResource.ModeBase.GetLangStrEx("虚实纵向2", "Module_VirtualVerticalLeft"),
            9 => LangStrResource.ModeBase.GetLangStrEx("虚实横向1", "Module_VirtualHorizontalBottom"),
            10 => LangStrResource.ModeBase.GetLangStrEx("虚实横向2", "Module_VirtualHorizontalTop"),
            11 => "Detal3_L",
            12 => "Detal3_U",
            13 => "Detal3_D",
            _ => "",
        };

        #endregion
    }

    /// <summary>
    /// Holds a module's starting size and irregular point data. The 16 × 8 defaults match
    /// LEDModuleObject's PixelCols and PixelRows defaults.
    /// </summary>
    public class InitialValue
    {
        public IrregularModulePointInfo[] IrregularPointInfoArray { get; set; }
        public int PixelCols { get; set; } = 16;
        public int PixelRows { get; set; } = 8;
    }

    /// <summary>
    /// Carries the settings used when adding a module. The four chip selectors start at -1, outside
    /// the byte range of LEDModuleObject's chip fields, so an unassigned selector can be told apart
    /// from any byte value.
    /// </summary>
    public class AddModuleInfo
    {
        /// <summary>
        /// 模组的虚拟方式
        /// </summary>
        public int VirtualMode { get; set; }

        public string[] VirtualModeRGB { get; set; }

        /// <summary>
        /// 模组虚拟方式的类型：RGB模式、RGBW模式、RGGB模式、G单色、RB模式
        /// </summary>
        public int IndexVirtualColor { get; set; }

        /// <summary>
        /// 虚拟方式的名称
        /// </summary>
        public string VirtualName { get; set; }

        public byte[] RGBCode { get; set; }

        public int driveIc { get; set; } = -1;

        public int driveIcPro { get; set; } = -1;

        public int decodeIc { get; set; } = -1;

        public int decodeIcPro { get; set; } = -1;

        public ModuleOEPolarityType oeValue { get; set; } = ModuleOEPolarityType.Unknow;

        /// <summary>
        /// 模组虚实+虚拟排布的类型
        /// </summary>
        public bool IsVirtualMode { get; set; } = false;
    }

    /// <summary>
    /// A three-part chip library version. ToString joins the parts with dots, so 1, 2, 3 gives
    /// "1.2.3".
    /// </summary>
    public class ModuleDriverChipVersion
    {
        public int MainVer { get; set; }
        public int SubVer { get; set; }
        public int Revision { get; set; }
        public override string ToString()
        {
            return $"{MainVer}.{SubVer}.{Revision}";
        }
    }
}
