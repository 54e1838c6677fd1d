/*
 * Data classes that describe one screen layout: screen-wide sizes and modes, a list of per-port
 * cabinet ranges (OnePortLoadInfo), a list of cabinet placements (CabinetInDevice), and a map of
 * DVI entries to points. Each class implements Clone by creating a default instance and calling
 * its own CopyTo on it, so CopyTo is where the copy rules live. ScreenDataInSoftSpace.CopyTo in
 * turn calls OnePortLoadInfo.Clone for each port entry. The other two classes only copy their own
 * properties by assignment.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// Serializable so a layout can be persisted as a whole. Clone and CopyTo give a new object,
    /// new lists, a new DVI dictionary and copied port entries; the cabinet entries are shared.
    /// </summary>
    [Serializable]
    public class ScreenDataInSoftSpace : ICloneable,
        ICopy
    {
        private string _guid = "";
        /// <summary>
        /// 屏体UUID
        /// </summary>
        public string UUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private LEDDisplyType _scrType;
        /// <summary>
        /// 屏体的类型
        /// </summary>
        public LEDDisplyType ScrType
        {
            get
            {
                return _scrType;
            }
            set
            {
                _scrType = value;
            }
        }

        /// <summary>
        /// New instances start in ExchangeOutput. CopyTo then overwrites this with the source's
        /// value.
        /// </summary>
        private DviSelectMode _dviSelect = DviSelectMode.ExchangeOutput;
        /// <summary>
        /// DVI使用模式
        /// </summary>
        public DviSelectMode DviSelect
        {
            get
            {
                return _dviSelect;
            }
            set
            {
                _dviSelect = value;
            }
        }

        private VirtualModeType _virMode;
        /// <summary>
        /// 虚拟信息选项
        /// </summary>
        public VirtualModeType VirMode
        {
            get
            {
                return _virMode;
            }
            set
            {
                _virMode = value;
            }
        }

        private Int32 _screenX;
        /// <summary>
        /// 整屏宽点数
        /// </summary>
        public Int32 ScrX
        {
            get
            {
                return _screenX;
            }
            set
            {
                _screenX = value;
            }
        }

        private Int32 _screenY;
        /// <summary>
        /// 整屏高点数
        /// </summary>
        public Int32 ScrY
        {
            get
            {
                return _screenY;
            }
            set
            {
                _screenY = value;
            }
        }

        /// <summary>
        /// Cabinet counts are UInt16 (0 to 65535), while PortCols and PortRows below are byte and
        /// so hold at most 255.
        /// </summary>
        private UInt16 _cabinetCol;
        /// <summary>
        /// 箱体列数
        /// </summary>
        public UInt16 CabinetCol
        {
            get
            {
                return _cabinetCol;
            }
            set
            {
                _cabinetCol = value;
            }
        }

        private UInt16 _cabinetRow;
        /// <summary>
        /// 箱体行数
        /// </summary>
        public UInt16 CabinetRow
        {
            get
            {
                return _cabinetRow;
            }
            set
            {
                _cabinetRow = value;
            }
        }

        private byte _portCols;
        /// <summary>
        /// 原始列数
        /// </summary>
        public byte PortCols
        {
            get
            {
                return _portCols;
            }
            set
            {
                _portCols = value;
            }
        }

        private byte _portRows;
        /// <summary>
        /// 原始行数
        /// </summary>
        public byte PortRows
        {
            get
            {
                return _portRows;
            }
            set
            {
                _portRows = value;
            }
        }


        /// <summary>
        /// A byte here, while CabinetInDevice.DevID is UInt32, so assigning a cabinet's ID to this
        /// property needs a narrowing cast.
        /// </summary>
        private byte _deviceID;
        /// <summary>
        /// 设备ID
        /// </summary>
        public byte DeviceID
        {
            get
            {
                return _deviceID;
            }
            set
            {
                _deviceID = value;
            }
        }

        private UInt16 _cabWidth;
        /// <summary>
        /// 箱体宽度
        /// </summary>
        public UInt16 CabinetWidth
        {
            get
            {
                return _cabWidth;
            }
            set
            {
                _cabWidth = value;
            }
        }

        private UInt16 _cabHeight;
        /// <summary>
        /// 箱体高度
        /// </summary>
        public UInt16 CabinetHeight
        {
            get
            {
                return _cabHeight;
            }
            set
            {
                _cabHeight = value;
            }
        }

        /// <summary>
        /// Starts as an empty list so that CopyTo can enumerate it on a fresh object. The setter
        /// stores the given list itself, so the caller and this object then share it.
        /// </summary>
        private List<OnePortLoadInfo> _portLoadInf = new List<OnePortLoadInfo>();
        /// <summary>
        /// 以太网负载
        /// </summary>
        public List<OnePortLoadInfo> OnePortLoadInfo
        {
            get
            {
                return _portLoadInf;
            }
            set
            {
                _portLoadInf = value;
            }
        }

        /// <summary>
        /// CopyTo gives the target a new list instead of adding to the target's existing one, so
        /// earlier entries in the target are dropped.
        /// </summary>
        private List<CabinetInDevice> _sectionCabintes = new List<CabinetInDevice>();
        /// <summary>
        /// 箱体集合
        /// </summary>
        public List<CabinetInDevice> CabinetInDevice
        {
            get
            {
                return _sectionCabintes;
            }
            set
            {
                _sectionCabintes = value;
            }
        }

        private int _screenIndex;
        /// <summary>
        /// 整屏索引
        /// </summary>
        public int ScreenIndex
        {
            get
            {
                return _screenIndex;
            }
            set
            {
                _screenIndex = value;
            }
        }

        /// <summary>
        /// Keyed by int with a Point value. CopyTo gives the copy its own dictionary with the same
        /// entries.
        /// </summary>
        private Dictionary<int, Point> _dvilist = new Dictionary<int, Point>();
        /// <summary>
        /// The setter keeps the caller's dictionary by reference. Point is a struct, so the
        /// dictionary copy made in CopyTo holds independent values.
        /// </summary>
        public Dictionary<int, Point> DVIlist
        {
            get
            {
                return _dvilist;
            }
            set
            {
                _dvilist = value;
            }
        }

        #region ICloneable 成员
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Clone returns object, so callers cast the result back to ScreenDataInSoftSpace.
            ScreenDataInSoftSpace cloneData = new ScreenDataInSoftSpace();
            CopyTo(cloneData);
            return cloneData;
        }
        #endregion

        #region ICopy 成员

        public bool CopyTo(object obj)
        {
            // A null argument casts to null and returns false. A non-null object of another type
            // makes the cast throw InvalidCastException.
            ScreenDataInSoftSpace desObj = (ScreenDataInSoftSpace)obj;
            if (desObj == null)
            {
                return false;
            }
            // Value-type properties are assigned directly. UUID shares the string reference, which
            // is harmless because strings are immutable.
            desObj.UUID = this.UUID;
            desObj.DviSelect = this.DviSelect;
            desObj.ScrType = this.ScrType;
            desObj.VirMode = this.VirMode;
            desObj.ScrX = this.ScrX;
            desObj.ScrY = this.ScrY;
            desObj.CabinetCol = this.CabinetCol;
            desObj.CabinetRow = this.CabinetRow;
            desObj.PortCols = this.PortCols;
            desObj.PortRows = this.PortRows;
            desObj.DeviceID = this.DeviceID;
            desObj.CabinetWidth = this.CabinetWidth;
            desObj.CabinetHeight = this.CabinetHeight;
            desObj.ScreenIndex = this.ScreenIndex;
            // The copy gets its own DVI dictionary, so an edit through either object stays there.
            desObj.DVIlist = this.DVIlist == null ? null : new Dictionary<int, Point>(this.DVIlist);
            // A fresh list of copied OnePortLoadInfo items, so the copy's entries can change
            // without touching the source.
            desObj.OnePortLoadInfo = new List<OnePortLoadInfo>();
            // Enumerates the source's list. Null items stay null in the copy, and every other item
            // is cloned through OnePortLoadInfo.Clone.
            foreach (OnePortLoadInfo portLoad in OnePortLoadInfo)
            {
                desObj.OnePortLoadInfo.Add(portLoad == null ? null : (OnePortLoadInfo)portLoad.Clone());
            }
            // New container, shared CabinetInDevice elements.
            desObj.CabinetInDevice = new List<CabinetInDevice>();
            // Only the references are added, so editing a cabinet through the copy also changes
            // the source.
            foreach (CabinetInDevice cabInDevice in CabinetInDevice)
            {
                desObj.CabinetInDevice.Add(cabInDevice);
            }
            return true;
        }

        #endregion
    }

    /// <summary>
    /// One port's entry: a port number, a connect type and a start and end cabinet column and row.
    /// Clone and CopyTo copy all six properties by assignment.
    /// </summary>
    [Serializable]
    public class OnePortLoadInfo : ICloneable, ICopy
    {
        private byte _portID;
        /// <summary>
        /// 以太网ID
        /// </summary>
        public byte Port
        {
            get { return _portID; }
            set { _portID = value; }
        }

        private ScanBoardConnectType _lineConnType;
        /// <summary>
        /// 载量
        /// </summary>
        public ScanBoardConnectType LineType
        {
            get { return _lineConnType; }
            set { _lineConnType = value; }
        }

        /// <summary>
        /// The setters store any UInt16. This class does not enforce any ordering between the start
        /// and end coordinates.
        /// </summary>
        private UInt16 _startCabCol;
        /// <summary>
        /// 起始列坐标
        /// </summary>
        public UInt16 StartCabCol
        {
            get { return _startCabCol; }
            set { _startCabCol = value; }
        }

        private UInt16 _startCabRow;
        /// <summary>
        /// 起始行坐标
        /// </summary>
        public UInt16 StartCabRow
        {
            get { return _startCabRow; }
            set { _startCabRow = value; }
        }

        private UInt16 _endCabCol;
        /// <summary>
        /// 结束列坐标
        /// </summary>
        public UInt16 EndCabCol
        {
            get { return _endCabCol; }
            set { _endCabCol = value; }
        }

        private UInt16 _endCabRow;
        /// <summary>
        /// 结束行坐标
        /// </summary>
        public UInt16 EndCabRow
        {
            get { return _endCabRow; }
            set { _endCabRow = value; }
        }

        #region ICloneable 成员

        public object Clone()
        {
            OnePortLoadInfo cloneData = new OnePortLoadInfo();
            CopyTo(cloneData);
            return cloneData;
        }

        #endregion

        #region ICopy 成员

        /// <summary>
        /// Same contract as the other CopyTo methods: false for null, InvalidCastException for a
        /// target of another type.
        /// </summary>
        public bool CopyTo(object obj)
        {
            OnePortLoadInfo desObj = (OnePortLoadInfo)obj;
            if (desObj == null)
            {
                return false;
            }
            desObj.Port = this.Port;
            desObj.LineType = this.LineType;
            desObj.StartCabCol = this.StartCabCol;
            desObj.StartCabRow = this.StartCabRow;
            desObj.EndCabCol = this.EndCabCol;
            desObj.EndCabRow = this.EndCabRow;

            return true;
        }

        #endregion
    }

    /// <summary>
    /// One cabinet's placement: device, network port and connection IDs, position, size, group, its
    /// row and column in the screen, and a DVI index. CopyTo assigns each of the eleven properties.
    /// </summary>
    [Serializable]
    public class CabinetInDevice : ICloneable, ICopy
    {
        private UInt32 _deviceID;
        /// <summary>
        /// 设备ID
        /// </summary>
        public UInt32 DevID
        {
            get
            {
                return _deviceID;
            }
            set
            {
                _deviceID = value;
            }
        }

        private UInt32 _netPort;
        /// <summary>
        /// 网络口
        /// </summary>
        public UInt32 NetPort
        {
            get
            {
                return _netPort;
            }
            set
            {
                _netPort = value;
            }
        }

        private UInt32 _connectID;
        /// <summary>
        /// 连线ID
        /// </summary>
        public UInt32 ConnectID
        {
            get
            {
                return _connectID;
            }
            set
            {
                _connectID = value;
            }
        }

        /// <summary>
        /// XPos is exposed as Int32 but stored as UInt16. In the default unchecked context, setting
        /// 70000 stores 4464 (70000 minus 65536), and setting -1 stores 65535.
        /// </summary>
        private UInt16 _xPos;

        public Int32 XPos
        {
            get { return _xPos; }
            set { _xPos = (UInt16)value; }
        }

        /// <summary>
        /// YPos behaves the same way as XPos: only the low 16 bits of the value are kept, and reads
        /// return 0 to 65535.
        /// </summary>
        private UInt16 _yPos;

        public Int32 YPos
        {
            get { return _yPos; }
            set { _yPos = (UInt16)value; }
        }

        private UInt32 _width;
        /// <summary>
        /// 箱体宽度
        /// </summary>
        public UInt32 Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        private UInt32 _height;
        /// <summary>
        /// 箱体高度
        /// </summary>
        public UInt32 Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        private Byte _groupID;

        public Byte GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        /// <summary>
        /// Auto-properties default to 0 and are copied by CopyTo like the backed properties.
        /// </summary>
        public Int32 RowIndexInScreen { get; set; }

        public Int32 ColIndexInScreen { get; set; }

        public Byte DviIndex { get; set; }

        #region ICloneable 成员
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>返回新分配的CabinetInDevice对象</returns>
        public object Clone()
        {
            CabinetInDevice cloneData = new CabinetInDevice();
            CopyTo(cloneData);
            return cloneData;
        }

        #endregion ICloneable 成员

        #region ICopy 成员

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="obj">目的对象</param>
        public bool CopyTo(object obj)
        {
            // A null argument gives false. A non-null argument of another type throws at the cast.
            CabinetInDevice desObj = (CabinetInDevice)obj;
            if (desObj == null)
            {
                return false;
            }
            desObj.DevID = this.DevID;
            desObj.NetPort = this.NetPort;
            desObj.ConnectID = this.ConnectID;
            // The getter already returns 0 to 65535, so copying XPos and YPos through the Int32
            // properties loses nothing.
            desObj.XPos = this.XPos;
            desObj.YPos = this.YPos;
            desObj.Width = this.Width;
            desObj.Height = this.Height;
            desObj.GroupID = this.GroupID;
            desObj.RowIndexInScreen = this.RowIndexInScreen;
            desObj.ColIndexInScreen = this.ColIndexInScreen;
            desObj.DviIndex = this.DviIndex;
            return true;
        }
        #endregion
    }
}
