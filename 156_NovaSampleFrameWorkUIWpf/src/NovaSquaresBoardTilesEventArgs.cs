/*
 * Event arguments that carry a sequence of grid tile information as Item; the sequence reference
 * is stored as passed.
 */
using System.Collections.Generic;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaSquaresBoardTilesEventArgs : NovaEventArgs<IEnumerable<INovaGridTileInfo>>
    {
        public NovaSquaresBoardTilesEventArgs(IEnumerable<INovaGridTileInfo> items) : base(items)
        {
        }
    }
}
