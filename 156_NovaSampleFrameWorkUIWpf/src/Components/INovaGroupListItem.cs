/*
 * Contract for a group list item: a read-only index, an editable header and a free Tag, plus the
 * Token from INovaTokenItem.
 */
using System.Windows;
using System.Windows.Media.Effects;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public interface INovaGroupListItem : INovaTokenItem
    {
        /// <summary>
        /// 列表项的编号
        /// </summary>
        int Index { get;}
        string Header { get; set; }
        /// <summary>
        /// 自定义资源
        /// </summary>
        object Tag { get; set; }
    }
}
