/*
 * Holds plain data for rectangular grid blocks. DragRectGridInfo describes one block's indices,
 * name, region and module list. RectGridStyle holds the colors, font and border used to draw
 * blocks, and defines value equality over those fields. DragRectGridMouseEventArgs pairs a mouse
 * event with the block it concerns, and ModuleInfo describes one module inside a block. Both
 * copyable classes clone by creating a default instance and filling it through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Nova.Control
{
    public class DragRectGridInfo
    {
        public bool TagInfo = false;
        public string Name = string.Empty;
        public bool IsShowModule { get; set; } = false;

        /// <summary>
        /// SenderIndex and PortIndex are bytes, so each ranges 0 to 255, while ConnectIndex ranges
        /// 0 to 65535.
        /// </summary>
        public byte SenderIndex;
        public byte PortIndex;
        public UInt16 ConnectIndex;
        public Rectangle Region = Rectangle.Empty;
        public Color TagInfo_Color = Color.Red;
        public List<ModuleInfo> ModuleInfos { get; set; } = new List<ModuleInfo>();
        public Color BackgroundColor { get; set; } = Color.Transparent;

        /// <summary>
        /// Copied by reference in CopyTo, so a clone and its source point at the same object.
        /// </summary>
        public object CustomObj = null;

        /// <summary>
        /// 克隆数据
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            // CopyTo does not set IsShowModule, TagInfo_Color or BackgroundColor, so the clone
            // keeps their defaults: false, red and transparent.
            CopyTo(gridInfo);
            return gridInfo;
        }
        /// <summary>
        /// 从当前属性到目标obj进行拷贝
        /// </summary>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // The argument is the copy target despite its name. A null argument passes the cast
            // and yields false; an object of another type makes the cast throw instead.
            DragRectGridInfo srcGridInfo = (DragRectGridInfo)obj;
            if (srcGridInfo == null)
            {
                return false;
            }

            srcGridInfo.SenderIndex = this.SenderIndex;
            srcGridInfo.PortIndex = this.PortIndex;
            srcGridInfo.ConnectIndex = this.ConnectIndex;
            
            srcGridInfo.Name = this.Name;
            srcGridInfo.TagInfo = this.TagInfo;
            srcGridInfo.Region = this.Region;
            srcGridInfo.CustomObj = this.CustomObj;
            // Only the list reference is assigned, so adding or removing modules through either
            // instance changes both.
            srcGridInfo.ModuleInfos = this.ModuleInfos;
            return true;
        }
    }

    /// <summary>
    /// 布局的控件样式
    /// </summary>
    [Serializable]
    public class RectGridStyle
    {
        public Color BackColor = Color.Transparent;     // 区块被占用的背景颜色
        public Color NameForeColor = Color.Black;       // 名称的显示颜色
        public Color GridNumberColor = Color.Red;       // 台站序号的显示颜色
        public Font GridFont = new Font("System", 9f);  // 字体
        public Color BoardColor = Color.Red;            // 区域的边界
        public int BoardWidth = 1;                      // 区域的边界宽度

        /// <summary>
        /// 克隆数据
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            RectGridStyle rectGridStyle = new RectGridStyle();
            CopyTo(rectGridStyle);
            return rectGridStyle;
        }

        /// <summary>
        /// 从当前属性到目标obj进行拷贝
        /// </summary>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // As in DragRectGridInfo, null returns false and an object of another type throws on
            // the cast.
            RectGridStyle srcRectGridStyle = (RectGridStyle)obj;
            if (srcRectGridStyle == null)
            {
                return false;
            }

            srcRectGridStyle.BackColor = this.BackColor;
            srcRectGridStyle.NameForeColor = this.NameForeColor;
            srcRectGridStyle.GridNumberColor = this.GridNumberColor;
            // The Font instance is shared rather than duplicated, so disposing it through one
            // style affects the other.
            srcRectGridStyle.GridFont = this.GridFont;
            srcRectGridStyle.BoardColor = this.BoardColor;
            srcRectGridStyle.BoardWidth = this.BoardWidth;
            return true;
        }

        public override bool Equals(object obj)
        {
            // Compares the same six fields that CopyTo copies, so a style equals its own clone.
            // The argument is cast without a check, so null or another type throws rather than
            // returning false.
            if (this.BackColor.Equals(((RectGridStyle)obj).BackColor) &&
                this.NameForeColor.Equals(((RectGridStyle)obj).NameForeColor) &&
                this.GridNumberColor.Equals(((RectGridStyle)obj).GridNumberColor) &&
                this.GridFont.Equals(((RectGridStyle)obj).GridFont) &&
                this.BoardColor.Equals(((RectGridStyle)obj).BoardColor) &&
                this.BoardWidth.Equals(((RectGridStyle)obj).BoardWidth))
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Combines the same fields used by Equals with XOR, so equal styles give equal hashes;
            // a null font contributes 0.
            return BackColor.GetHashCode() ^ NameForeColor.GetHashCode() ^ GridNumberColor.GetHashCode() ^
                (GridFont == null ? 0 : GridFont.GetHashCode()) ^ BoardColor.GetHashCode() ^ BoardWidth.GetHashCode();
        }
    }

    /// <summary>
    /// 自定义事件参数包含信息块的数据
    /// </summary>
    public class DragRectGridMouseEventArgs
    {
        /// <summary>
        /// Both references are set once in the constructor and exposed read-only.
        /// </summary>
        private System.Windows.Forms.MouseEventArgs _baseArgs;
        private DragRectGridInfo _gridInf;
        public DragRectGridMouseEventArgs(System.Windows.Forms.MouseEventArgs baseArgs, DragRectGridInfo info)
        {
            _baseArgs = baseArgs;
            _gridInf = info;
        }

        public System.Windows.Forms.MouseEventArgs BaseMouseEventArgs
        {
            get
            {
                return _baseArgs;
            }
        }

        public DragRectGridInfo GridInfo
        {
            get
            {
                return _gridInf;
            }
        }
    }

    /// <summary>
    /// 模块信息
    /// </summary>
    public class ModuleInfo
    {
        public string Text { get; set; } = string.Empty;
        /// <summary>
        /// Holds the module's rectangle with float coordinates, unlike the integer Rectangle used
        /// for a block's Region.
        /// </summary>
        public RectangleF ModulsePos { get; set; }
        public Color BackgroundColor { get; set; }
    }
}
