namespace ChipDomainHWCore
{
    /// <summary>
    /// Access-result byte of a register area request.
    /// </summary>
    public enum RegAreaAccessError : byte
    {
        /// <summary>
        /// No error: 0, the byte ReadScanBoardParametersNew.ReadScanner_SpecialGroupRegister sends
        /// in the same place for the same read.
        /// </summary>
        EA_OK = 0,
    }
}
