/*
 * Uses a TextBlock as one cell of a square board. Besides its text, the cell carries its grid
 * indices, its original and current data, and a deleted flag. The board's state lives in these
 * plain properties rather than in dependency properties.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// 用于显示数据挨个挨个的画板所用的数据元素。
    /// </summary>
    [ToolboxItem(false)]
    public class NovaSquaresBoardTile : TextBlock
    {
       
        #region Fields

        /// <summary>
        /// 栅格中的某个数据单元的横行索引(从0开始)
        /// </summary>
        int _gridX;

        /// <summary>
        /// 栅格中的某个数据单元的纵列索引(从0开始)
        /// </summary>
        int _gridY;
        
        #endregion

        /// <summary>
        /// Points the default style key at this type, so WPF looks up a theme style keyed by
        /// NovaSquaresBoardTile instead of the TextBlock style.
        /// </summary>
        static NovaSquaresBoardTile()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(NovaSquaresBoardTile),
                new FrameworkPropertyMetadata(typeof(NovaSquaresBoardTile)));
        }

        #region Properties

        /// <summary>
        /// 栅格中某个数据单元的横行索引(从0开始)
        /// </summary>
        public int GridX { get => _gridX; set => _gridX = value; }

        /// <summary>
        /// 栅格中某个数据单元的纵列索引(从0开始)
        /// </summary>
        public int GridY { get => _gridY; set => _gridY = value; }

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
        #endregion

        public object Clone()
        {
            // A shallow copy: OriginData and CurrentData references are shared with the source
            // tile.
            return MemberwiseClone();
        }

        public override string ToString()
        {
            // Returns the displayed Text, which is an empty string on a TextBlock whose text was
            // never set.
            return Text;
        }
    }
}
