/*
 * Holds the key strings looked up in configuration files for version info, regular and irregular
 * cabinets, modules, brightness and timed properties, together with an enum of numbered positions
 * for each set that ends in an EndFlag member, plus a plain VersionInfo holder of file names and
 * models. The string arrays are static and can be changed at run time. Nothing ties an enum value
 * to an array slot, so code that indexes an array with an enum depends on both keeping the same
 * order.
 */
namespace Nova.DMLayer.Object.Program
{
    /// <summary>
    /// 公用常量及数据结构
    /// </summary>
    public class CommonData
    {
        /// <summary>
        /// 文件中关键字
        /// </summary>
        public static string[] VersionInfoField = { "Name", "SenderMCU", "SenderFPGA","SenderAnotherFPGA", "ScanBoardFPGA", "ScanBoardModel", "SenderModel" ,"ModuleMCU", "ScanBoardMCU", "ScanBoardMCUModel", "ScanBoardFontLib"};

        /// <summary>
        /// 文件中关键字
        /// </summary>
        public static string[] RegularCabinetField = { "Name", "Width", "Height", "ModColsInCabinet", "ModRowsInCabinet", "PointTableData", "ModCascadeType", "Module" };

        /// <summary>
        /// Keys for irregular cabinets; the seven entries follow IrRegularCabinetIndex values 0 to
        /// 6, and that enum's pump members have no key in this array.
        /// </summary>
        public static string[] IrRegularCabinetField = { "Name", "Width", "Height", "PhysicalDataGroupNum", "MaxSumOfScanPointInGroup", "PointTableData", "ModuleList" };

        /// <summary>
        /// Keys for each module entry of an irregular cabinet, in the same order as
        /// IrRegularCabinetModuleIndex, whose EndFlag of 3 equals the entry count.
        /// </summary>
        public static string[] IrRegularCabinetModuleField = { "ModuleGroupInCabinet", "ModuleSize", "ModulePosition" };

        /// <summary>
        /// 文件中关键字
        /// </summary>
        public static string[] ModuleField = { "Name", "PixelCols", "PixelRows", "DataDirectType", "DriverChipType", "DecType", "OEPolarity", "ScanType", "TotalPointInTable", "DataGroup", "PointTableData", "DataGroupSequence", "ScanABCDCode", "RGBCode", "RowsCtrlByDataGroup" };

        /// <summary>
        /// 文件中关键字
        /// </summary>
        public static string[] BrightInfoField = { "RedGain", "GreenGain", "BlueGain", "RedBright", "GreenBright", "BlueBright" };

        /// <summary>
        ///  文件中关键字
        /// </summary>
        public static string[] PropertyName = { "Time", "Bright", "Gamma", "ColorTemp", "EndFlg" };

        /// <summary>
        /// 文件中关键字
        /// </summary>
        public static string[] ChildPropertyName = { "Enable", "Value", "RedTableData" };

        /// <summary>
        /// Members after EndFlag continue at 7 to 11, so EndFlag is not the highest value of this
        /// enum, and a loop bounded by it stops before SenderAnotherFPGA and the later members.
        /// </summary>
        public enum VersionInfoIndex
        {
            Name = 0,
            SenderMCU = 1,
            SenderFPGA = 2,
            ScanBoardFPGA = 3,
            ScanBoardModel = 4,
            SenderModel = 5,
            EndFlag = 6,

            /// <summary>
            /// 2013-12-7新添
            /// </summary>
            SenderAnotherFPGA = 7,


            /// <summary>
            ///  用于模组MCU升级
            /// </summary>
            ModuleMCU = 8,


            /// <summary>
            ///  用于接收卡MCU升级
            /// </summary>
            ScanBoardMCU = 9,

            ScanBoardMCUModel = 10,

            /// <summary>
            /// 2013-12-7新添
            /// </summary>
            ScanBoardFontLib = 11

        };

        /// <summary>
        /// Values 0 to 7 follow the order of RegularCabinetField, and EndFlag equals its length of
        /// 8.
        /// </summary>
        public enum RegularCabinetIndex
        {
            Name = 0,
            Width = 1,
            Height = 2,
            ModColsInCabinet = 3,
            ModRowsInCabinet = 4,
            PointTableData = 5,
            ModCascadeType = 6,
            Module = 7,
            EndFlag = 8,
        };

        public enum IrRegularCabinetIndex
        {
            Name = 0,
            Width = 1,
            Height = 2,
            PhysicalDataGroupNum = 3,
            MaxSumOfScanPointInGroup = 4,
            PointTableData = 5,
            ModuleList = 6,
            /// <summary>
            /// Unnumbered members take the next value after ModuleList = 6, so pumpGroupsLines is
            /// 7, PumpWidthReduction 8, PumpHeightReduction 9 and EndFlag 10; inserting a member
            /// above them shifts all four.
            /// </summary>
            pumpGroupsLines,//泵浦开启组数
            PumpWidthReduction,//泵浦屏宽度减少量
            PumpHeightReduction,//泵浦屏高度减少量
            EndFlag,
        };

        public enum IrRegularCabinetModuleIndex
        {
            ModuleGroupInCabinet = 0,
            ModuleSize = 1,
            ModulePosition = 2,
            EndFlag = 3
        };

        /// <summary>
        /// Values 0 to 14 follow ModuleField's order, and EndFlag 15 equals its length.
        /// </summary>
        public enum ModuleIndex
        {
            Name = 0,
            PixelCols = 1,
            PixelRows = 2,
            DataDirectType = 3,
            DriverChipType = 4,
            DecType = 5,
            OEPolarity = 6,
            ScanType = 7,
            TotalPointInTable = 8,
            DataGroup = 9,
            PointTableData = 10,
            DataGroupSequence = 11,
            ScanABCDCode = 12,
            RGBCode = 13,
            RowsCtrlByDataGroup = 14,
            EndFlag = 15,
        };

        /// <summary>
        /// BrightInfoField has six keys, matching RedGain through BlueBright, with EndFlag 6 as the
        /// count.
        /// </summary>
        public enum BrightInfoIndex
        {
            RedGain = 0,
            GreenGain = 1,
            BlueGain = 2,
            RedBright = 3,
            GreenBright = 4,
            BlueBright = 5,
            EndFlag = 6
        };

        /// <summary>
        /// Here EndFlag 4 names a real key: PropertyName holds "EndFlg" at index 4, so that array
        /// has five entries rather than four.
        /// </summary>
        public enum PropertyNameIndex
        {
            Time = 0,
            Bright = 1,
            Gamma = 2,
            ColorTemp = 3,
            EndFlag = 4
        }

        /// <summary>
        /// Enable, Value and RedTableData follow ChildPropertyName's order, and EndFlag 3 is its
        /// length.
        /// </summary>
        public enum ChildPropertyNameIndex
        {
            Enable = 0,
            Value = 1,
            RedTableData = 2,
            EndFlag = 3
        }
    }

    /// <summary>
    /// 版本信息结构体
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// Public fields with no defaults, so any field not assigned stays null.
        /// </summary>
        public string Name;
        public string SenderMCUFileName;
        public string SenderFPGAFileName;
        public string SenderAnotherFPGAFileName;
        public string ScanBoardFPGAFileName;
        public string ScanBoardModel;
        public string SenderModel;
        public string ModuleMCUFileName;
        public string ScanBoardMCUFileName;
        public string ScanBoardMCUModel;
        public string ScanBoardFontLib;
    }
}
