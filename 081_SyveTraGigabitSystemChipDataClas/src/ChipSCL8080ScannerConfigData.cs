/*
 * Supplies SCL8080-specific configuration data and is exported through MEF as a
 * ChipScannerConfigDataBase. It adjusts extra fields in a ScanBoardProperty, creates gamma tables
 * and OE tables, and chooses the smart-mode byte. Gamma data is written to the shared temporary
 * gamma file and may also be copied into the property's RedGammaTable. OE work goes to a fresh
 * ChipSCL8080OEFile on each call, so no state survives between calls.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipFile;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ScannerCapability;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(Common.ChipScannerConfigDataBase))]
    public class ChipSCL8080ScannerConfigData:Common.ChipScannerConfigDataBase
    {
        //芯片ID
        private ChipType _chipType = ChipType.SCL8080;
        public override Common.ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }


        public ChipSCL8080ScannerConfigData()
        {
            _chipType = ChipType.SCL8080;//设置芯片ID
        }

        public override void ScanBoardPropertyConfigEx(ref Common.ScanBoardProperty scanProperty)
        {
            // Returns silently when either the property or its refresh parameters are null.
            // Otherwise the scan count becomes the ScanType enum value cast to a byte.
            if (scanProperty != null && scanProperty.ChipAutoAdjustRefreshRateParam != null)
            {
                scanProperty.ChipAutoAdjustRefreshRateParam.ScanCount = (byte)scanProperty.StandardLedModuleProp.ScanType;
            }
        }

        #region 数据处理，如显示获取Gamma文件，OE文件

        /// <summary>
        /// The return value is null when the red table is written directly. Otherwise the generated
        /// table is also copied into RedGammaTable when that table exists, which must then be at
        /// least as long.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename,
            ScanBoardProperty scanBoardProp)
        {

            byte[] bytesGammaTable = null;
            if (!isSmartMode)
            {
                bool isRedLowLight; bool isRedBrightnessFirst; bool isBlueAccurate;
                byte gammaValue = 28;
                // This overwrites the default of 28. RealGammaToLogicalGamma also sets the three
                // flags that pick the branch below.
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isRedLowLight, out isRedBrightnessFirst, out isBlueAccurate);
                // The red table is written directly when calibrating, or in red low-light mode
                // when a red table exists; in that case nothing is returned.
                if ((isRedLowLight && (scanBoardProp.RedGammaTable != null)) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                }
                else
                {
                    // The logical gamma is stored in tenths, so 28 becomes 2.8.
                    bytesGammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammaValue / 10.0f,
                      scanBoardProp.GrayDepth, 1.0, isRedBrightnessFirst, isBlueAccurate, scanBoardProp.LowGrayQuery,scanBoardProp.GrayRealize);
                    if (scanBoardProp.RedGammaTable != null)
                        Array.Copy(bytesGammaTable, scanBoardProp.RedGammaTable, bytesGammaTable.Length);
                }
            }
            else
            {
                // In smart mode the table is built from the raw GammaValue, also in tenths, and
                // copied into RedGammaTable.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out bytesGammaTable);
                Array.Copy(bytesGammaTable, scanBoardProp.RedGammaTable, bytesGammaTable.Length);
            }
            return bytesGammaTable;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // A new OE helper is created for each call, so nothing carries over between calls.
            ChipSCL8080OEFile OEFile = new ChipSCL8080OEFile();
            return OEFile.GetNewOETableData(scanBoardProp, minOE);
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            ChipSCL8080OEFile OEFile = new ChipSCL8080OEFile();
            return OEFile.SaveAsOETableFile(oefilename, ref scanBoardProp);

        }

        #endregion
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list; callers must check before iterating.
            return null;
        }
        /// <summary>
        /// screenType has no effect; only isSmartMode picks between the two CustomSmartFunction
        /// values.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte tmpSmartMode = (byte)CustomSmartFunction.SMART16_ENABLE;
            if (!isSmartMode)
            {
                tmpSmartMode = (byte)CustomSmartFunction.SMART16_DISABLE;
            }
            return tmpSmartMode;
        }
        
        /// <summary>
        /// Only changes the property when its driver chip is SCL8080, and then expects ChipPropey
        /// to be a ChipSCL8080RGBVExtendProperty. It returns the same object it was given.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.SCL8080)
            {
                ChipSCL8080RGBVExtendProperty extendPro = scanBoardProperty.ChipPropey as ChipSCL8080RGBVExtendProperty;
                extendPro.ScanType = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
            }
            return scanBoardProperty;
        }
    }
}
