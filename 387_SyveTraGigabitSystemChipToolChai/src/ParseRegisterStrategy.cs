/*
 * Two internal enums name parsing strategies: RGBV or undefined for RGBV properties, and single or
 * array for registers.
 */
using System;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// 解析RGBV属性策略
    /// </summary>
    internal enum EParseRGBVPropertyStrategy : int
    {
        RGBV = 0,
        Undefined = 1,
    }

    /// <summary>
    /// 解析寄存器策略
    /// </summary>
    internal enum EParseRegistersStrategy : int
    {
        Single = 0,
        Array = 1,
    }
}
