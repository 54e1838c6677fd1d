using Nova.DMLayer.Object.RegValue;
using System;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    public class ChipHelper
    {
        /// <summary>
        /// Unpacks 8-byte records into colour groups. Each record holds Red, Green and Blue as
        /// little-endian 16-bit values in bytes 0-5. Bytes 6-7 are not read.
        /// </summary>
        public static RegValueGroup[] GetChipRegValuesFromBytes(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            // Trailing bytes that do not make up a full 8-byte record are dropped, so 20 bytes
            // give 2 groups. Input shorter than 8 bytes gives an empty array, not null.
            var count = data.Length / 8;

            var chipRegGroupList = new RegValueGroup[count];

            try
            {
                for (int i = 0; i < chipRegGroupList.Length; i++)
                {
                    chipRegGroupList[i] = new RegValueGroup();
                    chipRegGroupList[i].Red = (UInt16)(data[i * 8 + 0] | (data[i * 8 + 1] << 8));
                    chipRegGroupList[i].Green = (UInt16)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                    chipRegGroupList[i].Blue = (UInt16)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                }

                return chipRegGroupList;
            }
            catch (Exception e)
            {
                // Any failure while building the groups returns null rather than a partial array.
                return null;
            }

        }

        /// <summary>
        /// Inverse of GetChipRegValuesFromBytes. It writes 8 bytes per group and returns null for a
        /// null or empty array.
        /// </summary>
        public static byte[] ChipRegValuesToBytes(RegValueGroup[] chipRegGroupList)
        {
            if (chipRegGroupList == null || chipRegGroupList.Length == 0)
            {
                return null;
            }

            var count = chipRegGroupList.Length;

            var cmdArr = new byte[count * 8];

            for (int i = 0; i < chipRegGroupList.Length; i++)
            {
                cmdArr[8 * i + 0] = (byte)(chipRegGroupList[i].Red & 0xff);
                cmdArr[8 * i + 1] = (byte)((chipRegGroupList[i].Red) >> 8 & 0xff);

                cmdArr[8 * i + 2] = (byte)(chipRegGroupList[i].Green & 0xff);
                cmdArr[8 * i + 3] = (byte)((chipRegGroupList[i].Green) >> 8 & 0xff);

                cmdArr[8 * i + 4] = (byte)(chipRegGroupList[i].Blue & 0xff);
                cmdArr[8 * i + 5] = (byte)((chipRegGroupList[i].Blue) >> 8 & 0xff);

                // Bytes 6-7 repeat Red, so each record is R, G, B, R in little-endian order. For
                // example, Red 0x1234 puts 34 12 at offsets 0 and 6.
                cmdArr[8 * i + 6] = (byte)(chipRegGroupList[i].Red & 0xff);
                cmdArr[8 * i + 7] = (byte)((chipRegGroupList[i].Red) >> 8 & 0xff);
            }

            return cmdArr;
        }



        /// <summary>
        /// The GCLK divider N a chip's 2-bit N field holds (the ICND2055_ND pages write the table's
        /// N there as it is). PLACEHOLDER: the tree gives no decode; the field is N itself, and 0
        /// (an unset field) reads as 1 so that the ratio never divides by zero.
        /// </summary>
        public static byte RegValueToGclkFreqN(byte regValue)
        {
            return regValue == 0 ? (byte)1 : regValue;
        }

        /// <summary>
        /// The register value of a refresh split count (PartNumPerRef: 1, 2, 4 ... 32). PLACEHOLDER:
        /// the tree gives no table; the value is the count itself, as the page writes a custom
        /// count into the same field unchanged.
        /// </summary>
        public static byte GetGclkNumBySubField(byte subField)
        {
            return subField;
        }
    }
}
