using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自动设置两个读点之间的参数
    /// </summary>
    public class AutoSetStepParamBase
    {
        /// <summary>
        /// Holds a private copy, so changes made by a caller after set, or to a value got from get,
        /// never reach the stored property.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = null;

        public ScanBoardProperty ScanBoardProperty
        {
            get
            {
                // Each read returns a new clone, so editing the returned object changes nothing
                // here. Assign it back to store the change.
                if (_scanBoardProperty != null)//参数非空
                {
                    //_scanBoardProperty深拷贝一份
                    return (ScanBoardProperty)_scanBoardProperty.Clone();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Assigning null is ignored and the earlier value is kept, so once set this
                // property cannot be cleared.
                if (value != null) //value非空时才设置
                {
                    //_scanBoardProperty深拷贝一份
                    _scanBoardProperty = (ScanBoardProperty)value.Clone();
                }
            }
        }
    }

    /// <summary>
    /// 自动设置极性参数
    /// </summary>
    public class AutoStepOEParam : AutoSetStepParamBase
    {
        /// <summary>
        /// OE极性
        /// </summary>
        public OEPolarityType OEType { get; set; }
    }

    /// <summary>
    /// 自动设置RGB参数
    /// </summary>
    public class AutoStepRGBParam : AutoSetStepParamBase
    {
        /// <summary>
        /// RGB颜色
        /// </summary>
        public byte[] RGBCode { get; set; }
        /// <summary>
        /// 模卡RGB颜色
        /// </summary>
        public byte[] SerialRGBCode { get; set; }
    }

    /// <summary>
    /// 自动设置数据分组参数
    /// </summary>
    public class AutoStepDataGroupParam : AutoSetStepParamBase
    {
        /// <summary>
        /// 数据分配方向
        /// </summary>
        public DataDirectionType DataDirectionType { get; set; }
        /// <summary>
        /// 当前扫描板内物理数据组数
        /// </summary>
        public int DataGroupInModule { get; set; }
    }

    /// <summary>
    /// 自动设置不规则数据分组
    /// </summary>
    public class AutoStepIrregularDataGroupParam : AutoSetStepParamBase
    {
        /// <summary>
        /// 数据占的行数
        /// </summary>
        public byte[] RowsCtrlByDataGroup { get; set; }
        /// <summary>
        /// 数据的开始位置
        /// </summary>
        public byte[] StartPositionOfDataGroup { get; set; }
        /// <summary>
        /// 物理组对应的逻辑组序号
        /// </summary>
        public byte[] DataGroupSequence { get; set; }
    }

    /// <summary>
    /// 自动设置扫描方式参数
    /// </summary>
    public class AutoStepScanTypeParam : AutoSetStepParamBase
    {
        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType { get; set; }
        /// <summary>
        /// 设定地址偏移
        /// </summary>
        public byte AddrExtend { get; set; }
        /// <summary>
        /// 扫描板宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 扫描板高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 物理数据组数
        /// </summary>
        public int PhysicalDataGroupNum { get; set; }
        /// <summary>
        /// 实际物理数据组数
        /// </summary>
        public int RealPhysicalGroupNum { get; set; }
        /// <summary>
        /// 扫描板内灯板数量
        /// </summary>
        public int TotalPointInTable { get; set; }
        /// <summary>
        /// 每个IC驱动点数
        /// </summary>
        public int PointNumberPerDriver { get; set; }
        /// <summary>
        /// 物理移位单元数
        /// </summary>
        public int ShiftUnitNum { get; set; }
        /// <summary>
        /// 逻辑移位单元数
        /// </summary>
        public int LogicalShiftUnitNum { get; set; }
        /// <summary>
        /// 逻辑数据组数
        /// </summary>
        public int LogicalDataGroupNum { get; set; }
        /// <summary>
        /// 行/列数
        /// </summary>
        public int TotalUnitNum { get; set; }
        /// <summary>
        /// 计算一个一级行周期需要换几级行
        /// </summary>
        public int LightTime { get; set; }
        /// <summary>
        /// 计算每一行驱动点数需要换几级行
        /// </summary>
        public int LightTimeNum2 { get; set; }
    }
}
