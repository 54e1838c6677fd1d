using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;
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
        public NSCardType HWCardType { get; set; }
        public ScanBoardProgramVersion ScanBoardVersionInfo { get; set; }

        /// <summary>高级设置: FormMain then opens the full screen-config window for SelectedPortName.</summary>
        public event EnterAdvancedConfigModeEventHandler EnterAdvancedConfigModeEvent;

        public Frm_SmartConfigScreen()
        {
            Name = "Frm_SmartConfigScreen";
            Text = "Frm_SmartConfigScreen";
            ClientSize = new Size(480, 320);
            Button advanced = new Button() { Name = "button_Advanced", Text = "Advanced", AutoSize = true };
            advanced.Click += (s, e) => EnterAdvancedConfigModeEvent?.Invoke(this, new EnterAdvancedConfigModeEventArgs(false, ScanBoardProp, ScanBoardVersionInfo));
            Controls.Add(advanced);
        }

        /// <summary>
        /// FormMain's quick configuration of one port; the sender, module/cabinet base, chip table and program
        /// config are what the advanced window is given in turn.
        /// </summary>
        public Frm_SmartConfigScreen(ILCTServerBaseProxy proxy, SenderProperty senderProp, ScanBoardProperty scanBoardProp, SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase moduleCabinetDB,
            Dictionary<ChipType, ChipInfo> chipInherentPropertyDict, NSCardType hwCardType, string selectedPortName, ProgramConfig programConfig, bool isAsynchronous) : this()
        {
            ServerProxy = proxy;
            ScanBoardProp = scanBoardProp;
            HWCardType = hwCardType;
            SelectedPortName = selectedPortName;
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
