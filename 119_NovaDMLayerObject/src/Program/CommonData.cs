/*
 * Holds the field-name string tables for regular and irregular cabinets, modules, brightness info,
 * calibration-file properties and version info. Each table is paired with an enum whose members
 * name positions in it, so code can index a table by enum value. Nothing links an array to its
 * enum, so renaming, adding or reordering an entry in one needs the matching change in the other.
 * In most pairs the enum ends with an EndFlag member whose value equals the array length and can
 * serve as a count.
 */
using System;

namespace Nova.DMLayer.Object.Program
{
    public class CommonData
    {
        /// <summary>
        /// Members 0 to 7 follow RegularCabinetField in order. EndFlag is 8, that array's length.
        /// </summary>
        public enum RegularCabinetIndex
        {
            Name,
            Width,
            Height,
            ModColsInCabinet,
            ModRowsInCabinet,
            PointTableData,
            ModCascadeType,
            Module,
            EndFlag
        }

        /// <summary>
        /// Entries sit at the positions given by IrRegularCabinetModuleIndex, whose EndFlag is 3.
        /// </summary>
        public static string[] IrRegularCabinetModuleField = new string[]
        {
            "ModuleGroupInCabinet",
            "ModuleSize",
            "ModulePosition"
        };

        //常规箱体字段
        public static string[] RegularCabinetField = new string[] {
            "Name",
            "Width",
            "Height",
            "ModColsInCabinet",
            "ModRowsInCabinet",
            "PointTableData",
            "ModCascadeType",
            "Module"
        };


        //异形箱体字段
        public static string[] IrRegularCabinetField = new string[] {
            "Name",
            "Width",
            "Height",
            "PhysicalDataGroupNum",
            "MaxSumOfScanPointInGroup",
            "PointTableData",
            "ModuleList"
        };


        //组成箱体分块的模组的属性
        public static string[] ModuleField = new string[] {
            "Name",
            "PixelCols",
            "PixelRows",
            "DataDirectType",
            "DriverChipType",
            "DecType",
            "OEPolarity",
            "ScanType",
            "TotalPointInTable",
            "DataGroup",
            "PointTableData",
            "DataGroupSequence",
            "ScanABCDCode",
            "RGBCode",
            "RowsCtrlByDataGroup"
        };

        //亮度信息的字段成员
        public static string[] BrightInfoField = new string[]
        {
            "RedGain",
            "GreenGain",
            "BlueGain",
            "RedBright",
            "GreenBright",
            "BlueBright"
        };

        //校正文件属性集合
        public static string[] PropertyName = new string[]
        {
            "Time",
            "Bright",
            "Gamma",
            "ColorTemp",
            "EndFlg"
        };

        //校正文件属性项信息
        public static string[] ChildPropertyName = new string[]
        {
            "Enable",
            "Value",
            "RedTableData"
        };

        /// <summary>
        /// 版本信息文件属性
        /// </summary>
        public static string[] VersionInfoField = new string[]
        {
            "Name",
            "SenderMCU",
            "SenderFPGA",
            "SenderAnotherFPGA",
            "ScanBoardFPGA",
            "ScanBoardModel",
            "SenderModel",
            "ModuleMCU",
            "ScanBoardMCU",
            "ScanBoardMCUModel",
            "ScanBoardFontLib"
        };

        /// <summary>
        /// Matches PropertyName entry for entry. There the fifth string is spelled EndFlg, so
        /// EndFlag (4) indexes that string rather than giving the count.
        /// </summary>
        public enum PropertyNameIndex
        {
            Time,
            Bright,
            Gamma,
            ColorTemp,
            EndFlag
        }

        /// <summary>
        /// Follows ChildPropertyName. EndFlag is 3, that array's length.
        /// </summary>
        public enum ChildPropertyNameIndex
        {
            Enable,
            Value,
            RedTableData,
            EndFlag
        }

        public enum BrightInfoIndex
        {
            RedGain,
            GreenGain,
            BlueGain,
            RedBright,
            GreenBright,
            BlueBright,
            EndFlag
        }

        /// <summary>
        /// Members 0 to 14 follow ModuleField in order. EndFlag is 15, that array's length.
        /// </summary>
        public enum ModuleIndex
        {
            Name,
            PixelCols,
            PixelRows,
            DataDirectType,
            DriverChipType,
            DecType,
            OEPolarity,
            ScanType,
            TotalPointInTable,
            DataGroup,
            PointTableData,
            DataGroupSequence,
            ScanABCDCode,
            RGBCode,
            RowsCtrlByDataGroup,
            EndFlag
        }

        /// <summary>
        /// The first seven members follow IrRegularCabinetField. pumpGroupsLines,
        /// PumpWidthReduction and PumpHeightReduction (7 to 9) have no string in that array, so
        /// EndFlag is 10 while the array holds seven names.
        /// </summary>
        public enum IrRegularCabinetIndex
        {
            Name,
            Width,
            Height,
            PhysicalDataGroupNum,
            MaxSumOfScanPointInGroup,
            PointTableData,
            ModuleList,
            pumpGroupsLines,
            PumpWidthReduction,
            PumpHeightReduction,
            EndFlag
        }

        public enum IrRegularCabinetModuleIndex
        {
            ModuleGroupInCabinet,
            ModuleSize,
            ModulePosition,
            EndFlag
        }

        /// <summary>
        /// EndFlag is 6 here and is followed by five more members numbered 7 to 11. The member
        /// order also differs from VersionInfoField; for example, ScanBoardFPGA is 3, while that
        /// array holds SenderAnotherFPGA at index 3.
        /// </summary>
        public enum VersionInfoIndex
        {
            Name,
            SenderMCU,
            SenderFPGA,
            ScanBoardFPGA,
            ScanBoardModel,
            SenderModel,
            EndFlag,
            SenderAnotherFPGA,
            ModuleMCU,
            ScanBoardMCU,
            ScanBoardMCUModel,
            ScanBoardFontLib,
        }
    }
}
