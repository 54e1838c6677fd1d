/*
 * A plain data holder for one cabinet's run-line information: the reordered point-table bytes plus
 * five integer counts. Each property simply reads or writes its own private backing field, with no
 * validation and no link between properties. Because the fields start at null and zero, a reader
 * that runs before anything is set gets null for the point table and zero for every count.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 原始屏信息
    /// </summary>
    public class CommonCabinetRunLineInfo
    {
        /// <summary>
        /// 发送方卡带重排后的点表数据
        /// </summary>
        public byte[] PointTableData
        {
            get
            {
                // Returns null until a value has been assigned.
                return _pointTableData;
            }
            set
            {
                // Stores the caller's array reference without copying, so later edits the caller
                // makes to that array are visible through this property.
                _pointTableData = value;
            }
        }

        /// <summary>
        /// 每个转换IC带载的像素点数
        /// </summary>
        public int PointNumberPerDriver
        {
            get
            {
                return _pointNumberPerDriver;
            }
            set
            {
                // Any int is accepted, including zero or negative values.
                _pointNumberPerDriver = value;
            }
        }

        /// <summary>
        /// 物理移动单元数
        /// </summary>
        public int ShiftUnitNum
        {
            get
            {
                return _shiftUnitNum;
            }
            set
            {
                _shiftUnitNum = value;
            }
        }

        /// <summary>
        /// 逻辑移动单元数
        /// </summary>
        public int LogicalShiftUnitNum
        {
            get
            {
                return _logicalShiftUnitNum;
            }
            set
            {
                _logicalShiftUnitNum = value;
            }
        }

        /// <summary>
        /// 物理数据组组数
        /// </summary>
        public int PhysicalDataGroupNum
        {
            get
            {
                return _physicalDataGroupNum;
            }
            set
            {
                // The physical and logical group counts are stored independently; nothing here
                // keeps them consistent with each other.
                _physicalDataGroupNum = value;
            }
        }

        /// <summary>
        /// 逻辑总数据组数
        /// </summary>
        public int LogicalTotalDataGroupNum
        {
            get
            {
                return _logicalTotalDataGroupNum;
            }
            set
            {
                // The backing field's own comment calls this the logical data group count, without
                // the word total.
                _logicalTotalDataGroupNum = value;
            }
        }
        #region 保存信息变量
        /// <summary>
        /// 发送方卡带重排后的点表数据
        /// </summary>
        private byte[] _pointTableData = null;

        /// <summary>
        /// 每个转换IC带载的像素点数
        /// </summary>
        private int _pointNumberPerDriver = 0;

        /// <summary>
        /// 物理移动单元数
        /// </summary>
        private int _shiftUnitNum = 0;

        /// <summary>
        /// 逻辑移动单元数
        /// </summary>
        private int _logicalShiftUnitNum = 0;

        /// <summary>
        /// 物理数据组组数
        /// </summary>
        private int _physicalDataGroupNum = 0;

        /// <summary>
        /// 逻辑数据组组数
        /// </summary>
        private int _logicalTotalDataGroupNum = 0;

        #endregion
    }
}
