/*
 * Moves XM10486G register tables between text files and a ChipXM10486GRGBVExtendProperty. Reading
 * turns every two-character hex token in the file into a byte, checks the byte count, and packs
 * each group of six bytes into one register entry. ReadRegisterDataFromFile first passes the bytes
 * through the native XM_OutCode routine along with the frame rate. LoadRegisterDataFromFile stores
 * the bytes as read. WriteRegisterToFile goes the other way, writing a header and then one line
 * per configured register with a running address.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class XM10486FileReadAndWrite
    {
        /// <summary>
        /// Cdecl native entry that takes the source and destination by reference to their first
        /// elements, plus a length and a double parameter.
        /// </summary>
        [DllImport("XmUtility.dll", EntryPoint = "XM_OutCode", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int XM_OutCode(ref byte src, ref byte decs, int len, double ParmB);

        /// <summary>
        /// 从文件中读取寄存器表，并赋值给芯片底层数据
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="chipProperty"></param>
        /// <returns></returns>
        public static bool ReadRegisterDataFromFile(string fileName, ChipXM10486GRGBVExtendProperty chipProperty, float frameRate)
        {
            // If the file cannot be opened, the reader's exception propagates out of this method.
            byte[] buffer = GetRegValueByFile(fileName);
            // Sized to match the input, which is also the length handed to the native routine.
            byte[] outbuffer = new byte[buffer.Length];

            // For example, 18 bytes pass as three registers, while 20 bytes fail the
            // multiple-of-six test. Anything beyond REG_GROUPNUM registers' worth is refused.
            if (buffer.Length == 0 || buffer.Length > ChipXM10486GRGBVExtendProperty.REG_GROUPNUM * 6 || buffer.Length % 6 != 0)
            {
                return false;
            }

            // Passing buffer[0] by ref hands the native code a pointer to the array start; an
            // empty file gives a zero-length buffer and is refused above.
            XM_OutCode(ref buffer[0], ref outbuffer[0], buffer.Length, frameRate);

            // Only the converted bytes are stored, and the raw file bytes are discarded.
            UpdateRegister(chipProperty, outbuffer);

            return true;
        }

        /// <summary>
        /// 从文件中读取寄存器表，并赋值给芯片底层数据
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="chipProperty"></param>
        /// <returns></returns>
        public static bool LoadRegisterDataFromFile(string fileName, ChipXM10486GRGBVExtendProperty chipProperty)
        {
            byte[] buffer = GetRegValueByFile(fileName);

            // The bound uses the property's actual array length rather than REG_GROUPNUM. A
            // zero-length file passes this check and simply clears every register, leaving the
            // count at zero.
            if (buffer.Length > chipProperty.RegisterArray.Length * 6 || buffer.Length % 6 != 0)
            {
                return false;
            }

            UpdateRegister(chipProperty, buffer);

            return true;
        }

        private static void UpdateRegister(ChipXM10486GRGBVExtendProperty chipProp, byte[] buffer)
        {
            //清空配置
            Array.Clear(chipProp.RegisterArray, 0, chipProp.RegisterArray.Length);

            // Each pass consumes exactly six bytes, and callers have already ensured the length is
            // a multiple of six. Any other length would index past the end of the buffer.
            int byteIndex = 0;
            int regIndex = 0;
            while (byteIndex < buffer.Length)
            {
                // The first byte goes into bits (7, 0) and the sixth into bits (47, 40).
                // WriteRegisterToFile reads the bits back in the same order, so a saved file loads
                // identically.
                chipProp.RegisterArray[regIndex] =
                    chipProp.RegisterArray[regIndex].SetBitsValue(7, 0, Convert.ToByte(buffer[byteIndex++]));
                chipProp.RegisterArray[regIndex] =
                    chipProp.RegisterArray[regIndex].SetBitsValue(15, 8, Convert.ToByte(buffer[byteIndex++]));
                chipProp.RegisterArray[regIndex] =
                    chipProp.RegisterArray[regIndex].SetBitsValue(23, 16, Convert.ToByte(buffer[byteIndex++]));
                chipProp.RegisterArray[regIndex] =
                    chipProp.RegisterArray[regIndex].SetBitsValue(31, 24, Convert.ToByte(buffer[byteIndex++]));
                chipProp.RegisterArray[regIndex] =
                    chipProp.RegisterArray[regIndex].SetBitsValue(39, 32, Convert.ToByte(buffer[byteIndex++]));
                chipProp.RegisterArray[regIndex] =
                    chipProp.RegisterArray[regIndex].SetBitsValue(47, 40, Convert.ToByte(buffer[byteIndex++]));
                regIndex++;
            }

            // WriteRegisterToFile writes exactly ConfigRegisterNum entries, so this count must
            // match what was filled. For example, 18 bytes set it to 3.
            chipProp.ConfigRegisterNum = regIndex;//必须更新寄存器的个数
        }

        /// <summary>
        /// 将底层数据存入文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="chipProperty"></param>
        /// <returns></returns>
        public static bool WriteRegisterToFile(string fileName, ChipXM10486GRGBVExtendProperty chipProperty)
        {
            if (chipProperty == null)
            {
                return false;
            }

            StreamWriter sw = null;
            try
            {
                // Replaces any existing file (append is false) and writes it in the platform
                // default encoding.
                sw = new StreamWriter(fileName, false, Encoding.Default);
                sw.WriteLine("RegAddr Reg1 Reg2 Reg3 Reg4 Reg5 Reg6");

                // Addresses step by 6 per register from 0x1B000000, so register 2 is written as
                // 1B00000C.
                UInt32 regAddrStartValue = 0x1b000000;
                for (int i = 0; i < chipProperty.ConfigRegisterNum; i++)
                {
                    string str = (regAddrStartValue + i * 6).ToString("X8") + " "
                        + chipProperty.RegisterArray[i].GetBitsValue(7, 0).ToString("X2") + " "
                        + chipProperty.RegisterArray[i].GetBitsValue(15, 8).ToString("X2") + " "
                        + chipProperty.RegisterArray[i].GetBitsValue(23, 16).ToString("X2") + " "
                        + chipProperty.RegisterArray[i].GetBitsValue(31, 24).ToString("X2") + " "
                        + chipProperty.RegisterArray[i].GetBitsValue(39, 32).ToString("X2") + " "
                        + chipProperty.RegisterArray[i].GetBitsValue(47, 40).ToString("X2");
                    sw.WriteLine(str);

                }
                sw.Close();

                return true;
            }
            catch (Exception)
            {
                // Any I/O failure is reported as false; when a write throws, the writer is still
                // closed.
                if (sw != null)
                {
                    try { sw.Dispose(); } catch (Exception) { }
                }
                return false;
            }
        }

        private static byte[] GetRegValueByFile(string fileName)
        {
            string path = fileName;
            List<byte> tempBuffer = new List<byte>();
            List<string> tempstrBuffer = new List<string>();

            using (StreamReader sr = new StreamReader(path))
            {
                while (!sr.EndOfStream)
                {
                    string str = sr.ReadLine();
                    if (!string.IsNullOrEmpty(str))
                    {
                        string[] strtemp = str.Split(' ');
                        foreach (var item in strtemp)
                        {
                            // Only two-character tokens become bytes, so the header words and the
                            // eight-digit address column are never read as data. A two-character
                            // token that is not hex makes Convert.ToInt32 throw.
                            if (item.Length == 2)
                            {
                                tempBuffer.Add((byte)Convert.ToInt32(item, 16));//两位16进制数
                            }
                            else if (item.StartsWith("1B00"))
                            {
                                tempstrBuffer.Add(item);//寄存器地址
                            }
                        }
                    }
                }
                sr.Close();
            }

            return tempBuffer.ToArray();
        }
    }
}
