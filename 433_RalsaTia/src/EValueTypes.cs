/*
 * Kinds of value a DValue can hold, plus Boolean and Undefined; Int is 0, the default.
 */
using System;

namespace RalsaTia
{
    /// <summary>
    /// 数值类型
    /// </summary>
    public enum EValueTypes
    {
        Int = 0,
        Long,
        Single,
        Double,
        Byte,
        Short,
        UInt,
        UShort,
        ULong,
        Boolean,
        Undefined
    }
}
