/*
 * Applies the ML chip settings to a scan board and builds its gamma tables.
 * ScanBoardPropertyConfigEx and UpDataExtendParam both write the board's scan type into MLCore's
 * extended property path when a chip is selected. GetGammaTableCreateFile produces one gamma table
 * through GenerateGammaTable, copies it into the red, green and blue tables, and writes all three
 * to temporary gamma files. The OE table and extra write-package overrides return null or false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public partial class ChipDomainScanConfigData : ChipScannerConfigDataBase
    {
        #region GammaPlus

        /// <param name="GammaOutput">Gamma值输出数组</param>
        /// <param name="nIputBitWidth">输入值的宽度（Gamma值输出数组的索引）</param>
        /// <param name="nGroupNumber">组数</param>
        /// <param name="nWidthTotal">Gamma输出矩阵长度</param>
        /// <param name="bIs18Bit">是否18bit输出</param>
        /// <param name="dbExponent">输出数据指数值</param>
        [DllImport("IcnGamma.dll", EntryPoint = "GammaV2_Variable_BitWidth_Exponent", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int GammaV2_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

        #endregion

        public ChipDomainScanConfigData()
        {
        }

        /// <summary>
        /// 根据数据库赋值并配置的扫描板属性
        /// </summary>
        /// <param name="scanProperty">待配置的扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so the ML flag below is added to its result and
            // is not reset by it.
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (scanProperty != null)
            {
                // The bitwise OR keeps any driver-function bits the base configuration already
                // set.
                scanProperty.DriverFucntion |= GlobalConstants.LCT_TYPE_CHIP_ML;
            }

            // The null test is repeated because the scan type is read from scanProperty.
            if (MLCore.IsChipSelected && scanProperty != null)
            {
                MLCore.SetChipPropertyValue(MLCore.ML_Params_ExtendPropertyDir + MLCore.StandardParam_ScanType, (byte)(scanProperty.StandardLedModuleProp.ScanType));
            }
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // A null ChipPropey fails the type test, and then MLCore is left unchanged.
            if (MLCore.IsChipSelected
                && scanBoardProperty.ChipPropey != null
                && scanBoardProperty.ChipPropey is ChipDomainChipProperty)
            {
                ChipDomainChipProperty chipProp = scanBoardProperty.ChipPropey as ChipDomainChipProperty;
                MLCore.SetChipPropertyValue(MLCore.ML_Params_ExtendPropertyDir + MLCore.StandardParam_ScanType, (byte)(scanBoardProperty.StandardLedModuleProp.ScanType));
            }
            // The same instance that was passed in is returned.
            return scanBoardProperty;
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTable = null;            
            int[] tempGammaTable = null;

            scanBoardProp.isSupportMulticolorGamma = true;

            // For gamma values 255 and 254 no table is generated, and the board's existing colour
            // tables are kept.
            if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
            {
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.Normal_Level, false, out tempGammaTable, 0))
                {
                    // The integer table is converted to bytes only when generation reports
                    // success, so a failure leaves gammaTable null.
                    gammaTable = GammaTableInfo.GetGammaTableValue(tempGammaTable);
                }

                if (gammaTable != null)
                {
                    // All three channels get the same curve. Each destination array must hold at
                    // least gammaTable.Length entries, or Array.Copy throws.
                    Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
                }
            }

            // The three files are written even when generation was skipped or failed, using
            // whatever the colour tables hold at that point.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);

            return gammaTable;
        }

        /// <summary>
        /// No OE table is produced for this chip, so callers get null here and false from the file
        /// variant below.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
           return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 2 and normal mode maps to 0. The screen type does not affect the
            // result.
            return isSmartMode ? (byte)2 : (byte)0;
        }

        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // Only hDEnable is forwarded. isOpen22Bit and token are replaced by false and 0.
            return GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
        }

        /// <summary>
        /// 根据子场数，获取Gamma表的有效宽度
        /// </summary>
        /// <param name="subFiled">子场数</param>
        /// <returns>用于生成Gamma表的有效宽度</returns>
        private int GetnWidthTotalFromSubField(int subFiled)
        {
            // A sub-field count of zero or less returns 1020, which also avoids dividing by zero
            // below.
            if (subFiled <= 1)
            {
                return 1020;
            }

            // Integer division truncates, so 4 sub-fields give 256 and 3 sub-fields give 341.
            return (ushort)(1024 / subFiled);
        }
    }
}
