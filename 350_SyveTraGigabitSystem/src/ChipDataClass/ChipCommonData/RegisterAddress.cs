using System;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// Holds a register address split into two 16-bit halves.
    /// </summary>
    public class RegisterAddress
    {
        public UInt16 HightAddress { get; set; }
        public UInt16 LowAddress { get; set; }

        public RegisterAddress() { }
    }
}
