using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The debug window FormMain's debug page menu opens (after the debugger login) for the
    /// selected port: the screens of every port are listed one a row.
    /// </summary>
    public class FrmDebuger : Form
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _selectedPortName;
        private readonly ScanBoardProperty _scanBoardProp;
        private readonly ListBox _listBoxScreens = new ListBox { Dock = DockStyle.Fill, Name = "listBox_Screens" };
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set
            {
                _allCommPortLedDisplayDic = value;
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

        public FrmDebuger(ILCTServerBaseProxy proxy, string selectedPortName, ScanBoardProperty scanBoardProp)
        {
            _proxy = proxy;
            _selectedPortName = selectedPortName;
            _scanBoardProp = scanBoardProp;
            Name = "FrmDebuger";
            Text = "FrmDebuger";
            ClientSize = new Size(480, 320);
            Controls.Add(_listBoxScreens);
        }
    }
}
