namespace Nova.Lct.Framework.Common
{
    public static partial class CommonHelper
    {
        /// <summary>
        /// Two bytes read back from a card, high byte first (e.g. the display adjustment's drive gain).
        /// </summary>
        public static int BytesToIntTwo(byte[] data)
        {
            return (data[0] << 8) | data[1];
        }

        /// <summary>
        /// The sending card's PQ mode byte: 0x58 (ST2084) and 0x78 (ST2086) as read, anything else 0xFF (unknown),
        /// the codes of PQMode.
        /// </summary>
        public static byte GetPQMode(byte data)
        {
            return data == 0x58 || data == 0x78 ? data : (byte)0xFF;
        }
    }
}
