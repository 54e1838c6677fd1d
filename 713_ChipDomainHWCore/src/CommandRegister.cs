namespace ChipDomainHWCore
{
    /// <summary>
    /// Command byte of a register access request; the request carries it in its source-address
    /// byte.
    /// </summary>
    public enum CommandRegister : byte
    {
        /// <summary>
        /// Register read: 254, the byte ReadScanBoardParametersNew.ReadScanner_SpecialGroupRegister
        /// sends in the same place for the same read.
        /// </summary>
        CR_READ = 254,
    }
}
