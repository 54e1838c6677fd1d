/*
 * Holds model types for chip settings: an RGB triple that raises change notices, fixed tables of
 * P, M, N, R entries, and a reader and writer for register text files. The file class has one
 * piece of shared static state, ConfigRegisterNum. A successful read sets it to the number of
 * parsed rows beyond the first 16, and the writer then emits that many plus 16 rows. As a result,
 * the size of a file written after a read follows the file that was read, so the call order
 * matters.
 */
using Nova.DMLayer.Object.RegValue;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    #region RGB
    /// <summary>
    /// Each setter raises PropertyChanged after storing the value. The constructor assigns through
    /// the setters, but nothing can be subscribed yet at that point.
    /// </summary>
    public class RGBClass : INotifyPropertyChanged
    {
        private uint _r = 0;
        private uint _g = 0;
        private uint _b = 0;




        public RGBClass() : this(0, 0, 0)
        {

        }

        public RGBClass(uint r, uint g, uint b)
        {
            R = r;
            G = g;
            B = b;
        }
        public event PropertyChangedEventHandler PropertyChanged;



        public uint R
        {
            get { return _r; }
            // The event is raised on every assignment, even when the value is unchanged.
            set
            {
                _r = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("R"));
            }
        }
        public uint G
        {
            get { return _g; }
            set
            {
                _g = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("G"));
            }
        }
        public uint B
        {
            get { return _b; }
            set
            {
                _b = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("B"));
            }
        }
    }

    #endregion

    #region PMNR管理类

    /// <summary>
    /// In every row of the three tables below, R equals P / (M × N). For example, 9 / (1 × 4) =
    /// 2.25. The rows of each table are sorted by ascending R, and each table uses one M for all
    /// its rows: 1, 2 and 4.
    /// </summary>
    public class PMNRStruct
    {
        public float R { get; set; }
        public byte P { get; set; }

        public byte M { get; set; }
        public byte N { get; set; }


        public PMNRStruct()
        {
        }

        /// <summary>
        /// 14 rows covering R from 2.25 to 10. N drops from 4 to 2 to 1 as R grows, while P stays
        /// between 9 and 16.
        /// </summary>
        public static readonly PMNRStruct[] PMNRStruct8Data = new PMNRStruct[]{
                //2.25    9    1    4
                new PMNRStruct(){R=2.25f,P=9,M=1,N=4 },
                //2.5    10    1    4
                new PMNRStruct(){R=2.5f,P=10,M=1,N=4 },
                //2.75    11    1    4
                new PMNRStruct(){R=2.75f,P=11,M=1,N=4 },
                //3    12    1    4
                new PMNRStruct(){R=3f,P=12,M=1,N=4 },
                //3.5    14    1    4
                new PMNRStruct(){R=3.5f,P=14,M=1,N=4 },
                //4    16    1    4
                new PMNRStruct(){R=4f,P=16,M=1,N=4 },
                //4.5    9    1    2
                new PMNRStruct(){R=4.5f,P=9,M=1,N=2 },
                //5    10    1    2
                new PMNRStruct(){R=5f,P=10,M=1,N=2 },
                //5.5    11    1    2
                new PMNRStruct(){R=5.5f,P=11,M=1,N=2 },
                //6    12    1    2
                new PMNRStruct(){R=6f,P=12,M=1,N=2 },
                //7    14    1    2
                new PMNRStruct(){R=7f,P=14,M=1,N=2 },
                //8    16    1    2
                new PMNRStruct(){R=8f,P=16,M=1,N=2 },
                //9    9    1    1
                new PMNRStruct(){R=9f,P=9,M=1,N=1 },
                //10    10    1    1
                new PMNRStruct(){R=10f,P=10,M=1,N=1 },
                                         };

        /// <summary>
        /// 14 rows covering R from 1.25 to 8. Some R values, such as 2.5, also appear in the M = 1
        /// table with a different P and N.
        /// </summary>
        public static readonly PMNRStruct[] PMNRStruct16Data = new PMNRStruct[]{
                //1.25    10   2    4
                new PMNRStruct(){R=1.25f,P=10,M=2,N=4 },
                //1.5    12   2    4
                new PMNRStruct(){R=1.5f,P=12,M=2,N=4 },
                //1.75    14   2    4
                new PMNRStruct(){R=1.75f,P=14,M=2,N=4 },
                //2    16   2    4
                new PMNRStruct(){R=2f,P=16,M=2,N=4 },
                //2.5    10   2    2
                new PMNRStruct(){R=2.5f,P=10,M=2,N=2 },
                //3    12   2    2
                new PMNRStruct(){R=3f,P=12,M=2,N=2 },
                //3.5    14   2    2
                new PMNRStruct(){R=3.5f,P=14,M=2,N=2 },
                //4    16   2    2
                new PMNRStruct(){R=4f,P=16,M=2,N=2 },
                //4.5    9   2    1
                new PMNRStruct(){R=4.5f,P=9,M=2,N=1 },
                //5    10   2    1
                new PMNRStruct(){R=5f,P=10,M=2,N=1 },
                //5.5    11   2    1
                new PMNRStruct(){R=5.5f,P=11,M=2,N=1 },
                //6    12   2    1
                new PMNRStruct(){R=6f,P=12,M=2,N=1 },
                //7    14   2    1
                new PMNRStruct(){R=7f,P=14,M=2,N=1 },
                //8    16   2    1
                new PMNRStruct(){R=8f,P=16,M=2,N=1 },
                                         };

        /// <summary>
        /// 8 rows covering R from 1.25 to 4, with N only 2 or 1.
        /// </summary>
        public static readonly PMNRStruct[] PMNRStruct24Data = new PMNRStruct[]{
                //1.25    10   4    2
                new PMNRStruct(){R=1.25f,P=10,M=4,N=2 },
                //1.5    12   4    2
                new PMNRStruct(){R=1.5f,P=12,M=4,N=2 },
                //1.75    14   4    2
                new PMNRStruct(){R=1.75f,P=14,M=4,N=2 },
                //2    16   4    2
                new PMNRStruct(){R=2f,P=16,M=4,N=2 },
                //2.5    10   4    1
                new PMNRStruct(){R=2.5f,P=10,M=4,N=1 },
                //3    12   4    1
                new PMNRStruct(){R=3f,P=12,M=4,N=1 },
                //3.5    14   4    1
                new PMNRStruct(){R=3.5f,P=14,M=4,N=1 },
                //4    16   4    1
                new PMNRStruct(){R=4f,P=16,M=4,N=1 },
                                         };

    }

    #endregion

    #region 文件读写

    /// <summary>
    /// The file is a header line followed by lines of space-separated hex fields: an address, then
    /// the low and high bytes of Red, Green and Blue. The reader skips the address column, so a
    /// file written here reads back into the same values.
    /// </summary>
    public class XM11202FileReadAndWrite
    {
        public static bool ReadRegisterDataFromFile(string fileName, out RegValueGroup[] chipProperty)
        {
            // The array always has REG_GROUPNUM (341) entries and is handed to the caller before
            // the file is checked. Even on a false return, the caller gets groups left at default
            // values or partly filled.
            var regValueGroupArr = new RegValueGroup[(REG_GROUPNUM)];
            for (int i = 0; i < REG_GROUPNUM; i++)
            {
                regValueGroupArr[i] = new RegValueGroup();
            }

            chipProperty = regValueGroupArr;

            System.IO.StreamReader sr = null;
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return false;
                }
                sr = new System.IO.StreamReader(fileName);
                string lineText = "";
                System.Collections.Generic.List<string[]> datalist = new System.Collections.Generic.List<string[]>();
                // The first read consumes the header, and the second gets the first data line that
                // the loop starts on.
                lineText = sr.ReadLine();
                lineText = sr.ReadLine();
                int i = 0;
                while (lineText != null)
                {
                    // The split is on single spaces only, so doubled spaces create empty fields,
                    // and a line can end up with fewer than 7 fields and be skipped.
                    string[] lineStr = lineText.Split(new char[] { ' ' });
                    // A skipped line does not advance i, so groups stay packed in the order the
                    // valid lines appear.
                    if (lineStr == null || lineStr.Length < 7)
                    {
                        lineText = sr.ReadLine();
                        continue;
                    }

                    //Reg1
                    chipProperty[i].Red = (chipProperty[i].Red & 0xFF00) | Convert.ToByte(lineStr[1].Trim(' '), 16);
                    // Each channel is built from two hex bytes, low then high. Example: fields
                    // "34" and "12" give 0x1234. A field that is not hex, or that is above FF,
                    // throws and ends up in the catch.
                    chipProperty[i].Red = (chipProperty[i].Red & 0x00FF) | (uint)(Convert.ToByte(lineStr[2].Trim(' '), 16) << 8);

                    chipProperty[i].Green = (chipProperty[i].Green & 0xFF00) | Convert.ToByte(lineStr[3].Trim(' '), 16);
                    chipProperty[i].Green = (chipProperty[i].Green & 0x00FF) | (uint)(Convert.ToByte(lineStr[4].Trim(' '), 16) << 8);

                    chipProperty[i].Blue = (chipProperty[i].Blue & 0xFF00) | Convert.ToByte(lineStr[5].Trim(' '), 16);
                    chipProperty[i].Blue = (chipProperty[i].Blue & 0x00FF) | (uint)(Convert.ToByte(lineStr[6].Trim(' '), 16) << 8);


                    i++;
                    // Reading stops after 341 groups, and any further lines are ignored.
                    if (i >= chipProperty.Length)
                    {
                        break;
                    }

                    lineText = sr.ReadLine();
                }

                sr.Close();

                // The reader is already closed here. A file with 16 or fewer valid rows counts as
                // a failure and leaves ConfigRegisterNum as it was.
                if (i <= 16) return false;
                // The first 16 rows are not counted. Example: 50 parsed rows set the count to 34,
                // and a later write then emits 50 rows.
                ConfigRegisterNum = i - 16;



                return true;
            }
            catch (Exception e)
            {
                // On any exception the error is logged and false is returned. The reader is
                // closed on this path.
                sr?.Close();
                // This log call goes only to the error path. The successful early false returns
                // above log nothing.
                Nova.SampleFrameWork.Log.DefaultLogger.Instance.Log("ReadRegisterDataFromFile", "ReadDataFromFile Exception=" + e.ToString());
                System.Diagnostics.Debug.WriteLine(e.ToString());
                return false;
            }

        }

        /// <summary>
        /// 读取配置区数量
        /// </summary>
        public static readonly int REG_GROUPNUM = (341);

        /// <summary>
        /// 配置区
        /// </summary>
        private static int _configRegisterNum = 341;

        /// <summary>
        /// 配置区数量
        /// </summary>
        public static int ConfigRegisterNum
        {
            // Starts at 341, so a write done before any successful read asks for 357 rows and is
            // then capped by the array length.
            get
            {

                return _configRegisterNum;
            }
            set
            {
                _configRegisterNum = value;
            }
        }




        /// <summary>
        /// Returns false for a null array or on any exception. Rows that were already written stay
        /// in the file.
        /// </summary>
        public static bool WriteRegisterToFile(string fileName, RegValueGroup[] chipProperty)
        {
            if (chipProperty == null) return false;

            System.IO.StreamWriter fileStream = null;
            try
            {
                // append is false, so an existing file is overwritten. The text uses the system's
                // default encoding.
                fileStream = new System.IO.StreamWriter(fileName, false, Encoding.Default);

                // The reader discards this line unread, so it must stay a single line.
                fileStream.WriteLine("RegAddr Reg1 Reg2 Reg3 Reg4 Reg5 Reg6");

                for (int i = 0; i < (ConfigRegisterNum + 16); i++)
                {
                    // A short array cuts the output off at its own length instead of throwing.
                    if (i > chipProperty.Length - 1)
                    {
                        break;
                    }

                    // The address column starts at 0x1B000000 and grows by 6 per row, written as
                    // eight hex digits. Each channel then follows as two-digit hex bytes, low byte
                    // first. Example: Red 0x1234 gives "34 12".
                    var str = ((uint)(0x1B000000 + (i) * 6)).ToString("X8")
                    + " " + ((chipProperty[i].Red) & 0xFF).ToString("X2")
                    + " " + ((chipProperty[i].Red & 0xFF00) >> 8).ToString("X2")
                    + " " + (chipProperty[i].Green & 0xFF).ToString("X2")
                    + " " + ((chipProperty[i].Green & 0xFF00) >> 8).ToString("X2")
                    + " " + (chipProperty[i].Blue & 0xFF).ToString("X2")
                    + " " + ((chipProperty[i].Blue & 0xFF00) >> 8).ToString("X2");

                    fileStream.WriteLine(str);
                }

                fileStream.Close();
                return true;
            }
            catch (Exception e)
            {
                try
                {
                    fileStream?.Close();
                }
                catch (Exception)
                {
                }
                System.Diagnostics.Debug.WriteLine(e.ToString());
                return false;
            }

        }
    }
    #endregion
}
