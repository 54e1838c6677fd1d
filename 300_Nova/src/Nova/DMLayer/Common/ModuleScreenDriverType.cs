using System;
using System.ComponentModel;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 模组屏驱动方式
    /// </summary>
    [Serializable]
    public enum ModuleScreenDriverType
    {
        /// <summary>
        /// 0 is default(ModuleScreenDriverType), so an unset field reads as concurrent.
        /// </summary>
        [Description("并行驱动")]
        Concurrent = 0,
        /// <summary>
        /// The value is 5, so 1 to 4 have no member.
        /// </summary>
        [Description("串行驱动")]
        Serial = 5,
        // Names 119 (Nova.DMLayer.Object) uses for the same two drive modes: the normal (constant
        // current, RgbCode) mode is Concurrent, the separated (SerialRGBCode) mode is Serial.
        // NoSkip has no code in the tree, so it is numbered apart.
        NormalMode = Concurrent,
        Normal = Concurrent,
        CommonScreenDriverType = Concurrent,
        ConstantCurrentDriver = Concurrent,
        SeperatedMode = Serial,
        SerialScreenDriver = Serial,
        Serial595 = Serial,
        // The chip pages' (158) name of the parallel (common) drive.
        CommonParallelDrive = Concurrent,
        NoSkip = 0x100,
        // Drive types the scan-board accessor (211) names (GO main drive, four-data CP); no code
        // for them is in the tree, so they are numbered apart.
        GOMain = 0x150,
        FourDataCp = 0x151,
    }
}
