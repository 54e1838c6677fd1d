/*
 * Describes one scan board's place in the system: which sender, port and connection feed it, where
 * it sits and how large it is, ID details, a cabinet correction rectangle, its row and column on
 * the screen, a tag flag and colour, and extra data used outside monitor mode. The static
 * CurAppIsMonitor flag is shared by every instance. It decides whether the constructor creates
 * ScreenPointList and whether CopyTo carries over the property object, the name, the point list
 * and the JSON string. Clone builds on CopyTo, and CompareTo sorts boards by sender, port and
 * connection index.
 */
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using System.Collections.Generic;
using System;

namespace SyveTra.GigabitSystem.Common
{
   [Serializable]
    public class ScanBoardRegionInfo : ICloneable, ICopy, System.IComparable 
   {
       #region 【构造函数】
       /// <summary>
       /// When CurAppIsMonitor is true at construction time, ScreenPointList stays null; otherwise
       /// each instance gets its own empty list. Changing the flag later does not touch instances
       /// that already exist.
       /// </summary>
       public ScanBoardRegionInfo()
       {
           if (!CurAppIsMonitor)
           {
               ScreenPointList = new List<Point>();
           }
       }
       #endregion
       //表示当前扫描板是否被选中
       public bool IsSelectCurrentScan
       { get; set; }
       #region 【字段、属性】SenderIndex、PortIndex、DVIIndex、DviSelect、ConnectIndex、X、Y、XInPort、 YInPort、Width、Height
       private byte _senderIndex = 0;
       /// <summary>
       /// First key of the sort order in CompareTo.
       /// </summary>
       public byte SenderIndex
       {
           get
           {
               return _senderIndex;
           }
           set
           {
               _senderIndex = value;
           }
       }

       /// <summary>
       /// Starts with the same cast value as SenderProperty.DviSelect; CopyTo carries it over, but
       /// CompareTo ignores it.
       /// </summary>
       private DviSelectMode _dviSelect = (DviSelectMode)0x58;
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

       private byte _portIndex = 0;
       /// <summary>
       /// Second sort key in CompareTo, checked only when SenderIndex values are equal.
       /// </summary>
       public byte PortIndex
       {
           get
           {
               return _portIndex;
           }
           set
           {
               _portIndex = value;
           }
       }
       /// <summary>
       /// Starts at 0xFF rather than 0 like the other index fields; CopyTo carries it over, and
       /// CompareTo does not use it.
       /// </summary>
       private byte _DVIIndex = 0xFF;
       public byte DVIIndex
       {
           get
           {
               return _DVIIndex;
           }
           set
           {
               _DVIIndex = value;
           }
       }
       private ushort _connectIndex = 0;
       /// <summary>
       /// Third and last sort key in CompareTo, a ushort from 0 to 65535, checked only when sender
       /// and port match.
       /// </summary>
       public ushort ConnectIndex
       {
           get
           {
               return _connectIndex;
           }
           set
           {
               _connectIndex = value;
           }
       }

       private ushort _x = 0;
       public ushort X
       {
           get
           {
               return _x;
           }
           set
           {
               _x = value;
           }
       }

       private ushort _y = 0;
       public ushort Y
       {
           get
           {
               return _y;
           }
           set
           {
               _y = value;
           }
       }

       /// <summary>
       /// Public fields, not properties, which CopyTo copies alongside X and Y.
       /// </summary>
       public ushort XInPort = 0;
       public ushort YInPort = 0;

       /// <summary>
       /// Width and Height each start at 32.
       /// </summary>
       private ushort _width = 32;
       public ushort Width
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
       private ushort _height = 32;
       public ushort Height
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
       #endregion
       #region 【字段】IsHasMrvID、MrvID、FreeRoutConnect、MrvIDObject、CabinetCorrectLocationSize、RowIndexInScreen、ColIndexInScreen
        private bool _isHasMrvID = false;
       public bool IsHasMrvID
       {
           get
           {
               return _isHasMrvID;
           }
           set
           {
               _isHasMrvID = value;
           }
       }
       private string _mrvID;
       public string MrvID
       {
           get
           {
               return _mrvID;
           }
           set
           {
               _mrvID = value;
           }
       }
       private ushort _freeRoutConnect = 0;
       public ushort FreeRoutConnect
       {
           get
           {
               return _freeRoutConnect;
           }
           set
           {
               _freeRoutConnect = value;
           }
       }
       private object _mrvIDObject = null;
       /// <summary>
       /// CopyTo passes this reference on as it is, so a copy and its source point at the same
       /// object.
       /// </summary>
       public object MrvIDObject
       {
           get
           {
               return _mrvIDObject;
           }
           set
           {
               _mrvIDObject = value;
           }
       }

       /// <summary>
       /// Each instance starts with its own rectangle; CopyTo replaces the target's with a clone of
       /// the source's, so the two never share one.
       /// </summary>
       private CabinetCorrectLocationSize _cabinetCorrectLocationSize = new CabinetCorrectLocationSize();
       public CabinetCorrectLocationSize CabinetCorrectLocationSize
       {
           get
           {
               return _cabinetCorrectLocationSize;
           }
           set
           {
               _cabinetCorrectLocationSize = value;
           }
       }

       //解码拼接后的行列号
       public int RowIndexInScreen { get; set; }
       public int ColIndexInScreen { get; set; }

        #endregion
        #region tagInfo
        private bool _tagInfo = false;

        public bool TagInfo
        {
            get { return _tagInfo; }
            set { _tagInfo = value; }
        }
        /// <summary>
        /// New instances start with red.
        /// </summary>
        private Color _tagInfoColor = Color.Red;

        public Color TagInfoColor
        {
            get { return _tagInfoColor; }
            set { _tagInfoColor = value; }
        }
        #endregion
        #region 【字段】ScanBoardProperty、RcfgxName
        /// <summary>
        /// Static, so one value governs every instance at once. It is read in the constructor and
        /// in CopyTo; when true, the point list is not created and four members are not copied.
        /// </summary>
        public static bool CurAppIsMonitor = false;
       public ScanBoardProperty ScanBoardProperty { get; set; }
       
       /// <summary>
       /// May be null, either when CurAppIsMonitor was true at construction or when a null list was
       /// copied in.
       /// </summary>
       public List<Point> ScreenPointList { get; set; }
       public string RcfgxName
       {
           get;
           set;
       }
       /// <summary>
       /// Starts empty and is copied only when CurAppIsMonitor is false.
       /// </summary>
       public string CoordinateForCabinetJsonStr = string.Empty;
       #endregion
       #region object ICloneable.Clone()
       /// <summary>
       /// The fresh target starts with no ScanBoardProperty, so CopyTo creates one for it when the
       /// source has one. Outside monitor mode, the target's new empty list is replaced by the
       /// source's list.
       /// </summary>
       public object Clone()
       {
           ScanBoardRegionInfo scan = new ScanBoardRegionInfo();
           this.CopyTo(scan);
           return scan;
       }
       #endregion
        #region 【复制功能】bool CopyTo(object obj);相互深拷贝方法
       public bool CopyTo(object obj)
        {

            // Casting first means null returns false, but an object of another type throws
            // InvalidCastException.
            ScanBoardRegionInfo scanboardregioninfo = (ScanBoardRegionInfo)obj;

            if (scanboardregioninfo == null)
            {
            
                return false;
            }
            scanboardregioninfo.SenderIndex = this.SenderIndex;
            scanboardregioninfo.PortIndex = this.PortIndex;
            scanboardregioninfo.DVIIndex = this.DVIIndex;
            scanboardregioninfo.DviSelect = this.DviSelect;
            scanboardregioninfo.ConnectIndex = this.ConnectIndex;
            scanboardregioninfo.X = this.X;
            scanboardregioninfo.Y = this.Y;
            scanboardregioninfo.XInPort = this.XInPort;
            scanboardregioninfo.YInPort = this.YInPort;
            scanboardregioninfo.Width = this.Width;
            scanboardregioninfo.Height = this.Height;
            // These lines read the backing fields directly; the getters only return those fields,
            // so the values match the properties.
            scanboardregioninfo.IsHasMrvID = this._isHasMrvID;
            scanboardregioninfo.MrvID = this._mrvID;
            scanboardregioninfo.FreeRoutConnect = this.FreeRoutConnect;
            scanboardregioninfo.MrvIDObject = this._mrvIDObject;
            // In monitor mode the target keeps its own values for the four members set in this
            // block.
            if (!CurAppIsMonitor)
            {
                // When the source has a ScanBoardProperty, its values go into the target's
                // instance, which is created first if the target has none. When the source has
                // none, the target's is set to null.
                if (this.ScanBoardProperty != null)
                {
                   if (scanboardregioninfo.ScanBoardProperty == null)
                       scanboardregioninfo.ScanBoardProperty = new ScanBoardProperty();
                   this.ScanBoardProperty.CopyTo(scanboardregioninfo.ScanBoardProperty);
                }
                else
                    scanboardregioninfo.ScanBoardProperty = this.ScanBoardProperty;
                scanboardregioninfo.RcfgxName = this.RcfgxName;
                // The list reference is shared, not copied, so a point added through either
                // instance shows up in both.
                scanboardregioninfo.ScreenPointList = this.ScreenPointList;
                scanboardregioninfo.CoordinateForCabinetJsonStr = this.CoordinateForCabinetJsonStr;
            }
            // If the source's rectangle is null, the target keeps whatever rectangle it already
            // had.
            if (this._cabinetCorrectLocationSize != null)
            {
                scanboardregioninfo.CabinetCorrectLocationSize = (CabinetCorrectLocationSize)this._cabinetCorrectLocationSize.Clone();
            }            
            // IsSelectCurrentScan is not among the copied members, so a clone starts with false
            // and an existing target keeps its own value.
            scanboardregioninfo.RowIndexInScreen = this.RowIndexInScreen;
            scanboardregioninfo.ColIndexInScreen = this.ColIndexInScreen;
            scanboardregioninfo.TagInfo = this.TagInfo;
            // Writes the backing field directly; the result is the same as setting TagInfoColor.
            scanboardregioninfo._tagInfoColor = this.TagInfoColor;
            return true;
        }
       #endregion

        #region int System.IComparable.CompareTo(object obj)
       /// <summary>
       /// Compares SenderIndex, then PortIndex, then ConnectIndex, and returns 0 only when all
       /// three match. For example, (sender 0, port 1, connect 5) against (0, 2, 0) returns -1 at
       /// the port step, and connect is never looked at. Position, size and the other fields are
       /// ignored, so two boards at different places can compare equal.
       /// </summary>
       public int CompareTo(object obj)
        {
            // Null or an object of another type gives -1, so this instance sorts ahead of it.
            if (!(obj is ScanBoardRegionInfo))
            {
                return -1;
            }

            ScanBoardRegionInfo item = (ScanBoardRegionInfo)obj;
            if (SenderIndex < item.SenderIndex)
            {
                return -1;
            }
            if (SenderIndex > item.SenderIndex)
            {
                return 1;
            }
            if (PortIndex < item.PortIndex)
            {
                return -1;
            }
            if (PortIndex > item.PortIndex)
            {
                return 1;
            }
            if (ConnectIndex < item.ConnectIndex)
            {
                return -1;
            }
            if (ConnectIndex > item.ConnectIndex)
            {
                return 1;
            }
            return 0;
        }
        #endregion
    }
}
