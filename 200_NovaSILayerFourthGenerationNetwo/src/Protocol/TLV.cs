/*
 * Encodes one tag-length-value entry as a 4-byte little-endian tag, a 2-byte little-endian length
 * and the value bytes, and decodes the same layout. FromBytes returns the number of bytes
 * consumed. It returns 0 when the buffer is too short for the header or for the declared value,
 * which leaves a new instance's Length at 0. That zero length is how CmdPackage stops scanning.
 */
using System;

using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;

namespace Nova.SILayer.FourthGenerationNetworkLayer.Protocol
{
    public class TLV : IByteArraySerializer
    {
        UInt32 _tag;
        UInt16 _length;
        byte[] _value;

        public UInt32 Tag { get { return _tag; } }

        public UInt16 Length { get { return _length; } }

        public byte[] Value { get { return ArrayUtils.Copy(_value); } }
        

        public TLV(UInt32 tag = 0, byte[] value = null)
        {
            _tag = tag;
            if (value == null)
            {
                _value = new byte[0];
                _length = 0;
            }
            else
            {
                _value = ArrayUtils.Copy(value);
                // The cast keeps only the low 16 bits, so a 70000-byte value records length 4464,
                // though ToBytes still writes all 70000 bytes.
                _length = (UInt16)_value.Length;
            }
        }

        public override string ToString()
        {
            bool tooLong = false;
            int numCanDisp = _value.Length;
            // The display is capped at MaxValueDisplayLength bytes, with a trailing ellipsis.
            if (numCanDisp > EtherProtocolConstants.MaxValueDisplayLength)
            {
                numCanDisp = EtherProtocolConstants.MaxValueDisplayLength;
                tooLong = true;
            }
            byte[] value = ArrayUtils.Slice(_value, 0, numCanDisp);
            string valueStr = tooLong ? "tag=0x%08x length=%d value=%s..." : "tag=0x%08x length=%d value=%s";

            return StringUtils.Fmt(valueStr, _tag, _length, ConvertsUtils.ByteArrayToHexString(value));

        }

        public byte[] ToBytes()
        {
            byte[] tagByte = new byte[6] { (byte)((_tag >> 0) & 0xff), (byte)((_tag >> 8) & 0xff), (byte)((_tag >> 16) & 0xff), (byte)((_tag >> 24) & 0xff), (byte)(_length & 0xff), (byte)((_length >> 8) & 0xff), };

            int totalLength = tagByte.Length + _value.Length;
            byte[] resultArr = new byte[totalLength];
            ArrayUtils.Copy(tagByte, tagByte.Length, resultArr, 0);
            ArrayUtils.Copy(_value, _value.Length, resultArr, tagByte.Length);

            return resultArr;
        }


        public int FromBytes(byte[] arr)
        {
            if (arr == null || arr.Length == 0)
            {
                return 0;
            }

            if (arr.Length < 6)
            {
                return 0;
            }

            int totalLength = arr.Length;

            int length = arr[4] | (arr[5] << 8);

            // The declared value must fit after the 6-byte header. For example, 01 00 00 00 02 00
            // AA BB gives tag 1, length 2 and value AA BB, and returns 8. Dropping the final BB
            // returns 0 and leaves the fields unchanged.
            if (length + 2 + 4 > totalLength)
            {
                return 0;
            }

            _tag = (uint)(arr[0] | (arr[1] << 8) | (arr[2] << 16) | (arr[3] << 24));
            _length = (ushort)(arr[4] | (arr[5] << 8));

            _value = ArrayUtils.Slice(arr, 6, 6 + _length);

            return 6 + _length;
        }
    }
}
