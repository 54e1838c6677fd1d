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

        /// <summary>
        /// The same two words as the scan parameter commands' address (SyveTra.GigabitSystem.Common.RegisterAddress),
        /// so a chip's register address can stand where a command takes that one.
        /// </summary>
        public static implicit operator SyveTra.GigabitSystem.Common.RegisterAddress(RegisterAddress address)
        {
            return address == null ? null : new SyveTra.GigabitSystem.Common.RegisterAddress { HightAddress = address.HightAddress, LowAddress = address.LowAddress };
        }
    }
}
