/*
 * Copies the temporary OE table file into the scan board property's OEData buffer for the CFD335A
 * chip; nothing is written to the given filename, and success is reported whether or not the
 * temporary file exists.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    /// <summary>
    /// 厂商为CFD335A芯片操作OE文件类
    /// </summary>
    public class ChipCFD335AOEFile:ChipOEFileBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD335AOEFile()
            :base()
        { }

        /// <summary>
        /// 厂商另存为OE文件
        /// </summary>
        /// <param name="filename">另存为文件名（带全路径）</param>
        /// <param name="scanBdProp">ScanBoardProperty结构体对象</param>
        /// <returns>true-另存为成功 false-另存为失败</returns>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // With no temporary file, OEData is left unchanged and the call still returns true.
            if (!System.IO.File.Exists(ConstValue.TEMP_OE_FILE))
                return true;

            // FileShare.ReadWrite lets the open succeed even while another handle has the file
            // open for writing.
            using (System.IO.FileStream sr = new System.IO.FileStream(ConstValue.TEMP_OE_FILE,
                System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                // The buffer is sized to the whole file, so any previous OEData is replaced.
                scanBdProp.OEData = new byte[sr.Length];
                sr.Read(scanBdProp.OEData, 0, scanBdProp.OEData.Length);
            }

            //只读取，无需另存为
            return true;
        }
    }
}
