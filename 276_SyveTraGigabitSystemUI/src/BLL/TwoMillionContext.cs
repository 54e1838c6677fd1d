/*
 * Reads and writes sender-card settings through the server proxy for the port name given at
 * construction. GetSendWorkMode first checks that the port is in the proxy's EquipmentTable. It
 * then reads one byte at address 0x1300002C from sender 0, port 0, scan board 0, and maps that
 * byte to a work mode. SetSourceCompressEnSender writes to that same address.
 * SetSourceCompressEnScan writes the fixed byte 0x05 to a different address. Both setters target
 * the broadcast sender, port and scan-board indexes.
 */
using LCT.DataManager;
using LCT.Global;
using LCT.Utils.Models;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.UI.BLL
{
    public class TwoMillionContext
    {
        public ILCTServerBaseProxy ServerProxy { get; set; }
        public string SelectedProtName { get; set; }

        public TwoMillionContext(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            ServerProxy = serverProxy;
            SelectedProtName = selectedPortName;
        }
        #region 获取带载模式

       /// <summary>
       /// Returns false when the port is unknown or the reply is not exactly one byte; in those
       /// cases loadMode stays Work_320_pc. Bytes 0 and 4 map to Work_320_pc, and 8 maps to the 220
       /// mode. Any other byte, for example 2, is logged and falls back to Work_320_pc, and the
       /// method still returns true.
       /// </summary>
       public bool GetSendWorkMode(out LCT.Global.Global.CurWorkMode loadMode)
        {
            // An out parameter must be assigned on every return path, so the default is set before
            // either early return.
            loadMode = LCT.Global.Global.CurWorkMode.Work_320_pc;
            if (!ServerProxy.EquipmentTable.ContainsKey(SelectedProtName))
            {
                SystemLogCtrl.Error("TwoMillionContext >> GetSendWorkMode >>获取带载模式失败，通讯口列表不包含此设备" + SelectedProtName);
                return false;
            }
            ScanBoardPositionNew scanboardAddress = new ScanBoardPositionNew
            {
                SelectedPortName = SelectedProtName,
                SenderIndex = 0,
                PortIndex = 0,
                ScanBdIndex = 0
            };

            byte[] readValue = TGDataManager.MarsDataSend.ReceiveCommandBySender(ServerProxy, scanboardAddress, 0x1300002C, "WorkMode", 1);
            if (readValue == null || readValue.Length != 1)
            {
                return false;
            }

            switch (readValue[0])
            {
                case 0:
                case 4:
                    loadMode = LCT.Global.Global.CurWorkMode.Work_320_pc;
                    break;
                case 8:
                    loadMode = LCT.Global.Global.CurWorkMode.Work_220_nocom_nosavemodule_nobigdata;
                    break;
                default:
                    SystemLogCtrl.Error(string.Format("220w:GetCurWorkMode获取带载模式:{0}", readValue[0]));
                    loadMode = LCT.Global.Global.CurWorkMode.Work_320_pc;
                    break;
            }
            return true;
        }

        #endregion
        public void SetSourceCompressEnScan()
        {
            ScanBoardPositionNew position = new ScanBoardPositionNew
            {
                SelectedPortName = SelectedProtName,
                SenderIndex = TGDataManager.SendSystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = TGDataManager.SendSystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };

            TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, position, 0x010000DC, "SourceCompressEn", new byte[] { 0x05 });
        }

        public void SetSourceCompressEnSender(bool is220w)
        {
            // True writes 0x08, the byte GetSendWorkMode maps to the 220 mode. False writes a
            // single zero byte, which it maps to Work_320_pc.
            var value = is220w ? new byte[] {0x08} : new byte[1];
            ScanBoardPositionNew position = new ScanBoardPositionNew
            {
                SelectedPortName = SelectedProtName,
                SenderIndex = TGDataManager.SendSystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = TGDataManager.SendSystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };

            TGDataManager.MarsDataSend.SendCommandBySender(ServerProxy, position, 0x1300002C, "SetSendCard", value, TGDataManager.SendTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, TGDataManager.SendTimeOutMulyiple.TIMEOUT_MULTIPLE);
        }
    }
}
