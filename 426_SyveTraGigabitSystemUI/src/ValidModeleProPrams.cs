/*
 * Holds a static set of module IDs marked as selected in the upgrade program, so membership can be
 * checked by value.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI;

public class ValidModeleProPrams
{
    /// <summary>
    /// 升级程序中选中Model列表
    /// </summary>
    public static HashSet<UInt16> ValidModuleIds = new HashSet<UInt16> {
        24833, 24848, 24838, 24837, 24839, 24841, 4354, 29442, 4355,
        4356, 24850, 24851, 24852, 28930, 28931, 24853, 24854, 24855,
        29192, 29194, 33029, 29187, 29195, 29196, 29197
    };
}
