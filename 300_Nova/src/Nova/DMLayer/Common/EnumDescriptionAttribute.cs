/*
 * Attribute allowed only on fields, such as enum members, that stores a fixed description text for
 * reading back through reflection.
 */
using System;

namespace Nova.DMLayer.Common
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public string Description { get; }

        public EnumDescriptionAttribute(string description)
        {
            Description = description;
        }
    }

}
