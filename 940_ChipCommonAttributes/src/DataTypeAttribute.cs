using System;
using ChipCommon.Enums;

namespace ChipCommon.Attributes
{
    /// <summary>
    /// Marks a chip's list property with the kind of data it holds (parameters, registers,
    /// decode registers, data-group extension).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DataTypeAttribute : Attribute
    {
        public DataTypeAttribute(DataTypeEnum dataTypeEnum)
        {
            DataTypeEnum = dataTypeEnum;
        }

        public DataTypeEnum DataTypeEnum { get; set; }
    }
}
