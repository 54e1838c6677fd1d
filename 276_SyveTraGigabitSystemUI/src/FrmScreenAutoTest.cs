using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The multi-screen page's screen test (written for the build: the tree does not hold it): for each
    /// sender and port of the selected port, whether the first receiving card answers a read of its
    /// function configuration.
    /// </summary>
    public class FrmScreenAutoTest : Form
    {
        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly string _portName;
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersWidth = 80,
        };
        private readonly Button _buttonStart = new Button { Name = "button_Start", Text = "开始测试", Dock = DockStyle.Bottom };

        public FrmScreenAutoTest(ILCTServerBaseProxy serverProxy, string portName, int senderCount, int portCount)
        {
            _serverProxy = serverProxy;
            _portName = portName;
            Name = "FrmScreenAutoTest";
            Text = "屏体测试";
            ClientSize = new Size(480, 300);
            for (int port = 0; port < portCount; port++)
            {
                _grid.Columns.Add("Port" + (port + 1), (port + 1).ToString());
            }
            for (int sender = 0; sender < senderCount; sender++)
            {
                int row = _grid.Rows.Add();
                _grid.Rows[row].HeaderCell.Value = (sender + 1).ToString();
            }
            _buttonStart.Click += (s, e) => RunTest();
            Controls.Add(_grid);
            Controls.Add(_buttonStart);
        }

        /// <summary>Each cell shows whether the first receiving card on that sender and port answered.</summary>
        public void RunTest()
        {
            for (int sender = 0; sender < _grid.Rows.Count; sender++)
            {
                for (int port = 0; port < _grid.Columns.Count; port++)
                {
                    byte[] reply = _serverProxy == null ? null : CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _portName, DeviceTypes.Scanner,
                        new ScanBoardPosition { SenderIndex = sender, PortIndex = port, ScanBdIndex = 0 },
                        (int)AddressMapping.ScanBoardFunctionConfigAddr, "ScreenAutoTest", 1);
                    _grid.Rows[sender].Cells[port].Value = reply != null && reply.Length > 0 ? "OK" : "×";
                }
            }
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }
    }
}
