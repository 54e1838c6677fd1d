namespace ChipDomainHWCore
{
    /// <summary>
    /// Kind of device a request is addressed to (the request's device-type byte).
    /// </summary>
    public enum DesAddrType : byte
    {
        /// <summary>
        /// A receiving (scan) board: 1, the byte ReadScanBoardParametersNew.ReadScanner_SpecialGroupRegister
        /// sends in the same place for the same read.
        /// </summary>
        MT_DES_SCANBOARD = 1,
    }
}
