namespace Nova.SampleFrameWork.Utilities.CRC
{
    /// <summary>
    /// CRC-32 (the IEEE 802.3 / zip polynomial, reflected, initial value and final XOR all ones)
    /// over the bytes given to Crc, one call after another; Value is the checksum so far.
    /// </summary>
    public class CRC32Utils
    {
        private static readonly uint[] Table = MakeTable();

        private uint _crc = 0xFFFFFFFF;

        public uint Value
        {
            get { return _crc ^ 0xFFFFFFFF; }
        }

        public void Crc(byte[] data)
        {
            uint crc = _crc;
            foreach (byte b in data)
            {
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            _crc = crc;
        }

        private static uint[] MakeTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }
    }
}
