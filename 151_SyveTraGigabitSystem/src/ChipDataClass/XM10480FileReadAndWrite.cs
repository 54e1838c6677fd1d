/*
 * Saves and loads chip register data as a space-separated text file: one header line, then one
 * line per RegisterArray entry with an eight-digit hex address followed by six two-digit hex
 * bytes. WriteRegisterToFile emits ConfigRegisterNum + 16 such lines. ReadRegisterDataFromFile
 * parses them back into a new ChipXM10480GRGBVExtendProperty, ignoring the address token and
 * deriving ConfigRegisterNum from the count of parsed lines. Both methods report failure by
 * returning false.
 */
using System;
using System.IO;
using System.Text;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class XM10480FileReadAndWrite
    {
        /// <summary>
        /// chipProperty is always replaced by a new object, so a false result leaves it with
        /// default contents rather than null.
        /// </summary>
        public static bool ReadRegisterDataFromFile(string fileName, out ChipXM10480GRGBVExtendProperty chipProperty)
        {
            chipProperty = new ChipXM10480GRGBVExtendProperty();
            StreamReader sr = null;
            try
            {
                if (!File.Exists(fileName))
                    return false;
                sr = new StreamReader(fileName);
                string strLine = "";
                //跳过第一行  
                strLine = sr.ReadLine();
                // The previous read consumed the header; this one reads the first data line.
                strLine = sr.ReadLine();
                int configIndex = 0;
                while (strLine != null)
                {
                    // Splitting on single spaces turns runs of spaces into empty tokens, so a line
                    // needs at least seven tokens. Shorter or blank lines are skipped without
                    // using an array slot.
                    string[] strLineSplit = strLine.Split(' ');
                    if (strLineSplit == null || strLineSplit.Length < 7)                    
                    {
                        strLine = sr.ReadLine();
                        continue;
                    }
                    // Token 0, the address, is ignored, and entries are filled in file order, so a
                    // line's position rather than its address decides its slot. A token that is
                    // not hex or exceeds FF throws, and the read fails.
                    chipProperty.RegisterArray[configIndex] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[configIndex], 7, 0, Convert.ToByte(strLineSplit[1].Trim(' '), 16));
                    chipProperty.RegisterArray[configIndex] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[configIndex], 15, 8, Convert.ToByte(strLineSplit[2].Trim(' '), 16));
                    chipProperty.RegisterArray[configIndex] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[configIndex], 23, 16, Convert.ToByte(strLineSplit[3].Trim(' '), 16));
                    chipProperty.RegisterArray[configIndex] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[configIndex], 31, 24, Convert.ToByte(strLineSplit[4].Trim(' '), 16));
                    chipProperty.RegisterArray[configIndex] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[configIndex], 39, 32, Convert.ToByte(strLineSplit[5].Trim(' '), 16));
                    chipProperty.RegisterArray[configIndex] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[configIndex], 47, 40, Convert.ToByte(strLineSplit[6].Trim(' '), 16));
                    configIndex++;
                    // Stops once the array is full; any further lines are not read.
                    if (configIndex >= chipProperty.RegisterArray.Length)
                    {
                        break;
                    }
                    strLine = sr.ReadLine();                    
                }
                // When an exception is thrown the reader is closed in the catch below.
                sr.Close();
                if(configIndex<=16)//前16行代表芯片寄存器，不能删除此为与01芯片类型不兼容的地方
                {
                    return false;
                }
                // For example, 20 parsed lines give ConfigRegisterNum 4.
                chipProperty.ConfigRegisterNum = configIndex - 16;
                return true;
            }
            catch(Exception err)
            {
                // Closes the reader only if the failure came after it was opened.
                if (sr != null)
                    sr.Close();
                return false;
            }
        }
        public static bool WriteRegisterToFile(string fileName, ChipXM10480GRGBVExtendProperty chipProperty)
        {
            if (chipProperty == null)
                return false;
            try
            {
                // Passing false for append overwrites any existing file.
                StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.Default);
                sw.WriteLine("RegAddr Reg1 Reg2 Reg3 Reg4 Reg5 Reg6");//添加列头                          
                // The entry count matches CreateDataTable's loop, so both formats hold the same
                // rows. A count beyond RegisterArray's length throws and returns false.
                for (int i = 0; i < chipProperty.ConfigRegisterNum+16; ++i)
                {
                    uint address = 0x1B000000 + (uint)i * 6;
                    byte byte1 = (byte)UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 7, 0);
                    byte byte2 = (byte)UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 15, 8);
                    byte byte3 = (byte)UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 23, 16);
                    byte byte4 = (byte)UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 31, 24);
                    byte byte5 = (byte)UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 39, 32);
                    byte byte6 = (byte)UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 47, 40);
                    // The field order matches the reader: token 0 is the address, and tokens 1 to
                    // 6 are the bytes from bits 7..0 upward.
                    string dataLine = address.ToString("X8") + " " + byte1.ToString("X2") + " " + byte2.ToString("X2") + " " +
                               byte3.ToString("X2") + " " + byte4.ToString("X2") + " " + byte5.ToString("X2") + " " + byte6.ToString("X2");
                    sw.WriteLine(dataLine);
                }
                sw.Close();
                return true;
            }
            catch(Exception err)
            {
                return false;
            }
        }
    }
}
