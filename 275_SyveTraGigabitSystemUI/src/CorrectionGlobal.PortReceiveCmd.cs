using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The port-wide form of the receive command that the bright/dark-line uploads call.
    /// </summary>
    internal partial class CorrectionGlobal
    {
        /// <summary>
        /// 向一个发送卡端口下的全部扫描卡（扫描卡广播地址）下发接收系数命令
        /// </summary>
        internal static bool SendDownReceiveCmd(ILCTServerBaseProxy serverProxy, string selectedPortName, ScreenPortAddrInfo screenPortAddrInfo, ReceiveType type, int addr)
        {
            ScanBoardRegionInfo allScannersOfPort = new ScanBoardRegionInfo
            {
                SenderIndex = screenPortAddrInfo.SenderIndex,
                PortIndex = screenPortAddrInfo.PortIndex,
                ConnectIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            return SendDownReceiveCmd(serverProxy, selectedPortName, allScannersOfPort, type, addr);
        }
    }
}
