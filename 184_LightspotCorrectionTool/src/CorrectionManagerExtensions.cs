using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;

namespace LightspotCorrectionTool
{
    /// <summary>
    /// Reading what entering correction needs from one receiving card, through the correction
    /// manager's server proxy.
    /// </summary>
    internal static class CorrectionManagerExtensions
    {
        /// <summary>接收卡参数表的起始地址（与 ReadGammaBright 读参数表的地址相同）。</summary>
        private const int SCANNER_PARAMETER_ADDR = 1 << 25;

        /// <summary>
        /// 读回请求中那块接收卡的参数表并解析为扫描板属性；读不到时为 false。LS99XX 的 PM 数据在树中无地址，不读（为 null）。
        /// </summary>
        public static bool GetOnlineParamFromHardware(this CorrectionManager manager, ScreenRequestParam req, out CorrectionEnterParam enterParam)
        {
            enterParam = null;
            if (manager == null || manager.Proxy == null || req == null)
            {
                return false;
            }
            byte[] param = CommonMarsTransportOperate.CommonReceiveCommand(manager.Proxy, req.ComPort, DeviceTypes.Scanner,
                new ScanBoardPosition() { SenderIndex = req.SenderIndex, PortIndex = req.Port, ScanBdIndex = req.RecvCardIndex },
                SCANNER_PARAMETER_ADDR, "ReadScannerParameters", MaxValueInfo.MAX_PARAMETER_TABLE_LEN);
            if (param == null)
            {
                return false;
            }
            ScanBoardProperty prop = new ScanBoardProperty();
            prop.FromArray(param);
            enterParam = new CorrectionEnterParam() { RecvCardParam = param, ScanBdProp = prop };
            return true;
        }
    }
}
