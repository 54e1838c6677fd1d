/*
 * Models one command package: an 8-byte bit-packed header naming the target device, port and
 * module, with a sequence number and an action, followed by any number of TLV entries. ToBytes
 * packs the header little-endian and appends each TLV's bytes. FromBytes reverses this, then peels
 * TLVs off the rest of the buffer until one yields no positive length. Transceiver creates an
 * empty instance for each captured frame and fills it with FromBytes before queuing it by
 * Sequence.
 */
using System;
using System.Linq;

using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;

namespace Nova.SILayer.FourthGenerationNetworkLayer.Protocol
{
    public class CmdPackage : IByteArraySerializer
    {
        byte _deviceType; // 7bit
        UInt16 _deviceIndex; // 12bit
        byte _reserved2; // 3bit
        byte _currentDevice; // 1bit
        byte _portType; // 2bit
        byte _portIndex; // 6bit
        byte _moduleType; // 3bit
        byte _ledModuleIndex; // 5bit
        byte _frameType; // 头结构：0，数据结构：1，返回头结构: 2，返回数据结构: 3
        UInt16 _sequence; // 数据包序列
        byte _action; // 0：发命令， 1：要求回复， 2：回复命令， 3：错误回复
        TLV[] _tlvs;

        long _timestamp;
        public UInt16 Sequence { get { return _sequence; } }
        public byte Action { get { return _action; } }

        public TLV[] Tlvs
        {
            get { return ArrayUtils.CopyRefrence(_tlvs); }
        }

        /// <summary>
        /// Leaves _tlvs null, and ToBytes and ToString iterate it, so fill the instance through
        /// FromBytes first.
        /// </summary>
        public CmdPackage()
        {

        }

        public CmdPackage(TLV[] tlvs, byte deviceType = 0, UInt16 deviceIndex = 0, byte reserved2 = 0, byte currentDevice = 0
            , byte portType = 0, byte portIndex = 0, byte moduleType = 0, byte ledModuleIndex = 0, byte frameType = 0
            , UInt16 sequence = 0, byte action = 0)
        {
            _deviceType = deviceType;
            _deviceIndex = deviceIndex;
            _reserved2 = reserved2;
            _currentDevice = currentDevice;
            _portType = portType;
            _portIndex = portIndex;
            _moduleType = moduleType;
            _ledModuleIndex = ledModuleIndex;
            _frameType = frameType;
            _sequence = sequence;
            _action = action;

            _tlvs = ArrayUtils.CopyRefrence(tlvs);

            _timestamp = DateTime.Now.Ticks;
        }

        public void AddTLV(TLV tlv)
        {
            _tlvs = ArrayUtils.AppendRefrence(_tlvs, tlv);
        }

        public int FromBytes(byte[] arr)
        {
            _timestamp = DateTime.Now.Ticks;

            // A buffer under 8 bytes cannot hold the header, so 0 is returned and only the
            // timestamp changes.
            if (arr == null || arr.Length < 8)
            {
                return 0;
            }

            _deviceType = arr[0];
            // The device index takes byte 1 plus the low nibble of byte 2. For example, bytes BC
            // 2A give 0xABC, bit 4 gives _currentDevice 0, and 0x2A >> 5 gives _reserved2 1.
            _deviceIndex = (UInt16)((arr[1] | (ushort)(arr[2] << 8)) & 0x0fff);
            _currentDevice = (byte)((arr[2] >> 4) & 0x01);
            _reserved2 = (byte)((arr[2] >> 5) & 0x07);
            _portType = (byte)((arr[3] >> 6) & 0x03);
            _portIndex = (byte)(arr[3] & 0x3f);
            _moduleType = (byte)((arr[4] >> 5) & 0x07);
            _ledModuleIndex = (byte)(arr[4] & 0x1f);
            _frameType = arr[5];
            // The sequence is the low 15 bits of bytes 6 and 7, and the action is bit 15 alone, so
            // the action decodes only as 0 or 1. For example, 34 92 gives sequence 0x1234 and
            // action 1.
            _sequence = (UInt16)((arr[6] | (ushort)(arr[7] << 8)) & 0x7fff);
            _action = (byte)((arr[7] >> 7) & 0x0f);

            int index = 8;
            int len = arr.Length;

            TLV[] tlvs = new TLV[0];

            while (index < len)
            {
                var tlv = new TLV();

                var dstArr = ArrayUtils.Slice(arr, index);

                int u = tlv.FromBytes(dstArr);
                // A TLV that fails to parse keeps Length 0, as does a genuinely empty TLV. Either
                // one ends the loop, and the bytes from there on are ignored.
                if (tlv.Length > 0)
                {
                    tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);
                    index += u;
                }
                else
                {
                    break;
                }
            }

            _tlvs = ArrayUtils.CopyRefrence(tlvs);

            // Reports the whole buffer as consumed, even when trailing bytes were skipped.
            return arr.Length;
        }

        public byte[] ToBytes()
        {
            byte[] arr = new byte[8];
            arr[0] = _deviceType;
            arr[1] = (byte)(_deviceIndex & 0xff);
            arr[2] = (byte)((_deviceIndex >> 8) & 0x0f | ((_currentDevice & 0x01) << 4) | ((_reserved2 & 0x07) << 5));
            arr[3] = (byte)((_portType & 0x03) << 6 | (_portIndex & 0x3f));
            arr[4] = (byte)((_moduleType & 0x07) << 5 | (_ledModuleIndex & 0x1f));
            arr[5] = _frameType;
            arr[6] = (byte)(_sequence & 0xff);
            // The byte cast keeps only bit 0 of _action, so action values 2 and 3 are sent as 0
            // and 1.
            arr[7] = (byte)((_sequence >> 8) & 0x7f | (_action << 7));

            foreach (var tlv in _tlvs)
            {
                arr = ArrayUtils.Append(arr, tlv.ToBytes());
            }

            return arr;
        }

        public override string ToString()
        {
            string txtStr = StringUtils.Fmt("sequence=0x%04x action=%d tlvs:\n", _sequence, _action);

            foreach (var tlv in _tlvs)
            {
                txtStr += StringUtils.Fmt("    { %s }\n", tlv.ToString());
            }

            return txtStr;
        }
    }
}
