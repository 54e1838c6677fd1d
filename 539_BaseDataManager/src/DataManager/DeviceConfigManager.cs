using System.Collections.Generic;
using System.Linq;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;
using SyveTra.Message.Client;

namespace BaseDataManager.DataManager
{
    /// <summary>
    /// Reads what the main window needs of the hardware on one port into ComPortData: which sender
    /// ports have a receiving card linked, the receiving cards' and the sender's function tables
    /// (written for the build from its callers in 061; the reads are those of 342 and 690).
    /// </summary>
    public class DeviceConfigManager
    {
        /// <summary>
        /// The sender's link block (690's SenderPortLinkStatusAccessor): 0x200 bytes at 0x02000000,
        /// four groups of four ports in the low nibbles of bytes 0x1F, 0x9F, 0x126 and 0x127.
        /// </summary>
        private const uint SenderLinkAddr = 0x02000000;
        private const int SenderLinkLength = 0x200;
        private static readonly int[] LinkGroupIndexes = { 0x1F, 0x9F, 0x126, 0x127 };
        /// <summary>
        /// The sender's 64-byte function table (342's HardwareFunctionOperate).
        /// </summary>
        private const uint SenderFunctionAddr = 0x02020020u;

        private readonly string _portName;
        private readonly ILCTServerBaseProxy _proxy;
        /// <summary>
        /// One entry per sender of the port that answered: its 16 port link flags.
        /// </summary>
        private readonly Dictionary<int, List<bool>> _senderLinks = new Dictionary<int, List<bool>>();

        public DeviceConfigManager(string portName, ILCTServerBaseProxy proxy)
        {
            _portName = portName;
            _proxy = proxy;
        }

        /// <summary>
        /// Reads the link block of every sender on the port; true when at least one answered.
        /// </summary>
        public bool ReadSenderLink()
        {
            _senderLinks.Clear();
            EquipmentInfo equipment;
            if (_proxy == null || _proxy.EquipmentTable == null)
            {
                return false;
            }
            lock (_proxy.EquimentObject)
            {
                if (!_proxy.EquipmentTable.TryGetValue(_portName, out equipment))
                {
                    return false;
                }
            }
            for (int sender = 0; sender < equipment.EquipTypeCount; sender++)
            {
                var position = new ScanBoardPositionNew { SelectedPortName = _portName, SenderIndex = sender };
                byte[] data = MarsDataSend.ReceiveCommandBySender(_proxy, position, SenderLinkAddr, "ReadSenderLink", SenderLinkLength);
                if (data != null && data.Length == SenderLinkLength)
                {
                    // Bit 0 of each group's low nibble is its first port.
                    _senderLinks[sender] = LinkGroupIndexes.SelectMany(i => Enumerable.Range(0, 4).Select(bit => ((data[i] >> bit) & 0x01) == 0x01)).ToList();
                }
            }
            return _senderLinks.Count > 0;
        }

        /// <summary>
        /// The first receiving card found by ReadSenderLink: card 0 of the first linked port of the
        /// lowest sender; false (and sender, port and card 0) when no port is linked.
        /// </summary>
        public bool GetSBPosition(out ScanBoardPositionNew position)
        {
            position = new ScanBoardPositionNew { SelectedPortName = _portName };
            foreach (KeyValuePair<int, List<bool>> sender in _senderLinks.OrderBy(s => s.Key))
            {
                int port = sender.Value.IndexOf(true);
                if (port >= 0)
                {
                    position.SenderIndex = sender.Key;
                    position.PortIndex = port;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Marks both function tables of ComPortData as not read, before a new read.
        /// </summary>
        public void RestDeviceState()
        {
            ComPortData.Instance.ScanBoardInfo.ScanFuncSuccess = false;
            ComPortData.Instance.ScanBoardInfo.SenderInfo.SenderFunctionSuccess = false;
        }

        /// <summary>
        /// Reads the receiving card's function table into ComPortData. With isDefault nothing is
        /// read: every function is set false (no card to ask) and false is returned.
        /// </summary>
        public bool ReadScandBoardFunction(ScanBoardPositionNew position, bool isDefault = false)
        {
            ScanBoardInfo info = ComPortData.Instance.ScanBoardInfo;
            if (isDefault)
            {
                foreach (var function in info.ScanFunctionDic.Keys.ToList())
                {
                    info.ScanFunctionDic[function] = false;
                }
                info.ScanFuncSuccess = false;
                return false;
            }
            byte[] data = MarsDataSend.ReceiveCommandByScanner(_proxy, position, AddressMappingScanner.ScannerFunctionTableAddr,
                                                              "ReadScandBoardFunction", AddressMappingScanner.ScannerFunctionLenth);
            info.ScanFuncSuccess = info.ScanFunctionList.GetScanBdFunctionInfoFromBytes(data);
            return info.ScanFuncSuccess;
        }

        /// <summary>
        /// Reads the receiving card's parameter block (the 02 address area); null when the read failed.
        /// </summary>
        public byte[] ReadScanBoardConfig02(ScanBoardPositionNew position)
        {
            byte[] data = MarsDataSend.ReceiveCommandByScanner(_proxy, position, AddressMappingScanner.Scanner_ParamAddr,
                                                              "ReadScanBoardConfig02", AddressMappingScanner.Scanner_ParamAddr_length);
            return data != null && data.Length == AddressMappingScanner.Scanner_ParamAddr_length ? data : null;
        }

        /// <summary>
        /// Reads the function table of the position's sender into ComPortData.
        /// </summary>
        public bool ReadSenderFunction(ScanBoardPositionNew position)
        {
            var senderPosition = new ScanBoardPositionNew { SelectedPortName = _portName, SenderIndex = position.SenderIndex };
            byte[] data = MarsDataSend.ReceiveCommandBySender(_proxy, senderPosition, SenderFunctionAddr, "ReadSenderFunction", 64);
            SenderInfo info = ComPortData.Instance.ScanBoardInfo.SenderInfo;
            info.SenderFunctionSuccess = info.SenderFunctionList.GetSenderFunctionInfoFromBytes(data);
            return info.SenderFunctionSuccess;
        }
    }
}
