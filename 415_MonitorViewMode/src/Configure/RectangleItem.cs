/*
 * A view model for one rectangle on a screen layout. Layout data (SenderIndex, PortIndex,
 * ConnectIndex, Height, Width, X, Y) and ComName are plain auto-properties. RecHeight, RecWidth,
 * MointorCount, RectangleColor and GridThickness store into backing fields through
 * ViewModelBase.SetProperty, so only these five go through that call when bound views read them.
 * The three ICommand properties are assigned from outside, and nothing here creates them.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.View.Utilities.ViewMode;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Monitor.View.Mode.Configure
{
    public class RectangleItem : ViewModelBase
    {
        public string ComName { get; set; }




        #region 属性区

        /// <summary>
        /// 屏体高度
        /// </summary>
        private int _recHeight;
        /// <summary>
        /// 屏体宽度
        /// </summary>
        private int _recWidth;
        /// <summary>
        /// 监控目前个数
        /// </summary>
        private string _mointorCount = "0";
        /// <summary>
        /// 选中颜色
        /// </summary>
        private Brush _rectangleColor;
        /// <summary>
        /// 闪烁边距
        /// </summary>
        private Thickness _gridThickness;

        /// <summary>
        /// 具体硬件指标所在的屏体索引
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// 具体硬件指标所在的端口索引
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// 具体硬件指标所在的连接序列
        /// </summary>
        public int ConnectIndex { get; set; }

        /// <summary>
        /// 屏体高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 屏体宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 屏体X坐标
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// 屏体Y坐标
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        ///  屏体高度
        /// </summary>
        public int RecHeight
        {
            // RecHeight and RecWidth are separate from Height and Width, and setting one pair
            // leaves the other unchanged. Code that resizes a rectangle must decide which pair the
            // view binds to.
            get
            {
                return _recHeight;
            }
            set
            {
                // The name string must match the property name exactly, because it is passed as
                // text. Renaming the property without changing the string would send a stale name.
                SetProperty(ref _recHeight, value, "RecHeight");
            }
        }
        /// <summary>
        ///  屏体宽度
        /// </summary>
        public int RecWidth
        {
            get
            {
                return _recWidth;
            }
            set
            {
                SetProperty(ref _recWidth, value, "RecWidth");
            }
        }

        /// <summary>
        /// 选中命令
        /// </summary>
        public ICommand SelcetCommand { get; set; }
        /// <summary>
        /// 鼠标移动命令
        /// </summary>
        public ICommand SelcetCommandMouseEnter { get; set; }
        /// <summary>
        /// 批量选中命令
        /// </summary>
        public ICommand SelectAllCommand { get; set; }
        /// <summary>
        /// 监控个数
        /// </summary>
        public string MointorCount
        {
            get
            {
                return _mointorCount;
            }
            set
            {
                // MointorCount is text and starts as "0", so a consumer that wants a number must
                // parse it. An unset count never reads as null.
                SetProperty(ref _mointorCount, value, "MointorCount");
            }
        }

        /// <summary>
        /// 矩形颜色属性
        /// </summary>
        public Brush RectangleColor
        {
            get
            {
                return _rectangleColor;
            }
            set
            {
                // RectangleColor stays null until it is first set, so a bound view sees no brush
                // at the start.
                SetProperty(ref _rectangleColor, value, "RectangleColor");
            }
        }

        /// <summary>
        /// 选中时闪烁区域
        /// </summary>
        public Thickness GridThickness
        {
            get
            {
                return _gridThickness;
            }
            set
            {
                // Thickness is a struct, so an unset GridThickness has all four edges at zero.
                SetProperty(ref _gridThickness, value, "GridThickness");
            }
        }
        #endregion
    }
}
