/*
 * Describes one color channel's gamma: a value kept away from zero and an optional table of
 * unsigned 32-bit entries. The byte methods flatten that table for transfer. ToByte writes four
 * little-endian bytes per entry, TwoToByte writes a chosen number of low bytes per entry, and
 * GetHighByteValue writes only bytes two and three of each entry. CopyTo and Clone copy the value
 * and pass the table through ArrayUtils.Copy.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using System;
using Common.Params;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// 单色gamma类
    /// </summary>
    public class GammaInfo : IDeepCopyReferenceType<GammaInfo>
    {
        /// <summary>
        /// gamma计算出来的值
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public float Value
        {
            // Zero is mapped to 1 on both read and write, so Value never reports 0; the getter
            // check also covers the field's initial value, which is set directly without going
            // through the setter. Any other value, negative included, passes through unchanged.
            get { return _value == 0 ? 1 : _value; }
            set
            {
                _value = value == 0 ? 1 : value;
            }
        }
        private float _value = ConstValueOfScanParams.GammaValue;

        /// <summary>
        /// GAMMA表
        /// </summary>
        public uint[] GammaTable
        {
            // No initializer: the table is null until set. ToByte and TwoToByte return null
            // then; GetHighByteValue reads its Length without a null check.
            get; set;
        }

        /// <summary>
        /// 值拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(GammaInfo obj)
        {
            if (obj == null)
                return false;

            GammaInfo gamma = obj;
            gamma.Value = Value;
            gamma.GammaTable = ArrayUtils.Copy(GammaTable);

            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public GammaInfo Clone()
        {
            var gammaInfo = new GammaInfo();
            if (!CopyTo(gammaInfo))
                return null;
            return gammaInfo;
        }



        /// <summary>
        /// 将GAMMA的值转换成字节
        /// </summary>
        /// <returns></returns>
        public byte[] ToByte()
        {
            if (GammaTable == null || GammaTable.Length == 0)
            {
                return null;
            }

            // Example: an entry of 1037 (0x040D) becomes 0D 04 00 00, and a 256-entry table yields
            // 1024 bytes.
            var bytes = new byte[GammaTable.Length * 4];
            for (int i = 0; i < GammaTable.Length; i++)
            {
                bytes[i * 4] = (byte)GammaTable[i];
                bytes[i * 4 + 1] = (byte)(GammaTable[i] >> 8);
                bytes[i * 4 + 2] = (byte)(GammaTable[i] >> 16);
                bytes[i * 4 + 3] = (byte)(GammaTable[i] >> 24);
            }

            return bytes;
        }

        /// <summary>
        /// 转换两字节或四字节(默认四字节)，由 2042开始，应经改为两字节
        /// </summary>
        /// <param name="count">需要转换的字节数</param>
        /// <returns></returns>
        public byte[] TwoToByte(int count = 4)
        {
            if (GammaTable == null || GammaTable.Length == 0)
            {
                return null;
            }

            // With the default count of 4 the output matches ToByte. With count 2 only the low 16
            // bits are kept, so 1037 gives 0D 04, and 70000 (0x11170) gives 70 11 and drops the
            // 0x01.
            var bytes = new byte[GammaTable.Length * count];
            for (int i = 0; i < GammaTable.Length; i++)
            {
                for (int j = 0; j < count; j++)
                {
                    bytes[count * i + j] = (byte)(GammaTable[i] >> (8 * j));
                }
            }

            return bytes;
        }

        /// <summary>
        /// 高八位的gamma值
        /// </summary>
        /// <returns></returns>
        public byte[] GetHighByteValue()
        {
            if (GammaTable.Length == 0)
            {
                return null;
            }

            byte[] bytes = new byte[GammaTable.Length * 2];

            int index = 0;
            for (int i = 0; i < GammaTable.Length; i++)
            {
                // Each entry contributes bits 16 to 23 and then bits 24 to 31, so 0x00012345
                // yields 01 00; the low two bytes, which TwoToByte(2) emits, are skipped.
                bytes[index] = (byte)(GammaTable[i] >> 16);
                bytes[index + 1] = (byte)(GammaTable[i] >> 24);
                index += 2;
            }
            return bytes;
        }
    }
}
