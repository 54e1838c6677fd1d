using System.Windows;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// Plain data holder for one grid tile. The setters raise no change notification, so a binding
    /// shows a new value only after the tile is rebound. Unset colors are default(Color), all
    /// channels 0 and therefore transparent. Visibility defaults to Visible.
    /// </summary>
    public class NovaGridTileInfo : INovaGridTileInfo
    {
        #region Properties

        /// <summary>
        /// 栅格中某个数据单元的横行索引(从0开始)
        /// </summary>
        int _gridX;

        /// <summary>
        /// 栅格中某个数据单元的纵列索引(从0开始)
        /// </summary>
        int _gridY;

        /// <summary>
        /// 栅格中某个数据单元的横行位置(坐标)
        /// </summary>
        double _visualGridY;

        /// <summary>
        /// 栅格中某个数据单元的纵列位置(坐标)
        /// </summary>
        double _visualGridX;

        /// <summary>
        /// 栅格中某个数据单元的横行索引(从0开始)
        /// </summary>
        public int GridX
        {
            get { return _gridX; }
            set
            {
                // Indices are not range-checked; negative values are stored as given.
                _gridX = value;
            }
        }

        /// <summary>
        /// 栅格中某个数据单元的纵列索引(从0开始)
        /// </summary>
        public int GridY
        {
            get { return _gridY; }
            set
            {

                _gridY = value;
            }
        }

        /// <summary>
        /// 栅格中某个数据单元的原数据
        /// </summary>
        public object OriginData { get; set; }

        /// <summary>
        /// 栅格中某个数据单元的当前数据
        /// </summary>
        public object CurrentData { get; set; }

        /// <summary>
        /// 栅格中某个数据单元是否代表了删除的数据(此时应该高亮为红色)
        /// </summary>
        public bool IsDataDeleted { get; set; }

        /// <summary>
        /// 栅格中某个数据单元的可见性
        /// </summary>
        public Visibility Visibility { get; set; }

        /// <summary>
        /// 栅格中某个数据单元的横行位置(坐标)
        /// </summary>
        public double VisualGridX
        {
            get
            {
                return _visualGridX;
            }
            set
            {
                // Visual coordinates are stored apart from GridX and GridY; nothing here keeps the
                // two in step.
                _visualGridX = value;
            }
        }

        /// <summary>
        /// 栅格中某个数据单元的纵列位置(坐标)
        /// </summary>
        public double VisualGridY
        {
            get
            {
                return _visualGridY;
            }
            set
            {
                _visualGridY = value;
            }
        }

        /// <summary>
        /// 栅格中某个数据单元显示的文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 栅格中某个数据单元的背景色
        /// </summary>
        public Color BackgroundColor { get; set; }

        /// <summary>
        /// 栅格中某个数据单元文本的前景
        /// </summary>
        public Color ForegroundColor { get; set; }

        /// <summary>
        /// 栅格中某个数据单元的边界颜色
        /// </summary>
        public Color BorderColor { get; set; }
        #endregion
    }
}
