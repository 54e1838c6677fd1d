/*
 * Turns MTS01 board settings into gamma table data for sending, and MEF exports it as a
 * ChipScannerConfigDataBase. GetGammaTableCreateFile writes red, green and blue gamma temp files,
 * either from the board's own tables or from a generated curve. In the generated case it copies
 * the bytes back into the board's three tables. No OE table, extra packages or extended conversion
 * are produced: those methods return null, false or the input unchanged.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 解析Gamma，OE等文件，并修改扫描板参数配置，最后与配置文件数据集合起来
    /// 这样将扫描板参数，Gamma，OE等文件数据转发给后台
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMTS01ScannerConfigData : ChipScannerConfigDataBase
    {
        private Common.ChipType _chipType;
        public override Common.ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipMTS01ScannerConfigData()
        {
            _chipType = Common.ChipType.Chip_MTS01;
        }

        /// <summary>
        /// The only board change here is forcing DriverFucntion to 0x03, which matches the
        /// DriverFunction value reported by ChipMTS01Info.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 0x03;
        }


        /// <summary>
        /// Returns the generated gamma bytes. It returns null when the board's own tables are
        /// written out unchanged.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] testbuf = null;
            if (false == isSmartMode)
            {
                bool gammaChange;
                bool funGammaCurveType;
                bool funGammaGrayType;
                byte gamma = 0x1c;
                // Converts the board's real gamma to a logical value and reports through the out
                // flags whether it changed and which curve and gray types apply.
                gamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue,
                    out gammaChange, out funGammaCurveType, out funGammaGrayType);

                // The board's own tables are written as they are whenever calibration is running,
                // or when the gamma changed and a red table exists. In that case testbuf stays
                // null.
                if ((gammaChange && null != scanBoardProp.RedGammaTable) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    byte scanBdGrayDepth = scanBoardProp.GrayDepth;
                    // The logical gamma is divided by 10, so 22 gives a curve exponent of 2.2.
                    // Each call overwrites testbuf, so the blue call's buffer is the one copied
                    // below.
                    testbuf = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gamma / 10.0f, scanBdGrayDepth, 1, funGammaCurveType, funGammaGrayType, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    testbuf = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gamma / 10.0f, scanBdGrayDepth, 1, funGammaCurveType, funGammaGrayType, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    testbuf = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gamma / 10.0f, scanBdGrayDepth, 1, funGammaCurveType, funGammaGrayType, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // All three board tables get the same bytes. Array.Copy throws if a
                    // destination table is null or shorter than testbuf.
                    Array.Copy(testbuf, scanBoardProp.RedGammaTable, testbuf.Length);
                    Array.Copy(testbuf, scanBoardProp.GreenGammaTable, testbuf.Length);
                    Array.Copy(testbuf, scanBoardProp.BlueGammaTable, testbuf.Length);
                }
            }
            else  //智能模式
            {
                // Smart mode uses the board's GammaValue divided by 10 without the logical
                // conversion. Again, only the last buffer is kept and copied into all three
                // tables.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out testbuf);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out testbuf);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out testbuf);

                Array.Copy(testbuf, scanBoardProp.RedGammaTable, testbuf.Length);
                Array.Copy(testbuf, scanBoardProp.GreenGammaTable, testbuf.Length);
                Array.Copy(testbuf, scanBoardProp.BlueGammaTable, testbuf.Length);
            }
            return testbuf;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // MTS01 produces no OE table, so callers receive null.
            return null;
        }

        /// <summary>
        /// Returns false without writing any file at the given path.
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            //2018-10-12 MTS01删除OE表
            return false;
        }

        /// <summary>
        /// 目前暂定MTS01芯片的只使用一个外部RAM,获取该芯片下的其他配置
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // No extra write packages exist for this chip, so callers receive null rather than an
            // empty list.
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // true maps to 0x01 and false to 0x00. screenType is not used.
            byte iSmartMode = 0x01;
            if (false == isSmartMode)
            {
                iSmartMode = 0x00;
            }
            return iSmartMode;
        }

        /// <summary>
        /// 扩展参数转换
        /// </summary>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same object it was given, with nothing changed.
            return scanBoardProperty;
        }
    }
}
