using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Brightness
{
    /// <summary>
    /// 录制的低灰参数
    /// </summary>
    public class LowBrightRecordNoSendParams
    {
        /// <summary>
        /// 相对于最大亮度效率的归一化亮度
        /// </summary>
        public float NormalizedBright;

        /// <summary>
        /// 接收卡参数里边的“亮度校正”参数字节
        /// </summary>
        public int InsertGlobalBrightCmdIndex;
        
        /// <summary>
        /// 一个屏体内所有的接收卡录制的参数
        /// </summary>
        public List<Common.ScanBdRecordNoSendParams> ScanBdRDNoSendParamsList;
    }
}
