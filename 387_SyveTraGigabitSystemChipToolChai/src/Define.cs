/*
 * Holds fixed paths, session settings and chip-specific lookup tables for the tool chain. The path
 * properties build folder and file names under the process's current directory each time they are
 * read. Tables keyed by chip id 107 list extended-property routes, pairs that fold per-channel R,
 * G and B routes into one shared route (for instance ScanTypeR/G/B into ScanType), and routes to
 * skip. ProxyAttachSendTagsMap ties six register-buffer tags to SetConfigRegister names.
 * RegAddr02IndexVaildMap gives indices 0 to 6 a predicate testing whether UseRegTagsAddr0x02 holds
 * one of those tags, with indices 5 and 6 testing the same tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    internal static class Define
    {
        /// <summary>
        /// The folder path ends with a backslash so file names append directly; for example, a
        /// current directory of D:\tool gives D:\tool\mldata\.
        /// </summary>
        public static string ChipMLDataFolderName
        {
            get
            {
                // Environment.CurrentDirectory is read on every access, so changing the working
                // directory moves every path built here.
                return Environment.CurrentDirectory + @"\mldata\";
            }
        }

        /// <summary>
        /// This is the chip version list file inside the mldata folder, with no extension.
        /// </summary>
        public static string ChipMLChipListFileName
        {
            get
            {
                return ChipMLDataFolderName + "ChipVersionList";
            }
        }

        /// <summary>
        /// This is the ignore list file, in the same folder and also with no extension.
        /// </summary>
        public static string ChipMLChipIgnoreListFileName
        {
            get
            {
                return ChipMLDataFolderName + "ChipIgnoreVersionList";
            }
        }

        /// <summary>
        /// This is the ML version list file, in the same folder.
        /// </summary>
        public static string ChipMLVersionsFileName
        {
            get
            {
                return ChipMLDataFolderName + "MLVersionList";
            }
        }

        /// <summary>
        /// This separate data\chippackages folder is also under the current directory and also ends
        /// with a backslash.
        /// </summary>
        public static string ChipPackagesFolder
        {
            get
            {
                return Environment.CurrentDirectory + @"\data\chippackages\";
            }
        }

        /// <summary>
        /// The setter is internal, so only this assembly can assign it, and it is null until then.
        /// </summary>
        public static string LanguageFileName
        {
            get; internal set;
        }

        /// <summary>
        /// This follows the same setter rule as LanguageFileName and is null until assigned.
        /// </summary>
        public static string ProxyLangName
        {
            get; internal set;
        }

        /// <summary>
        /// The font is null until it is assigned within the assembly.
        /// </summary>
        public static Font CurrentFont
        {
            get; internal set;
        }

        /// <summary>
        /// Every listed route sits under params_extendproperty and carries an R, G or B suffix or
        /// none. The field is readonly, but the dictionary and its arrays are mutable, so code
        /// elsewhere can still change the entries.
        /// </summary>
        public static readonly Dictionary<int, string[]> BooleanRouteListMap = new Dictionary<int, string[]>
        {
            {
                107, new string[]
                {
                    @"params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnableR", 
                    @"params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnableG", 
                    @"params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnableB", 
                    @"params_extendproperty/EnableCouplingToAdjustR", 
                    @"params_extendproperty/EnableCouplingToAdjustG", 
                    @"params_extendproperty/EnableCouplingToAdjustB",
                    @"params_extendproperty/CouplingEnhancedMode",
                    @"params_extendproperty/EnableToRemoveBadPoints",
                    @"params_extendproperty/IsAdvancedMode"

                }
            }
        };

        // 反序列化阶段IndexFix数值配置
        public static readonly Dictionary<int, Tuple<string, string>[]> SerializePropertyConvs = new Dictionary<int, Tuple<string, string>[]>
        {
            {
                107, new Tuple<string, string>[] 
                {
                    new Tuple<string, string>(@"params_extendproperty/TheFirstSweepDarkCompensationR",  @"params_extendproperty/TheFirstSweepDarkCompensationUpR" ),
                    new Tuple<string, string>(@"params_extendproperty/TheFirstSweepDarkCompensationG",  @"params_extendproperty/TheFirstSweepDarkCompensationUpG" ),
                    new Tuple<string, string>(@"params_extendproperty/TheFirstSweepDarkCompensationB",  @"params_extendproperty/TheFirstSweepDarkCompensationUpB" ),
                    new Tuple<string, string>(@"params_extendproperty/CouplingEnhancedModeR",          @"params_extendproperty/CouplingEnhancedMode" ),
                    new Tuple<string, string>(@"params_extendproperty/CouplingEnhancedModeG",          @"params_extendproperty/CouplingEnhancedMode" ),
                    new Tuple<string, string>(@"params_extendproperty/CouplingEnhancedModeB",          @"params_extendproperty/CouplingEnhancedMode" ),
                    new Tuple<string, string>(@"params_extendproperty/CrossCouplingToAdjustR",        @"params_extendproperty/CrossCouplingToAdjust1R" ),
                    new Tuple<string, string>(@"params_extendproperty/CrossCouplingToAdjustG",        @"params_extendproperty/CrossCouplingToAdjust1G" ),
                    new Tuple<string, string>(@"params_extendproperty/CrossCouplingToAdjustB",        @"params_extendproperty/CrossCouplingToAdjust1B" ),
                    new Tuple<string, string>(@"params_extendproperty/GainR",                         @"params_extendproperty/ChipGainR" ),
                    new Tuple<string, string>(@"params_extendproperty/GainG",                         @"params_extendproperty/ChipGainG" ),
                    new Tuple<string, string>(@"params_extendproperty/GainB",                         @"params_extendproperty/ChipGainB" ),
                    new Tuple<string, string>(@"params_extendproperty/ScanTypeR",                     @"params_extendproperty/ScanType" ),
                    new Tuple<string, string>(@"params_extendproperty/ScanTypeG",                     @"params_extendproperty/ScanType" ),
                    new Tuple<string, string>(@"params_extendproperty/ScanTypeB",                     @"params_extendproperty/ScanType" ),
                    new Tuple<string, string>(@"params_extendproperty/LowAshUniformityR",             @"params_extendproperty/LowAshUniformity" ),
                    new Tuple<string, string>(@"params_extendproperty/LowAshUniformityG",             @"params_extendproperty/LowAshUniformity" ),
                    new Tuple<string, string>(@"params_extendproperty/LowAshUniformityB",             @"params_extendproperty/LowAshUniformity" ),
                    new Tuple<string, string>(@"params_extendproperty/RefreshTheNumberOfClustersR",   @"params_extendproperty/Refresh" ),
                    new Tuple<string, string>(@"params_extendproperty/RefreshTheNumberOfClustersG",   @"params_extendproperty/Refresh" ),
                    new Tuple<string, string>(@"params_extendproperty/RefreshTheNumberOfClustersB",   @"params_extendproperty/Refresh" ),
                    new Tuple<string, string>(@"params_extendproperty/SubFieldsR",                    @"params_extendproperty/SubFields" ),
                    new Tuple<string, string>(@"params_extendproperty/SubFieldsG",                    @"params_extendproperty/SubFields" ),
                    new Tuple<string, string>(@"params_extendproperty/SubFieldsB",                    @"params_extendproperty/SubFields" ),
                    new Tuple<string, string>(@"params_extendproperty/GclkNumR",                      @"params_extendproperty/GclkNum" ),
                    new Tuple<string, string>(@"params_extendproperty/GclkNumG",                      @"params_extendproperty/GclkNum" ),
                    new Tuple<string, string>(@"params_extendproperty/GclkNumB",                      @"params_extendproperty/GclkNum" ),
                    new Tuple<string, string>(@"params_extendproperty/DisplayModeR",                  @"params_extendproperty/DisplayMode" ),
                    new Tuple<string, string>(@"params_extendproperty/DisplayModeG",                  @"params_extendproperty/DisplayMode" ),
                    new Tuple<string, string>(@"params_extendproperty/DisplayModeB",                  @"params_extendproperty/DisplayMode" ),
                    new Tuple<string, string>(@"params_extendproperty/EnergySavingModeR",            @"params_extendproperty/EnergySavingMode" ),
                    new Tuple<string, string>(@"params_extendproperty/EnergySavingModeG",            @"params_extendproperty/EnergySavingMode" ),
                    new Tuple<string, string>(@"params_extendproperty/EnergySavingModeB",            @"params_extendproperty/EnergySavingMode" ),
                    new Tuple<string, string>(@"params_extendproperty/EnableToRemoveBadPointsR",     @"params_extendproperty/EnableToRemoveBadPoints" ),
                    new Tuple<string, string>(@"params_extendproperty/EnableToRemoveBadPointsG",     @"params_extendproperty/EnableToRemoveBadPoints" ),
                    new Tuple<string, string>(@"params_extendproperty/EnableToRemoveBadPointsB",     @"params_extendproperty/EnableToRemoveBadPoints" ),
                    new Tuple<string, string>(@"params_extendproperty/GclkFreqPR",                    @"params_extendproperty/GclkFreqP"),
                    new Tuple<string, string>(@"params_extendproperty/GclkFreqPG",                    @"params_extendproperty/GclkFreqP"),
                    new Tuple<string, string>(@"params_extendproperty/GclkFreqPB",                    @"params_extendproperty/GclkFreqP"),
                    new Tuple<string, string>(@"params_extendproperty/GclkFreqMR",                    @"params_extendproperty/GclkFreqM"),
                    new Tuple<string, string>(@"params_extendproperty/GclkFreqMG",                    @"params_extendproperty/GclkFreqM"),
                    new Tuple<string, string>(@"params_extendproperty/GclkFreqMB",                    @"params_extendproperty/GclkFreqM"),
                    new Tuple<string, string>(@"params_extendproperty/GclkFreqNR",                    @"params_extendproperty/GclkFreqN"),
                    new Tuple<string, string>(@"params_extendproperty/GclkFreqNG",                    @"params_extendproperty/GclkFreqN"),
                    new Tuple<string, string>(@"params_extendproperty/GclkFreqNB",                    @"params_extendproperty/GclkFreqN")
                }
            }
        };

        // 反序列化时忽略的属性配置
        public static readonly Dictionary<int, IEnumerable<string>> IgnoreSerializePropertyMap = new Dictionary<int, IEnumerable<string>>
        {
            {
                107, new string[] 
                {
                    @"params_extendproperty/CouplingToAdjustR",
                    @"params_extendproperty/CouplingToAdjustG",
                    @"params_extendproperty/CouplingToAdjustB"
                }
            }
        };

        // 代理写入值Tags关系
        public static readonly Dictionary<string, string> ProxyAttachSendTagsMap = new Dictionary<string, string>
        {
            { "SendRegBufferAddr0x0200008D", "SetConfigRegister"},
            { "SendRegBufferAddr0x020000EA", "SetConfigRegisterWrite2"},
            { "SendRegBufferAddr0x02000071", "SetConfigRegisterWrite3"},
            { "SendRegBufferAddr0x020000F5", "SetConfigRegisterWrite4"},
            { "SendRegBufferAddr0x02000158", "SetConfigRegisterWrite5"},
            { "SendRegBufferAddr0x0200015E", "SetConfigRegisterWrite6"},
        };

        // ScanBoardProperty 属性中寄存器地址0x02 使用下标 与属性依赖Tag 关系
        public static readonly Dictionary<int, Predicate<IChipDomainProperties>> RegAddr02IndexVaildMap = new Dictionary<int, Predicate<IChipDomainProperties>>
        {
            {0, x=>x.UseRegTagsAddr0x02.Contains("SendRegBufferAddr0x0200008D")},
            {1, x=>x.UseRegTagsAddr0x02.Contains("SendRegBufferAddr0x020000EA")},
            {2, x=>x.UseRegTagsAddr0x02.Contains("SendRegBufferAddr0x02000071")},
            {3, x=>x.UseRegTagsAddr0x02.Contains("SendRegBufferAddr0x020000F5")},
            {4, x=>x.UseRegTagsAddr0x02.Contains("SendRegBufferAddr0x02000158")},
            {5, x=>x.UseRegTagsAddr0x02.Contains("SendRegBufferAddr0x0200015E")},
            {6, x=>x.UseRegTagsAddr0x02.Contains("SendRegBufferAddr0x0200015E")},
        };

        /// <summary>
        /// This is a List rather than an array, so entries can be added at run time; it holds a
        /// single step name.
        /// </summary>
        public static readonly List<string> ScannerPropertyAccessorStepList = new List<string>
        {
            "SpeSend20552065",
        };

        //方便属性批量处理
        public static readonly string[] RGBStrArr = new string[] { "R", "G", "B" };

        /// <summary>
        /// This lists chip ids that need old-chip adaptation. It holds only 107, the same key used
        /// by the route and serialization tables above.
        /// </summary>
        public static readonly List<int> NeedAdaptOldChipList = new List<int>
        {
            107
        };

        /// <summary>
        /// 芯片属性枚举类型映射表
        /// </summary>
        public static readonly Dictionary<string, Type> EnumTypeMap = new Dictionary<string, Type>
        {
            { "ScanType", typeof(ScanType)},
            { "DetectType", typeof(DetectPointType)},
            { "Threshold", typeof(ThresholdType)}
        };
    }
}
