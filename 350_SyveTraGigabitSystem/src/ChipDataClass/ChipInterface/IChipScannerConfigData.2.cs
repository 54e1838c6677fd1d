using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// Builds the register data, OE tables and gamma tables sent to a scan board for one chip type.
    /// </summary>
    public interface IChipScannerConfigData
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        ChipType ChipType { get; }

        /// <summary>
        /// 芯片头的芯片库版本
        /// </summary>
        byte ChipLibVersion { get; }

        /// <summary>
        /// 获取模式值
        /// newtable,177=0x01,176=0x00
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="isMBIExternal75Line"></param>
        /// <returns></returns>
        byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType);

        /// <summary>
        /// GetOETableCreateFile Call GetOETableCreateFile
        /// </summary>
        /// <param name="oefilename">oefilename</param>
        /// <param name="scanBoardProp">scanBoardProp</param>
        /// <returns></returns> 
        bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp);

        /// <summary>
        /// 获得新OE表
        /// </summary>
        /// <param name="scanType"></param>
        /// <param name="minOE">minOE</param>
        /// <returns></returns>
        byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE);

        /// <summary>
        /// 返回属性发送顺序，GammaTable文件名,
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="filename"></param>
        /// <param name="CardRegSends"></param>
        /// <param name="StateRegSends"></param>
        /// <param name="ModeRegSends"></param>
        /// <param name="ScanRegSends"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp);

        /// <summary>
        /// 得到打包发送的包
        /// </summary>
        List<SendWriteDataPackages> GetOtherSendWriteDataPackages();

        /// <summary>
        /// GetScanBoardPropertyConfigEx Call GetScanBoardPropertyConfigEx
        /// </summary>
        /// <param name="isSmartMode">写GammaTable标志</param>
        /// <param name="scanProperty">扫描板属性对象</param>
        void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty);

        /// <summary>
        /// Rewrites scanProperty in place according to the smart-mode flag. Because it is passed by
        /// ref, the instance may be replaced.
        /// </summary>
        void UpdateScanBoardPropertyConfig(bool isSmartMode, ref ScanBoardProperty scanProperty);

        /// <summary>
        /// 刷新芯片的扩展字段
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty);
    }
}
