/*
 * A styled menu entry with a text header, a height assigned by its menu and a token. The token is
 * built only in the constructor, so later changes to Header leave it unchanged.
 */
using System.Windows;
using System.Windows.Controls;

using Nova.SampleFrameWork.UI.Wpf.Resources;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaPopupMenuItem : Control, INovaTokenItem
    {
        public NovaPopupMenuItem(string header)
        {
            this.Style = NovaWpfResource.Load<Style>("defaultstyle_novapopupmenuitem", NovaWpfResourceTypes.Style);
            Header = header;
            Token = new NovaToken(Header, "CHI", Header);
            FontSize = 20;
        }

        public string Header { get; set; }
        public double ItemHeight { get; set; } = 0;
        public NovaToken Token { get; set; }        
    }
}
