/*
 * Provides the RT5938SS scanner configuration as a MEF export of ChipScannerConfigDataBase, so
 * composition can discover it. It clears the driver function after the base configuration and
 * leaves extended parameters unchanged. It builds OE tables by giving OEFileCreator a clone whose
 * driver chip is set to ICN2038A. It maps the smart-mode flag to one of two
 * SettingEnvironmentPackage values.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipRT5938SSScannerConfigData : ChipScannerConfigDataBase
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
        public ChipRT5938SSScannerConfigData()
        {
            this._chipType = ChipType.Chip_RT5938SS;
        }

        /// <summary>
        /// Runs the base configuration first and then forces DriverFucntion to 0; a null property
        /// gets only the base call.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0;
            }
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }

        /// <summary>
        /// Uses a clone, so the caller's property keeps its own driver chip type while the table is
        /// generated as for ICN2038A.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            ScanBoardProperty properties = (ScanBoardProperty)scanBoardProp.Clone();
            properties.StandardLedModuleProp.DriverChipType = ChipType.Chip_ICN2038A;
            return OEFileCreator.GetNewOETableData(properties, minOE);
        }
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // SM16237D gray realization writes to oefilename with the caller's property passed by
            // reference, so that save may change it; other gray types go through a clone set to
            // ICN2038A.
            if (scanBoardProp.GrayRealize == GrayRealizeType.GrayRealizeType_SM16237D)
            {
                OEFileCreator.Save16237DSOEDataToFile(oefilename, ref scanBoardProp);
                return true;
            }
            else
            {
                ScanBoardProperty properties = (ScanBoardProperty)scanBoardProp.Clone();
                properties.StandardLedModuleProp.DriverChipType = ChipType.Chip_ICN2038A;
                bool rst = OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, ref properties);
                return rst;
            }
        }
        /// <summary>
        /// Callers get null, not an empty list.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// screenType has no effect on the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            if (isSmartMode)
            {
                return (byte)SettingEnvironmentPackage.SmartModeType.类智能;
            }
            else
            {
                return (byte)SettingEnvironmentPackage.SmartModeType.普通;
            }
        }
    }
}
