/*
 * Describes one LED module: its pixel size, driver chip and scan settings, a set of fixed-size
 * byte tables, its irregular point layout, virtual-mode values and stored bitmap data. Six setters
 * raise PropertyChanged, and only when the value really changes: IsVirtualMode, DriverChipType,
 * DriverChipTypeExtend, DriverTypePro, DecodeTypePro and ScanType; all other properties set
 * silently. CopyTo moves state into another instance. It copies most byte tables into the target's
 * existing buffers up to the shorter length, clones point and chip-pair elements, and shares a few
 * references. Clone builds a default instance and runs CopyTo on it.
 */
using System;
using System.Linq;

using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;

using Newtonsoft.Json;

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;

namespace Nova.DMLayer.Object.Module
{
    /// <summary>
    /// Both copy interfaces go through the CopyTo/Clone pair, so a new field reaches a clone only
    /// if CopyTo is extended to copy it.
    /// </summary>
    public class LEDModuleObject : IDeepCopyReferenceType<LEDModuleObject>, IDeepCloneable<LEDModuleObject>, INotifyPropertyChanged
    {
        bool _IsVirtualMode = false;

        /// <summary>
        /// Excluded from JSON, and CopyTo does not copy it either, so a clone starts with a null
        /// BitmapSource.
        /// </summary>
        [JsonIgnore]
        public System.Windows.Media.Imaging.BitmapSource BitmapSource { get; set; } = null;
        public System.DateTime ModifyTime { get; set; }
        public string Name { get; set; }

        public string Author { get; set; }

        public string Description { get; set; }

        public string FolderID { get; set; } = string.Empty;

        public ModuleStatusType Status { get; set; } = ModuleStatusType.Inst;

        public string Version { get; set; } = "2.0";

        /// <summary>
        /// 模组列数
        /// </summary>
        [XmlElement("ModulePixelCols")]
        public int PixelCols { get; set; } = 16;
        /// <summary>
        /// 模组行数
        /// </summary>
        [XmlElement("ModulePixelRows")]
        public int PixelRows { get; set; } = 8;
        ModuleChipType _driverChipType = new ModuleChipType(118);
        byte _driverChipTypeExtend = 0;
        byte _driverTypePro = 0;
        byte _decodeTypePro = 0;
        ModuleScanType _scanType = ModuleScanType.LINE_BY_LINE;
        ModuleOEPolarityType _oePolarity = ModuleOEPolarityType.UNCERTAIN;
        ModuleDecodeType _decType = ModuleDecodeType.NO_MATTER;
        ModuleDataDirectionType _dataDirectType = ModuleDataDirectionType.LEFT_TO_RIGHT;
        /// <summary>
        /// 如果是常规模组，等于输入模组内部的物理排列的数据组数，标明分块情况，比如该值=2，一般表示2行1列的数据组，数据组数这一点很重要
        /// 因为它关系到所有数据组的独立性，最终决定了每一个数据组的所有控制参数的独立性。
        /// 如果是异型模组，除非所有出发点数据组只在一个分组上，否则这个值对于每个异型模组都只有一种一致的令人困惑的解释:1
        /// </summary>
        byte _dataGroup = 2;
        /// <summary>
        /// These default lengths matter because Clone copies into freshly allocated arrays and
        /// CopyTo stops at the shorter length. A source DataGroupSequence of 80 bytes therefore
        /// reaches the clone as its first 64 bytes.
        /// </summary>
        byte[] _dataGroupSequence = new byte[64];
        /// <summary>
        /// The length comes from MaximumValueConstants.MAX_MODULE_SCAN and bounds how much of a
        /// source ScanABCDCode a clone receives.
        /// </summary>
        byte[] _scanABCDCode = new byte[MaximumValueConstants.MAX_MODULE_SCAN];
        byte[] _newScanABCDCode = new byte[128];
        byte[] _scanABCDCodeSpecial = new byte[32];
        byte[] _rgbCode = new byte[4];
        /// <summary>
        /// Point count paired with _pointTableData: the default 128 points match the 256-byte table
        /// at 2 bytes per point, and CopyTo sizes the target table as 2 × TotalPointInTable.
        /// </summary>
        int _totalPointInTable = 128;
        byte[] _pointTableData = new byte[256];
        byte[] _rowsCtrlByDataGroup = new byte[64];
        ModuleScreenDriverType _screenDriverType = ModuleScreenDriverType.FULL_SCREEN;
        int _lineBias = 0;
        byte[] _startPositionOfDataGroup = new byte[64];
        byte _serialColorNum = 3;
        byte _serialDotsNumPerColor = 1;
        byte[] _serialRGBCode = new byte[4];
        int _chipMinLawRepeatNumber = 1;
        /// <summary>
        /// CopyTo reallocates ChannelEnableData and ChannelData at the source length, unlike the
        /// other tables, so their default 2-byte size never limits a copy.
        /// </summary>
        byte[] _channelEnableData = new byte[2];
        byte[] _channelData = new byte[2];
        byte _chipNumber = 0;
        ushort _oneChipDriverPointNumber = 0;
        byte _isIrRegular = 1;

        /// <summary>
        /// Stays null until set. CopyTo clones each element into a new array when the source is
        /// non-null; otherwise it leaves the target's array untouched.
        /// </summary>
        DataGroupDriverChipNumPair[] dataGroupDriverChipNumPairs = null;

        public ModuleType ModuleType { get; set; }


        public int ModuleIndex { get; set; } = 0;

        /// <summary>
        /// LEDModuleHelper reads this array when sizing data groups and ignores any point with a
        /// negative X or Y.
        /// </summary>
        public IrregularModulePointInfo[] IrregularPointInfoArray { get; set; } = null;

        public DataGroupDriverChipNumPair[] DataGroupDriverChipNumPairArray
        {
            get
            {
                return dataGroupDriverChipNumPairs;
            }
            set
            {
                dataGroupDriverChipNumPairs = value;
            }
        }

        /// <summary>
        /// 如果非标模组，组的位置排列json
        /// </summary>
        public string IrregularPointInfo { get; set; } = null;

        #region 泵出模组行列  如果是整块模组，等于模组行列数，如果是截取模组一部分的功能 则是截取模组的行列数

        /// <summary>
        /// 泵出模组行数
        /// </summary>
        public ushort[] PumpRows { get; set; }

        /// <summary>
        /// 泵出模组列数
        /// </summary>
        public ushort[] PumpCols { get; set; }

        #endregion

        #region 虚拟模式和增加亮度初始化值

        /// <summary>
        /// 是否开启虚拟模式
        /// </summary>
        public bool IsVirtualMode
        {
            get { return _IsVirtualMode; }
            // The change is checked before assigning, so PropertyChanged fires only on a real
            // change; assigning the current value is silent.
            set
            {
                bool isRefresh = false;
                if (_IsVirtualMode != value)
                {
                    isRefresh = true;
                }
                _IsVirtualMode = value;

                if (isRefresh)
                {
                    NotifyPropertyChanged("IsVirtualMode");
                }
            }
        }

        /// <summary>
        /// 虚拟模式值
        /// </summary>
        public int VirtualMode { get; set; } = 0;

        /// <summary>
        /// 调整亮度色彩下标值
        /// </summary>
        public int IndexVirtualColor { get; set; } = 0;

        /// <summary>
        /// 虚拟模式RGB值
        /// </summary>
        public string[] VirtualModeRGB { get; set; }

        #endregion

        #region 初始化图片  图片存储

        /// <summary>
        /// 图片原始数据
        /// </summary>
        public byte[] BitmapBytes { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when there are no subscribers; the event carries only the property name.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Returns false only for a null target; otherwise it copies and returns true. Scalars are
        /// assigned and most byte tables are copied byte by byte into the target's own arrays.
        /// Point and chip-pair arrays get per-element clones, while VirtualModeRGB, InitialValue
        /// and BitmapBytes are shared by reference. LastName, BitmapSource and event subscribers
        /// are not carried over.
        /// </summary>
        public bool CopyTo(LEDModuleObject obj)
        {
            if (obj == null)
            {
                return false;
            }
            LEDModuleObject o = (LEDModuleObject)obj;
            o.Status = Status;
            o.Name = Name;
            o.Version = Version;
            o.PixelCols = PixelCols;
            o.PixelRows = PixelRows;
            o.DriverChipType = DriverChipType;
            o.DriverChipTypeExtend = DriverChipTypeExtend;
            o.DriverTypePro = DriverTypePro;
            o.DecodeTypePro = DecodeTypePro;
            o.ScanType = ScanType;
            o.FolderID = FolderID;
            o.OEPolarity = OEPolarity;
            o.DecType = DecType;
            o.DataDirectType = DataDirectType;
            o.DataGroup = DataGroup;

            o.OEPolarity = OEPolarity;


            o.DecType = DecType;
            o.DataDirectType = DataDirectType;
            o.DataGroup = DataGroup;
            o.ModuleType = ModuleType;
            o.ModifyTime = ModifyTime;
            o.Author = Author;
            o.Description = Description;
            o.IsRotateTypeEnum = IsRotateTypeEnum;
            o.RotateAngle = RotateAngle;
            // Assigning through the setter means the target raises its own PropertyChanged if the
            // value differs; the DriverChipType, DriverChipTypeExtend, DriverTypePro,
            // DecodeTypePro and ScanType assignments above behave the same way.
            o.IsVirtualMode = IsVirtualMode;
            o.VirtualMode = VirtualMode;
            o.IndexVirtualColor = IndexVirtualColor;
            // The array itself is shared, so editing an element through either object changes
            // both.
            o.VirtualModeRGB = VirtualModeRGB;
            o.InitialValue = this.InitialValue;
            int tmp;
            // Copies into the target's existing buffer instead of replacing it. Target bytes past
            // the source length keep their old values, and a null source leaves the target buffer
            // as it was.
            if (DataGroupSequence != null)
            {
                tmp = Math.Min(DataGroupSequence.Length, o.DataGroupSequence.Length);
                for (int i = 0; i < tmp; i++)
                {
                    o.DataGroupSequence[i] = DataGroupSequence[i];
                }
            }

            if (RowsCtrlByDataGroup != null)
            {
                tmp = Math.Min(RowsCtrlByDataGroup.Length, o.RowsCtrlByDataGroup.Length);
                for (int i = 0; i < tmp; i++)
                {
                    o.RowsCtrlByDataGroup[i] = RowsCtrlByDataGroup[i];
                }
            }

            if (ScanABCDCode != null)
            {
                tmp = Math.Min(ScanABCDCode.Length, o.ScanABCDCode.Length);
                for (int i = 0; i < tmp; i++)
                {
                    o.ScanABCDCode[i] = ScanABCDCode[i];
                }
            }

            if (NewScanABCDCode != null)
            {
                tmp = Math.Min(NewScanABCDCode.Length, o.NewScanABCDCode.Length);
                for (int i = 0; i < tmp; i++)
                {
                    o.NewScanABCDCode[i] = NewScanABCDCode[i];
                }
            }

            if (ScanABCDCodeSpecial != null)
            {
                tmp = Math.Min(ScanABCDCodeSpecial.Length, o.ScanABCDCodeSpecial.Length);
                for (int i = 0; i < tmp; i++)
                {
                    o.ScanABCDCodeSpecial[i] = ScanABCDCodeSpecial[i];
                }
            }

            if (RGBCode != null)
            {
                tmp = Math.Min(RGBCode.Length, o.RGBCode.Length);
                for (int i = 0; i < tmp; i++)
                {
                    o.RGBCode[i] = RGBCode[i];
                }
            }

            o.TotalPointInTable = TotalPointInTable;
            // The target table is reallocated at 2 bytes per point before copying. For example,
            // 128 points give 256 bytes, and if the source holds only 200 bytes the remaining 56
            // stay zero.
            o.PointTableData = new byte[2 * TotalPointInTable];
            if (PointTableData != null)
            {
                tmp = Math.Min(PointTableData.Length, o.PointTableData.Length);
                for (int i = 0; i < tmp; i++)
                {
                    o.PointTableData[i] = PointTableData[i];
                }
            }
            o.ScreenDriverType = ScreenDriverType;
            o.LineBias = LineBias;

            // Only the shorter of the two lengths is copied.
            tmp = Math.Min(StartPositionOfDataGroup.Length, o.StartPositionOfDataGroup.Length);
            for (int i = 0; i < tmp; i++)
            {
                o.StartPositionOfDataGroup[i] = StartPositionOfDataGroup[i];
            }

            o.SerialColorNum = SerialColorNum;
            o.SerialDotsNumPerColor = SerialDotsNumPerColor;
            // Same length rule as above.
            for (int i = 0; i < Math.Min(SerialRGBCode.Length, o.SerialRGBCode.Length); i++)
            {
                o.SerialRGBCode[i] = SerialRGBCode[i];
            }
            o.ChipMinLawRepeatNumber = ChipMinLawRepeatNumber;

            // Reallocated at the source length, so the target ends with an exact copy whatever its
            // previous size.
            o.ChannelEnableData = new byte[ChannelEnableData.Length];
            for (int i = 0; i < ChannelEnableData.Length; i++)
            {
                o.ChannelEnableData[i] = ChannelEnableData[i];
            }

            o.ChannelData = new byte[ChannelData.Length];
            for (int i = 0; i < ChannelData.Length; i++)
            {
                o.ChannelData[i] = ChannelData[i];
            }

            o.ChipNumber = ChipNumber;
            o.OneChipDriverPointNumber = OneChipDriverPointNumber;
            o.IsIrRegular = IsIrRegular;
            o.ModuleIndex = ModuleIndex;

            // When the source array is null nothing is assigned, so the target keeps whatever pair
            // array it already had.
            if (DataGroupDriverChipNumPairArray != null)
            {
                o.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[DataGroupDriverChipNumPairArray.Length];
                for (int i = 0; i < DataGroupDriverChipNumPairArray.Length; i++)
                {
                    o.DataGroupDriverChipNumPairArray[i] = DataGroupDriverChipNumPairArray[i].Clone();
                }
            }

            o.IrregularPointInfo = IrregularPointInfo;

            // Unlike the pair array above, a null source sets the target to null. A non-null
            // source gets a new array filled with each element's Clone().
            if (null == IrregularPointInfoArray)
            {
                o.IrregularPointInfoArray = null;
            }
            else
            {
                o.IrregularPointInfoArray = new IrregularModulePointInfo[IrregularPointInfoArray.Length];
                for (int i = 0; i < IrregularPointInfoArray.Length; i++)
                {
                    o.IrregularPointInfoArray[i] = IrregularPointInfoArray[i].Clone();
                }
            }

            // An empty PumpRows array is copied as null, not as an empty array; PumpCols below
            // follows the same rule.
            if (PumpRows != null && PumpRows.Length > 0)
            {
                o.PumpRows = new ushort[PumpRows.Length];
                Array.Copy(PumpRows, o.PumpRows, PumpRows.Length);
            }
            else
            {
                o.PumpRows = null;
            }

            if (PumpCols != null && PumpCols.Length > 0)
            {
                o.PumpCols = new ushort[PumpCols.Length];
                Array.Copy(PumpCols, o.PumpCols, PumpCols.Length);
            }
            else
            {
                o.PumpCols = null;
            }


            if (null == BitmapBytes)
            {
                o.BitmapBytes = null;
            }
            else
            {
                // The byte array is shared, not duplicated, so clone and source refer to the same
                // bitmap bytes.
                o.BitmapBytes = this.BitmapBytes;
            }

            return true;
        }
        /// <summary>
        /// Builds an instance with all field defaults and fills it through CopyTo. CopyTo fails
        /// only on a null target, so the result is non-null, and anything CopyTo skips keeps its
        /// default in the clone.
        /// </summary>
        public LEDModuleObject Clone()
        {
            LEDModuleObject obj = new LEDModuleObject();
            if (!this.CopyTo(obj))
                return null;
            else
                return obj;
        }

        /// <summary>
        /// Not copied by CopyTo, so a module made by Clone has an empty LastName.
        /// </summary>
        public string LastName { get; set; } = "";

        public RotateTypeEnum IsRotateTypeEnum { get; set; } = RotateTypeEnum.UnKnown;

        public int RotateAngle { get; set; } = 0;

        public ModuleChipType DriverChipType
        {
            get
            {
                return _driverChipType;
            }
            set
            {
                bool isNotify = false;
                if (_driverChipType != value)
                {
                    isNotify = true;
                }
                _driverChipType = value;

                if (isNotify)
                {
                    NotifyPropertyChanged("DriverChipType");
                }
            }
        }
        public byte DriverChipTypeExtend
        {
            get
            {
                return _driverChipTypeExtend;
            }
            set
            {
                bool isNotify = false;
                if (_driverChipTypeExtend != value)
                {
                    isNotify = true;
                }
                _driverChipTypeExtend = value;

                if (isNotify)
                {
                    NotifyPropertyChanged("DriverChipTypeExtend");
                }
            }
        }

        public byte DriverTypePro
        {
            get
            {
                return _driverTypePro;
            }
            set
            {
                bool isNotify = false;
                if (_driverTypePro != value)
                {
                    isNotify = true;
                }
                _driverTypePro = value;

                if (isNotify)
                {
                    NotifyPropertyChanged("DriverTypePro");
                }
            }
        }

        public byte DecodeTypePro
        {
            get
            {
                return _decodeTypePro;
            }
            set
            {
                bool isNotify = false;
                if (_decodeTypePro != value)
                {
                    isNotify = true;
                }
                _decodeTypePro = value;

                if (isNotify)
                {
                    NotifyPropertyChanged("DecodeTypePro");
                }
            }
        }

        public ModuleScanType ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                bool isNotify = false;
                if (_scanType != value)
                {
                    isNotify = true;
                }

                _scanType = value;

                if (isNotify)
                {
                    NotifyPropertyChanged("ScanType");
                }
            }
        }

        /// <summary>
        /// Unlike ScanType and the chip settings above, this setter and every setter after it raise
        /// no PropertyChanged.
        /// </summary>
        public ModuleOEPolarityType OEPolarity
        {
            get
            {
                return _oePolarity;
            }

            set
            {
                _oePolarity = value;
            }
        }

        public ModuleDecodeType DecType
        {
            get
            {
                return _decType;
            }
            set
            {
                _decType = value;
            }
        }

        public ModuleDataDirectionType DataDirectType
        {
            get
            {
                return _dataDirectType;
            }
            set
            {
                _dataDirectType = value;
            }
        }

        public byte DataGroup
        {
            get
            {
                return _dataGroup;
            }
            set
            {
                // An equal value returns early, and no notification is sent in either case.
                // LEDModuleHelper treats 1 as a single data group and returns 1 × 1 without
                // reading any points.
                if (value == _dataGroup) return;

                _dataGroup = value;
            }
        }

        public byte[] DataGroupSequence
        {
            get
            {
                return _dataGroupSequence;
            }

            set
            {
                _dataGroupSequence = value;
            }
        }

        /// <summary>
        /// 需要用户输入的地方
        /// </summary>
        public byte[] ScanABCDCode
        {
            get
            {
                return _scanABCDCode;
            }
            set
            {
                _scanABCDCode = value;
            }
        }

        public byte[] NewScanABCDCode
        {
            get
            {
                return _newScanABCDCode;
            }
            set
            {
                _newScanABCDCode = value;
            }
        }


        public byte[] ScanABCDCodeSpecial
        {
            get
            {
                return _scanABCDCodeSpecial;
            }
            set
            {
                _scanABCDCodeSpecial = value;
            }
        }

        public byte[] RGBCode
        {
            get
            {
                return _rgbCode;
            }
            set
            {
                _rgbCode = value;
            }
        }

        /// <summary>
        /// Setting this does not resize PointTableData; the pairing is enforced only by CopyTo,
        /// which sizes the target table from this count.
        /// </summary>
        public int TotalPointInTable
        {
            get
            {
                return _totalPointInTable;
            }
            set
            {
                _totalPointInTable = value;
            }
        }

        public byte[] PointTableData
        {
            get
            {
                return _pointTableData;
            }
            set
            {
                _pointTableData = value;
            }
        }

        public byte[] RowsCtrlByDataGroup
        {
            get
            {
                return _rowsCtrlByDataGroup;
            }
            set
            {
                _rowsCtrlByDataGroup = value;
            }
        }

        public ModuleScreenDriverType ScreenDriverType
        {
            get
            {
                return _screenDriverType;
            }
            set
            {
                _screenDriverType = value;
            }
        }


        public int LineBias
        {
            get
            {
                return _lineBias;
            }
            set
            {
                _lineBias = value;
            }
        }

        public byte[] StartPositionOfDataGroup
        {
            get
            {
                return _startPositionOfDataGroup;
            }
            set
            {
                _startPositionOfDataGroup = value;
            }
        }

        public byte SerialColorNum
        {
            get
            {
                return _serialColorNum;
            }
            set
            {
                _serialColorNum = value;
            }
        }

        public byte SerialDotsNumPerColor
        {
            get
            {
                return _serialDotsNumPerColor;
            }
            set
            {
                _serialDotsNumPerColor = value;
            }
        }

        public byte[] SerialRGBCode
        {
            get
            {
                return _serialRGBCode;
            }
            set
            {
                _serialRGBCode = value;
            }
        }

        public int ChipMinLawRepeatNumber
        {
            get
            {
                return _chipMinLawRepeatNumber;
            }
            set
            {
                _chipMinLawRepeatNumber = value;
            }
        }

        public byte[] ChannelEnableData
        {
            get
            {
                return _channelEnableData;
            }
            set
            {
                _channelEnableData = value;
            }
        }

        public byte[] ChannelData
        {
            get
            {
                return _channelData;
            }
            set
            {
                _channelData = value;
            }
        }

        public byte ChipNumber
        {
            get
            {
                return _chipNumber;
            }
            set
            {
                _chipNumber = value;
            }
        }

        public ushort OneChipDriverPointNumber
        {
            get
            {
                return _oneChipDriverPointNumber;
            }
            set
            {
                _oneChipDriverPointNumber = value;
            }
        }


        public byte IsIrRegular
        {
            get
            {
                return _isIrRegular;
            }
            set
            {
                // Stored as a byte with a default of 1; assigning the current value returns early.
                if (value == _isIrRegular) return;
                _isIrRegular = value;
            }
        }

        /// <summary>
        /// Null by default; CopyTo hands the same instance to the target instead of copying it.
        /// </summary>
        public InitialValue InitialValue { get; set; } = null;

    }

    /// <summary>
    /// A second holder for column and row counts and irregular points, with the same 16 × 8
    /// defaults; its values are separate from the module's own PixelCols, PixelRows and
    /// IrregularPointInfoArray.
    /// </summary>
    public class InitialValue
    {
        public int PixelCols { get; set; } = 16;
        public int PixelRows { get; set; } = 8;

        public IrregularModulePointInfo[] IrregularPointInfoArray { get; set; } = null;
    }

}
