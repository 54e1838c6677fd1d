using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Members of the multi-screen page that its files call and no file held (written for the build):
    /// the automatic screen setting, the mapping switch, the screen-count box's buttons, the auto test.
    /// </summary>
    public partial class UC_LEDScreen_Multiply
    {
        private FrmScreenAutoTest _frmScreenAutoTest;

        private ScreenMappingAccessor _screenMappingAccessor;

        /// <summary>The network senders' addresses on this machine's ports ("ip:port" port names).</summary>
        private List<string> _senderIps = new List<string>();

        /// <summary>Writes the automatic screen setting read back for a sender that is not in low-delay mode.</summary>
        private void SetAutoScreen(byte senderId, byte[] data)
        {
            CommonMarsTransportOperate.CommonSendCommand(_serverProxy, _selectedPortName, DeviceTypes.Sender,
                new ScanBoardPosition() { SenderIndex = senderId, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                (int)AddressMapping.AutoScreenSettingAddr, "SetAutoScreen", data);
        }

        private void GetSenderIps()
        {
            _senderIps = _serverProxy == null || _serverProxy.EquipmentTable == null
                ? new List<string>()
                : _serverProxy.EquipmentTable.Keys.Where(k => k.Contains(":")).Select(k => k.Split(':')[0]).ToList();
        }

        private void InitMapping()
        {
            _screenMappingAccessor = new ScreenMappingAccessor(_serverProxy);
            _screenMappingAccessor.MappingRequestResultEvent += MappingRequestResult;
        }

        /// <summary>Opens or closes the receiving cards' mapping on the port, turn about; the button waits for the answer.</summary>
        private void crystalButton_Mapping_Click(object sender, EventArgs e)
        {
            if (_screenMappingAccessor == null)
            {
                InitMapping();
            }
            if (_screenMappingAccessor.SetMapping(_selectedPortName, _isMappingOpen))
            {
                crystalButton_Mapping.Enabled = false;
            }
        }

        /// <summary>The cards' answer (on the reply thread): shown, then the button's text and the next turn follow it.</summary>
        private void MappingRequestResult(object sender, MappingResultEventArgs args)
        {
            if (InvokeRequired)
            {
                // Posted, so the reply thread does not wait while the message is shown; a page already closed takes none.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new MethodInvoker(() => MappingRequestResult(sender, args)));
                }
                return;
            }
            string[] info;
            switch (args.MapResultType)
            {
                case MapResultType.Open_Success: info = new[] { "MappingOpenSuccess", "Mapping开启成功！" }; break;
                case MapResultType.Open_TimeOut: info = new[] { "MappingOpenTimeOut", "Mapping开启失败！" }; break;
                case MapResultType.Close_Success: info = new[] { "MappingCloseSuccess", "Mapping关闭成功！" }; break;
                case MapResultType.Close_TimeOut: info = new[] { "MappingCloseTimeOut", "Mapping关闭失败！" }; break;
                default: return;
            }
            // Mapping is on after an open that succeeded or a close that failed: the next click closes it.
            bool open = args.MapResultType == MapResultType.Open_Success || args.MapResultType == MapResultType.Close_TimeOut;
            ShowCustomMessage(ParentForm, CustomTransform.GetLanguageStringDefault(info[0], _hsLangTable, info[1]), "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            _isMappingOpen = !open;
            crystalButton_Mapping.Text = open ? CustomTransform.GetLanguageStringDefault("CloseMapping", _hsLangTable, "Mapping关")
                : CustomTransform.GetLanguageStringDefault("OpenMapping", _hsLangTable, "Mapping开");
            crystalButton_Mapping.Enabled = true;
        }

        /// <summary>A typed count within range selects that count.</summary>
        private void comboBox_LEDDisplayCount_TextChanged(object sender, EventArgs e)
        {
            int count;
            if (int.TryParse(comboBox_LEDDisplayCount.Text, out count) && count >= 1 && count <= _maxLEDDisplayCount)
            {
                SyncLEDDisplayCountCombo(count);
            }
        }

        /// <summary>追加: one screen more.</summary>
        private void crystalButtonAddTo_Click(object sender, EventArgs e)
        {
            int n = ParseAndClampLEDDisplayCount(false) + 1;
            if (n > _maxLEDDisplayCount)
            {
                return;
            }
            SyncLEDDisplayCountCombo(n);
            UpdateLEDDisplayInfo(n, true);
        }

        /// <summary>检测通信状态: the senders' ports are checked for answering receiving cards.</summary>
        private void crystalButton_checkCommunicationState_Click(object sender, EventArgs e)
        {
            crystalButtonTest_Click(sender, e);
        }
    }
}
