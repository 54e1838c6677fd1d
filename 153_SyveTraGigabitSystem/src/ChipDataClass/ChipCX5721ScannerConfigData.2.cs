/*
 * Supplies scanner-board settings for chip type 265. It writes driver function 3 into a board
 * property, builds the temporary red, green and blue gamma files and returns a gain table, and
 * turns the smart-mode flag into a byte. Outside smart mode, the gamma path depends on whether the
 * gamma table changed or calibration is running; otherwise software-computed curves are written
 * and copied back into the board's three tables. The OE, extra-package and extended-parameter
 * members return null, false or the property unchanged.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCX5721ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Set once in the constructor, so ChipType returns the same instance on every read, while
        /// the other chip classes here build a new ChipType on each read.
        /// </summary>
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipCX5721ScannerConfigData()
        {
            _chipType = new ChipType(265);
        }

        /// <summary>
        /// Only DriverFucntion changes, to 3, the same driver function the chip info class reports.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 3;
        }

        /// <summary>
        /// 创建Gamma文件
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration , string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] ctnGain = null;
            if (!isSmartMode)
            {
                #region
                bool gammaChange;
                bool gammaCurveChange;
                bool factGamma;
                byte between = 28;
                // The logical gamma returned here is divided by 10 below to give the curve
                // exponent, e.g. 22 becomes 2.2; the out flags choose the branch and shape the
                // software curve.
                between = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out gammaChange, out gammaCurveChange, out factGamma);
                // When this branch runs, ctnGain is never assigned, so the method returns null.
                if ((gammaChange && scanBoardProp.RedGammaTable != null) || isInCalibration )                 //伽马表更改过了，采用新的伽玛表，或者设置后芯片判断屏、模式也需要采用新的伽玛表
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else                                                        //采用软件Gamma计算并加载
                {
                    byte keepBit = scanBoardProp.GrayDepth;
                    // GrayDepth gives the kept bit count; ctnGain ends as the array from the blue
                    // call, and that array is what gets copied into all three board tables.
                    ctnGain = (byte[])GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, between / 10f, (int)keepBit, 1.0, gammaCurveChange, factGamma, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    ctnGain = (byte[])GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, between / 10f, (int)keepBit, 1.0, gammaCurveChange, factGamma, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    ctnGain = (byte[])GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, between / 10f, (int)keepBit, 1.0, gammaCurveChange, factGamma, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // Array.Copy needs each board table to be non-null and at least ctnGain.Length
                    // long, otherwise it throws.
                    Array.Copy(ctnGain, scanBoardProp.RedGammaTable, ctnGain.Length);
                    Array.Copy(ctnGain, scanBoardProp.GreenGammaTable, ctnGain.Length);
                    Array.Copy(ctnGain, scanBoardProp.BlueGammaTable, ctnGain.Length);
                }
                #endregion
            }
            else
            {
                #region 智能模式
                // Smart mode skips the logical conversion and uses GammaValue / 10 directly, e.g.
                // 28 gives 2.8; the out array from the last call is copied into all three tables
                // and returned.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out ctnGain);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out ctnGain);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out ctnGain);

                Array.Copy(ctnGain, scanBoardProp.RedGammaTable, ctnGain.Length);
                Array.Copy(ctnGain, scanBoardProp.GreenGammaTable, ctnGain.Length);
                Array.Copy(ctnGain, scanBoardProp.BlueGammaTable, ctnGain.Length);
                #endregion
            }
            return ctnGain;
        }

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

        /// <summary>
        /// Returns 1 in smart mode and 0 otherwise; screenType does not affect the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte bsmart = 1;
            if (!isSmartMode)
            {
                bsmart = 0;
            }
            return bsmart;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
    }
}
