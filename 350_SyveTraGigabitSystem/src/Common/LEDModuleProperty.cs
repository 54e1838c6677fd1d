using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 模组（灯板）属性：驱动芯片、扫描与译码方式、数据组、走线表以及不规则（异形）模组的点信息。
    /// 异形点在运行时放在IrregularPointInfoArray中，保存时由UpdateIrregularPointInfo写成字符串
    /// IrregularPointInfo，读入后由UpdateIrregularPointInfoArray还原。
    /// </summary>
    [Serializable]
    public partial class LEDModuleProperty : ICopy, ICloneable, INotifyPropertyChanged
    {
        #region object
        /// <summary>
        /// 模组名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 不规则异形点的信息字符串：每个点为“数据组,扫描,位置,X,Y,复制数据组”，点之间用分号隔开。
        /// 由UpdateIrregularPointInfo从IrregularPointInfoArray生成。
        /// </summary>
        public string IrregularPointInfo;

        /// <summary>
        /// 不规则异形点的信息
        /// </summary>
        public IrregularPointInfo[] IrregularPointInfoArray;

        #region 当箱体为不规则时需要具体的通道内容
        /// <summary>
        /// 各数据组带的驱动芯片（点）数
        /// </summary>
        public IrregularDataGroupDriverChipNumPair[] DataGroupDriverChipNumPairArray;
        #endregion

        /// <summary>
        /// 芯片库主版本号
        /// </summary>
        public byte MainVersion;

        /// <summary>
        /// 芯片库B版本号
        /// </summary>
        public byte BVersion;

        /// <summary>
        /// 芯片库C版本号
        /// </summary>
        public byte CVersion;

        /// <summary>
        /// 灯珠总数（所有扫描行的灯通道数）
        /// </summary>
        public int CwScanNum;

        /// <summary>
    /// 驱动芯片类型
    /// </summary>
    public ChipType DriverChipType
    {
        get{return _driverChipType;}
        set
        {
            // The value is compared before storing it, so assigning the same chip type raises no
            // event.
            bool notify = false;
            if (_driverChipType != value)
            {
                notify = true;
            }
            _driverChipType = value;
            if(notify)
            {
                NotifyPropertyChanged("DriverChipType");
            }
        }
    }
    
    /// <summary>
    /// 驱动芯片类型6B的值
    /// </summary>
        private ChipType _driverChipType=ChipType.Chip_MBI5036;

    /// <summary>
    /// 特殊芯片类型扩展，用于MBI6026使用,255表示8B芯片
    /// </summary>
    public byte DriverChipTypeExtend
    {
        get{return _driverChipTypeExtend;}
        set
        {
            bool notify = false;
            if (_driverChipTypeExtend != value)
            {
                notify = true;
            }
            _driverChipTypeExtend = value;
            if(notify)
            {
                NotifyPropertyChanged("DriverChipTypeExtend");
            }
        }
    }
    
    /// <summary>
    /// 特殊芯片类型扩展，用于MBI6026使用,255表示8B芯片
    /// </summary>
        private byte _driverChipTypeExtend=0;

    /// <summary>
    /// 驱动芯片驱动方式
    /// </summary>
    public byte DriverTypePro
    {
        get{return _driverTypePro;}
        set
        {
            bool notify = false;
            if (_driverTypePro != value)
            {
                notify = true;
            }
            _driverTypePro = value;
            if(notify)
            {
                NotifyPropertyChanged("DriverTypePro");
            }
        }
    }
    
    /// <summary>
    /// 驱动芯片驱动方式
    /// </summary>
        private byte _driverTypePro=0;

    /// <summary>
    /// 译码芯片译码方式
    /// </summary>
    public byte DecodeTypePro
    {
        get{return _decodeTypePro;}
        set
        {
            bool notify = false;
            if (_decodeTypePro != value)
            {
                notify = true;
            }
            _decodeTypePro = value;
            if(notify)
            {
                NotifyPropertyChanged("DecodeTypePro");
            }
        }
    }
    
    /// <summary>
    /// 译码芯片译码方式
    /// </summary>
        public byte _decodeTypePro=0;

    /// <summary>
    /// 箱体结构信息版本号
    /// </summary>
    public string ModuleVersion = "2.0";

    /// <summary>
    /// 列数
    /// </summary>
    public int ModulePixelCols = 16;

    /// <summary>
    /// 行数
    /// </summary>
    public int ModulePixelRows = 8;

    /// <summary>
    /// 模组扫描类型（值为扫描行数，默认1/2扫）
    /// </summary>
    public ScanType ScanType = ScanType.Scan_2;

    /// <summary>
    /// OE有效极性
    /// 0:OE高有效
    /// 1:OE低有效
    /// </summary>
    public OEPolarityType OEPolarity = OEPolarityType.LowEnable;

    /// <summary>
    /// 译码方式
    /// 1：外译码
    /// 0：内译码
    /// </summary>
    public DecodeType DecType = DecodeType.OutDecode;

    /// <summary>
    /// 模组数据方向（默认水平）
    /// </summary>
    public DataDirectionType DataDirectType = DataDirectionType.Horizontal;

    /// <summary>
    /// 数据组数，最大支持Max_ModuleDataGroup
    /// </summary>
    public byte DataGroup = 2;

    /// <summary>
    /// 多个数据组在串行数据里面的前后顺序
    /// </summary>
    public byte[] DataGroupSequence = new byte[MaxValue.MAX_MODULEDATAGROUP];

    /// <summary>
    /// 箱体行数与是否接DCLK的关系数组
    /// </summary>
    public byte[] RowsCtrlByDataGroup = new byte[MaxValue.MAX_MODULEDATAGROUP];

    /// <summary>
    /// 箱体驱动类型
    /// </summary>
    public ScreenDriveType ScreenDriveType = ScreenDriveType.Concurrent;

    /// <summary>
    /// 扫描方式数组
    /// </summary>
    public byte[] ScanABCDCode = new byte[MaxValue.MAX_SCAN];

    /// <summary>
    /// 扩展类型使用的扫描方式数组，各个参数说明：
    /// 箱体行数：extendedModulePixelRows
    /// 输出电平类型：extendIOType
    /// 扫描是否共用使能位置：extendedscanEnableshared(bits value:27 ->扫描是否共用输出使能位置)
    /// 输出极性：extendedEnablePolarity
    /// 输出类型：extendedTrunType
    /// 扫描输出使能极性多个扫描时：extendedGroup_Scan_EnablePolarity
    /// </summary>
    public byte[] NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];

    /// <summary>
    /// 扫描特殊方式数组
    /// </summary>
    public byte[] ScanABCDCodeSpecila = new byte[MaxValue.MAX_SCANSPECIAL];

    /// <summary>
    /// RGB方式数组
    /// </summary>
    public byte[] RGBCode = new byte[MaxValue.COLOR_COUNT];

    /// <summary>
    /// 存储表的总点数，单位为Word
    /// </summary>
    public int TotalPointInTable = 128;

    /// <summary>
    /// 存储表
    /// </summary>
    public byte[] PointTableData = new byte[256];

    /// <summary>
    /// 存放表编号的起始地址
    /// </summary>
    /// 
    public int LineBias = 0;
    /// <summary>
    /// 消除隐藏行调整数据
    /// </summary>
    public byte[] StartPositionOfDataGroup = new byte[MaxValue.MAX_MODULEDATAGROUP];


    #region 不规则异形箱体（先只支持串行数据）
    /// <summary>
    /// 基色个数，不规则异形箱体串行模式必填项
    /// </summary>
    public byte SerialColorNum = 3;

    /// <summary>
    /// 每个颜色对应的数据线个数，不规则异形箱体串行模式必填项
    /// </summary>
    public byte SerialDotsNumPerColor = 1;

    /// <summary>
    /// 颜色数据对应显示屏数据顺序，不规则异形箱体串行模式必填项
    /// </summary>
    public byte[] SerialRGBCode = new byte[MaxValue.COLOR_COUNT];

    #endregion
    /// <summary>
    /// 芯片最小倍乘数，避免空帧时间过长
    /// </summary>
    public int ChipMinLawRepeatNumber = 1;

    /// <summary>
    /// 通道开关，逻辑和输出都开启
    /// </summary>
    public byte[] ChannelEnableData = new byte[2];

    /// <summary>
    /// 按数据线与片选顺序存储数据
    /// </summary>
    public byte[] ChannelData = new byte[2];

    /// <summary>
    /// 箱体芯片个数
    /// </summary>
    public byte ChipNumber =0;

    /// <summary>
    /// 异形模组和非异形模组（0代表非异形）
    /// </summary>
    public byte IsIrregular = 0;
        
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public LEDModuleProperty()
        {
        }

        #region 异形点信息

        private const char POINT_SEPARATOR = ';';
        private const char FIELD_SEPARATOR = ',';

        /// <summary>
        /// 把IrregularPointInfoArray写成IrregularPointInfo字符串；没有点时为空字符串。
        /// </summary>
        public void UpdateIrregularPointInfo()
        {
            if (IrregularPointInfoArray == null || IrregularPointInfoArray.Length == 0)
            {
                IrregularPointInfo = string.Empty;
                return;
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < IrregularPointInfoArray.Length; i++)
            {
                IrregularPointInfo point = IrregularPointInfoArray[i];
                if (i > 0)
                {
                    sb.Append(POINT_SEPARATOR);
                }
                sb.Append(point.DG.ToString(CultureInfo.InvariantCulture)).Append(FIELD_SEPARATOR)
                  .Append(point.Scan.ToString(CultureInfo.InvariantCulture)).Append(FIELD_SEPARATOR)
                  .Append(point.Pos.ToString(CultureInfo.InvariantCulture)).Append(FIELD_SEPARATOR)
                  .Append(point.PointX.ToString(CultureInfo.InvariantCulture)).Append(FIELD_SEPARATOR)
                  .Append(point.PointY.ToString(CultureInfo.InvariantCulture)).Append(FIELD_SEPARATOR)
                  .Append(point.CopyDG.ToString(CultureInfo.InvariantCulture));
            }
            IrregularPointInfo = sb.ToString();
        }

        /// <summary>
        /// 由IrregularPointInfo字符串还原IrregularPointInfoArray；字符串为空时数组为null。
        /// 格式不对的字符串抛出FormatException。
        /// </summary>
        public void UpdateIrregularPointInfoArray()
        {
            if (string.IsNullOrEmpty(IrregularPointInfo))
            {
                IrregularPointInfoArray = null;
                return;
            }
            string[] points = IrregularPointInfo.Split(new char[] { POINT_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
            List<IrregularPointInfo> list = new List<IrregularPointInfo>(points.Length);
            foreach (string onePoint in points)
            {
                string[] fields = onePoint.Split(FIELD_SEPARATOR);
                if (fields.Length != 6)
                {
                    throw new FormatException("Irregular point \"" + onePoint + "\" needs 6 fields.");
                }
                IrregularPointInfo point = new IrregularPointInfo();
                point.DG = int.Parse(fields[0], CultureInfo.InvariantCulture);
                point.Scan = int.Parse(fields[1], CultureInfo.InvariantCulture);
                point.Pos = int.Parse(fields[2], CultureInfo.InvariantCulture);
                point.PointX = int.Parse(fields[3], CultureInfo.InvariantCulture);
                point.PointY = int.Parse(fields[4], CultureInfo.InvariantCulture);
                point.CopyDG = int.Parse(fields[5], CultureInfo.InvariantCulture);
                list.Add(point);
            }
            IrregularPointInfoArray = list.ToArray();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// 克隆
        /// </summary>
        public virtual object Clone()
        {
            LEDModuleProperty para = new LEDModuleProperty();
            if (!CopyTo(para))
            {
                return null;
            }
            return para;
        }

        #endregion

        #region ICopy 成员

        private static void CopyArray(byte[] source, byte[] dest)
        {
            if (source == null || dest == null)
            {
                return;
            }
            int nCount = Math.Min(source.Length, dest.Length);
            for (int i = 0; i < nCount; i++)
            {
                dest[i] = source[i];
            }
        }

        private static byte[] CloneArray(byte[] source)
        {
            return source == null ? null : (byte[])source.Clone();
        }

        /// <summary>
        /// 复制对象；目标不是模组属性时返回false。数组和异形点都复制，不与目标共用。
        /// </summary>
        public virtual bool CopyTo(object obj)
        {
            LEDModuleProperty para = obj as LEDModuleProperty;
            if (para == null)
            {
                return false;
            }
            para.Name = this.Name;
            para.ModuleVersion = this.ModuleVersion;
            para.ModulePixelCols = this.ModulePixelCols;
            para.ModulePixelRows = this.ModulePixelRows;
            para.DriverChipType = this.DriverChipType;
            para.DriverChipTypeExtend = this.DriverChipTypeExtend;
            para.DriverTypePro = this.DriverTypePro;
            para.DecodeTypePro = this.DecodeTypePro;
            para.ScanType = this.ScanType;
            para.OEPolarity = this.OEPolarity;
            para.DecType = this.DecType;
            para.DataDirectType = this.DataDirectType;
            para.DataGroup = this.DataGroup;
            CopyArray(this.DataGroupSequence, para.DataGroupSequence);
            CopyArray(this.RowsCtrlByDataGroup, para.RowsCtrlByDataGroup);
            CopyArray(this.ScanABCDCode, para.ScanABCDCode);
            CopyArray(this.NewScanABCDCode, para.NewScanABCDCode);
            CopyArray(this.ScanABCDCodeSpecila, para.ScanABCDCodeSpecila);
            CopyArray(this.RGBCode, para.RGBCode);
            para.ScreenDriveType = this.ScreenDriveType;
            para.TotalPointInTable = this.TotalPointInTable;
            para.PointTableData = CloneArray(this.PointTableData);
            para.LineBias = this.LineBias;
            CopyArray(this.StartPositionOfDataGroup, para.StartPositionOfDataGroup);
            para.SerialColorNum = this.SerialColorNum;
            para.SerialDotsNumPerColor = this.SerialDotsNumPerColor;
            CopyArray(this.SerialRGBCode, para.SerialRGBCode);
            para.ChipMinLawRepeatNumber = this.ChipMinLawRepeatNumber;
            para.ChannelEnableData = CloneArray(this.ChannelEnableData);
            para.ChannelData = CloneArray(this.ChannelData);
            para.ChipNumber = this.ChipNumber;
            para.IsIrregular = this.IsIrregular;
            para.MainVersion = this.MainVersion;
            para.BVersion = this.BVersion;
            para.CVersion = this.CVersion;
            para.CwScanNum = this.CwScanNum;
            para.IrregularPointInfo = this.IrregularPointInfo;
            if (this.IrregularPointInfoArray == null)
            {
                para.IrregularPointInfoArray = null;
            }
            else
            {
                para.IrregularPointInfoArray = new IrregularPointInfo[this.IrregularPointInfoArray.Length];
                for (int i = 0; i < this.IrregularPointInfoArray.Length; i++)
                {
                    para.IrregularPointInfoArray[i] = this.IrregularPointInfoArray[i] == null ? null : (IrregularPointInfo)this.IrregularPointInfoArray[i].Clone();
                }
            }
            if (this.DataGroupDriverChipNumPairArray == null)
            {
                para.DataGroupDriverChipNumPairArray = null;
            }
            else
            {
                para.DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[this.DataGroupDriverChipNumPairArray.Length];
                for (int i = 0; i < this.DataGroupDriverChipNumPairArray.Length; i++)
                {
                    para.DataGroupDriverChipNumPairArray[i] = this.DataGroupDriverChipNumPairArray[i] == null ? null : (IrregularDataGroupDriverChipNumPair)this.DataGroupDriverChipNumPairArray[i].Clone();
                }
            }
            return true;
        }

        #endregion

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
