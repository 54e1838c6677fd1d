using Monitor.HWAccesser.Common;
using Monitor.HWAccesser.Common.SmartBright;

namespace Monitor.HWAccesser
{
    /// <summary>
    /// 数据交互方法 设置测试类
    /// </summary>
    public class TestSmartBrightAccesser : ISmartBrightAccesser
    {

        /// <summary>
        /// 读取亮色同步使能状态
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <returns></returns>
        public BrightSyncAdjustEnableHW ReadBrightSyncAdjustEnableHW(SenderAddress senderAddress)
        {
            // Test implementation of ISmartBrightAccesser: every read returns null and every set
            // returns true, without touching hardware.
            return null;
        }

        /// <summary>
        /// 读取设置亮度数值
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <returns></returns>
        public GlobalBrightHW ReadBrightValue(ScanBDReadRegionAddress scanBDReadRegionAddress)
        {
            return null;
        }

        /// <summary>
        ///读取智能调节配置
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <returns></returns>
        public SmartBrightConfigHW ReadSmartConfig(SenderAddress senderAddress)
        {
            return null;
        }

        /// <summary>
        ///智能调节setbybright
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <param name="globalBrightByScreenHW"></param>
        /// <returns></returns>
        public bool SetBrightByScreen(SenderAddress senderAddress, GlobalBrightByScreenHW globalBrightByScreenHW)
        {
            // Always reports success, so callers using this class never reach their write-failure
            // paths.
            return true;
        }

        /// <summary>
        ///全局亮度设置
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <param name="globalBrightHW"></param>
        /// <returns></returns>
        public bool SetBrightValue(ScanBDReadRegionAddress scanBDReadRegionAddress, GlobalBrightHW globalBrightHW)
        {
            return true;
        }

        /// <summary>
        ///Set Gamme
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <returns></returns>
        public bool SetGamme(ScanBDReadRegionAddress scanBDReadRegionAddress, GammaHW gammaHW)
        {
            return true;
        }

        /// <summary>
        ///Set Gamme
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <returns></returns>
        public bool SetGamme(ScanBDReadRegionAddress scanBDReadRegionAddress, GammaTableHW gammaTableHW)
        {
            return true;
        }

        /// <summary>
        ///Set GrbGain
        /// </summary>
        /// <returns></returns>
        public bool SetGrbGain()
        {
            return true;
        }

        /// <summary>
        /// 设置 smartbright 心跳
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <returns></returns>
        public bool SetHWHeartbeat(SenderAddress senderAddress)
        {
            return true;
        }

        /// <summary>
        /// 设置RGBV
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <param name="rgbVBrightHW"></param>
        /// <returns></returns>
        public bool SetRGBBrightValue(ScanBDReadRegionAddress scanBDReadRegionAddress, RGBVBrightHW rgbVBrightHW)
        {
            return true;
        }
        /// <summary>
        /// 写智能调节配置
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <param name="smartBrightConfigHW"></param>
        /// <returns></returns>
        public bool SetSmartConfig(SenderAddress senderAddress, SmartBrightConfigHW smartBrightConfigHW)
        {
            return true;
        }
    
    }
}
