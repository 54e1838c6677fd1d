/*
 * Holds shared static tables and two helpers of the partial CustomTransform class.
 * GetIrCabinetConnectModuleCount walks an irregular cabinet's module list and turns its highest
 * group index into a group count through RealDataGroupToLogical. It then returns how many module
 * entries land on the busiest group. IsSupport3D is a fixed lookup of model IDs. The replacement
 * maps pair chip property names, chip types and decode parameter names with substitutes; their
 * references are readonly and set once when the type initializes.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        //默认为25
        private static int _decodeDefalutBlankTime = 25;

        public static int chipChannelCount = 16;

        private static XmlSerializer _xmls = null;
        private static XmlSerializer _xmls2 = null;
        private static XmlSerializer xmls2022 = null;

        private static readonly string FILE_RCFGX = "rcfgx";
        private static readonly string FILE_RCFG = "rcfg";
        private static readonly string PROGRAM_VERSION = "V2.0";

        //名称临时变动，刷FW/SW需要修改为芯片原名 -- Begin
        private static readonly Dictionary<string, string> JunkChipNameReplaceChipPropertyMap =
            new Dictionary<string, string>()
            {
                {"ChipICN2065RGBVExtendProperty", "ChipICND2055RGBVExtendProperty"},
            };

        /// <summary>
        /// Each entry pairs a source ChipType with its substitute and an integer; the list holds a
        /// single entry here.
        /// </summary>
        private static readonly List<Tuple<ChipType, ChipType, int>> JunkChipNameReplaceMap =
            new List<Tuple<ChipType, ChipType, int>>()
            {
                new Tuple< ChipType, ChipType, int>(ChipType.Chip_ICN2065, ChipType.Chip_ICND2055, 1),
            };

        private static readonly Dictionary<string, string> JunkChipNameReplaceDeocdePropertyMap =
            new Dictionary<string, string>()
            {
                {"ChipICND2018DecodeParam", "ChipICND2018NDDecodeParam"},
            };

        //名称临时变动，刷FW/SW需要修改为芯片原名 -- End

        public static int GetIrCabinetConnectModuleCount(ScanBoardProperty scanBdProperty)
        {
            // A missing property or an empty module list gives 1 rather than 0.
            if (scanBdProperty == null || (scanBdProperty.IrCabinetProp.ModuleListInCabinet?.Count ?? 0) == 0)
            {
                return 1;
            }
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList =
                scanBdProperty.IrCabinetProp.ModuleListInCabinet;
            bool isDExtendModeGroup = scanBdProperty.IsDExtendMode;
            bool isSymmetricalOutputMode = scanBdProperty.IsSymmetricalOutputMode;
            bool twentyDataGroupEnable = scanBdProperty.TwentyDataGroupEnable;
            ScreenDriveType screenDriveType = scanBdProperty.StandardLedModuleProp.ScreenDriveType;
            int groupCount = 0;
            foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet info in scanBdProperty.IrCabinetProp.ModuleListInCabinet)
            {
                // The group count is the largest group index of any module plus one. Every module
                // needs at least one group entry, because Max on an empty sequence throws. E.g.
                // modules with indices {0, 2} and {1} give 3.
                groupCount = Math.Max(groupCount, info.GroupInfoInCabinet.Max(b => b.groupIndex) + 1);
            }
            int irCabinetHardwareGroupCount = RealDataGroupToLogical(groupCount, isDExtendModeGroup,
                isSymmetricalOutputMode, twentyDataGroupEnable, screenDriveType);
            int[] groupConnectCount = new int[irCabinetHardwareGroupCount];
            for (int i = 0; i < moduleList.Count; i++)
            {
                for (int j = 0, moduleGroupCount = moduleList[i].GroupInfoInCabinet.Count; j < moduleGroupCount; j++)
                {
                    int groupIndex = moduleList[i].GroupInfoInCabinet[j].groupIndex;
                    // Indices outside the converted count are skipped, so a conversion that
                    // shrinks the count drops those entries instead of overrunning the array.
                    if (groupIndex >= 0 && groupIndex < irCabinetHardwareGroupCount)
                    {
                        groupConnectCount[groupIndex] += 1;
                    }
                }
            }

            // The result is the largest per-group tally. If the count stays 2 and the modules list
            // groups {0, 1} and {0}, the tallies are [2, 1] and 2 is returned. A converted count
            // of 0 leaves an empty array, on which Max throws.
            return groupConnectCount.Max();
        }

        /// <summary>
        /// Returns true only for the model IDs listed in the switch and false for any other value.
        /// </summary>
        public static bool IsSupport3D(int modalID)
        {
            switch (modalID)
            {
                case 4357:
                case 4878:
                case 4365:
                case 4373:
                case 4876:
                case 4866:
                case 4355:
                case 4362:
                case 8451:
                case 8452:
                case 8466:
                case 8453:
                case 4368:
                case 4370:
                case 8477:
                case 4371:
                case 31562:
                case 31567:
                case 37185:
                case 36938:
                case 33280:
                case 33281:
                case 31560:
                case 36936:
                case 31558:
                case 36934:
                case 4480:
                    return true;
            }

            return false;
        }
    }
}
