namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Defaults the CFD455C auto-set (064) writes into a new scan-board setting. Where a
    /// ScanBoardProperty field of the same meaning has an initial value, the constant takes it;
    /// the values marked "placeholder" are not given anywhere in the tree.
    /// </summary>
    public partial class ConstValue
    {
        public const ulong DEFAULT_SCAN_MODE = 0xFEDCBA9876543210;      // placeholder: ABCD lines in order, 4 bits each
        public const int DEFAULT_RGB_SEQUENCE = 0x24;                   // placeholder: R, G, B in order, 2 bits each
        public const int DEFAULT_SERIAL_RGB_SEQUENCE = 0x24;            // placeholder: R, G, B in order, 2 bits each
        public const uint DATAGROUP_SEQUENCE = 0x76543210;              // placeholder: data groups in order, 4 bits each
        public const int DEFAULT_SCANTYPE_COUNT = 64;                   // placeholder: scan types offered, 1..64
        public const int DEFAULT_DATAGROUP_COUNT = 16;                  // placeholder: rows shown on the wizard pages
        public const byte MBI5152_DELTA_H_DEFAULT_DHT = 3;              // ScanBoardProperty.MBI515xDhT
        public const int DEFAULT_WIDTH = 32;                            // ScanBoardProperty.Width
        public const int DEFAULT_HEIGHT = 16;                           // ScanBoardProperty.Height
        public const int PHYSICAL_DATAGROUP_NUM_DEFAULT = 2;            // ScanBoardProperty.PhysicalDataGroupNum
        public const int TOTALPONTINTABLE_DEFAULT = 128;                // LEDModuleProperty.TotalPointInTable
        public const int POINT_NUM_EVERY_DRIVER = 32;                   // ScanBoardProperty.PointNumberPerDriver
        public const byte GRAY_DEPTH_DEFAULT = 12;                      // ScanBoardProperty.GrayDepth
        public const int BLANKNUMPER = 25;                              // ScanBoardProperty.BlankUnitNumPerScan
        public const int ROWCHANGEPOINT = 3;                            // ScanBoardProperty.RowChangePoint
        public const ushort GLCKNUMPERSCAN = 4096;                      // ScanBoardProperty.GclkNumPerScan
        public const int SHIFT_UNIT_NUM = 32;                           // ScanBoardProperty.ShiftUnitNum
        public const int TOTAL_UNIT_NUM = 267;                          // ScanBoardProperty.TotalUnitNum
        public const int LIGHT_TIME_RATIO_DEFAULT = 100;                // ScanBoardProperty.LightTimeRatio
        public const int LIGHT_TIME_DEFAULT = 2650;                     // ScanBoardProperty.LightTime
        public const byte DCLK_UNIT_CYCLE_DEFAULT = 10;                 // ScanBoardProperty.DclkUnitCycle
        public const byte DCLK_PHASE_DEFAULT = 2;                       // ScanBoardProperty.DclkPhase
        public const byte DCLK_HIGH_DEFAULT = 5;                        // ScanBoardProperty.DclkHigh
        public const byte GCLK_RATE_DEFAULT = 10;                       // ScanBoardProperty.GCLKRate
        public const byte GCLK_PHASE_DEFAULT = 5;                       // ScanBoardProperty.GCLKPhase
        public const byte GCLK_DUTY_DEFAULT = 5;                        // ScanBoardProperty.GCLKDuty
        public const int SUB_FIELDS_DEFAULT = 4;                        // ScanBoardProperty.SubFields
        public const ushort TOTAL_GCL_UNIT_NUM = 4096;                  // ScanBoardProperty.TotalGclkUnitNumPerScan
        public const int CTRL_END_POINT_DEFAULT = 20;                   // ScanBoardProperty.CtrlEndPoint
        public const byte ADDR_EXTEND_TYPE_DEFAULT = 5;                 // ScanBoardProperty.AddrExtend
        public const byte DEFAULT_GAMMA = 28;                           // ScanBoardProperty.GammaValue
        public const int DEFAULT_RGB_BIRGHTNESS = 255;                  // ScanBoardProperty.Brightness
    }
}
