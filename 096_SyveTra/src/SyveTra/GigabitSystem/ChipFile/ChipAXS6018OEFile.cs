/*
 * Builds the OE table for the AXS6018 chip from a bit-order table chosen by scan type and gray
 * depth, and writes such a table to disk. SaveAsOETableFile calls GetNewOETableData and, if that
 * returns a buffer, passes it to SaveOETableDataToFile; a null buffer ends the call with false.
 */
using System.IO;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipFile
{
    /// <summary>
    /// 栋晶芯片OE文件基类（逐点校正）
    /// </summary>
    public class ChipAXS6018OEFile : ChipOEFileBase
    {
        private ChipAXS6018ScannerCapability _scanCapability = new ChipAXS6018ScannerCapability();
       
        /// <summary>
        /// 新的栋晶芯片OE文件对象
        /// </summary>
        public ChipAXS6018OEFile()
            : base()
        {
        }

        /// <summary>
        /// 保存栋晶芯片特殊OE文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>文件存在返回false，文件不存在后生成返回true</returns>
        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] oeTableData = null;
            if (oeTableData == null)
            {
                return false;
            }
            FileStream Stream = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                Stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                Stream.Write(oeTableData, 0, oeTableData.Length);
                return true;
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                return false;
            }
            finally
            {
                if (Stream != null)
                    Stream.Close();
            }    
        }

        /// <summary>
        /// 另存为OE文件 操作
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>文件存在返回false，文件不存在后生成返回true</returns>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // The table is built with minOE 0. A null result, from a different chip property or an
            // unusable bit order, returns false without touching the file.
            byte[] oeTableData = GetNewOETableData(scanBdProp, 0);
            if (oeTableData == null)
            {
                return false;
            }

            // FileMode.Create replaces an existing file, so true means the bytes were written,
            // whether or not the file already existed.
            return SaveOETableDataToFile(filename, oeTableData);
        }

        /// <summary>
        /// 读取栋晶芯片逐点矫正OE文件
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="minOE">OE值</param>
        /// <returns>OE文件数据</returns>
        public override byte[] GetNewOETableData(ScanBoardProperty scanBdProp, int minOE)
        {
            // Fixed 1024-byte table; bytes past the written rows stay zero.
            byte[] buffer = new byte[1024];

            // Only a scan board whose chip property is a ChipAXS6018RGBVExtendProperty gets a
            // table; anything else yields null.
            if (scanBdProp == null ||
                scanBdProp.ChipPropey == null || !(scanBdProp.ChipPropey is ChipAXS6018RGBVExtendProperty))
            {
                return null;
            }

            ChipAXS6018RGBVExtendProperty chipAxsExtProp = scanBdProp.ChipPropey as ChipAXS6018RGBVExtendProperty;
           
            //根据扫面方式获取适配屏地址表
            AXS6018BitsOrder adaptBitsOrder = AxsChip6018Conf.GetBitsOrder((int)scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth);
            // Frame 1 must hold at least BitsNumOneFrame entries because the loop below indexes it
            // that far.
            if (adaptBitsOrder == null || adaptBitsOrder.BitsFrame1 == null
                || adaptBitsOrder.BitsFrame2 == null || adaptBitsOrder.BitsFrame1.Length < adaptBitsOrder.BitsNumOneFrame)
            {
                return null;
            }
 
            byte frameNum = (byte)adaptBitsOrder.FrameCount; //'帧数
            byte scanRows = (byte)adaptBitsOrder.BitsNumOneFrame; // 每帧字节数据位数
            int iIndex = 0;
           
            for (var i = 0; i < scanRows; i++)
            {
                // Each row takes two bytes: the low nibble of its bit-order entry moved into the
                // high nibble, then a zero byte. For example, entry 0x1A gives 0xA0, 0x00.
                buffer[iIndex++] = (byte)((adaptBitsOrder.BitsFrame1[i] & 0x0F) << 4);
                buffer[iIndex++] = 0;
            }
            // Only a two-frame order appends frame 2, directly after frame 1 at byte offset
            // 2*scanRows.
            if (frameNum == 2)
            {
                for (var i = 0; i < scanRows; i++)
                {
                    buffer[iIndex++] = (byte)((adaptBitsOrder.BitsFrame2[i] & 0x0F) << 4);
                    buffer[iIndex++] = 0;
                }
            }

            return buffer;
        }

        private bool SaveOETableDataToFile(string fileName, byte[] oeDataTable)
        {
            FileStream Stream = null;
            try
            {
                // For a bare file name the directory part is empty and no directory is created.
                string dirName = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(dirName) && !Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }
                Stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                // Bytes are written one at a time. The stream is closed here on success and in the
                // catch on failure.
                for (int iCount = 0; iCount < oeDataTable.Length; iCount++)
                {
                    Stream.WriteByte(oeDataTable[iCount]);
                }
                Stream.Close();
                return true;
            }
            catch (System.Exception e)
            {
                // Any exception, such as a bad path or denied access, is traced and reported as
                // false; a partly written file may remain.
                if (Stream != null)
                {
                    Stream.Close();
                }
                System.Diagnostics.Trace.WriteLine(e.Message);
                return false;
            }
        }
    }
}
