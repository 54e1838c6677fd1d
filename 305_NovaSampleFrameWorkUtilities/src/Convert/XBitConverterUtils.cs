/*
 * Packs integers into little-endian byte buffers and reads them back, renders bytes as lowercase
 * hex, reinterprets unsigned bytes as signed ones, and wraps Newtonsoft.Json serialization. All
 * methods are static. The only shared state is the hexDigits table, which both ToHexString
 * overloads index by nibble value.
 */
using System;
using System.Diagnostics;
using System.Text;
using Newtonsoft.Json;

namespace Nova.SampleFrameWork.Utilities.Convert
{
    public static class XBitConverterUtils
    {
        /// <summary>
        /// The low byte is written first, so 0x1234 puts 0x34 at offset and 0x12 at offset+1. The
        /// caller must leave two bytes of room.
        /// </summary>
        public static void ShortToBytes(byte[] buffer, int offset, short value)
        {
            buffer[offset] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);
        }

        public static void IntToBytes(byte[] buffer, int offset, int value)
        {
            buffer[offset] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);
            buffer[offset + 2] = (byte)(value >> 16);
            buffer[offset + 3] = (byte)(value >> 24);
        }

        /// <summary>
        /// This is the inverse of IntToBytes: bytes 78 56 34 12 give 0x12345678. A top byte of 0x80
        /// or more lands in the sign bit and makes the result negative.
        /// </summary>
        public static int IntFromBytes(byte[] buffer, int offset)
        {
            int result=0;
            result = ((buffer[offset] & 0xff) | ((buffer[offset +1] & 0xff) << 8) | ((buffer[offset + 2] & 0xff) << 16) | ((buffer[offset + 3] & 0xff) << 24));
            return result;
        }

        /// <summary>
        /// Indexes 0 to 15 map a nibble to its lowercase digit, so editing this array changes every
        /// hex string produced.
        /// </summary>
        public static char[] hexDigits ={                                 
            '0', '1', '2', '3', '4', '5','6', '7', '8', '9', 'a', 'b','c', 'd', 'e', 'f'};

        public static string ToHexString(byte[] b)
        {
            var hexString = new StringBuilder(b.Length * 2);

            for (var i = 0; i < b.Length; ++i)
            {
                // The high nibble comes first, so 0xAB yields "ab". An empty array yields an empty
                // string.
                hexString.Append(hexDigits[(b[i] & 0xf0) >> 4]);

                hexString.Append(hexDigits[b[i] & 0x0f]);
            }

            return hexString.ToString();
        }

        public static string ToHexString(byte b)
        {
            var hexString = new StringBuilder(2);

            hexString.Append(hexDigits[(b & 0xf0) >> 4]);

            hexString.Append(hexDigits[b & 0x0f]);

            return hexString.ToString(); 
        }

        public static sbyte[] BytesToSBytes(byte[] buffer, int offset,int count)
        {
            // Returns null for a null or empty buffer, or for a count outside 1..buffer.Length.
            // This check does not include the offset, so offset+count must still fit in the
            // buffer.
            if (buffer!=null && buffer.Length >0 && count>0 && count<=buffer.Length)
            {
                var result = new sbyte[count];
               
                for (int i = 0; i < count; i++)
                {
                    byte value = buffer[i+offset];
                    // This is a two's-complement reinterpretation: 200 becomes 200-256 = -56,
                    // while 0..127 keep their value.
                    if (value>127)
                        result[i] = (sbyte) (value - 256);
                    else
                        result[i] = (sbyte) value;
                }
                return result;
            }
            return null;
        }

        public static string DataContractJsonSerialize<T>(T jsonObject)
        {
            string retVal_jsonString = null;
            try
            {
                retVal_jsonString = JsonConvert.SerializeObject(jsonObject);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("XBitConverterUtilJson To Model" + ex.Message);
                throw;
            }

            // Encoding to UTF-8 and decoding again returns an equal string for well-formed text.
            var str = Encoding.UTF8.GetBytes(retVal_jsonString);
            retVal_jsonString = Encoding.UTF8.GetString(str);
            return retVal_jsonString;
        }
        public static T DataContractJsonDeserialize<T>(string json)
        {
            try
            {
                byte[] Bytes = Encoding.UTF8.GetBytes(json);
                string recJson = Encoding.UTF8.GetString(Bytes);

                var jsonModel = JsonConvert.DeserializeObject<T>(recJson);

                return jsonModel;
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw;
            }
        }
    }
}
