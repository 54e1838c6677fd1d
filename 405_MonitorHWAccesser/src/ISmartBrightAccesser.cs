using Monitor.HWAccesser.Common;
using Monitor.HWAccesser.Common.SmartBright;

namespace Monitor.HWAccesser
{
    /// <summary>
    /// Hardware access contract for brightness, gamma, smart-brightness and heartbeat; documented
    /// members may throw HardWareAccessException or SocketException rather than return false on
    /// communication failure.
    /// </summary>
    public interface ISmartBrightAccesser
    {
        /// <summary>
        /// 读智能开关使能HW
        /// </summary>
        /// <param name="senderAddress">接收卡通信地址</param>
        /// <returns>智能开关使能HW</returns>
        /// <exception cref="HardWareAccessException"/>
        /// <exception cref="SocketException"/>        
        BrightSyncAdjustEnableHW ReadBrightSyncAdjustEnableHW(SenderAddress senderAddress);

        /// <summary>
        /// 获取全局亮度值,即亮度调整系数K
        /// </summary>
        /// <param name="scanBDReadRegionAddress">扫描板上区域的读地址</param>
        /// <returns>亮度值</returns>
        /// <exception cref="HardWareAccessException"/>
        /// <exception cref="SocketException"/>
        GlobalBrightHW ReadBrightValue(ScanBDReadRegionAddress scanBDReadRegionAddress);

        /// <summary>
        /// 读智能开关配置HW
        /// </summary>
        /// <param name="senderAddress">接收卡通信地址</param>
        /// <returns>智能开关配置HW</returns>
        /// <exception cref="HardWareAccessException"/>
        /// <exception cref="SocketException"/>  
        SmartBrightConfigHW ReadSmartConfig(SenderAddress senderAddress);

        /// <summary>
        /// 亮度（根据记录的目标亮度进行调整）
        /// </summary>
        /// <exception cref="HardWareAccessException"/>
        /// <exception cref="SocketException"/>
        bool SetBrightByScreen(SenderAddress senderAddress, GlobalBrightByScreenHW globalBrightByScreenHW);

        /// <summary>
        /// 设置亮度值
        /// </summary> 
        /// <param name="scanBDReadRegionAddress">扫描板上固定区域的读地址</param>
        /// <param name="globalBrightHW">亮度值</param>
        /// <returns> 执行成功返回true ,否则返回false</returns>
        /// <exception cref="HardWareAccessException"/>
        /// <exception cref="SocketException"/>
        bool SetBrightValue(ScanBDReadRegionAddress scanBDReadRegionAddress, GlobalBrightHW globalBrightHW);

        /// <summary>
        /// 设置灰度
        /// </summary>
        /// <param name="scanBDReadRegionAddress">扫描板上区域的读地址</param>
        /// <param name="gammaHW">灰度值</param>
        /// <returns>设置成功返回true,否则返回false</returns>
        /// <exception cref="HardWareAccessException"/>
        /// <exception cref="SocketException"/>
        bool SetGamme(ScanBDReadRegionAddress scanBDReadRegionAddress, GammaHW gammaHW);

        /// <summary>
        /// 设置灰度
        /// </summary>
        /// <param name="scanBDReadRegionAddress">扫描板上区域的读地址</param>
        /// <param name="gammaTableHW">灰度值</param>
        /// <returns>设置成功返回true,否则返回false</returns>
        /// <exception cref="HardWareAccessException"/>
        /// <exception cref="SocketException"/> 
        bool SetGamme(ScanBDReadRegionAddress scanBDReadRegionAddress, GammaTableHW gammaTableHW);


        /// <summary>
        /// Returns success as a bool; no exceptions are documented for this member.
        /// </summary>
        bool SetHWHeartbeat(SenderAddress senderAddress);

        /// <summary>
        /// Separate from SetBrightValue because it takes an RGBVBrightHW value for the region
        /// instead of a single global brightness.
        /// </summary>
        bool SetRGBBrightValue(ScanBDReadRegionAddress scanBDReadRegionAddress, RGBVBrightHW rgbVBrightHW);

        /// <summary>
        /// 设置智能开关使能
        /// </summary>
        /// <param name="senderAddress">接收卡通信地址</param>
        /// <param name="smartBrightConfigHW">智能开关使能参数</param>
        /// <returns>设置成功返回true,否则返回false</returns>
        /// <exception cref="HardWareAccessException"/>
        /// <exception cref="SocketException"/>
        bool SetSmartConfig(SenderAddress senderAddress, SmartBrightConfigHW smartBrightConfigHW);
        /// <summary>
        /// Takes no address or value, so any target and gain data must come from the
        /// implementation's own state.
        /// </summary>
        bool SetGrbGain();
    }
}
