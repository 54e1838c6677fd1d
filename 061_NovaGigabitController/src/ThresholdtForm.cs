using System.Drawing;
using System.Windows.Forms;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// PLACEHOLDER: the window FormMain opens from its "ThresholdtForm" menu item is in no part, and what it reads
    /// or sets on the device through the proxy is known nowhere in the tree; it shows an empty window.
    /// </summary>
    public class ThresholdtForm : Form
    {
        private readonly ILCTServerBaseProxy _proxy;

        public ThresholdtForm(ILCTServerBaseProxy proxy)
        {
            Name = "ThresholdtForm";
            _proxy = proxy;
        }

        public void UpdateFont(Font font)
        {
            Font = font;
        }

        public void UpdateLanguage(string langFile, string protocolLangFile)
        {
        }
    }
}
