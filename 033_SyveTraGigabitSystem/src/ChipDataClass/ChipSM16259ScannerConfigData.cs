/*
 * Supplies SM16259-specific configuration data for a scan board and is exported through MEF as a
 * ChipScannerConfigDataBase. Its main work is producing gamma table bytes, either from the default
 * gamma file or by writing the board's own red table to a temporary file. It also refreshes the
 * scan type held in the chip's extended colour properties. The OE-table, extra-package and
 * board-configuration members return null, return false or do nothing, and the smart-mode byte
 * follows the smart-gamma flag.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// SM16259的扫描板芯片配置参数对象
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipSM16259ScannerConfigData : ChipScannerConfigDataBase
    {
        #region 成员变量

        /// <summary>
        /// 芯片类型
        /// </summary>
        private ChipType _chipType;

        #endregion

        #region 属性

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return (byte)LibVersion.ChipLibVersion259; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ChipSM16259ScannerConfigData()
        {
            // The chip type is fixed at construction, and the property offers no setter.
            _chipType = ChipType.Chip_SM16259;
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 根据设置各种扫描板属性，重新获得都姆通（设置扫描板芯片类型后，第一步是先设置扫描板属性）
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {

        }

        /// <summary>
        /// 获取Gamma表配置数据内容（不带包头）及生成通道颜色校正文件
        /// </summary>
        /// <param name="isSmartMode">是否开启了智能Gamma及电压自适配功能</param>
        /// <param name="isInCalibration">是否正在进行色彩校正</param>
        /// <param name="filename">通道颜色校正文件名称</param>
        /// <param name="scanBoardProp">需要进行发送的扫描板</param>
        /// <returns>Gamma表配置数据</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaDatas = null;
            // There are three outcomes. Non-smart mode with a red table writes that table to the
            // temp gamma file and returns null. Non-smart mode without one returns the default
            // table. Smart mode always returns the default table and also copies it into the red
            // table when one exists.
            if (!isSmartMode)
            {
                bool RPwm, LowSlope, HighSlope;
                byte logGamma = 28;
                logGamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out RPwm, out LowSlope, out HighSlope);
                if (scanBoardProp.RedGammaTable != null)
                {
                    //每次都重新生成伽玛值，此处皆使用真实值，保证相同参数（包括gamma和亮度系数）的情况下，保证扫描板的gamma值是一致的
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                }
                else
                {
                    // The default table path is the common-data folder followed by DGAMMANAME.
                    string fileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME;//当前GAMMA值都按照默认GAMMA表获得
                    int[] buffer = GammaTableInfo.LoadGammaTableForFile(fileName);
                    gammaDatas = GammaTableInfo.GetGammaTableValue(buffer);
                }
            }
            else
            {
                string fileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME;//当前GAMMA值都按照默认GAMMA表获得
                int[] buffer = GammaTableInfo.LoadGammaTableForFile(fileName);

                gammaDatas = GammaTableInfo.GetGammaTableValue(buffer);
                if (scanBoardProp.RedGammaTable != null)
                {
                    // Overwrites the board's red table with the default values. RedGammaTable must
                    // hold at least gammaDatas.Length elements, or Array.Copy throws
                    // ArgumentException.
                    System.Array.Copy(gammaDatas, scanBoardProp.RedGammaTable, gammaDatas.Length);
                }
            }

            // Null in the non-smart path with a red table, so callers must handle a null result.
            return gammaDatas;
        }

        /// <summary>
        /// 通道亮度系数校正文件
        /// </summary>
        /// <param name="scanBoardProp">需要进行调整的扫描板</param>
        /// <param name="minOE">最小OE</param>
        /// <returns>是否正常</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip; callers receive null.
            return null;
        }

        /// <summary>
        /// 通道亮度系数校正文件
        /// </summary>
        /// <param name="oefilename">通道亮度系数校正文件名</param>
        /// <param name="scanBoardProp">需要进行调整的扫描板</param>
        /// <returns>是否正常</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Always false, and no file is written.
            return false;
        }

        /// <summary>
        /// 获取除了公共数据外的自定义的发送数据包
        /// </summary>
        /// <returns>各种芯片的自定义数据包</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // No chip-specific packages: callers receive null rather than an empty list.
            return null;
        }

        /// <summary>
        /// 获得格式化后的SmartMode数值
        /// </summary>
        /// <param name="isSmartMode">是否开启了智能Gamma及电压自适配功能</param>
        /// <param name="screenType">屏体扫描类型</param>
        /// <returns>格式化后的SmartMode数值</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            //09版使用
            byte smartModePara = (byte)ControlSmartmode.AutoCalcGama;
            // Non-smart mode reports NoGamma; otherwise the byte stays AutoCalcGama.
            if (isSmartMode == false)
            {
                smartModePara = (byte)ControlSmartmode.NoGamma;
            }

            return smartModePara;
        }

        /// <summary>
        /// 更新扩展参数，以便设置亮度系数时，能更新扩展参数（将OE值存放到扩展参数中）
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        /// <returns>更新扩展参数后的扫描板属性</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Boards with any other driver chip are returned unchanged.
            if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16259)
            {
                // ChipPropey must be a ChipSM16259RGBVExtendProperty here. With any other type the
                // as-cast gives null, and the following assignment throws NullReferenceException.
                ChipSM16259RGBVExtendProperty extendProperty = scanBoardProperty.ChipPropey as ChipSM16259RGBVExtendProperty; ;

                // The same module scan type, cast to byte, goes into the red, green, blue and VRed
                // properties.
                extendProperty.RedProperty.ScanTypeUshort = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
                extendProperty.GreenProperty.ScanTypeUshort = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
                extendProperty.BlueProperty.ScanTypeUshort = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
                extendProperty.VRedProperty.ScanTypeUshort = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
            }

            // Returns the same instance that was passed in, modified in place.
            return scanBoardProperty;
        }
        #endregion
    }
}
