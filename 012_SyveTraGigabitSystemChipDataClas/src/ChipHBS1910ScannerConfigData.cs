/*
 * Supplies the HBS1910 chip's scan-board configuration to the host, exported through MEF as a
 * ChipScannerConfigDataBase. The constructor fixes the chip type, and the ChipType property
 * reports it. ScanBoardPropertyConfigEx runs the base defaults and then replaces DriverFucntion
 * with a fixed set of four capability flags. GetSmartMode maps the smart flag to a register byte.
 * The remaining overrides pass the board property through unchanged or return null, false or zero.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动芯片的扫描板配置参数类，用于包含驱动芯片参数的全局变量中，这样该在启动程序时，
    /// 系统就会自动将对象加载进来
    ///  “SyveTra.GigabitSystem.Common.ChipScannerConfigDataBase”，器件基类
    /// </summary>
    [Export(typeof(SyveTra.GigabitSystem.Common.ChipScannerConfigDataBase))]
    public class ChipHBS1910ScannerConfigData : SyveTra.GigabitSystem.Common.ChipScannerConfigDataBase
    {
        #region variables
        /// <summary>
        /// Written only by the constructor, so every instance reports Chip_HBS1910.
        /// </summary>
        private SyveTra.GigabitSystem.Common.ChipType _chipType;
        #endregion
        #region properties

        /// <summary>
        /// 获取驱动芯片的类型
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        #endregion
        #region method
        /// <summary>
        /// 器件加载初始化方法
        /// </summary>
        public ChipHBS1910ScannerConfigData()
        {
            _chipType = SyveTra.GigabitSystem.Common.ChipType.Chip_HBS1910;
        }
        /// <summary>
        /// 扫描板参数扩展（用于完成芯片的一些默认参数）
        /// </summary>
        /// <param name="scanProperty">扫描板参数</param>
        public override void ScanBoardPropertyConfigEx(ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty)
        {
            // The base runs first, and the assignment below then overwrites the DriverFucntion
            // value it may have set instead of adding to it.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            // A null reference comes back unchanged through the ref parameter.
            if (scanProperty != null)
            {
                // The four flags are ORed and cast to byte, and any bits DriverFucntion held
                // before are discarded.
                scanProperty.DriverFucntion = (byte)( DriverFucntion.IS_SUPPORT_SMART | DriverFucntion.IS_SUPPORT_18_SCANRATE | DriverFucntion.IS_SUPPORT_GHOST | DriverFucntion.IS_HIGH_PRECISION_LINK);
            }
        }

        /// <summary>
        /// 根据扫描板参数更新驱动芯片的扩展参数
        /// </summary>
        /// <param name="scanBoardProperty">扫描板参数</param>
        /// <returns>返回扫描板的驱动芯片扩展参数</returns>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty UpDataExtendParam(SyveTra.GigabitSystem.Common.ScanBoardProperty scanBoardProperty)
        {
            // Hands back the same object without deriving any extended parameters.
            return scanBoardProperty;
        }

        public override System.Collections.Generic.List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        /// <summary>
        /// 获取智能模块的扫描寄存器信息
        /// </summary>
        /// <param name="isSmartMode">是否智能</param>
        /// <param name="screenType">驱动类型</param>
        /// <returns>返回扫描寄存器信息</returns>
        public override byte GetSmartMode(bool isSmartMode, SyveTra.GigabitSystem.Common.ScreenDriveType screenType)
        {
            // Only isSmartMode decides the byte: true gives 0x02 and false gives 0x00, whatever
            // screenType is.
            if (isSmartMode)
            {
                return 0x02;
            }
            else
            {
                return 0x00;
            }
        }
        #endregion
    }
}
