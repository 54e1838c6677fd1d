/*
 * A TextBlock used as a board tile. It is hidden from the toolbox, and its default style is looked
 * up by its own type. Grid coordinates, original and current data and the deletion flag are plain
 * CLR properties, not dependency properties, so they raise no change notification.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    [ToolboxItem(false)]
    public class NovaSquaresBoardTile : TextBlock
    {
        static NovaSquaresBoardTile()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaSquaresBoardTile), new FrameworkPropertyMetadata(typeof(NovaSquaresBoardTile)));
        }
        #region IGridTile

        private int _gridX;
        public int GridX
        {
            get => _gridX;
            set => _gridX = value;
        }

        private int _gridY;
        public int GridY
        {
            get => _gridY;
            set => _gridY = value;
        }

        public object OriginData { get; set; }

        public object CurrentData { get; set; }

        public bool IsDataDeleted { get; set; }
        #endregion
        /// <summary>
        /// A shallow copy: OriginData and CurrentData references are shared with the source tile.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
