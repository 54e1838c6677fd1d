using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// LS芯片跟老芯片的初始芯片寄存器的组的区别
    /// </summary>
    public interface ILSChipParamRegistor
    {
        /// <summary>
        /// 得到初始化参数及配置寄存器发送配置
        /// </summary>
        /// <returns>配置寄存器发送配置</returns>
        List<ScanParamRegisterSendCmd> GetScanParamPackageList();
        
        /// <summary>
        /// 点检也扫描点检坏点检测读参数
        /// </summary>
        int ReadPMDataLen { get; }

        /// <summary>
        /// 点检坏点检测读参数的寄存器地址
        /// </summary>
        uint ReadPMDataRegisterAddr { get; }

        /// <summary>
        /// LS芯片点检坏点检测从参数解析
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="decodeType">解码类型（扫描点检还是点检）</param>
        /// <returns>成功或失败</returns>
        bool FromLSChipPMDataBytes(byte[] data, DecodeType decodeType);

        /// <summary>
        /// 跟新扫描板能力属性的MBI芯片通道信息
        /// </summary>
        /// <param name="scanBoardProperty">扫描板</param>
        void RefreshScanBoardProperty(ref ScanBoardProperty scanBoardProperty);
    }
}
