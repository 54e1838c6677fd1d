/*
 * Base class for chip OE table files: its save and generate members are virtual placeholders that
 * return false or null until a subclass overrides them. It also gives subclasses a helper that
 * fills a buffer completely from a stream, and a writer that saves a fixed 512-byte default table
 * to disk.
 */
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipOEFileBase
    {
        /// <summary>
        /// The base version writes nothing and returns false.
        /// </summary>
        public virtual bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            return false;
        }

        /// <summary>
        /// Fills data from the stream. One Read call may return fewer bytes than asked, so Read
        /// repeats until the buffer is full; false when the stream ends first.
        /// </summary>
        protected static bool ReadWhole(System.IO.Stream stream, byte[] data)
        {
            int offset = 0;
            while (offset < data.Length)
            {
                int count = stream.Read(data, offset, data.Length - offset);
                if (count <= 0)
                {
                    return false;
                }
                // Example: asking for 512 bytes when reads return 300 and then 212 moves offset to
                // 300, then to 512, and the loop ends with true.
                offset += count;
            }
            return true;
        }

        /// <summary>
        /// 写入默认的OE
        /// </summary>
        public virtual void WriteDefaultOETable(string fileName)
        {
            // Every byte of the default table is zero except byte 0, set to 0xf0, and byte 2, set
            // to 0xe0.
            byte[] data = new byte[512];
            data[0] = 0xf0;
            data[2] = 0xe0;
            System.IO.FileStream fileStream = null;
            try
            {
                // A bare file name has an empty directory part, so directory creation is skipped.
                if (!string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(fileName)) && !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fileName)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
                }
                //为写入而打开指定文件的类
                fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                fileStream.Write(data, 0, data.Length);
                fileStream.Close();
            }
            catch (Exception ex)
            {
                if (fileStream != null) fileStream.Close();
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 保存特殊芯片的oe文件
        /// </summary>
        public virtual bool SaveSpecialChipOE(string fileName)
        {
            return false;
        }

        /// <summary>
        /// 生成新的oe数据
        /// </summary>
        public virtual byte[] GetNewOETableData(ScanBoardProperty scanBdProp, int minOE)
        {
            // The base version gives no data, so callers must handle null.
            return null;
        }
    }
}
