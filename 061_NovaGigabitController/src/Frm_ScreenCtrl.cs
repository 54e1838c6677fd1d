using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 画面控制: the screen-control window FormMain's tool bar opens over the physical screens it read.
    /// The screens are listed one a row (again when FormMain hands them again, and on ReLoadUI); the
    /// selected screen is switched to normal display, black (display off) or locked through 204's
    /// screen operations (kill mode and lock mode of its receiving cards), and shows a test pattern
    /// through the cards' self-test mode, written to each port of the screen as the effect settings
    /// (056) write it.
    /// </summary>
    public partial class Frm_ScreenCtrl : Form, ILCTFunctionForm
    {
        private readonly ILCTServerBaseProxy _proxy;

        private List<PhysicalDisplayInfo> _physicalDisplayInfoList;

        /// <summary>The screens listed; FormMain hands the screens it read again here.</summary>
        public List<PhysicalDisplayInfo> PhysicalDisplayInfoList
        {
            get { return _physicalDisplayInfoList; }
            set
            {
                _physicalDisplayInfoList = value;
                ReLoadUI();
            }
        }

        public Frm_ScreenCtrl(ILCTServerBaseProxy proxy, NSCardType hwCardType, List<PhysicalDisplayInfo> phyDisplayInfoList,
            Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic)
        {
            InitializeComponent();
            _proxy = proxy;
            comboBox_TestMode.DisplayMember = "Name";
            comboBox_TestMode.Items.AddRange(SelfTest_VM.GetTestModes());
            comboBox_TestMode.SelectedIndex = 0;
            PhysicalDisplayInfoList = phyDisplayInfoList;
        }

        public void ReLoadUI()
        {
            listBox_Screens.Items.Clear();
            if (PhysicalDisplayInfoList == null)
            {
                return;
            }
            foreach (PhysicalDisplayInfo info in PhysicalDisplayInfoList)
            {
                listBox_Screens.Items.Add(string.IsNullOrEmpty(info.PhysicalScreenName) ? info.PhysicalScreenSN : info.PhysicalScreenName);
            }
            if (listBox_Screens.Items.Count > 0)
            {
                listBox_Screens.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The screens of the selected row, by port; null when no screen is selected.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> SelectedScreens()
        {
            int index = listBox_Screens.SelectedIndex;
            if (PhysicalDisplayInfoList == null || index < 0 || index >= PhysicalDisplayInfoList.Count)
            {
                return null;
            }
            return PhysicalDisplayInfoList[index].LedInfoDic;
        }

        /// <summary>
        /// Runs a screen operation off the window's thread (204's operations wait for each reply) and
        /// shows whether it succeeded.
        /// </summary>
        private void RunOperation(Func<CorrectionManager, Dictionary<string, List<ILEDDisplayInfo>>, bool> operation)
        {
            Dictionary<string, List<ILEDDisplayInfo>> screens = SelectedScreens();
            if (screens == null)
            {
                return;
            }
            label_State.Text = string.Empty;
            ThreadPool.QueueUserWorkItem(state =>
            {
                bool ok = operation(new CorrectionManager(_proxy), screens);
                if (IsDisposed)
                {
                    return;
                }
                BeginInvoke(new MethodInvoker(() => label_State.Text = ok ? "设置成功" : "设置失败"));
            });
        }

        private void crystalButton_Normal_Click(object sender, EventArgs e)
        {
            RunOperation((manager, screens) => manager.SendAllScreenDisplaySwitchCmd(true, 0, screens)
                                               && manager.SendAllScreenLockSwitchCmd(false, 0, screens));
        }

        private void crystalButton_Black_Click(object sender, EventArgs e)
        {
            RunOperation((manager, screens) => manager.SendAllScreenDisplaySwitchCmd(false, 0, screens));
        }

        private void crystalButton_Lock_Click(object sender, EventArgs e)
        {
            RunOperation((manager, screens) => manager.SendAllScreenLockSwitchCmd(true, 0, screens));
        }

        private void crystalButton_SendTestMode_Click(object sender, EventArgs e)
        {
            Dictionary<string, List<ILEDDisplayInfo>> screens = SelectedScreens();
            ComboBoxDataSet item = comboBox_TestMode.SelectedItem as ComboBoxDataSet;
            if (screens == null || item == null)
            {
                return;
            }
            TestMode testMode = (TestMode)item.Data;
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in screens)
            {
                foreach (ILEDDisplayInfo screen in port.Value)
                {
                    List<ScreenPortAddrInfo> portAddrList;
                    screen.GetScreenPortAddrInfo(out portAddrList);
                    foreach (ScreenPortAddrInfo portAddr in portAddrList)
                    {
                        PackageRequestWriteData request = TGProtocolParser.SetSelfTestMode(port.Key, portAddr.SenderIndex, portAddr.PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSelfTestMode", false,
                            testMode, null, null);
                        _proxy.SendRequestWriteData(request);
                    }
                }
            }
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
