/*
 * Describes one scan board region. It records which sender, port and DVI input feed the board and
 * its connection order on that port. It also holds where and how large the board is drawn (X, Y,
 * Width, Height and a position inside the sender port), its row and column in the screen,
 * print-tag settings, a manual correction rectangle, and irregular-layout data. Two static flags,
 * CurAppIsMonitor and IsCommonIrregularType, are shared by every instance and steer both the
 * constructor and CopyTo, so they need to be set before instances are built or copied. CompareTo
 * orders boards by sender, then port, then connection index. CabinetCorrectLocationSize is a small
 * rectangle-plus-flag holder that the region clones during copying.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板区域信息
    /// </summary>
    [Serializable]
    public class ScanBoardRegionInfo : ICloneable, ICopy, IComparable
    {
        #region 监控 特殊定制 异形 标记变量
        /// <summary>
        /// 监控当前应用标识
        /// </summary>
        public static bool CurAppIsMonitor = false;

        /// <summary>
        /// 异形 定制点位 LED 特征信息
        /// </summary>
        public ScanBoardProperty ScanBoardProperty { get; set; }

        /// <summary>
        /// 标记当前异形 文件类型 普通 异形
        /// </summary>
        public static bool IsCommonIrregularType = false;

        /// <summary>
        /// 异形 定制点位带起始字节点位屏幕坐标
        /// </summary>
        public List<Point> ScreenPointList { get; set; }
        /// <summary>
        /// 特殊定制点位 rcfgx格式文件名称
        /// </summary>
        public string RcfgxName { get; set; }
        #endregion

        #region 区分拼接和非拼接
        /// <summary>
        /// Starts as an empty string, not null. CopyTo carries it over only when CurAppIsMonitor is
        /// false, so in the monitoring application a copy keeps the target's own value.
        /// </summary>
        public string CoordinateForCabinetJsonStr = string.Empty;
        #endregion

        /// <summary>
        /// 发送卡序号
        /// </summary>
        private Byte _senderIndex = 0;
        /// <summary>
        /// 发送卡序号
        /// </summary>
        public Byte SenderIndex
        {
            set
            {
                _senderIndex = value;
            }
            get
            {
                return _senderIndex;
            }
        }

        /// <summary>
        /// DVI选择
        /// </summary>
        private DviSelectMode _dviSelect = DviSelectMode.DVI0;
        /// <summary>
        /// DVI选择
        /// </summary>
        public DviSelectMode DviSelect
        {
            set
            {
                _dviSelect = value;
            }
            get
            {
                return _dviSelect;
            }
        }



        /// <summary>
        /// 接口的序号
        /// </summary>
        private Byte _portIndex = 0;
        /// <summary>
        /// 接口的序号
        /// </summary>
        public Byte PortIndex
        {
            set
            {
                _portIndex = value;
            }
            get
            {
                return _portIndex;
            }
        }

        /// <summary>
        /// DVI显示区域,一般是老板子使用
        /// </summary>
        private Byte _DVIIndex = Convert.ToByte(255);
        /// <summary>
        /// DVI显示区域,一般是老板子使用
        /// </summary>
        public Byte DVIIndex
        {
            // The backing field starts at 255 rather than 0, and CopyTo reads that field directly.
            set
            {
                _DVIIndex = value;
            }
            get
            {
                return _DVIIndex;
            }
        }
        /// <summary>
        ///端口连接索引号
        /// </summary>
        private UInt16 _connectIndex = 0;
        /// <summary>
        /// 端口连接索引号
        /// </summary>
        public UInt16 ConnectIndex
        {
            // ConnectIndex is the last key in CompareTo: two boards with the same sender and port
            // are ordered by it, and equal values compare as 0.
            set
            {
                _connectIndex = value;
            }
            get
            {
                return _connectIndex;
            }
        }
        /// <summary>
        /// 在发送答题上显示的X位置
        /// </summary>
        private UInt16 _x = 0;
        /// <summary>
        /// 在发送答题上显示的X位置
        /// </summary>
        public UInt16 X
        {
            set
            {
                _x = value;
            }
            get { return _x; }
        }
        /// <summary>
        /// 在发送答题上显示的Y位置
        /// </summary>
        private UInt16 _y = 0;
        /// <summary>
        /// 在发送答题上显示的Y位置
        /// </summary>
        public UInt16 Y
        {
            set
            {
                _y = value;
            }
            get { return _y; }
        }
        /// <summary>
        /// 在发送答题上显示的宽度
        /// </summary>
        private UInt16 _width = 32;

        /// <summary>
        /// 在发送答题上显示的宽度
        /// </summary>
        public UInt16 Width
        {
            // Width and Height both default to 32 and are unsigned 16-bit, so 65535 is the largest
            // value they can hold.
            set
            {
                _width = value;
            }
            get
            {
                return _width;
            }
        }

        /// <summary>
        /// 在发送答题上显示的高度
        /// </summary>
        private UInt16 _height = 32;
        /// <summary>
        /// 在发送答题上显示的高度
        /// </summary>
        public UInt16 Height
        {
            set
            {
                _height = value;
            }
            get
            {
                return _height;
            }
        }



        // 是否包含的的U型标签
        private bool _isHasMrvID = false;
        /// <summary>
        /// This flag and MrvID are stored separately, and nothing here keeps the flag consistent
        /// with whether MrvID is set.
        /// </summary>
        public bool IsHasMrvID
        {
            set
            {
                _isHasMrvID = value;
            }
            get
            {
                return _isHasMrvID;
            }
        }

        // 关联的的U型标签
        private String _mrvID;
        public String MrvID
        {
            set
            {
                _mrvID = value;
            }
            get
            {
                return _mrvID;
            }
        }

        // 新增空闲路由连接数
        private UInt16 _freeRoutConnect;
        public UInt16 FreeRoutConnect
        {
            set
            {
                _freeRoutConnect = value;
            }
            get
            {
                return _freeRoutConnect;
            }
        }

        // 行列坐标
        object _mrvIDObject;
        /// <summary>
        /// Typed as object. If it holds a reference type, CopyTo gives the copy the same instance,
        /// so changes made through it show in both boards.
        /// </summary>
        public object MrvIDObject
        {
            set
            {
                _mrvIDObject = value;
            }
            get
            {
                return _mrvIDObject;
            }
        }

        /// <summary>
        /// 手动矫正位置大小
        /// </summary>
        private CabinetCorrectLocationSize _cabinetCorrectLocationSize = new CabinetCorrectLocationSize();
        /// <summary>
        /// 手动矫正位置大小
        /// </summary>
        public CabinetCorrectLocationSize CabinetCorrectLocationSize
        {
            // Returns the live instance, so edits through it change this board's correction
            // directly. Each new board starts with its own default instance.
            get { return _cabinetCorrectLocationSize; }
            // Null is accepted. CopyTo then skips cloning and leaves the target's correction as it
            // was.
            set { _cabinetCorrectLocationSize = value; }
        }

        /// <summary>
        /// 箱体在屏幕行数序号
        /// </summary>
        public int RowIndexInScreen { get; set; }

        /// <summary>
        /// 箱体在屏幕列数序号
        /// </summary>
        public int ColIndexInScreen { get; set; }

        /// <summary>
        /// 标记打印信息
        /// </summary>
        private bool _tagInfo = false;

        /// <summary>
        /// 标记打印信息
        /// </summary>
        public bool TagInfo
        {
            get
            {
                return _tagInfo;
            }

            set
            {
                _tagInfo = value;
            }
        }
        /// <summary>
        /// 标记打印信息颜色，默认红色
        /// </summary>
        private Color _tagInfoColor = Color.Red;
        /// <summary>
        /// 标记打印信息颜色，默认红色
        /// </summary>
        public Color TagInfoColor
        {
            get { return _tagInfoColor; }
            // Color is a struct, so assigning it copies the value and the two boards never share
            // it.
            set { _tagInfoColor = value; }
        }

        /// <summary>
        /// 发送卡端口连接位置,
        /// </summary>
        public ushort XInPort = 0;

        /// <summary>
        /// 发送卡端口连接位置,
        /// </summary>
        public ushort YInPort = 0;

        /// <summary>
        /// Outside the monitoring application, each new instance gets an empty point list, plus a
        /// ScanBoardProperty when IsCommonIrregularType is set; in the monitor both stay null.
        /// Because the flags are static, an instance keeps the shape chosen when it was built even
        /// if the flags change later.
        /// </summary>
        public ScanBoardRegionInfo()
        {
            if (!CurAppIsMonitor)
            {
                if (IsCommonIrregularType)
                {
                    ScanBoardProperty = new ScanBoardProperty();
                }
                ScreenPointList = new List<Point>();
            }
        }

        #region ICloneable 成员
        /// <summary>
        /// 克隆一个新信息
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The constructor runs under the current static flags, so they decide the new object's
            // initial ScanBoardProperty and ScreenPointList before CopyTo overwrites them.
            ScanBoardRegionInfo newObj = new ScanBoardRegionInfo();
            CopyTo(newObj);
            return newObj;
        }

        #endregion

        #region ICopy 成员
        /// <summary>
        /// 复制到指定的信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // As elsewhere, the cast comes first. A null target returns false, but a target of
            // another type throws InvalidCastException.
            ScanBoardRegionInfo newObj = (ScanBoardRegionInfo)obj;
            if (newObj == null) return false;
            // Some values are read from backing fields and some through properties. The getters
            // are plain, so both routes give the same value.
            newObj.SenderIndex = this._senderIndex;
            newObj.PortIndex = this._portIndex;
            newObj.DVIIndex = this._DVIIndex;
            newObj.DviSelect = this.DviSelect;
            newObj.ConnectIndex = this.ConnectIndex;
            newObj.X = this.X;
            newObj.Y = this.Y;
            //发送卡端口连接位置信息
            newObj.XInPort = this.XInPort;
            newObj.YInPort = this.YInPort;

            newObj.Width = this.Width;
            newObj.Height = this.Height;
            //主子板
            newObj.IsHasMrvID = _isHasMrvID;
            newObj.MrvID = _mrvID;
            newObj.FreeRoutConnect = FreeRoutConnect;
            // Assigned by reference, not cloned.
            newObj.MrvIDObject = _mrvIDObject;
            //特殊定制点位
            if (!CurAppIsMonitor)
            {
                // The irregular-layout fields, RcfgxName, ScreenPointList and
                // CoordinateForCabinetJsonStr are handled only in this block, so in the monitoring
                // application they stay as the target had them.
                if (this.ScanBoardProperty != null)
                {
                    // The source's property is copied into the target's own instance, and one is
                    // created if the target has none, so the two boards never share a
                    // ScanBoardProperty.
                    if (newObj.ScanBoardProperty == null)
                    {
                        newObj.ScanBoardProperty = new ScanBoardProperty();
                    }
                    this.ScanBoardProperty.CopyTo(newObj.ScanBoardProperty);
                }
                else
                {
                    // The source has no ScanBoardProperty here, so this sets the target's to null
                    // and drops whatever it held.
                    newObj.ScanBoardProperty = this.ScanBoardProperty;
                }
                newObj.RcfgxName = this.RcfgxName;
                // The list is assigned by reference, so source and copy share one list; adding a
                // point through either board shows in both.
                newObj.ScreenPointList = this.ScreenPointList;

                //区分拼接和非拼接
                newObj.CoordinateForCabinetJsonStr = this.CoordinateForCabinetJsonStr;
            }


            //手动矫正位置大小
            if (_cabinetCorrectLocationSize != null)
            {
                // The correction is cloned, not shared. If the source's correction is null, the
                // target keeps its existing one, which for a fresh clone is a default instance.
                newObj.CabinetCorrectLocationSize = (CabinetCorrectLocationSize)_cabinetCorrectLocationSize.Clone();
            }

            newObj.RowIndexInScreen = RowIndexInScreen;
            newObj.ColIndexInScreen = ColIndexInScreen;

            newObj.TagInfo = TagInfo;
            // Writes the target's backing field directly, which has the same effect as the plain
            // TagInfoColor setter.
            newObj._tagInfoColor = this.TagInfoColor;
            return true;
        }

        /// <summary>
        /// Any argument that is not a ScanBoardRegionInfo, including null, compares as -1. Example:
        /// (sender 0, port 1, connect 5) against (sender 0, port 1, connect 2) returns 1, because
        /// sender and port tie and 5 &gt; 2. (sender 1, port 0) sorts after (sender 0, port 9)
        /// whatever the connection indexes are.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is ScanBoardRegionInfo)) return -1;
            ScanBoardRegionInfo dstObj = (ScanBoardRegionInfo)obj;
            //先发送端口
            if (this.SenderIndex < dstObj.SenderIndex)
                return -1;
            else if (this.SenderIndex > dstObj.SenderIndex)
                return 1;
            else
            {
                //再扫描端口
                if (this.PortIndex < dstObj.PortIndex)
                    return -1;
                else if (this.PortIndex > dstObj.PortIndex)
                    return 1;
                else
                {
                    //最后连接序号
                    if (this.ConnectIndex < dstObj.ConnectIndex)
                        return -1;
                    else if (this.ConnectIndex > dstObj.ConnectIndex)
                        return 1;
                    else
                        return 0;
                }
            }
        }
        #endregion
    }


    /// <summary>
    /// 手动矫正位置大小
    /// </summary>
    [Serializable]
    public class CabinetCorrectLocationSize : ICloneable, ICopy
    {
        /// <summary>
        /// 有效性
        /// </summary>
        private bool _isValid = false;

        /// <summary>
        /// 有效性
        /// </summary>
        public bool IsValid
        {
            // A new correction starts with IsValid false and all four int values at 0.
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
            }
        }

        /// <summary>
        /// 手动矫正，开始位置,列
        /// </summary>
        private int _startCol;

        /// <summary>
        /// 手动矫正，开始位置,列
        /// </summary>
        public int StartCol
        {
            get { return _startCol; }
            set { _startCol = value; }
        }

        /// <summary>
        /// 手动矫正，开始位置,行
        /// </summary>
        private int _startRow;

        /// <summary>
        /// 手动矫正，开始位置,行
        /// </summary>
        public int StartRow
        {
            get { return _startRow; }
            set { _startRow = value; }
        }

        /// <summary>
        /// 手动矫正大小，列
        /// </summary>
        private int _width;

        /// <summary>
        /// 手动矫正大小，列
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// 手动矫正大小，行
        /// </summary>
        private int _height;

        /// <summary>
        /// 手动矫正大小，行
        /// </summary>
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// 克隆此对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // CopyTo copies all five values, so the clone is independent of the source.
            CabinetCorrectLocationSize newObj = new CabinetCorrectLocationSize();
            CopyTo(newObj);
            return newObj;
        }

        #endregion

        #region ICopy Members

        /// <summary>
        /// 复制信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // A null target returns false, while a target of another type makes this cast throw
            // InvalidCastException.
            CabinetCorrectLocationSize newObj = (CabinetCorrectLocationSize)obj;
            if (newObj == null) return false;

            // IsValid is copied together with the rectangle. No check is made that StartCol,
            // StartRow, Width or Height are non-negative.
            newObj.IsValid = _isValid;

            newObj.StartCol = _startCol;
            newObj.StartRow = _startRow;

            newObj.Width = _width;
            newObj.Height = _height;

            return true;
        }

        #endregion
    }
}
