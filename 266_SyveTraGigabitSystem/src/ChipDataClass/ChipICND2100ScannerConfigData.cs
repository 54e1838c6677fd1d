/*
 * Supplies ICND2100-specific scan-board configuration data and is exported through MEF as a
 * ChipScannerConfigDataBase. It sets the total unit count equal to the shift unit count. It
 * produces the gamma table either from the board's existing red table or from a generated curve.
 * It hands OE table work to a new ChipICND2100OEFile on each call, and reports smart mode as 0x02
 * and normal mode as 0x00.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipICND2100ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipICND2100ScannerConfigData()
        {
            this._chipType = ChipType.ICND2100;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            // The null check comes after the base call, which receives the property by reference.
            // The total unit count is then made equal to the shift unit count.
            if (scanProperty != null)
            {
                scanProperty.TotalUnitNum = scanProperty.ShiftUnitNum;
            }
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaData = null;
            if (!isSmartMode)
            {
                bool isFreeGray;
                bool isCompensate1;
                bool isCompensate2;
                byte grayValue = 0x1C;
                // The logical gray value returned here replaces the 0x1C start value and is later
                // divided by 10; for example, 22 gives a gamma of 2.2. The three out flags select
                // free gray and the two low-gray compensations.
                grayValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isFreeGray, out isCompensate1, out isCompensate2);
                if ((isFreeGray && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    // This branch writes the board's existing red table to the temporary file and
                    // leaves gammaData null, so the method returns null.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                }
                else
                {
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)((float)grayValue / 10), scanBoardProp.GrayDepth, 1, isCompensate1,
                        isCompensate2, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // Array.Copy throws if RedGammaTable is null or shorter than the generated
                    // data, so the board's red table must already be allocated at full length.
                    Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                }
            }
            else
            {
                //智能模式gamma值应用x/10 
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)((float)scanBoardProp.GammaValue / 10), true, out gammaData);
                // Smart mode always generates the table from GammaValue / 10 and copies it into
                // RedGammaTable under the same length rule.
                Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
            }
            return gammaData;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            ChipICND2100OEFile OETable = new ChipICND2100OEFile();

            return OETable.GetNewOETableData(scanBoardProp, minOE);
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            ChipICND2100OEFile OETable = new ChipICND2100OEFile();
            return OETable.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType does not affect the result.
            byte smartMode = 0x02;
            if (!isSmartMode)
            {
                smartMode = 0x00;
            }
            return smartMode;
        }
    }
}
