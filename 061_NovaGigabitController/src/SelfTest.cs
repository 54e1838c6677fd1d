using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The self-test window FormMain's tool bar opens for the selected port (434's SelfTest_VM is
    /// its view model); in demo mode it sends nothing. The screens of every port are listed one a row.
    /// </summary>
    public partial class SelfTest : Form, ILCTFunctionForm
    {
        private readonly string _selectedPortName;
        private readonly bool _isDemoMode;
        private readonly ListBox _listBoxScreens = new ListBox { Dock = DockStyle.Fill, Name = "listBox_Screens" };
        private Dictionary<string, List<ILEDDisplayInfo>> _allLedDisplayDic;

        public ILCTServerBaseProxy ServerProxy { get; set; }
        public SelfTest_VM ViewModel { get; } = new SelfTest_VM();

        public Dictionary<string, List<ILEDDisplayInfo>> AllLedDisplayDic
        {
            get { return _allLedDisplayDic; }
            set
            {
                _allLedDisplayDic = value;
                _listBoxScreens.Items.Clear();
                if (value == null)
                {
                    return;
                }
                foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in value)
                {
                    for (int i = 0; i < port.Value.Count; i++)
                    {
                        _listBoxScreens.Items.Add(port.Key + " " + (i + 1));
                    }
                }
            }
        }

        public SelfTest(ILCTServerBaseProxy proxy, string selectedPortName, bool isDemoMode)
        {
            ServerProxy = proxy;
            _selectedPortName = selectedPortName;
            _isDemoMode = isDemoMode;
            Name = "SelfTest";
            Text = "SelfTest";
            ClientSize = new Size(480, 320);
            Controls.Add(_listBoxScreens);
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
