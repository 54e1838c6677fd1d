/*
 * Reads and writes the 14-byte Ethernet header: 6 destination bytes, 6 source bytes, then the
 * 2-byte type, which both methods handle low byte first.
 */
using System;
using System.Linq;

using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;


using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;

namespace Nova.SILayer.FourthGenerationNetworkLayer.Protocol
{
    public class EthernetHead : IByteArraySerializer
    {
        byte[] _dst;
        byte[] _src;
        UInt16 _type;
        byte[] _data;

        public EthernetHead()
        {
            _dst = new byte[6];
            _src = new byte[6];
            _type = EtherProtocolConstants.EthernetPacketType;
            _data = new byte[0];
        }

        public int FromBytes(byte[] arr)
        {
            _dst = ArrayUtils.Slice(arr, 0, 6);
            _src = ArrayUtils.Slice(arr, 6, 12);
            // FromBytes assumes at least 14 bytes and returns 14 as the count consumed.
            _type = (UInt16)(arr[12] | (arr[13] << 8));
            return 14;
        }

        public byte[] ToBytes()
        {
            byte[] b = new byte[0];

            // The order matters: destination, then source, then the type's low byte and its high
            // byte.
            b = ArrayUtils.Append(b, _dst);
            b = ArrayUtils.Append(b, _src);
            b = ArrayUtils.Append(b, (byte)(_type & 0xff));
            b = ArrayUtils.Append(b, (byte)((_type >> 8) & 0xff));

            return b;
        }
		
		public override string ToString()
        {
            // MAC bytes are shown through EtherMacStringUtils.MacString, and the type is shown in
            // hexadecimal.
            return StringUtils.Fmt("dst=%s src=%s type=0x%x", EtherMacStringUtils.MacString(_dst), EtherMacStringUtils.MacString(_src), _type);
        }
    }
}
