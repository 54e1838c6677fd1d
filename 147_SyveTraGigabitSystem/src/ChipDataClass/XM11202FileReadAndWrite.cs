/*
 * Saves and loads an XM11202G register set as a space-separated text file. WriteRegisterToFile
 * writes a header line, then one line for each of ConfigRegisterNum + 16 RegisterArray entries:
 * the 8-digit hex address followed by the entry's six bytes, from bits 7:0 to 47:40.
 * ReadRegisterDataFromFile skips the first line and packs the six hex fields of each later line
 * back into consecutive entries, so a file it wrote reads back with the same register count. Both
 * methods report failure only through a false return.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class XM11202FileReadAndWrite
    {
        /*****************************************基本配置文件读取及写入函数***********************/

        /*公用读取函数*/

        /*根据文件获取基本配置的配置块*/
        public static bool ReadRegisterDataFromFile(string fileName, out ChipXM11202GRGBVExtendProperty chipProperty)
        {
            chipProperty = new ChipXM11202GRGBVExtendProperty();

            try
            {
                if (!File.Exists(fileName))
                {
                    return false;
                }

                using (StreamReader sr = new StreamReader(fileName))
                {
                    String line = "";
                    // The first line is discarded as the header that WriteRegisterToFile writes;
                    // parsing starts at the second line.
                    line = sr.ReadLine();                                                  //读取第一行
                    line = sr.ReadLine();                                                 //读取第二行
                    int tmp = 0;

                    while (line != null)
                    {
                        string[] values = line.Split(' ');
                        // Lines with fewer than seven fields, blank ones included, are skipped and
                        // use up no entry.
                        if (values == null || values.Length <7)                             //Length不够
                        {
                            line = sr.ReadLine();
                            continue;
                        }
                        // Field 0, the address, is ignored; tmp alone picks the entry. A field
                        // that is not a hex byte up to FF throws, and the method returns false.
                        chipProperty.RegisterArray[tmp] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[tmp], 7, 0, Convert.ToByte(values[1].Trim(' '), 16));
                        chipProperty.RegisterArray[tmp] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[tmp], 15, 8, Convert.ToByte(values[2].Trim(' '), 16));
                        chipProperty.RegisterArray[tmp] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[tmp], 23, 16, Convert.ToByte(values[3].Trim(' '), 16));
                        chipProperty.RegisterArray[tmp] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[tmp], 31, 24, Convert.ToByte(values[4].Trim(' '), 16));
                        chipProperty.RegisterArray[tmp] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[tmp], 39, 32, Convert.ToByte(values[5].Trim(' '), 16));
                        chipProperty.RegisterArray[tmp] = UlongOperation.SetBitsValue(chipProperty.RegisterArray[tmp], 47, 40, Convert.ToByte(values[6].Trim(' '), 16));
                        tmp++;
                        // Reading stops once RegisterArray is full, so any further lines are left
                        // unread instead of indexing past the array.
                        if (tmp >= chipProperty.RegisterArray.Length)
                        {
                            break;
                        }
                        line = sr.ReadLine();
                    }
                    // At least 17 valid lines are needed; for example, 21 valid lines give
                    // ConfigRegisterNum 5.
                    if (tmp <= 16)                                                                                            //最小文件行数不可小于17
                    {
                        return false;
                    }
                    chipProperty.ConfigRegisterNum = tmp - 16;
                }

                return true;
            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.ToString());
                return false;
            }
        }

        /*公用函数,根据文件名写入相应的基本配置数据*/
        public static bool WriteRegisterToFile(string fileName, ChipXM11202GRGBVExtendProperty chipProperty)
        {
            if (null == chipProperty)
            {
                return false;
            }
            try
            {
                // Passing false for append replaces any existing file rather than adding to it.
                using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.Default))
                {
                // The reader drops this first line without checking it, so its wording can change,
                // but it must stay a single line.
                sw.WriteLine("RegAddr Reg1 Reg2 Reg3 Reg4 Reg5 Reg6");

                for (int i = 0; i < chipProperty.ConfigRegisterNum + 16; i++)
                {
                    // Uses the same addressing as the Excel writer, 0x1B000000 + i * 6, so entry 1
                    // is 1B000006. The six X2 bytes are separated by single spaces, which is the
                    // layout the reader's Split(' ') expects.
                    string line = ((UInt32)(0x1B000000 + i * 6)).ToString("X8") + " " + UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 7, 0).ToString("X2") + " " + UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 15, 8).ToString("X2")
                                    + " " + UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 23, 16).ToString("X2") + " " + UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 31, 24).ToString("X2") + " "
                                    + UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 39, 32).ToString("X2") + " " + UlongOperation.GetBitsValue(chipProperty.RegisterArray[i], 47, 40).ToString("X2");
                    sw.WriteLine(line);
                }
                }
                return true;
            }
            catch (Exception exception)
            {
                // The failure is only logged to the debug output; lines already written may remain
                // in the file.
                System.Diagnostics.Debug.WriteLine(exception.ToString());
                return false;
            }
        }
    }
}
