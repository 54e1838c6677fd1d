namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The scan-board defaults the MBI5759B wizard (219) fills in. Where the board keeps a default of its
    /// own (ScanBoardProperty's field values, the 064 defaults) the constant takes it; the others are
    /// placeholders after the chip siblings (the driver function is the chip info's 35).
    /// </summary>
    public partial class ConstValue
    {
        public const int BRIGHTNESS_MAX = 255;
        public const byte DEFAULT_C_LINEBLANKVOLTAGE = 0x02;
        public const byte DEFAULT_C_STARTSCAN1 = 15;
        public const byte DEFAULT_C_STARTSCAN2 = 31;
        public const byte DEFAULT_C_STARTSCAN3 = 47;
        public const byte DEFAULT_C_STARTSCAN4 = 63;
        public const int DEFAULT_MODULE_COLS = 1;
        public const int DEFAULT_MODULE_ROWS = 1;
        public const int DEFAULT_NEW_PHYSICALGROUBNUM = 16;             // placeholder (the 32 of the 138-coupled drive otherwise)
        public const byte DEFAULT_DATADEPTH = GRAY_DEPTH_DEFAULT;
        public const int DEFAULT_SFPNUMBER = SUB_FIELDS_DEFAULT;
        public const GrayModeType DEFAULT_GRAY_MODE = GrayModeType.Much_SubField;
        public const GrayRealizeType DEFAULT_GRAY_REALIZE = GrayRealizeType.Dot_Correction;
        public const int DEFAULT_CUTLINE = 3;
        public const int DEFAULT_LINETIME = 5;
        public const byte DEFAULT_BLINK_MODE = 35;
        public const byte DEFAULT_FULLROW = 16;                         // placeholder: all rows in one field, as the siblings
        public const byte DEFAULT_SCAN_DIVD = 32;                       // placeholder: rows per data group at 1/32 scan
        public const int DEFAULT_CONTROLREFRESH_RATE_FOR_AUTOSET = 1;   // placeholder: the fewest refreshes when the units run short
        public const float DEFAULT_C_CONTROLREFRESH_60HZ = 60f;
    }
}
