/*
 * Supplies the SM16017DS scan-board configuration hooks that the system finds through MEF exports
 * of ChipScannerConfigDataBase. It fixes the driver function to 0, fills the red, green and blue
 * gamma tables from a generated HD-mode table and writes them to the temporary gamma files, and
 * builds the OE table file through the NSM16017 code path. Several hooks are pass-throughs or
 * return null, so callers receive no extra OE table or write packages from this chip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    class ChipSM16017DSScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }
        /// <summary>
        /// 0:兼容驱动项目
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public ChipSM16017DSScannerConfigData()
        {
            _chipType = ChipType.NSM16017DS;
        }

        /// <summary>
        /// Runs the base configuration first, then overrides the driver function with 0 when a
        /// property is given.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0;
            }
        }

        /// <summary>
        /// Returns the same property unchanged; this chip adds no extended parameters here.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }

        /// <summary>
        /// The returned byte table is null unless a gamma table was generated; in every branch the
        /// three channel tables end up written to the temporary gamma files.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammatable = null;

            int[] iGammatableNoSmartMode;
            int[] iGammatableHaveSmartMode;
            if (!isSmartMode)                   //not smarter
            {
                // Without smart mode a table is generated only when the gamma value equals the
                // parameter-table gamma and is not the HD-mode gamma.
                if (scanBoardProp.GammaValue == ConstValue.PARA_TABLE_GAMMA && scanBoardProp.GammaValue != ConstValue.HD_MODE_GAMMA)
                {
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.HDModeForSM16017DS, out iGammatableNoSmartMode))
                    {
                        gammatable = GammaTableInfo.GetGammaTableValue(iGammatableNoSmartMode);
                        // The same generated table goes to all three colors, so red, green and
                        // blue share one curve.
                        System.Array.Copy(gammatable, scanBoardProp.RedGammaTable, gammatable.Length);
                        System.Array.Copy(gammatable, scanBoardProp.GreenGammaTable, gammatable.Length);
                        System.Array.Copy(gammatable, scanBoardProp.BlueGammaTable, gammatable.Length);

                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    // Otherwise the tables already held by the property are written out as they
                    // are, and null is returned.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }

            }
            else                              //have smarter
            {
                //HD Mode
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.HDModeForSM16017DS, out iGammatableHaveSmartMode))
                {
                    // Smart mode always uses the HD-mode table for this chip, whatever the stored
                    // gamma value.
                    gammatable = GammaTableInfo.GetGammaTableValue(iGammatableHaveSmartMode);
                }

                // have data,copy into property
                System.Array.Copy(gammatable, scanBoardProp.RedGammaTable, gammatable.Length);
                System.Array.Copy(gammatable, scanBoardProp.GreenGammaTable, gammatable.Length);
                System.Array.Copy(gammatable, scanBoardProp.BlueGammaTable, gammatable.Length);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            return gammatable;
        }

        /// <summary>
        /// Returns null: this chip provides no separate OE table for a given minimum OE.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Works on a clone and sets the driver chip type to NSM16017 on it, so the shared OE
            // file code treats this chip as NSM16017.
            ScanBoardProperty newScanBdProperty = (ScanBoardProperty)scanBoardProp.Clone();
            newScanBdProperty.StandardLedModuleProp.DriverChipType = ChipType.NSM16017;
            return OEFileCreator.SaveAs5124NewOETableFile(oefilename, ref newScanBdProperty);
        }

        /// <summary>
        /// 其他芯片新增的写数据包
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// Smart mode is encoded as 0x02 and anything else as 0; the screen drive type is not
        /// consulted.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            if (isSmartMode)
            {
                return 0x02;
            }
            return 0;
        }
    }
}
