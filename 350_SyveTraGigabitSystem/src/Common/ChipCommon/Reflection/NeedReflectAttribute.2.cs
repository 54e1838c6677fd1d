/*
 * Marker attribute carrying no data, meaningful only by its presence.
 */
using System;

namespace SyveTra.GigabitSystem.Common.ChipCommon.Reflection
{
    public class NeedReflectAttribute : Attribute
    {
        public NeedReflectAttribute() {}
    }
}
