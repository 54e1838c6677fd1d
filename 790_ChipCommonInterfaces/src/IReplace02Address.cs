namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip that edits the scan board's 0x200 parameter block before it is sent.
    /// </summary>
    public interface IReplace02Address
    {
        void IReplace02Address(ref byte[] data, bool isSmartMode = false);
    }
}
