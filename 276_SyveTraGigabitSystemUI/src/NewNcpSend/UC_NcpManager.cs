using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    /// <summary>
    /// NCP管理页：the receiving-card page that Form_LEDScreenConfig shows in place of the rcfgx page
    /// when the scan board runs NCP firmware. The tree holds only the state the form hands it.
    /// </summary>
    public class UC_NcpManager : UserControl
    {
        public ILCTServerBaseProxy LCTServerProxy { get; set; }

        public List<ILEDDisplayInfo> LEDDisplayInfo { get; set; }

        public string NCPLangFileName { get; set; }

        public string PortName { get; set; }

        public SyveTra.Ncp.Manager.NcpFileModel.ScanBdShowType ScanBdShow { get; set; }

        public ScanBoardProperty ScanBoardProperty { get; set; }

        public string SenderFrame { get; set; }

        /// <summary>
        /// 软件字体：setting it applies the font to the page.
        /// </summary>
        public Font SoftwareFont
        {
            get { return _softwareFont; }
            set
            {
                _softwareFont = value;
                if (value != null)
                {
                    Font = value;
                }
            }
        }
        private Font _softwareFont;
    }
}
