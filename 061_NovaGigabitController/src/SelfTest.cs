using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 自检: the hardware self-test window FormMain's tool bar opens. A card is addressed by
    /// communication port, device type (SelfTest_VM's list; its view model enables the scan-board
    /// operations for the receiving card only), sender, port and receiving card index; picking a
    /// screen of the list takes its port and first sender and port. Its data are read and written
    /// at a register address through the transport helper (CommonMarsTransportOperate), and a
    /// receiving card is put into a self-test pattern (its self-test mode).
    /// </summary>
    public partial class SelfTest : Form, ILCTFunctionForm
    {
        private readonly string _selectedPortName;
        private Dictionary<string, List<ILEDDisplayInfo>> _allLedDisplayDic;
        // The port and screen of each row of the screen list.
        private readonly List<KeyValuePair<string, ILEDDisplayInfo>> _screenRows = new List<KeyValuePair<string, ILEDDisplayInfo>>();

        public ILCTServerBaseProxy ServerProxy { get; set; }
        public SelfTest_VM ViewModel { get; } = new SelfTest_VM();

        public Dictionary<string, List<ILEDDisplayInfo>> AllLedDisplayDic
        {
            get { return _allLedDisplayDic; }
            set
            {
                _allLedDisplayDic = value;
                listBox_Screens.Items.Clear();
                _screenRows.Clear();
                if (value == null)
                {
                    return;
                }
                foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in value)
                {
                    for (int i = 0; i < port.Value.Count; i++)
                    {
                        listBox_Screens.Items.Add(port.Key + " " + (i + 1));
                        _screenRows.Add(new KeyValuePair<string, ILEDDisplayInfo>(port.Key, port.Value[i]));
                    }
                }
            }
        }

        public SelfTest(ILCTServerBaseProxy proxy, string selectedPortName, bool isDemoMode)
        {
            InitializeComponent();
            ServerProxy = proxy;
            _selectedPortName = selectedPortName;

            if (proxy != null)
            {
                foreach (string port in proxy.EquipmentTable.Keys)
                {
                    comboBox_Port.Items.Add(port);
                }
            }
            comboBox_Port.SelectedIndex = comboBox_Port.Items.IndexOf(selectedPortName ?? string.Empty);
            if (comboBox_Port.SelectedIndex < 0 && comboBox_Port.Items.Count > 0)
            {
                comboBox_Port.SelectedIndex = 0;
            }

            // The list starts on the view model's device type (the receiving card).
            DeviceTypes deviceType = ViewModel.SelectedDeviceType;
            comboBox_DeviceType.DisplayMember = "Name";
            comboBox_DeviceType.DataSource = SelfTest_VM.GetDeviceTypesBs();
            foreach (ComboBoxDataSet item in (System.Windows.Forms.BindingSource)comboBox_DeviceType.DataSource)
            {
                if ((DeviceTypes)item.Data == deviceType)
                {
                    comboBox_DeviceType.SelectedItem = item;
                }
            }
            groupBox_SelfTestMode.DataBindings.Add("Enabled", ViewModel, "ScanBdOperateEnable");

            comboBox_TestMode.DisplayMember = "Name";
            comboBox_TestMode.Items.AddRange(SelfTest_VM.GetTestModes());
            comboBox_TestMode.SelectedIndex = 0;
        }

        private void comboBox_DeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxDataSet item = comboBox_DeviceType.SelectedItem as ComboBoxDataSet;
            if (item != null)
            {
                ViewModel.SelectedDeviceType = (DeviceTypes)item.Data;
            }
        }

        /// <summary>
        /// A screen of the list addresses its port and the first sender and port it is connected to.
        /// </summary>
        private void listBox_Screens_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listBox_Screens.SelectedIndex;
            if (index < 0 || index >= _screenRows.Count)
            {
                return;
            }
            comboBox_Port.SelectedIndex = comboBox_Port.Items.IndexOf(_screenRows[index].Key);
            List<ScreenPortAddrInfo> portAddrList;
            _screenRows[index].Value.GetScreenPortAddrInfo(out portAddrList);
            if (portAddrList.Count > 0)
            {
                numericUpDown_Sender.Value = portAddrList[0].SenderIndex;
                numericUpDown_PortIndex.Value = portAddrList[0].PortIndex;
            }
        }

        private ScanBoardPosition SelectedPosition()
        {
            return new ScanBoardPosition
            {
                SenderIndex = (int)numericUpDown_Sender.Value,
                PortIndex = (int)numericUpDown_PortIndex.Value,
                ScanBdIndex = (int)numericUpDown_Scanner.Value
            };
        }

        /// <summary>
        /// Runs a transfer off the window's thread (the transport helper waits for the reply), then
        /// shows its result and runs shown (if any) on the window's thread.
        /// </summary>
        private void RunTransfer(Func<string> transfer, MethodInvoker shown = null)
        {
            label_State.Text = string.Empty;
            ThreadPool.QueueUserWorkItem(state =>
            {
                string result = transfer();
                if (IsDisposed)
                {
                    return;
                }
                BeginInvoke(new MethodInvoker(() =>
                {
                    label_State.Text = result;
                    if (shown != null)
                    {
                        shown();
                    }
                }));
            });
        }

        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            int addr;
            if (!TryReadAddress(out addr))
            {
                return;
            }
            ILCTServerBaseProxy proxy = ServerProxy;
            string port = comboBox_Port.Text;
            DeviceTypes deviceType = ViewModel.SelectedDeviceType;
            ScanBoardPosition position = SelectedPosition();
            int length = (int)numericUpDown_Length.Value;
            byte[] data = null;
            RunTransfer(() =>
            {
                data = CommonMarsTransportOperate.CommonReceiveCommand(proxy, port, deviceType, position, addr, "SelfTestRead", length);
                return data == null ? "读取失败" : "读取成功";
            }, () =>
            {
                if (data != null)
                {
                    textBox_Data.Text = BitConverter.ToString(data, 0, Math.Min(length, data.Length)).Replace("-", " ");
                }
            });
        }

        private void crystalButton_Write_Click(object sender, EventArgs e)
        {
            int addr;
            byte[] data;
            if (!TryReadAddress(out addr) || !TryReadData(out data))
            {
                return;
            }
            ILCTServerBaseProxy proxy = ServerProxy;
            string port = comboBox_Port.Text;
            DeviceTypes deviceType = ViewModel.SelectedDeviceType;
            ScanBoardPosition position = SelectedPosition();
            RunTransfer(() => CommonMarsTransportOperate.CommonSendCommand(proxy, port, deviceType, position, addr, "SelfTestWrite", data) ? "写入成功" : "写入失败");
        }

        private void crystalButton_SendTestMode_Click(object sender, EventArgs e)
        {
            ComboBoxDataSet item = comboBox_TestMode.SelectedItem as ComboBoxDataSet;
            if (item == null)
            {
                return;
            }
            ScanBoardPosition position = SelectedPosition();
            PackageRequestWriteData request = TGProtocolParser.SetSelfTestMode(comboBox_Port.Text, (byte)position.SenderIndex, (byte)position.PortIndex,
                (ushort)position.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSelfTestMode",
                (ushort)position.ScanBdIndex == SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (TestMode)item.Data, null, null);
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>The register address, in hexadecimal (0x prefix optional).</summary>
        private bool TryReadAddress(out int addr)
        {
            addr = 0;
            try
            {
                addr = (int)Convert.ToUInt32(textBox_Addr.Text.Trim(), 16);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                label_State.Text = "地址格式错误";
                return false;
            }
        }

        /// <summary>The data to write: hexadecimal bytes separated by spaces.</summary>
        private bool TryReadData(out byte[] data)
        {
            data = null;
            string[] parts = textBox_Data.Text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                data = Array.ConvertAll(parts, part => Convert.ToByte(part, 16));
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                data = null;
            }
            if (data == null || data.Length == 0)
            {
                label_State.Text = "数据格式错误";
                return false;
            }
            return true;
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
