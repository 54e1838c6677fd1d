/*
 * Supplies NT27003 scan-board configuration through MEF as a ChipScannerConfigDataBase. It fixes
 * the chip type and library version and sets the driver function after the base configuration.
 * OE-table and extra-package requests are answered with null or false.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipNT27003ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public ChipNT27003ScannerConfigData()
        {
            _chipType = ChipType.CT_NT27003;
        }

        /// <summary>
        /// The base configuration runs first, and a null property skips the driver function write.
        /// The value 0x07 matches ChipNT27003Info.DriverFunction.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0x07;//该函数必须最前
            }
        }

        /// <summary>
        /// Returns the same object unchanged; no extend parameters are applied.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }

        /// <summary>
        /// Returns null whatever the inputs, and GetOETableCreateFile below returns false, so no OE
        /// table is produced.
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

        /// <summary>
        /// Gives 1 for smart mode and 0 otherwise; screenType does not affect the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte setVaule = 1;
            if (!isSmartMode)
            {
                setVaule = 0;
            }
            return setVaule;
        }
    }
}
