/*
 * Packs and unpacks a 6-byte header. Byte 0 holds the version in its top 3 bits and the protocol
 * in its low 5 bits. Then come the tunnel, reserved and group bytes, then a 13-bit little-endian
 * length that shares byte 5 with a 3-bit priority.
 */
using System;

using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;

namespace Nova.SILayer.FourthGenerationNetworkLayer.Protocol
{
    public class DtpHead: IByteArraySerializer 
    {
        byte _version;
        UInt16 _protocol;
        byte _tunnel;
        UInt16 _length;
        byte _priority;
        byte _reserved;
        byte _group;

        public DtpHead(UInt16 length = 0, byte tunnel = 1, byte priority = 0, UInt16 protocol = 0, byte version = 0, byte reserved = 0, byte group = 0)
        {
            _version = version;
            _protocol = protocol;
            _tunnel = tunnel;
            _reserved = reserved;
            _group = group;
            _length = length;
            // The priority argument is not used; _priority is set to 7, the largest value the
            // 3-bit field holds.
            _priority = 7;
        }

        public int FromBytes(byte[] arr)
        {
            _version = (byte)((arr[0] >> 5) & 0x07);
            _protocol = (UInt16)(arr[0] & 0x1f);
            _tunnel = arr[1];
            _reserved = arr[2];
            _group = arr[3];
            _length = (UInt16)((arr[4] | (arr[5] << 8)) & 0x1fff);
            // The stored length is 2 below the wire value, while ToBytes writes _length as it is.
            // A wire length of 0 or 1 wraps to 65534 or 65535.
            _length -= 2;
            _priority = (byte)((arr[5] >> 5) & 0x0f);
            return 6;
        }

        public byte[] ToBytes()
        {
            byte[] arr = new byte[6];

            arr[0] = (byte)((byte)(_version << 5) | (_protocol & 0x1f));
            arr[1] = _tunnel;
            arr[2] = _reserved;
            arr[3] = _group;
            arr[4] = (byte)(_length & 0xff);
            arr[5] = (byte)((_length >> 8) & 0x1f | (_priority & 0x07) << 5);

            return arr;
        }
		
		public override string ToString()
        {
            return StringUtils.Fmt("version=%d protocol=%d tunnel=%d reserved=%d group=%d length=%d priority=%d", _version, _protocol, _tunnel, _reserved, _group, _length, _priority);
        }
    }
}
