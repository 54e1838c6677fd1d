using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    ///6678Host端注册器用来读取的寄存器描述
    /// </summary>
    public interface ILSChipParamRegistor
    {
        /// <summary>
        ///一体化芯片读数的长度
        /// </summary>
        int ReadPMDataLen { get; }

        /// <summary>
        /// 一体化芯片读数的地址
        /// </summary>
        uint ReadPMDataRegisterAddr { get; }

        /// <summary>
        /// 根据收到的包取出控制卡信息
        /// </summary>
        bool FromLSChipPMDataBytes(byte[] data, DecodeType decodeType);


        /// <summary>
        /// 获取 扫描参数寻址方式或编码方式设置的 寄存器集
        /// </summary>
        /// <param name="codeMode"></param>
        /// <returns></returns>
        List<ScanParamRegisterSendCmd> GetScanParamPackageList();
    }
}
