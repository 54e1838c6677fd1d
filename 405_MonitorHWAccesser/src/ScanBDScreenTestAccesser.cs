/*
 * Switches scan boards into and out of self test mode. Each method sends a SetSelfTestMode packet
 * with a 1000 timeout to the board at the source region. When the address has redundancy and a
 * redundant region, it sends the same packet to that board too.
 */
using Monitor.HWAccesser.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using ServerProxy;

namespace Monitor.HWAccesser
{
    /// <summary>
    /// 屏体测试访问类
    /// </summary>
    public class ScanBDScreenTestAccesser : BaseAccesser
    {


        /// <summary>
        /// 构造函数
        /// </summary>
        public ScanBDScreenTestAccesser() 
        { 
        }
       
        /// <summary>
        /// 调试的时候使用这个函数进行屏体分析
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool SendSelfTestModeRed(ScanBDReadAddressInfo address)
        {
            // TEST_MODE_LIGHT is the mode sent here; CancelSelfTestMode sends TEST_MODE_NORMAL to
            // the same addresses.
            PackageRequestWriteData data = TGProtocolParser.SetSelfTestMode(address.SrcRegionInfo.COM, address.SrcRegionInfo.SenderIndex, address.SrcRegionInfo.PortIndex, address.SrcRegionInfo.ConnectIndex, 1000, "SendSelfTestMode", false, TestMode.TEST_MODE_LIGHT, null, null);
            Proxy.SendRequestWriteData(data);
            // Both the flag and a non-null ReduRegionInfo are required; otherwise only the source
            // board is switched.
            if (address.IsHasRedundancy&&address.ReduRegionInfo!=null)
            {
                PackageRequestWriteData data2 = TGProtocolParser.SetSelfTestMode(address.ReduRegionInfo.COM, address.ReduRegionInfo.SenderIndex, address.ReduRegionInfo.PortIndex, address.ReduRegionInfo.ConnectIndex, 1000, "SendSelfTestMode_Rude", false, TestMode.TEST_MODE_LIGHT, null, null);
                Proxy.SendRequestWriteData(data2);
            }              
            // The results of SendRequestWriteData are not checked, so true does not mean either
            // board accepted the packet.
            return true;
        }

        /// <summary>
        /// 取消自测试模式
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>     
        public bool CancelSelfTestMode(ScanBDReadAddressInfo address)
        {

            // Only the mode argument differs from the request built in SendSelfTestModeRed.
            PackageRequestWriteData data = TGProtocolParser.SetSelfTestMode(address.SrcRegionInfo.COM, address.SrcRegionInfo.SenderIndex, address.SrcRegionInfo.PortIndex, address.SrcRegionInfo.ConnectIndex, 1000, "SendSelfTestMode", false, TestMode.TEST_MODE_NORMAL, null, null);
            Proxy.SendRequestWriteData(data);
            if (address.IsHasRedundancy && address.ReduRegionInfo != null)
            {
                PackageRequestWriteData data2 = TGProtocolParser.SetSelfTestMode(address.ReduRegionInfo.COM, address.ReduRegionInfo.SenderIndex, address.ReduRegionInfo.PortIndex, address.ReduRegionInfo.ConnectIndex, 1000, "SendSelfTestMode_Rude", false, TestMode.TEST_MODE_NORMAL, null, null);
                Proxy.SendRequestWriteData(data2);
            }
            
            // As in SendSelfTestModeRed, true is returned whatever the proxy reported for the
            // sends.
            return true;
        }
    }
}
