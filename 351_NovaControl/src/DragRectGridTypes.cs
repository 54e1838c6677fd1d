using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 格子信息类
    /// </summary>
    public class DragRectGridInfo
    {
        /// <summary>
        /// 格子名称
        /// </summary>
        public string Name = string.Empty;
        /// <summary>
        /// 格子区域
        /// </summary>
        public Rectangle Region = Rectangle.Empty;
        /// <summary>
        /// 格子内的自定义存储
        /// </summary>
        public object CustomObj = null;
        /// <summary>
        /// 消息克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Region is a struct and is copied by value, while CustomObj is assigned as a
            // reference and shared with the clone.
            DragRectGridInfo info = new DragRectGridInfo();
            this.CopyTo(info);
            return info;
        }
        /// <summary>
        /// 消息传递
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // A null argument returns false, but an object of any other type makes the cast throw
            // an InvalidCastException.
            DragRectGridInfo info = (DragRectGridInfo) obj;
            if (info == null)
                return false;

            info.Name = Name;
            info.Region = Region;
            info.CustomObj = CustomObj;

            return true;
        }
    }

    /// <summary>
    /// 图形格子风格类
    /// </summary>
    [Serializable()]
    public class RectGridStyle
    {
        /// <summary>
        /// 图形格子背景色
        /// </summary>
        public Color BackColor = Color.LightBlue;
        /// <summary>
        /// 格子名称颜色
        /// </summary>
        public Color NameForeColor = Color.Black;
        /// <summary>
        /// 序号名称颜色
        /// </summary>
        public Color GridNumberColor = Color.Black;
        /// <summary>
        /// 字体
        /// </summary>
        public Font GridFont = new Font("System", 9);
        /// <summary>
        /// 格子边框颜色
        /// </summary>
        public Color BoardColor = Color.SeaGreen;
        /// <summary>
        /// 格子边框宽度
        /// </summary>
        public int BoardWidth = 1;
        /// <summary>
        /// 消息克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new instance starts with the field defaults, and CopyTo then overwrites only the
            // fields it lists.
            RectGridStyle info = new RectGridStyle();
            this.CopyTo(info);
            return info;
        }
        /// <summary>
        /// 消息传递
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            RectGridStyle info = (RectGridStyle)obj;
            if (info == null)
                return false;

            info.BackColor = BackColor;
            info.NameForeColor = NameForeColor;
            info.GridNumberColor = GridNumberColor;
            // Font is a reference type, so the copy and the source share one Font instance, and
            // disposing it through one affects the other.
            info.GridFont = GridFont;
            info.BoardColor = BoardColor;
            info.BoardWidth = BoardWidth;

            return true;
        }
        /// <summary>
        /// 重载Equals方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Two styles are equal when these six fields match. A null obj or one of another
            // type is never equal.
            if (!(obj is RectGridStyle))
                return false;
            if (this.BackColor.Equals(((RectGridStyle)obj).BackColor) &&
                this.NameForeColor.Equals(((RectGridStyle)obj).NameForeColor) &&
                this.GridNumberColor.Equals(((RectGridStyle)obj).GridNumberColor) &&
                this.GridFont.Equals(((RectGridStyle)obj).GridFont) &&
                this.BoardColor.Equals(((RectGridStyle)obj).BoardColor) &&
                this.BoardWidth.Equals(((RectGridStyle)obj).BoardWidth))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 重载GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return BackColor.GetHashCode() ^ NameForeColor.GetHashCode() ^ GridNumberColor.GetHashCode() ^
                (GridFont == null ? 0 : GridFont.GetHashCode()) ^ BoardColor.GetHashCode() ^ BoardWidth.GetHashCode();
        }
    }

    /// <summary>
    /// 图形格子的鼠标事件参数类
    /// </summary>
    public class DragRectGridMouseEventArgs
    {
        /// <summary>
        /// 基本鼠标事件参数
        /// </summary>
        private MouseEventArgs _baseArgs;
        /// <summary>
        /// 当前拖动格子的基本信息
        /// </summary>
        private DragRectGridInfo _gridInf;
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="baseArgs"></param>
        /// <param name="info"></param>
        public DragRectGridMouseEventArgs(MouseEventArgs baseArgs, DragRectGridInfo info)
        {
            // Both arguments are stored as given, so GridInfo refers to the caller's own instance.
            _baseArgs = baseArgs;
            _gridInf = info;
        }
        /// <summary>
        /// 鼠标信息
        /// </summary>
        public MouseEventArgs BaseMouseEventArgs
        {
            get { return _baseArgs; }
        }
        /// <summary>
        /// 格子信息
        /// </summary>
        public DragRectGridInfo GridInfo
        {
            get { return _gridInf; }
        }
    }

    /// <summary>
    /// 连接线坐标信息
    /// </summary>
    public class PointToPointMessage
    {
        /// <summary>
        /// 起点
        /// </summary>
        public DerectionPoint Sor { get; set; }
        /// <summary>
        /// 终点
        /// </summary>
        public DerectionPoint Des { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public double Lenght { get; set; }

        /// <summary>
        /// 转移点
        /// </summary>
        public Point MovePoint { get; set; }
        public void GetLenght()
        {
            // If Sor or Des is null the exception is swallowed, and Lenght and MovePoint keep
            // whatever values they held before.
            try
            {

                // Distance between the two endpoints, e.g. Sor (1,2) and Des (4,6) give x = 3, y =
                // 4 and Lenght = 5.
                int x = Math.Abs(Des.Location.X - Sor.Location.X);
                int y = Math.Abs(Des.Location.Y - Sor.Location.Y);
                Lenght = Math.Sqrt(x * x + y * y);
                // MovePoint keeps the signed offset from Sor to Des, so for the same points it is
                // (3,4), and it is (-3,-4) when the ends are swapped.
                MovePoint = new Point(Des.Location.X - Sor.Location.X, Des.Location.Y - Sor.Location.Y);
            }
            catch
            { }
        }
    }


    /// <summary>
    /// 8方向坐标
    /// </summary>
    public class DerectionPoint
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="point"></param>
        /// <param name="trendtype"></param>
        public DerectionPoint(Point point, PointTrendType trendtype)
        {
            this.Location = point;
            this.TrendType = trendtype;
        }
        /// <summary>
        /// 坐标
        /// </summary>
        public Point Location { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public PointTrendType TrendType { get; set; }
    }
}
