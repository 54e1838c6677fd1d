/*
 * Holds the settings that describe one LED module: chip and decoding choices, pixel size, scan and
 * data-direction codes, colour order, a point table, and the extra data that irregular modules
 * need. The four chip and decoding values are properties whose setters raise PropertyChanged only
 * when the value actually changes; every other setting is a plain public field that changes
 * without notice. Clone builds a default instance and passes it to CopyTo. CopyTo copies scalars
 * directly and copies array contents, not array references, into arrays the target owns or into
 * new ones.
 */
using System;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class LEDModulePropertyThin : ICopy, ICloneable, INotifyPropertyChanged
    {
        #region object
        public string Name;

	/// <summary>
	/// 不规则异形点的信息，举例存储一个3*3的异形点，每项用逗号隔开：行(Y)，列(X)，Rmask,Gmask,Bmask,R_Scan,G_Scan,B_Scan,R_Data,G_Data,B_Data，隔行用分号隔开。0用short.MaxValue表示。
	/// 0,0,0x1ff,0x1ff,0x1ff,0,0x8000,0x4000,0x2000,0x1000,0x0800,0x0400;
	/// 0,1,0x1ff,0x1ff,0x1ff,0,0x8000,0x4000,0x2000,0x1000,0x0800,0x0400;
	/// 0,2,0x1ff,0x1ff,0x1ff,0,0x8000,0x4000,0x2000,0x1000,0x0800,0x0400;
	/// 1,0,0x1ff,0x1ff,0x1ff,0,0x8000,0x4000,0x2000,0x1000,0x0800,0x0400;
	/// 1,1,0x1ff,0x1ff,0x1ff,0,0x8000,0x4000,0x2000,0x1000,0x0800,0x0400;
	/// 1,2,0x1ff,0x1ff,0x1ff,0,0x8000,0x4000,0x2000,0x1000,0x0800,0x0400;
	/// </summary>
	public string IrregularPointInfo;
        #region 当箱体为不规则时需要具体的通道内容
        /// <summary>
        /// The constructor leaves this null, and CopyTo treats null as a valid state that it
        /// reproduces on the target.
        /// </summary>
        public IrregularDataGroupDriverChipNumPair[] DataGroupDriverChipNumPairArray;
        #endregion
        /// <summary>
	/// 驱动芯片类型
	/// </summary>
	public ChipType DriverChipType
	{
		get{return _driverChipType;}
		set
		{
			// The comparison must happen before the assignment, because afterwards the backing
			// field already equals value and no change could be detected.
			bool notify = false;
			if (_driverChipType != value)
			{
				notify = true;
			}
			// The value is stored on every call, even when it is unchanged; only the notification
			// depends on the comparison.
			_driverChipType = value;
			if(notify)
			{
				// The string passed must match the property name exactly, or listeners bound by
				// name will not react.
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
			// Same compare, store, then notify order as DriverChipType, so setting 0 again after 0
			// raises nothing.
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
			// Same compare, store, then notify order as DriverChipType, so a repeated value is
			// stored silently.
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
			// Same compare, store, then notify order as DriverChipType. Writing the public backing
			// field _decodeTypePro directly skips this path and raises no event.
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
	/// 模组扫描类型
	/// 1/2扫=0
	/// 1/4扫=1
	/// 1/8扫=2
	/// 1/16扫=3
	/// 1/5扫=4
	/// 1/7扫=5
	/// 1/6扫=6
	/// 1/10扫=7
	/// 1/12扫=8
	/// 1/14扫=9
	/// 1/32扫=10
	/// 1/3扫=11
	/// 1/9扫=12
	/// 单扫（1行1列）=13
	/// 单扫（1行4列）=14
	/// 单扫（1行6列）=15
	/// 单扫（1行8列）=16
        /// 单扫（1行12列）=17
        /// 单扫（1行16列）=18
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
	/// 模组数据方向
	/// 0：UBR
	/// 1：UBL
	/// 2：DBR
	/// 3：DBL
	/// 4：UBR
	/// 5：UBL
	/// 6：DBR
	/// 7：DBL
	/// 10：废弃
	/// 11：废弃
	/// 12：废弃
	/// 13：废弃
	/// 14：LLD0
	/// 15：LLD1
	/// 16：DOE
	/// 17：DLV
	/// 20：LLD0
	/// 21：LLD1
	/// 24：COE
	/// 25：CLV
	/// 18：ABCD+E
	/// </summary>
	public DataDirectionType DataDirectType = DataDirectionType.UBR;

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
	public LEDModulePropertyThin()
	{
	}

        #region ICloneable Members

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Starting from the constructor defaults means the fixed-size arrays have their
            // MaxValue lengths, and CopyTo then overwrites every field.
            LEDModulePropertyThin para = new LEDModulePropertyThin();
            if (!CopyTo(para))
            {
                return null;
            }
            return para;
        }

        #endregion

        #region ICopy 成员

        /// <summary>
        /// 复制对象
        /// </summary>
        /// <param name="obj">目标对象（注意：目标对象必须是实体。）</param>
        /// <returns>成功返回</returns>
        public virtual bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The target must be an LEDModulePropertyThin: the as-cast yields null for any other
            // non-null object, and the first assignment then throws.
            LEDModulePropertyThin para = obj as LEDModulePropertyThin;
            para.Name = this.Name;
            para.ModuleVersion = ModuleVersion;
            para.ModulePixelCols = ModulePixelCols;
            para.ModulePixelRows = ModulePixelRows;
            // These four are set through their properties, so the target raises PropertyChanged
            // for each one whose value differs from its current value.
            para.DriverChipType = DriverChipType;
            para.DriverChipTypeExtend = DriverChipTypeExtend;
            para.DriverTypePro = DriverTypePro;
            para.DecodeTypePro = DecodeTypePro;
            para.ScanType = this.ScanType;
            para.OEPolarity = OEPolarity;
            para.DecType = DecType;
            para.DataDirectType = DataDirectType;
            para.DataGroup = DataGroup;
            para.OEPolarity = OEPolarity;
            para.DecType = DecType;
            para.DataDirectType = DataDirectType;
            para.DataGroup = DataGroup;
            // Fixed-size arrays are copied over the overlap of both lengths into the target's
            // existing arrays. The target keeps its own length, a longer source is cut, a shorter
            // one leaves the target's remaining bytes unchanged, and a null source array leaves
            // the target's array as it was.
            int nCount;
            if (this.DataGroupSequence != null)
            {
                nCount = Math.Min(this.DataGroupSequence.Length, para.DataGroupSequence.Length);
                for (int i = 0; i < nCount; i++)
                    para.DataGroupSequence[i] = this.DataGroupSequence[i];
            }
            if (this.RowsCtrlByDataGroup != null)
            {
                nCount = Math.Min(this.RowsCtrlByDataGroup.Length, para.RowsCtrlByDataGroup.Length);
                for (int i = 0; i < nCount; i++)
                    para.RowsCtrlByDataGroup[i] = this.RowsCtrlByDataGroup[i];
            }
            if (this.ScanABCDCode != null)
            {
                nCount = Math.Min(this.ScanABCDCode.Length, para.ScanABCDCode.Length);
                for (int i = 0; i < nCount; i++)
                    para.ScanABCDCode[i] = this.ScanABCDCode[i];
            }
            if (this.RGBCode != null)
            {
                nCount = Math.Min(this.RGBCode.Length, para.RGBCode.Length);
                for (int i = 0; i < nCount; i++)
                    para.RGBCode[i] = this.RGBCode[i];
            }
            if (this.NewScanABCDCode != null)
            {
                nCount = Math.Min(this.NewScanABCDCode.Length, para.NewScanABCDCode.Length);
                for (int i = 0; i < nCount; i++)
                    para.NewScanABCDCode[i] = this.NewScanABCDCode[i];
            }
            // This block alone also accepts a null target array; in that case the target keeps
            // null.
            if (this.ScanABCDCodeSpecila != null && para.ScanABCDCodeSpecila != null)
            {
                nCount = Math.Min(this.ScanABCDCodeSpecila.Length, para.ScanABCDCodeSpecila.Length);
                for (int i = 0; i < nCount; i++)
                    para.ScanABCDCodeSpecila[i] = this.ScanABCDCodeSpecila[i];
            }
            para.TotalPointInTable = TotalPointInTable;
            // The table is reallocated at two bytes per word counted in TotalPointInTable. With
            // the default of 128 words that gives 256 bytes, the field's default size. A longer
            // source table is cut off, and a shorter one leaves trailing zeros.
            para.PointTableData = new byte[TotalPointInTable * 2];
            if (this.PointTableData != null)
            {
                nCount = Math.Min(this.PointTableData.Length, para.PointTableData.Length);
                for (int i = 0; i < nCount; i++)
                    para.PointTableData[i] = this.PointTableData[i];
            }
            para.ScreenDriveType = ScreenDriveType;
            para.LineBias = this.LineBias;
            // This loop and the SerialRGBCode loop run over the source length only, so the
            // target's array must be at least as long. A Clone target meets this unless the source
            // array was replaced with a longer one.
            nCount = this.StartPositionOfDataGroup.Length;
            for (int i = 0; i < nCount; i++)
            {
                para.StartPositionOfDataGroup[i] = this.StartPositionOfDataGroup[i];
            }
            para.SerialColorNum = this.SerialColorNum;
            para.SerialDotsNumPerColor = this.SerialDotsNumPerColor;
            for (int i = 0; i < this.SerialRGBCode.Length; i++)
            {
                para.SerialRGBCode[i] = this.SerialRGBCode[i];
            }
            para.ChipMinLawRepeatNumber = ChipMinLawRepeatNumber;
            // The channel arrays are created anew at the source's length, so the target's length
            // follows the source here. For example, a 4-byte source gives a 4-byte target even
            // though the default is 2.
            para.ChannelEnableData = new byte[this.ChannelEnableData.Length];
            for (int nIndex = 0; nIndex < this.ChannelEnableData.Length; nIndex++)
            {
                para.ChannelEnableData[nIndex] = this.ChannelEnableData[nIndex];
            }
            para.ChannelData = new byte[this.ChannelData.Length];
            for (int nIndex = 0; nIndex < this.ChannelData.Length; nIndex++)
            {
                para.ChannelData[nIndex] = this.ChannelData[nIndex];
            }
            para.ChipNumber = this.ChipNumber;
            para.IsIrregular = this.IsIrregular;
            para.IrregularPointInfo = this.IrregularPointInfo;
            if (this.DataGroupDriverChipNumPairArray != null)
            {
                // Each slot receives the element's own Clone result rather than the shared
                // reference, so every source element must be non-null.
                para.DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[DataGroupDriverChipNumPairArray.Length];
                for (int nIndex = 0; nIndex < this.DataGroupDriverChipNumPairArray.Length; nIndex++)
                {
                    para.DataGroupDriverChipNumPairArray[nIndex] = (IrregularDataGroupDriverChipNumPair)this.DataGroupDriverChipNumPairArray[nIndex].Clone();
                }
            }
            else
            {
                // A null source also clears the target's array, so the target cannot keep pairs
                // left over from an earlier state.
                para.DataGroupDriverChipNumPairArray = null;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Only the four chip and decoding setters raise this event. CopyTo does not pass
        /// subscribers on to the target.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the delegate is null, so the check keeps the call from being
            // made through null.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
