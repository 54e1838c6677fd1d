using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 扫描板配置数据
    /// </summary>
    public interface IChipScannerConfigData
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        ChipType ChipType { get; }
        /// <summary>
        /// Returns one byte chosen from the smart-mode flag and the screen drive type. Each
        /// implementation decides the mapping for every combination of the two inputs.
        /// ChipLibVersion marks chip libraries whose smart and normal modes are handled
        /// differently.
        /// </summary>
        byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType);

        /// <summary>
        /// 特殊处理的芯片库版本(区分智能模式和普通模式的不同)
        /// </summary>
        byte ChipLibVersion { get; }

        /// <summary>
        /// 生成OE表文件
        /// </summary>
        /// <param name="oefilename">表文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>生成成功与否</returns>
        bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp);

        /// <summary>
        /// 得到全新OE表
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>OE表</returns>
        byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE);

        /// <summary>
        /// 得到Gamma表文件
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="isInCalibration">智能模式是否使用校正数据</param>
        /// <param name="filename">生成的OE表文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>Gamm表数据</returns>
        byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp);

        /// <summary>
        /// 根据扫描板属性，得到配置文件外的多余的发送包 
        /// </summary>
        /// <returns></returns>
        List<SendWriteDataPackages> GetOtherSendWriteDataPackages();

        /// <summary>
        /// 根据扫描板属性得到此类型芯片配置类的一些
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty);

        /// <summary>
        /// 更新扫描板属性信息
        /// </summary>
        /// <param name="isSmartMode">智能模式，影响OE扫描线</param>
        /// <param name="scanProperty">扫描板属性</param>
        void UpdateScanBoardPropertyConfig(bool isSmartMode, ref ScanBoardProperty scanProperty);

        /// <summary>
        /// 根据客户项目要求更新扫描板的属性，解决OE加高情况亮色不一致
        /// </summary>
        /// <param name="scanProperty">扫描品属性</param>
        /// <returns>扫描板属性</returns>
        ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty);
    }
}
