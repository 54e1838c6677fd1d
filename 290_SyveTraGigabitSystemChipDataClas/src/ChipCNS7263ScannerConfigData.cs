/*
 * Registers the CNS7263 chip with the scanner configuration framework through a MEF export as
 * ChipScannerConfigDataBase, so a composition container can discover it. OE table building and
 * saving are handed to a new ChipCNS7263OEFile on each call. It adds no extra write packages and
 * copies the module scan type into the chip's extended property.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 配置芯片扫描板属性，生成统一数据包
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]//Export类属性
    public class ChipCNS7263ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType { get { return _chipType; } }

        public ChipCNS7263ScannerConfigData()
        {
            // Set once here; the ChipType override only returns it.
            this._chipType = ChipType.Chip_CNS7263;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
        }


        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            var cnsOE = new ChipCNS7263OEFile();
            return cnsOE.GetNewOETableData(scanBoardProp, minOE);
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            var cnsOE = new ChipCNS7263OEFile();

            return cnsOE.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list, so callers must check for null.
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType is not consulted; only the flag decides between 1 and 0.
            if (isSmartMode)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Only CNS7263 modules whose ChipPropey really is the CNS7263 extended type are
            // touched; in every case the same object passed in is returned.
            if (scanProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_CNS7263)
            {
                var cns = scanProperty.ChipPropey as ChipCNS7263RGBVExtendProperty;
                if (cns != null)
                {
                    // The ScanType enum value is narrowed to a byte.
                    cns.ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;
                }
            }
            return scanProperty;
        }
    }
}
