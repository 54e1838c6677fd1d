/*
 * Event arguments that carry a single grid tile's information as Item, along with the inherited
 * Handled flag.
 */
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaSquaresBoardTileEventArgs : NovaEventArgs<INovaGridTileInfo>
    {
        public NovaSquaresBoardTileEventArgs(INovaGridTileInfo item) : base(item)
        {
        }
    }
}
