/*
 * Supplies the SM16369 pieces of the receiver-card screen-parameter data. The class fixes the chip
 * type, prepares gamma tables and picks the smart-mode code. It also refreshes the SM16369
 * extension's ScanCount from the module scan type. The OE table, new OE table and extra-packet
 * hooks return null or false, and the scan-board property hook leaves the property unchanged.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 生成接收卡屏参文件实现类。
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipSM16369ScannerConfigData : ChipScannerConfigDataBase
    {
        #region 属性
        /// <summary>
        /// 芯片类型。
        /// </summary>
        private ChipType _chipType;
        /// <summary>
        /// 获取 芯片类型。芯片型号，改变芯片型号时需要做相应的处理。
        /// </summary>
        public override ChipType ChipType
        {
            // Set once in the constructor to SM16369 and not changed afterwards in this class.
            get { return _chipType; }
        }
        #endregion
        public ChipSM16369ScannerConfigData()
        {
            _chipType = ChipType.SM16369;
        }

        /// <summary>
        /// 扫描板自己的属性配置扩展接口，当需要对该属性做特殊处理时需要重载该方法，实现属性修改。
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            
        }

        /// <summary>
        /// 获取Gamma表文件数据并将数据写入相应文件。
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式</param>
        /// <param name="isInCalibration">是否校正模式</param>
        /// <param name="filename">Gamma表文件名</param>
        /// <param name="scanBoardProp">扫描板属性设置</param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, 
            ScanBoardProperty scanBoardProp)
        {
            // Stays null unless the default gamma table is loaded, which happens in smart mode or
            // when the blue table is missing.
            byte[] gammaTable = null;
            if (!isSmartMode)
            {
                bool isZeroGammaRefreshStretch;
                bool isZeroMultiGammaRefreshMode;
                bool isZeroMultiGammaPreLoad;
                byte gamma1 = 28;
                // Converts GammaValue to its logical form; the three out flags and the result are
                // not used afterwards in this method.
                gamma1 = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue,
                    out isZeroGammaRefreshStretch, out isZeroMultiGammaRefreshMode, out isZeroMultiGammaPreLoad);

                // Each colour table that exists is written to its own temporary gamma file; a null
                // red or green table is skipped.
                if (scanBoardProp.RedGammaTable != null)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                }
                if (scanBoardProp.GreenGammaTable != null)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable,
                        true);
                }
                if (scanBoardProp.BlueGammaTable != null)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable,
                        true);
                }
                else
                {
                    // Reached only when the blue table is null; the default table loaded here is
                    // copied into a new BlueGammaTable of the same length.
                    string gammaBinFile = ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME;
                    int[] value = GammaTableInfo.LoadGammaTableForFile(gammaBinFile);
                    gammaTable = GammaTableInfo.GetGammaTableValue(value);
                    scanBoardProp.BlueGammaTable = new byte[gammaTable.Length];
                    System.Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
                }
            }
            else
            {
                // Smart mode ignores the existing tables and loads the default gamma file.
                // RedGammaTable must already be allocated with at least gammaTable.Length entries,
                // because Array.Copy throws otherwise.
                string gammaBinFile = ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME;
                int[] value = GammaTableInfo.LoadGammaTableForFile(gammaBinFile);
                gammaTable = GammaTableInfo.GetGammaTableValue(value);
                System.Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
            }
            return gammaTable;
        }

        /// <summary>
        /// 获取新的OE表文件。
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // Returns no OE table for this chip.
            return null;
        }

        /// <summary>
        /// 获取OE表并创建文件。
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Creates no OE file and reports false.
            return false;
        }

        /// <summary>
        /// 获取芯片自己需要发送的额外非屏参数据包。
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Sends no extra non-screen-parameter packages.
            return null;
        }

        /// <summary>
        /// 获取智能模式。0-硬件时钟间隔模式;1-软件级间隔模式;2-不间隔模式
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode gives 2 and non-smart mode gives 0; value 1 is never returned. The screen
            // type does not affect the result.
            byte sm = 2;
            if (!isSmartMode)
            {
                sm = 0;
            }
            return sm;
        }

        /// <summary>
        /// 更新芯片属性参数
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Only boards driven by SM16369 are touched: their extension ScanCount is set to the
            // numeric scan type, and other chip types pass through unchanged.
            if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.SM16369)
            {
                (scanBoardProperty.ChipPropey as ChipSM16369RGBVExtendProperty).ScanCount =
    (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
            }
            return scanBoardProperty;
        }
    }
}
