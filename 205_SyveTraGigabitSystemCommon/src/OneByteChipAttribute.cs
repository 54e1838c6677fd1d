/*
 * An attribute with no members, so it carries information only by being present on a target.
 */
namespace SyveTra.GigabitSystem.Common
{
    using System;

    public class OneByteChipAttribute : Attribute
    {
        // Methods
        public OneByteChipAttribute()
        {
        }
    }
}
