using System;

namespace ProtocalLibComomon
{
    /// <summary>
    /// 海外独有协议
    /// </summary>
    public interface ICinemaGammaCorrect
    {
        /// <summary>
        /// 读取12bit Gamma开窗值22bit数据
        /// </summary>
        Tuple<bool, byte[], byte[], byte[]> Read12BitGammaOpen22bit(BRARARIO.ControllerMode.Equipment.AbstractEquipment equipment = null);

        /// <summary>
        /// 设置12bit Gamma开窗22bit数据
        /// </summary>
        PackageResult Set12BitGammaOpen22bit(bool isSDR, int[] red, int[] green, int[] blue, System.Collections.Generic.List<BRARARIO.ControllerMode.Equipment.AbstractEquipment> equipments = null, bool isBroadCast = false);
        
        /// <summary>
        /// 发送标称（SDR）的X,Y,Z
        /// </summary>
        bool SendXYZ12bitSDR(int x, int y, int z);

        /// <summary>
        /// 发送 HDR的X,Y,Z
        /// </summary>
        bool SendXYZ12bitHDR(int x, int y, int z);
    }
}
