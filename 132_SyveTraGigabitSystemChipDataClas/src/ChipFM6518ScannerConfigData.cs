/*
 * MEF-exported scanner configuration for the FM6518. It supplies no OE table and no extra write
 * packets, encodes the smart-mode flag as a byte, and passes extended-parameter updates to the
 * board's ChipFM6518RGBVExtendProperty.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipFM6518ScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get {
                return 0;
            }
        }

        public ChipFM6518ScannerConfigData()
             : base()
        {
            _chipType = ChipType.Chip_FM6518;

        }
       

        /// <summary>
        /// Callers always get null here, since this chip has no OE table.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool  GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)

        {
            return false;
        }

        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 2 in smart mode and 0 otherwise; the screen drive type does not affect the
            // result.
            byte retValue = 2;

            if (!isSmartMode)
            {
                retValue = 0;
            }

            return retValue;
        }



        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Acts only when the module's driver chip is FM6518. The 'as' cast gives null when
            // ChipPropey holds another type. The same board instance is returned, updated in
            // place.
            if(scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6518)
            {
                ChipFM6518RGBVExtendProperty param = scanBoardProperty.ChipPropey as ChipFM6518RGBVExtendProperty;
                param.UpdateParamer(scanBoardProperty);
            }
            
            return scanBoardProperty;
        }
    }
}
