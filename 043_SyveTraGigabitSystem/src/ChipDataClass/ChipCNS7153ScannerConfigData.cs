/*
 * Supplies the CNS7153 scan-board configuration steps, mainly gamma table generation, and is
 * exported as ChipScannerConfigDataBase for MEF composition. Gamma curves for HD_MODE_6033 come
 * from a native routine that fills a managed int array; other modes go to the base class.
 * GetGammaTableCreateFile either writes the property's existing red, green and blue tables to
 * temporary files, or generates one curve, converts it to bytes and copies it into all three
 * colour tables before writing them. The OE-table and extra-package methods return null or false,
 * and property configuration is left to the base class.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 解码芯片CNS7153扫描配置清单类
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipCNS7153ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// The native routine fills the passed array in place and returns a negative value on
        /// failure; a missing library or entry point raises an exception, which GenerateGammaTable
        /// catches.
        /// </summary>
        [DllImport("CKSCNSCamma.dll", 
                    EntryPoint = "GeneratedGammaCurve",
                    CharSet = CharSet.Ansi,
                    CallingConvention = CallingConvention.Cdecl)]
        static extern int GeneratedGammaCurve(int[] nGammaOutput, double dbExponent, int nRef);

        private ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipCNS7153ScannerConfigData()
        {
            this._chipType = ChipType.ChipCNS7153;
        }

        /// <summary>
        /// 计算并配置扫描板属性的值
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode,
                        bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaValue = null;
            bool bOpen22BitModel = false;
            bool bRankingEnabled = false;
            bool bIsAvailable = false;
            byte newGamma = 28;

            //转化真实值到编码值。
            newGamma = CustomTransform.RealGammaToLogicalGamma(
                         scanBoardProp.GammaValue, out bOpen22BitModel, out bRankingEnabled, out bIsAvailable);

            // Existing tables are written unchanged when the 22-bit model is on and a red table
            // exists, or during calibration; this path returns null because no table is generated.
            if ((bOpen22BitModel == true && scanBoardProp.RedGammaTable != null) || isInCalibration == true)
            {
                //生成Gamma表
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            else
            {
                int[] gammaArr = null;
                // Goes through the five-argument overload, so the native HD_MODE_6033 path runs
                // with maxGammaY 65535; on failure nothing is copied or written and null is
                // returned.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.HD_MODE_6033, false, out gammaArr, 0)==true)     
                {
                    gammaValue = GammaTableInfo.GetGammaTableValue(gammaArr);//重新计算伽码表
                    // The same byte table is copied into all three colour tables, so the colours
                    // share one curve; each target must be at least as long as gammaValue for
                    // Array.Copy to succeed.
                    System.Array.Copy(gammaValue, scanBoardProp.RedGammaTable, gammaValue.Length);
                    System.Array.Copy(gammaValue, scanBoardProp.GreenGammaTable, gammaValue.Length);
                    System.Array.Copy(gammaValue, scanBoardProp.BlueGammaTable, gammaValue.Length);
                    //生成Gamma表
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            return gammaValue;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        /// <summary>
        /// 生成OE表。
        /// </summary>
        /// <param name="scanBoardProp"></param>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 二进制对没定义的数据进行读取
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 32位一个表示芯片的特殊参数
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 2 and anything else to 0; screenType does not affect the result.
            if (isSmartMode == true)
            {
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// 处理特殊标志位，为了兼容老程序
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Only a CNS7153 module whose chip property is the CNS7153 extended type gets its
            // ScanType copied; the same instance is returned, changed in place.
            if (scanProperty.StandardLedModuleProp.DriverChipType == ChipType.ChipCNS7153)
            {
                ChipCNS7153RGBVExtendProperty propty = scanProperty.ChipPropey as ChipCNS7153RGBVExtendProperty;
                if (propty != null)
                {
                    propty.ScanType = (byte)(int)scanProperty.StandardLedModuleProp.ScanType;
                }
            }
            return scanProperty;
        }


        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, int maxGammaY, HDEnableMode hDEnable, bool isOpen22Bit,
            out int[] gammaArray, object token)
        {
            int len = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
            // The array is allocated before the null check, so callers get a correctly sized array
            // even when false is returned for a null property.
            gammaArray = new int[len];
            if (scanBoardProp == null)
            {
                return false;
            }

            byte gammaValue = scanBoardProp.GammaValue;
            // Stored gamma values are tenths; anything outside 10 to 40 falls back to 28, so 22
            // becomes exponent 2.2 and 45 becomes 2.8.
            if (gammaValue < 10 || gammaValue > 40)
            {
                gammaValue = 28;
            }

            if (hDEnable == HDEnableMode.HD_MODE_6033)//非iDate时
            {
                // The reference count given to the native routine is 60 times the refreshes per
                // field, so 4 refreshes give 240; maxGammaY and isOpen22Bit are not used on this
                // path.
                int maxRefPerVs = scanBoardProp.RefNumPerVs * 60;
                try
                {
                    int res = GeneratedGammaCurve(gammaArray, gammaValue / 10.0f, maxRefPerVs);
                    if (res < 0)
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine("Generate gamma table failed: " + e.ToString());
                    return false;
                }
            }
            else
            {
                // A failure from the base generator is passed back to the caller.
                if (base.GenerateGammaTable(scanBoardProp, maxGammaY, hDEnable, isOpen22Bit, out gammaArray, null) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 热插拔getGammaTable
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="hDEnable"></param>
        /// <param name="isOpen22Bit"></param>
        /// <param name="gammaArray"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable,
              bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // Always passes a maxGammaY of 65535, forces isOpen22Bit to false and replaces the
            // token with 0, whatever the caller supplied.
            return GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
        }
    }
}
