using Nova.DMLayer.Common;

namespace Common.SmartSetting.CommonData
{
    /// <summary>
    /// The module description the smart-setting wizard collects step by step and the chip pages
    /// turn into a receiving card (ChipAbstract.UpdateScanBoardParamAfter*; 341's
    /// ConvertAutoSetStepParam fills it from a cabinet-tool scan-board property). Types follow
    /// the LEDModuleObject / ModuleInfo members each value is copied to.
    /// </summary>
    public class AutoSetStepParam
    {
        public const int MaxDataGroup = 64;

        public ModuleChipType ChipType { get; set; }

        public bool IsPWMChip { get; set; }

        public byte DriverTypePro { get; set; }

        public ModuleDecodeType DecodeType { get; set; }

        public byte DecodeTypePro { get; set; }

        public ModuleScreenDriverType ScrDriveType { get; set; }

        public ModuleScanType ScanType { get; set; }

        public ModuleOEPolarityType OEPolarityType { get; set; }

        public ModuleDataDirectionType DataDirectionType { get; set; }

        public bool IsRowLight { get; set; }

        public int PixColsInMod { get; set; }

        public int PixRowsInMod { get; set; }

        /// <summary>Driver chips per colour on one data group.</summary>
        public ushort ChipNumPerColor { get; set; }

        public byte SerialColorNum { get; set; }

        public byte SerialDotsNumPerColor { get; set; }

        /// <summary>Four 2-bit colour codes (bits 0-1 first) of parallel RGB output.</summary>
        public byte ConcurrentRGBCode { get; set; }

        /// <summary>Four 2-bit colour codes (bits 0-1 first) of serial RGB output.</summary>
        public byte SerialRGBCode { get; set; }

        public int Tbs5312ScanNum { get; set; }

        public uint ModuleGroup { get; set; }

        public byte DataGroup { get; set; }

        public byte[] DataGroupSequence { get; set; } = new byte[MaxDataGroup];

        public byte[] RowsCtrlByDataGroup { get; set; } = new byte[MaxDataGroup];

        public byte[] StartPositionOfDataGroup { get; set; } = new byte[MaxDataGroup];

        public int TotalPointInTable { get; set; }

        /// <summary>The module's point table; the chip pages only test it for null.</summary>
        public byte[] PointTable { get; set; }

        public int OneScanLightLines { get; set; }

        public int LightRowsOrColum { get; set; }

        public int EnterRepeatTimes { get; set; }

        public int ChannelIndex { get; set; }
    }

    /// <summary>
    /// The wizard's shared state: the parameters of the step being entered and of the one before.
    /// </summary>
    public class SmartSettingConstValue
    {
        private static readonly SmartSettingConstValue instance = new SmartSettingConstValue();

        public static SmartSettingConstValue Instance => instance;

        public AutoSetStepParam NextStepParamInstance { get; set; } = new AutoSetStepParam();

        public AutoSetStepParam LastStepParamInstance { get; set; } = new AutoSetStepParam();
    }
}
