using System;

namespace SyveTra.GigabitSystem.Common.ChipCommon.Reflection
{
    /// <summary>
    /// 反射特性
    /// </summary>
    public class NeedReflectAttribute : Attribute
    {
    }
}
