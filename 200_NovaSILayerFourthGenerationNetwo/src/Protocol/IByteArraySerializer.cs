namespace Nova.SILayer.FourthGenerationNetworkLayer.Protocol
{
    /// <summary>
    /// A protocol structure that is written to and read from its wire bytes.
    /// </summary>
    public interface IByteArraySerializer
    {
        /// <summary>
        /// Fills the structure from arr and returns the number of bytes read (0 when arr is too
        /// short).
        /// </summary>
        int FromBytes(byte[] arr);

        byte[] ToBytes();
    }
}
