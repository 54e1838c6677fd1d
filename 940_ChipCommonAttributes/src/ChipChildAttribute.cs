using System;

namespace ChipCommon.Attributes
{
    /// <summary>
    /// Marks a chip's parameter-set (capability) class with its register page: the full name of
    /// the user control, in the chip's assembly, that edits the chip's registers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ChipChildAttribute : Attribute
    {
        public ChipChildAttribute(string driveUCFullName)
        {
            DriveUCFullName = driveUCFullName;
        }

        public string DriveUCFullName { get; set; }
    }
}
