/*
 * Holds one rectangular grid region with its sender, port and connection indices and its display
 * data: a fill brush, a tag flag, shape flags and vector images. The PortIndex setter is what
 * chooses ColorByPort. Name joins the port and connection indices, showing 255 as "?", with the
 * region size; for example, port 2, connection 255 and a 100x50 region give "2-?", then
 * "Width：100", then "Height：50". Clone makes a new instance and hands it to CopyTo. CompareTo
 * sorts ascending by sender, then port, then connection index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace Nova.ComplexControl
{
    /// <summary>
    /// Implements only the non-generic IComparable, so CompareTo takes object and casts back.
    /// Clone, CopyTo and Dispose are plain public methods here.
    /// </summary>
    [Serializable]
    public class DragRectGridInfo : IComparable
    {
        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        /// <summary>
        /// 名称
        /// </summary>
        public string Name => 
            $"{(PortIndex == 255 ? "?" : PortIndex.ToString())}-{(ConnectIndex == 255 ? "?" : ConnectIndex.ToString())}\r\n" + 
            $"Width：{Region.Width}\r\nHeight：{Region.Height}";

        /// <summary>
        /// Rcfgx配置文件名称
        /// </summary>
        public string RcfgxName { get; set; }

        /// <summary>
        /// 发送卡索引，从0开始
        /// </summary>
        public byte SenderIndex;
        /// <summary>
        /// Backing field for PortIndex. Inside the class it is written only through the setter, so
        /// ColorByPort stays in step with it.
        /// </summary>
        private byte m_portIndex;
        /// <summary>
        /// 端口索引，从1开始
        /// </summary>
        public byte PortIndex
        {
            get { return m_portIndex; }
            set
            {
                m_portIndex = value;
                // Ports 0x02 to 0x10 each get their own colour. Every other value, including 0, 1
                // and 255, falls to the same green that ColorByPort starts with. For example, 3
                // gives RGB(220, 87, 18) and 17 gives RGB(61, 160, 114). A new brush is built on
                // every set, even when the value is unchanged.
                switch (m_portIndex)
                {
                    case 0x02: ColorByPort = new SolidBrush(Color.FromArgb(150, 20, 0)); break;
                    case 0x03: ColorByPort = new SolidBrush(Color.FromArgb(220, 87, 18)); break;
                    case 0x04: ColorByPort = new SolidBrush(Color.FromArgb(69, 137, 148)); break;
                    case 0x05: ColorByPort = new SolidBrush(Color.FromArgb(130, 57, 53)); break;
                    case 0x06: ColorByPort = new SolidBrush(Color.FromArgb(172, 81, 24)); break;
                    case 0x07: ColorByPort = new SolidBrush(Color.FromArgb(64, 116, 52)); break;
                    case 0x08: ColorByPort = new SolidBrush(Color.FromArgb(117, 36, 35)); break;
                    case 0x09: ColorByPort = new SolidBrush(Color.FromArgb(30, 41, 61)); break;
                    case 0x0a: ColorByPort = new SolidBrush(Color.FromArgb(20, 68, 106)); break;
                    case 0x0b: ColorByPort = new SolidBrush(Color.FromArgb(0, 49, 79)); break;
                    case 0x0c: ColorByPort = new SolidBrush(Color.FromArgb(255, 94, 72)); break;
                    case 0x0d: ColorByPort = new SolidBrush(Color.FromArgb(28, 120, 135)); break;
                    case 0x0e: ColorByPort = new SolidBrush(Color.FromArgb(54, 66, 74)); break;
                    case 0x0f: ColorByPort = new SolidBrush(Color.FromArgb(17, 63, 61)); break;
                    case 0x10: ColorByPort = new SolidBrush(Color.FromArgb(118, 77, 57)); break;
                    default: ColorByPort = new SolidBrush(Color.FromArgb(61, 160, 114)); break;
                }
            }
        }
        /// <summary>
        /// 连接索引
        /// </summary>
        public ushort ConnectIndex;
        /// <summary>
        /// 区域
        /// </summary>
        public Rectangle Region = Rectangle.Empty;
        /// <summary>
        /// 按端口区分的填充画刷
        /// </summary>
        public object ColorByPort { get;  private set; } = new SolidBrush(Color.FromArgb(61, 160, 114));
        /// <summary>
        ///  屏体信息
        /// </summary>
        public ScanBoardProperty ScanBoardProperty { get; set; } = new ScanBoardProperty();
        /// <summary>
        /// 绑定的自定义对象
        /// </summary>
        public object CustomObj;
        /// <summary>
        /// 标签信息
        /// </summary>
        public bool TagInfo;
        /// <summary>
        /// 标签颜色
        /// </summary>
        public Color TagInfo_Color = Color.Red;
        /// <summary>
        /// 不规则异形屏
        /// </summary>
        public bool IsAlienScreen { get; set; }
        /// <summary>
        /// 异形屏区背景色
        /// </summary>
        public Color BackgroundColor { get; set; } = Color.Transparent;
        /// <summary>
        /// 是否箱体
        /// </summary>
        public bool IsBox { get; set; }
        /// <summary>
        /// 箱体坐标所在的集合
        /// </summary>
        public List<Point> ScreenVectorList { get; set; } = new List<Point>();
        /// <summary>
        /// 包含屏体坐标的Json字符串
        /// </summary>
        public string CoordinateForCabinetJsonStr;
        /// <summary>
        /// 区域的矢量图
        /// </summary>
        public Image ScreenVectorImg { get; set; }
        /// <summary>
        /// 区域的选中状态的矢量图
        /// </summary>
        public Image SelectScreenVectorImg { get; set; }
        /// <summary>
        /// 是否扇形
        /// </summary>
        public bool IsSector { get; set; }
        /// <summary>
        /// 扇形中心点，当是正常箱体时，此字段无效
        /// </summary>
        public Point SectorPoint { get; set; }

        /// <summary>
        /// 克隆实例
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new instance gets its own Guid from the Id initializer, and CopyTo never copies
            // Id, so the clone's Id always differs from its source's.
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            CopyTo(gridInfo);
            return gridInfo;
        }
        /// <summary>
        /// 复制对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // A null argument casts to null and returns false. An object of another type makes the
            // cast throw InvalidCastException instead.
            DragRectGridInfo gridInfo = (DragRectGridInfo)obj;
            if (gridInfo == null)
            {
                return false;
            }

            gridInfo.SenderIndex = SenderIndex;
            // The setter builds a brush from the port index. The ColorByPort assignment further
            // down then replaces it with the source's brush, so both objects end up sharing one
            // brush instance.
            gridInfo.PortIndex = PortIndex;
            gridInfo.ConnectIndex = ConnectIndex;
            gridInfo.RcfgxName = RcfgxName;
            gridInfo.TagInfo = TagInfo;
            gridInfo.Region = Region;
            gridInfo.CustomObj = CustomObj;
            gridInfo.IsBox = IsBox;
            // When the source has a ScanBoardProperty, its values go into the target's own
            // instance; after Clone, that is the fresh one from the initializer. When the source
            // has none, the target's becomes null too.
            if (ScanBoardProperty != null)
            {
                ScanBoardProperty.CopyTo(gridInfo.ScanBoardProperty);
            }
            else
            {
                gridInfo.ScanBoardProperty = ScanBoardProperty;
            }
            gridInfo.CoordinateForCabinetJsonStr = CoordinateForCabinetJsonStr;
            gridInfo.IsAlienScreen = IsAlienScreen;
            gridInfo.IsBox = IsBox;
            // The point list is shared by reference, so adding points through either object
            // changes both.
            gridInfo.ScreenVectorList = ScreenVectorList;
            gridInfo.ColorByPort = ColorByPort;
            gridInfo.IsSector = IsSector;
            gridInfo.SectorPoint = SectorPoint;
            return true;
        }
        /// <summary>
        /// 升序规则
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // A later key counts only when all earlier keys tie. For example, sender 0, port 2,
            // connection 9 sorts before sender 0, port 3, connection 1, because the port decides
            // first. The result is 0 when all three indices match, whatever the regions.
            DragRectGridInfo tempData = obj as DragRectGridInfo;

            if (SenderIndex > tempData.SenderIndex)
            {
                return 1;
            }
            else if (SenderIndex < tempData.SenderIndex)
            {
                return -1;
            }
            else
            {
                if (PortIndex > tempData.PortIndex)
                {
                    return 1;
                }
                else if (PortIndex < tempData.PortIndex)
                {
                    return -1;
                }
                else
                {
                    if (ConnectIndex > tempData.ConnectIndex)
                    {
                        return 1;
                    }
                    else if (ConnectIndex < tempData.ConnectIndex)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
        /// <summary>
        /// Only sets the two references to null. After this, CopyTo from this object takes its null
        /// branch and leaves the target's ScanBoardProperty null.
        /// </summary>
        public void Dispose()
        {
            if (ScanBoardProperty != null)
            {
                ScanBoardProperty = null;
            }

            if (ColorByPort != null)
            {
                ColorByPort = null;
            }
        }
    }
}
