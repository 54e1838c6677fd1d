using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 采样阈值.
    /// </summary>
    [Serializable]
    public enum ThresholdType
    {
        None = 0,
        // Name the CFD855A chip part (253) uses for no threshold.
        不设置 = None,

        /// <summary>
        /// GradeN equals N; None is 0, the default value.
        /// </summary>
        Grade1 = 1,
        // Name the point-detect part (379) gives the lowest grade (chips without a threshold).
        eThreshold1 = Grade1,

        Grade2 = 2,

        Grade3 = 3,

        Grade4 = 4,

        Grade5 = 5,

        Grade6 = 6,

        Grade7 = 7,

        Grade8 = 8,
        // Name the MY9758A chip part (332) uses for the first threshold grade (of its four).
        ThresholdValue1 = Grade1,
        // Name the SM16259 chip part (033) uses; no code for it was found, so it follows the grades.
        IntensityThreshold = 9,
        // Name the ICND2100 chip part (266) uses; no code for it was found, so it follows the others.
        NtBit2_0_3_30 = 10,
        // Name the TBS5266B chip part (282) uses; no code for it was found, so it follows the others.
        ABSOLUTE_VALUE = 11,
        // Name the HX8863 chip part (193) uses; no code for it was found in the tree, so it is numbered apart.
        Grade_High = 0x1300,
        // Name the MBI5034B chip part (272) gives its unused threshold: the lowest grade.
        Low = Grade1,
        // Name the SM16289 chip part (263) uses for the first threshold grade.
        ONE = Grade1,
    }
}
