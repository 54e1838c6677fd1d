/*
 * Describes one LED module model: its pixel grid, driver chip and decoding choices, scan, color
 * and lookup tables, serial-mode settings and irregular-screen data. Four properties
 * (DriverChipType, DriverChipTypeExtend, DriverTypePro and DecodeTypePro) wrap fields and raise
 * PropertyChanged only when their value actually changes; every other public field raises nothing.
 * Clone makes a default instance and fills it through CopyTo. CopyTo copies the scalars, writes
 * fixed-size byte arrays into the target's own arrays, reallocates the lookup and channel arrays,
 * and clones each irregular pair, so source and copy share no byte array.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 瘦屏型号属性，屏型号通用属性数据，消除单色双色全彩概念
    /// </summary>
    [Serializable]
    public class LEDModulePropertyThin:ICopy, INotifyPropertyChanged
    {
        /// <summary>
        /// 参见ModuleVersion取值
        /// </summary>
        public string Name;
        /// <summary>
        /// 标识屏类型信息版本号，当时皇曹七任何字段增加时，需要升级这个版本号
        /// 1.1.5212.1201为换驱动IC功能升级版本号
        /// MBI5153:3
        /// MBI5033:4
        /// 1.1.5308.2501为增加隔行隔列信息123，逐行234
        /// 1.1.5406.0801为换驱动IC功能升级版本号
        /// FM6124/6126/6169：5
        /// DP5125/5128/5129:6
        /// UC8956:7
        /// SM16176:32
        /// </summary>
        public string ModuleVersion = "2.0";
         /// <summary>
        /// 点列数 -为单元板横向点数(等于一行驱动IC输出通道数)
        /// </summary>
        public int ModulePixelCols = 16;
        /// <summary>
        /// 点行数 -为单元板纵向点数(一行驱动IC输出通道连接的LED灯数或LED对数或双色LED灯数或数据组LED灯数)
        /// </summary>
        public int ModulePixelRows = 8;
        /// <summary>
        /// Backing field for DriverChipType. A new instance starts at Chip_MBI5036, and assigning
        /// this field directly skips the change notification.
        /// </summary>
        private ChipType _driverChipType = ChipType.Chip_MBI5036;

        /// <summary>
        /// 驱动芯片类型
        /// </summary>
        public ChipType DriverChipType
        { 
            get { return _driverChipType; }

            set
            {
                // The comparison is taken before the store so the event fires only on a real
                // change. The store comes before the event so handlers reading DriverChipType see
                // the new value. Assigning the same chip twice in a row raises at most one event.
                bool isChanged = false;
                if (_driverChipType != value) isChanged = true;
                _driverChipType = value;
                if (isChanged) NotifyPropertyChanged("DriverChipType");
            }
        }

        /// <summary>
        /// 驱动芯片类型扩展
        /// 目前，在MBI5153DQ和MBI5153DW芯片区分当中使用。
        /// 当_driverChipTypeExtend = MBI5153_FOR_DUSTBIN，表示DQ芯片；
        /// 当_driverChipTypeExtend = MBI5153_FOR_WAREHOUSE，表示DW芯片。
        /// 与@DriverChipTypePro配置参数对应，以前DriverChipTypePro没有使用，使用该字段来实现功能扩展。
        /// </summary>
        private byte _driverChipTypeExtend;
        /// <summary>
        /// Follows the same pattern as DriverChipType. For example, setting 0 on a fresh instance
        /// raises nothing, because the field already defaults to 0.
        /// </summary>
        public byte DriverChipTypeExtend
        {
            get { return _driverChipTypeExtend; }

            set
            {
                bool isChanged = false;
                if (_driverChipTypeExtend != value) isChanged = true;
                _driverChipTypeExtend = value;
                if (isChanged) NotifyPropertyChanged("DriverChipTypeExtend");
            }
        }

        /// <summary>
        /// 驱动比特数据-根据驱动芯片型号区分
        ///驱动类型：
        ///0－ 普通
        ///1 ： 根据定义的对应表表格驱动，这是新增加的驱动类型，比如屏上有个箭头灯，当用MBI5034芯片驱动时，需要1个先对双亏驱我，另一个电流为正常灯的一半，这样就定义对应表给第9个灯两个比特，然后把第9个灯分两个扫描来驱动，这样2个比特可表示16级电流，比较灵活，但需要实现定义表格，再增加新规则添加显示点位置代码。
        /// </summary>
        private byte _driverTypePro;
        /// <summary>
        /// Raises DriverTypePro only when the byte differs from the stored one; when the values are
        /// equal, the store is harmless.
        /// </summary>
        public byte DriverTypePro
        {
            get { return _driverTypePro; }

            set
            {
                bool isChanged = false;
                if (_driverTypePro != value) isChanged = true;
                _driverTypePro = value;
                if (isChanged) NotifyPropertyChanged("DriverTypePro");
            }
        }

        /// <summary>
        /// 解码数据-根据驱动芯片型号区分
        ///  5034：0隔点灭行 1正常 
        ///  5135：待定
        ///  1－ 10点法16级灰度的解码器MA9000,这是某个客者定制的10点法，扫描顺序都变了，实际点位置与扫描顺序有差别，第3条扫描显示第1、2个点了。纯为生产定制的需求 
        ///  2－ 待HC实现 
        ///  3－ 待HC实现 
        ///  4- 待HC实现 
        ///0－ 普通
        ///1 ： 根据定义的对应表表格驱动，这是新增加的驱动类型，比如屏上有个箭头灯，当用MBI5034芯片驱动时，需要1个先对双亏驱我，另一个电流为正常灯的一半，这样就定义对应表给第9个灯两个比特，然后把第9个灯分两个扫描来驱动，这样2个比特可表示16级电流，比较灵活，但需要实现定义表格，再增加新规则添加显示点位置代码
        /// </summary>
        public byte _decodeTypePro;
        /// <summary>
        /// The backing _decodeTypePro is public, so code that writes it directly skips
        /// notification; only this setter raises DecodeTypePro.
        /// </summary>
        public byte DecodeTypePro
        {
            get { return _decodeTypePro; }

            set
            {
                bool isChanged = false;
                if (_decodeTypePro != value) isChanged = true;
                _decodeTypePro = value;
                if (isChanged) NotifyPropertyChanged("DecodeTypePro");
            }
        }
        /// <summary>
        /// These defaults matter only for instances built fresh and not filled by CopyTo, which
        /// overwrites all three.
        /// </summary>
        public ScanType ScanType = ScanType.Scan_1_1;
        public OEPolarityType OEPolarity = OEPolarityType.OEPositive;
        public DecodeType DecType = DecodeType.Decode_Positive;

        /// <summary>
        /// 数据方向类型，参见 DataDirectionType
        /// </summary>
        public DataDirectionType DataDirectType;
        /// <summary>
        /// 屏驱动类型
        /// 0:一般为立式接收卡
        /// 1:24P卡
        /// 2:24P卡立式(立式新驱动)
        /// 3:横式16P(满足没有位移的需求)
        /// </summary>
        public ScreenDriveType ScreenDriveType; 
        /// <summary>
        /// 行偏移值（适用横式16P）
        /// </summary>
        public int LineBias;
        /// <summary>
        /// 数据组数-为单元板数据通路组数，数值范围为：1
        ///  1-一个数据组（有的芯片通过内部扩展成多个数据组）；
        ///  2-一个两个数据组（逐行扫描、两个数据组都连接到一个接口上）；
        ///  3-三个数据组（隔行扫描、A+B数据组都连接到一个接口上）；
        ///  64位：
        ///  4-四个数据组（逐行扫描、用4片5034芯片组合64位）
        ///  6-六个数据组（隔行扫描、A+B数据组都连接到一个接口上、用6片5034芯片组合64位）；
        /// </summary>
        public byte DataGroup=2;
        /// <summary>
        /// 数据组连接顺序-这数组数据的定义扫描类型为逐行扫描时是：连接到单元板数据接口的顺序，目前这个数组是为了适合6P型号增加的，参开6P的解释；适应隔行扫描的单元板数据接收顺序，给出的数据是解扰处理的数据组索引，以便实现团灰度一致，该数组数据来源：对于隔行扫描型号，连接时隔扫型号连接数据组顺序
        /// </summary>
        public byte[] DataGroupSequence = new byte[MaxValue.MAX_MODULEDATAGROUP];
        /// <summary>
        /// 扫描线ABCD码
        /// </summary>
        public byte[] ScanABCDCode = new byte[MaxValue.MAX_SCAN];
 
        /// <summary>
        /// 新的扫描线ABCD码数组，数组顺序是由低向上
        /// </summary>
        public byte[] NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
        /// <summary>
        /// 特殊扫描线ABCD码数组，数组顺序是由低向上
        /// 之前老的逻辑是：判断扫描型号扫描数-可以整除2-判断发送控制行数是否为扫描数-2*第一列数据组数
        /// 新的逻辑：判断扫描型号扫描数-可以整除2-判断是否为下发的扫描数
        /// </summary>
        public byte[] ScanABCDCodeSpecila = new byte[MaxValue.MAX_SCANSPECIAL];
        /// <summary>
        /// 颜色RGB对应表
        /// </summary>
        public byte[] RGBCode = new byte[MaxValue.COLOR_COUNT];


        /// <summary>
        /// 查找表(RAM)的总长度（如16/12/1..一般为128）
        /// </summary>
        public int TotalPointInTable=128;
        /// <summary>
        /// ~~~在软件中计算生成 查找表(RAM)数据
        /// </summary>
        public byte[] PointTableData = new byte[256];

        /// <summary>
        /// 数据对应行控制
        /// </summary>
        public byte[] RowsCtrlByDataGroup = new byte[MaxValue.MAX_MODULEDATAGROUP];
        /// <summary>
        /// 数据起始位置
        /// </summary>
        public byte[] StartPositionOfDataGroup = new byte[MaxValue.MAX_MODULEDATAGROUP];

        /// <summary>
        /// 通道映射
        /// </summary>
        public byte[] ChannelData = new byte[2];   //兼容数据格式预留

        /// <summary>
        /// 串数据模式颜色数
        /// </summary>
        public byte SerialColorNum = 3;
        /// <summary>
        /// 串除模式下每种颜色的点数
        /// Fm6321串模式下为1,fM6324为2,其他模式为0。其中，1表示1个整点，2表示2个半点，依次类推。
        /// 该字段用于根据CS数据扩展成D3,0扩展为空，1表示D3每次取数据点个数为1
        /// </summary>
        public byte SerialDotsNumPerColor = 1;
        /// <summary>
        /// 串模式下色序表
        /// </summary>
        public byte[] SerialRGBCode = new byte[MaxValue.COLOR_COUNT];

        /// <summary>
        /// 最小重复采用法---最小采用法因子,为防止驱动芯片的软复位关系,采用法重复采用次数。 
        /// 1~30――最小采用法重复次数 
        /// 现在的驱动芯片初值没什么差别了，在MBI5153双色双亮中需要修改， 
        /// MBI5026/024/153/126 = 10 
        /// 其他芯片类型  = 1 
        /// </summary>
        public int ChipMinLawRepeatNumber = 1;

        /// <summary>
        /// 每个通道使能和通道宽度设置,
        /// Fm  2 Bytes  CS通道使能，一个bit控制一个通道,0：关断通道；1：正常输出,
        /// Extend 2 Bytes  无数据点(不采样)通道的宽度 
        /// </summary>
        public byte[] ChannelEnableData = new byte[2];

        /// <summary>
        /// 不规则屏数据点数(一行驱动IC输出通道中不规则的点数)
        /// </summary>
        public byte ChipNumber=0;
        /// <summary>
        /// 是否为不规则屏 0：否 1：是
        /// </summary>
        public byte IsIrregular = 0;
        /// <summary>
        /// 不规则屏点信息 
        /// </summary>
        public string IrregularPointInfo;
        /// <summary>
        /// 解雇点计算不对的芯片 带序号
        /// </summary>
        public IrregularDataGroupDriverChipNumPair[] DataGroupDriverChipNumPairArray;


        public virtual object Clone()
        {
            // CopyTo returns false only for null, so with this fresh instance Clone returns the
            // filled copy. The clone's PropertyChanged starts with no subscribers, because CopyTo
            // does not carry event handlers across.
            LEDModulePropertyThin ledModulePropertyThin = new LEDModulePropertyThin();
            if (!CopyTo(ledModulePropertyThin))
            {
                return null;
            }
            return ledModulePropertyThin;
        }

        /// <summary>
        /// Copies every field of this instance onto obj, which may already be in use. Its existing
        /// fixed-size arrays are overwritten in place, while the lookup, channel and pair arrays
        /// are replaced.
        /// </summary>
        public virtual bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A non-null obj of another type makes this as-cast yield null, so the first
            // assignment below throws NullReferenceException instead of returning false.
            LEDModulePropertyThin ledModulePropertyThin = (obj as LEDModulePropertyThin);

            ledModulePropertyThin.Name = this.Name;
            ledModulePropertyThin.ModuleVersion = this.ModuleVersion;
            ledModulePropertyThin.ModulePixelCols = this.ModulePixelCols;
            ledModulePropertyThin.ModulePixelRows = this.ModulePixelRows;
            // These four go through property setters, so an existing target with subscribers gets
            // a PropertyChanged for each value that differs. The plain fields copied around them
            // raise nothing.
            ledModulePropertyThin.DriverChipType = this.DriverChipType;
            ledModulePropertyThin.DriverChipTypeExtend = this.DriverChipTypeExtend;
            ledModulePropertyThin.DriverTypePro = this.DriverTypePro;
            ledModulePropertyThin.DecodeTypePro = this.DecodeTypePro;
            ledModulePropertyThin.ScanType = this.ScanType;
            ledModulePropertyThin.OEPolarity = this.OEPolarity;
            ledModulePropertyThin.DecType = this.DecType;
            ledModulePropertyThin.DataDirectType = this.DataDirectType;
            ledModulePropertyThin.DataGroup = this.DataGroup;
            ledModulePropertyThin.OEPolarity = this.OEPolarity;
            ledModulePropertyThin.DecType = this.DecType;
            ledModulePropertyThin.DataDirectType = this.DataDirectType;
            ledModulePropertyThin.DataGroup = this.DataGroup;

            int num;
            // Each fixed-size table is copied only over the prefix both arrays share. A null
            // source table leaves the target's entries as they were. For example, a 4-byte source
            // copied into an 8-byte target overwrites entries 0 to 3 and leaves entries 4 to 7
            // unchanged.
            if (this.DataGroupSequence != null)
            {
                num = Math.Min(this.DataGroupSequence.Length, ledModulePropertyThin.DataGroupSequence.Length);
                for (int i = 0; i < num; i++)
                {
                    ledModulePropertyThin.DataGroupSequence[i] = this.DataGroupSequence[i];
                }
            }
            if (this.RowsCtrlByDataGroup != null)
            {
                num = Math.Min(this.RowsCtrlByDataGroup.Length, ledModulePropertyThin.RowsCtrlByDataGroup.Length);
                for (int i = 0; i < num; i++)
                {
                    ledModulePropertyThin.RowsCtrlByDataGroup[i] = this.RowsCtrlByDataGroup[i];
                }
            }
            if (this.ScanABCDCode != null)
            {
                num = Math.Min(this.ScanABCDCode.Length, ledModulePropertyThin.ScanABCDCode.Length);
                for (int i = 0; i < num; i++)
                {
                    ledModulePropertyThin.ScanABCDCode[i] = this.ScanABCDCode[i];
                }
            }
            if (this.RGBCode != null)
            {
                num = Math.Min(this.RGBCode.Length, ledModulePropertyThin.RGBCode.Length);
                for (int i = 0; i < num; i++)
                {
                    ledModulePropertyThin.RGBCode[i] = this.RGBCode[i];
                }
            }
            if (this.NewScanABCDCode != null)
            {
                num = Math.Min(this.NewScanABCDCode.Length, ledModulePropertyThin.NewScanABCDCode.Length);
                for (int i = 0; i < num; i++)
                {
                    ledModulePropertyThin.NewScanABCDCode[i] = this.NewScanABCDCode[i];
                }
            }
            if (this.ScanABCDCodeSpecila != null)
            {
                num = Math.Min(this.ScanABCDCodeSpecila.Length, ledModulePropertyThin.ScanABCDCodeSpecila.Length);
                for (int i = 0; i < num; i++)
                {
                    ledModulePropertyThin.ScanABCDCodeSpecila[i] = this.ScanABCDCodeSpecila[i];
                }
            }

            ledModulePropertyThin.TotalPointInTable = TotalPointInTable;
            // The target's lookup table is reallocated at two bytes per point before copying, so
            // its length follows TotalPointInTable rather than the source array. With the default
            // 128 points this is 256 bytes, matching the field's initial size; a negative count
            // makes the allocation throw OverflowException.
            ledModulePropertyThin.PointTableData = new byte[TotalPointInTable * 2];
            if (this.PointTableData != null)
            {
                // Copies the shorter of the two lengths. With TotalPointInTable 64, the new array
                // is 128 bytes and only the first 128 bytes of a 256-byte source are kept. With
                // 200, the array is 400 bytes and the bytes past the source's 256 stay zero.
                num = Math.Min(this.PointTableData.Length, ledModulePropertyThin.PointTableData.Length);
                for (int i = 0; i < num; i++)
                {
                    ledModulePropertyThin.PointTableData[i] = this.PointTableData[i];
                }
            }
            ledModulePropertyThin.ScreenDriveType = this.ScreenDriveType;
            ledModulePropertyThin.LineBias = this.LineBias;

            // Unlike the tables above, this loop runs over the source length without a null check.
            // It therefore needs a non-null source array no longer than the target's array, which
            // a default target sizes to MAX_MODULEDATAGROUP.
            num = this.StartPositionOfDataGroup.Length;
            for (int i = 0; i < num; i++)
            {
                ledModulePropertyThin.StartPositionOfDataGroup[i] = this.StartPositionOfDataGroup[i];
            }

            ledModulePropertyThin.SerialColorNum = SerialColorNum;
            ledModulePropertyThin.SerialDotsNumPerColor = SerialDotsNumPerColor;

            // The same requirement holds here: the target's SerialRGBCode must be at least as long
            // as this one, because the indices follow the source length.
            for (int i = 0; i < this.SerialRGBCode.Length; i++)
            {
                ledModulePropertyThin.SerialRGBCode[i] = this.SerialRGBCode[i];
            }

            ledModulePropertyThin.ChipMinLawRepeatNumber = ChipMinLawRepeatNumber;
            // ChannelEnableData and ChannelData are reallocated to the source's length. A source
            // array longer or shorter than 2 bytes is therefore copied whole, and the target's
            // array takes that length.
            ledModulePropertyThin.ChannelEnableData = new byte[this.ChannelEnableData.Length];
            for (int i = 0; i < this.ChannelEnableData.Length; i++)
            {
                ledModulePropertyThin.ChannelEnableData[i] = this.ChannelEnableData[i];
            }

            // A fresh array, so later edits to the copy's ChannelData never reach the source.
            ledModulePropertyThin.ChannelData = new byte[this.ChannelData.Length];
            for (int i = 0; i < this.ChannelData.Length; i++)
            {
                ledModulePropertyThin.ChannelData[i] = this.ChannelData[i];
            }
            ledModulePropertyThin.ChipNumber = this.ChipNumber;
            ledModulePropertyThin.IsIrregular = this.IsIrregular;
            ledModulePropertyThin.IrregularPointInfo = this.IrregularPointInfo;
            // A null pair array stays null on the target, rather than the target keeping whatever
            // it held before.
            if (this.DataGroupDriverChipNumPairArray == null)
            {
                ledModulePropertyThin.DataGroupDriverChipNumPairArray = null;
            }
            else
            {
                // A new array of the same length is filled with each element's Clone result, cast
                // back to IrregularDataGroupDriverChipNumPair, so the target does not share the
                // array itself with the source.
                ledModulePropertyThin.DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[this.DataGroupDriverChipNumPairArray.Length];
                for (int i = 0; i < this.DataGroupDriverChipNumPairArray.Length; i++)
                {
                    ledModulePropertyThin.DataGroupDriverChipNumPairArray[i] = (IrregularDataGroupDriverChipNumPair)this.DataGroupDriverChipNumPairArray[i].Clone();
                }
            }
            // Besides the null case, true is the only result; anything that goes wrong during
            // copying surfaces as an exception rather than false.
            return true;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 通知属性发生改变
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // The null check covers the case of no subscribers, where invoking the null delegate
            // would throw. Each call creates fresh event args carrying the property name.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
