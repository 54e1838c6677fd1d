/*
 * A plain data holder for a cabinet's descriptive settings (identity, pixel and physical size,
 * driver chip, decoding, scan type, OE polarity, file status and point spacing), with no logic of
 * its own.
 */
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using System;


namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// Description of CabinetBasePropertySet.
    /// </summary>
    public class CabinetBasePropertySet
    {
        public string Name { get; set; }
        public string Model { get; set; }
        public int WidthPixel { get; set; }
        public int HeightPixel { get; set; }
        public float WidthPhysicalSize { get; set; }
        public float HeightPhysicalSize { get; set; }

        public ModuleChipType DriverChipType { get; set; }
        public byte DriverTypePro { get; set; }
        public string DriverChipVersion { get; set; }

        public ModuleDecodeType DecType { get; set; }
        public byte DecodeTypePro { get; set; }

        public ModuleScanType ScanType { get; set; }
        public ModuleOEPolarityType OEPolarity { get; set; }

        public DateTime ModifiedTime { get; set; }
        public CabinetFileStatus Status { get; set; }
        /// <summary>
        /// Status and NewState are independent properties of two different status types; nothing
        /// here keeps them in step.
        /// </summary>
        public Nova.SampleFrameWork.Utilities.NcfPackageUtils.CabinetFileStatusNew NewState { get; set; }

        public ModuleScreenDriverType ScreenDriverType { get; set; }
        public float PointSpacing { get; set; }
        public int AmendmentNum { get; set; }
    }
}
