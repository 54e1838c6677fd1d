/*
 * Supplies the TL3102UD chip's scan-board settings to the shared scanner-config base class. The
 * constructor fixes the chip type, and later calls fill in driver fields, gamma tables and the
 * shift-unit count. Gamma generation branches on smart mode. Outside smart mode, the real gamma is
 * converted to a logical value, and either the caller's per-colour tables are written out or a
 * computed table is written for red, green and blue and copied back into the property. In smart
 * mode, the gamma value is scaled directly. The OE-table and extra-package hooks supply nothing
 * for this chip, and the extended-parameter hook returns its input unchanged.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板配置数据类
    /// </summary>
    public class ChipTL3102UDScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipTL3102UDScannerConfigData()
        {
            _chipType = new ChipType(ChipTypeEnum.TL3102UDType);
        }

        /// <summary>
        /// 芯片私有特性配置扫描板属性
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Fixed driver settings for this chip, applied regardless of the property's other
            // values and written in place through the ref parameter.
            scanProperty.DriverFucntion = 15;
            scanProperty.LatDelay = 0;
        }

        /// <summary>
        /// 得到Gamma表创建文件
        /// </summary>
        /// <param name="isSmartMode">智能模式</param>
        /// <param name="isInCalibration">是否校正中</param>
        /// <param name="filename">文件名</param>
        /// <returns>文件内容</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null when the caller's own tables are written out, so that branch returns
            // null.
            byte[] buffer = null;
            if (!isSmartMode)
            {
                bool isHighByte, isGreatZero, isLess;
                byte gam = 28;
                // The flags returned here select the branch below and are passed on to the
                // computed-table writer.
                gam = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isHighByte, out isGreatZero, out isLess);
                // The supplied per-colour tables are written as they are in two cases: when the
                // conversion reports the high-byte case and a red table exists, or whenever
                // calibration is in progress. Otherwise a table is computed.
                if ((isHighByte && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // The logical gamma is divided by ten, so 22 gives 2.2. Each call reassigns
                    // buffer, so the blue call's result is the one copied and returned.
                    buffer = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(gam / 10f), scanBoardProp.GrayDepth, 1d, isGreatZero, isLess, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    buffer = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(gam / 10f), scanBoardProp.GrayDepth, 1d, isGreatZero, isLess, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    buffer = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(gam / 10f), scanBoardProp.GrayDepth, 1d, isGreatZero, isLess, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // Copies the computed table into each colour table the caller supplied. Each
                    // destination must be at least buffer.Length long.
                    if (scanBoardProp.RedGammaTable != null) Array.Copy(buffer, scanBoardProp.RedGammaTable, buffer.Length);
                    if (scanBoardProp.GreenGammaTable != null) Array.Copy(buffer, scanBoardProp.GreenGammaTable, buffer.Length);
                    if (scanBoardProp.BlueGammaTable != null) Array.Copy(buffer, scanBoardProp.BlueGammaTable, buffer.Length);
                }
            }
            else
            {
                // Smart mode skips the conversion and scales GammaValue directly, so 28 gives 2.8.
                // As above, buffer ends up holding the blue result.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out buffer);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out buffer);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out buffer);
                // Unlike the non-smart branch, no table is null-checked here, so all three colour
                // tables must exist and be long enough before this call.
                Array.Copy(buffer, scanBoardProp.RedGammaTable, buffer.Length);
                Array.Copy(buffer, scanBoardProp.GreenGammaTable, buffer.Length);
                Array.Copy(buffer, scanBoardProp.BlueGammaTable, buffer.Length);
            }

            return buffer;
        }

        /// <summary>
        /// 获取新OETable
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // This chip supplies no new OE table.
            return null;
        }

        /// <summary>
        /// 生成OETable文件
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // No OE file is produced, and false is returned unconditionally.
            return false;
        }

        /// <summary>
        /// 得到芯片其他功能下发包
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // This chip has no extra write packages to send.
            return null;
        }

        /// <summary>
        /// 得到智能模式
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <returns>当前模式</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType has no effect on the result: it is 1 in smart mode and 0 otherwise.
            byte smartMode = 1;
            if (!isSmartMode)
            {
                smartMode = 0;
            }
            return smartMode;
        }

        /// <summary>
        /// 芯片私有特性配置扫描板智能配置属性
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="scanProperty">扫描板属性</param>
        public override void UpdateScanBoardPropertyConfig(bool isSmartMode, ref ScanBoardProperty scanProperty)
        {
            // Leaves the property untouched when either it or its chip property is missing.
            if ((scanProperty == null) || (scanProperty.ChipPropey == null))
            {
                return;
            }
            if (!isSmartMode)
            {
                // Uses forty-eight shift units per IC, so 4 ICs give 192. In smart mode,
                // ShiftUnitNum keeps whatever value it already had.
                scanProperty.ShiftUnitNum = 48 * scanProperty.ICNumber;
            }

        }

        /// <summary>
        /// 更新扩展属性信息
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // This chip has no extended parameters, so the same instance is returned unchanged.
            return scanBoardProperty;
        }

    }
}
