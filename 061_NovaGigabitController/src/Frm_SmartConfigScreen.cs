using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The quick (smart) screen-configuration window that FormMain keeps for the selected port;
    /// it refuses to close while FormMain has not allowed it (SetCloseWindow).
    /// </summary>
    public class Frm_SmartConfigScreen : Form, ILCTFunctionForm
    {
        private bool _isCloseWindow;

        public ILCTServerBaseProxy ServerProxy { get; set; }
        public ScanBoardProperty ScanBoardProp { get; set; }
        public string SelectedPortName { get; set; }
        public List<ILEDDisplayInfo> LEDDisplayInfo { get; set; }
        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }

        public Frm_SmartConfigScreen()
        {
            Name = "Frm_SmartConfigScreen";
            Text = "Frm_SmartConfigScreen";
            ClientSize = new Size(480, 320);
        }

        public void SetCloseWindow(bool isCloseWindow)
        {
            _isCloseWindow = isCloseWindow;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_isCloseWindow && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            Font = windowFont;
            return true;
        }
    }
}
