/*
 * Stores and loads correction coefficient arrays as raw two-byte-per-value files, each named after
 * an area number inside a directory. SaveCoef first writes the area's own file. It then loads the
 * full-screen file "-1" through ReadCoef, or starts a zero-filled one, copies each area point's
 * nine values into that point's screen position, and writes the result back. Repeated saves of
 * different areas therefore build up one screen-wide file. SaveCoefficients and ReadCoef use the
 * same BitConverter byte order, so each is the inverse of the other.
 */
using Nova.Correct.Log;
using Nova.Correct.QuickViewCorrectCommon;
using System;
using System.IO;

namespace Nova.Correct.QuickViewCorrect
{
    /// <summary>
    /// 快显系数文件读写类
    /// </summary>
    public class QuickViewCoefDataOper
    {
        /// <summary>
        /// 保存整个大屏系数
        /// </summary>
        /// <param name="fileDirectory"></param>
        /// <param name="quickViewCorrectXMLFile"></param>
        /// <param name="coefs"></param>
        /// <returns></returns>
        public bool SaveCoef(string fileDirectory, QuickViewCorrectXMLFile quickViewCorrectXMLFile, ushort[] coefs)
        {
            // The start tick is used only for the elapsed-time log at the end; exception paths
            // return before that log is written.
            int start = Environment.TickCount;
            {
                try
                {
                    //分区保存
                    string strFileName = Path.Combine(fileDirectory, quickViewCorrectXMLFile.AreaID.ToString());
                    // The area file is written before the full-screen merge, so it stays on disk
                    // even if the "-1" file later fails to read or write and the method returns
                    // false.
                    SaveCoefficients(coefs, strFileName);
                    //全局保存
                    ushort[] pTotal;
                    // Screen size comes from the screen bounds, and the merge loop indexes relative
                    // to StartScreenRow and StartScreenCol. For example, with screen columns 0 to 99,
                    // iTotalColumn is 100, and point (row 2, col 5) lands at (2*100+5)*9 = 1845.
                    int iTotalColumn = quickViewCorrectXMLFile.EndScreenCol - quickViewCorrectXMLFile.StartScreenCol + 1;//整个大屏的列数
                    int iTotalRow = quickViewCorrectXMLFile.EndScreenRow - quickViewCorrectXMLFile.StartScreenRow + 1;//整个大屏的行数

                    // The area column count is the row stride into coefs, so coefs must hold (area
                    // rows × Area_Column × 9) values; a shorter array throws inside the loop and
                    // ends as a false return.
                    int Area_Column = quickViewCorrectXMLFile.EndCol - quickViewCorrectXMLFile.StartCol + 1;//分区的列数

                    int indexSave;//全局存储区索引值
                    int indexArea;//分区存储区索引值

                    //初始化
                    if (File.Exists(Path.Combine(fileDirectory, "-1")))
                    {
                        // Id -1 makes ReadCoef build the same "-1" path that was just checked, so
                        // the stored screen file is the one loaded.
                        if (ReadCoef(fileDirectory, -1, out pTotal))
                        {

                        }
                        else
                        {
                            ErrMessageWrite.OutputErrorString("读取全屏系数文件失败");
                            return false;
                        }

                        // A stored screen file whose length doesn't fit the current screen bounds
                        // is replaced by zeros, so points of every other area read as 0 until
                        // those areas are saved again.
                        if (pTotal.Length != iTotalColumn * iTotalRow * 9)
                        {
                            pTotal = null;
                            pTotal = new ushort[iTotalColumn * iTotalRow * 9];
                        }

                    }
                    else
                    {
                        pTotal = new ushort[iTotalColumn * iTotalRow * 9];
                    }
                    indexSave = 0;
                    indexArea = 0;
                    // Both loops run over the area's inclusive bounds in screen coordinates, from
                    // StartRow..EndRow and StartCol..EndCol.
                    for (int i = quickViewCorrectXMLFile.StartRow; i <= quickViewCorrectXMLFile.EndRow; i++)
                    {
                        for (int j = quickViewCorrectXMLFile.StartCol; j <= quickViewCorrectXMLFile.EndCol; j++)
                        {
                            // Each point holds 9 ushort values; the full-screen index is
                            // relative to the screen's start row and column, so area bounds must
                            // fall inside the screen bounds.
                            indexSave = ((i - quickViewCorrectXMLFile.StartScreenRow) * iTotalColumn + (j - quickViewCorrectXMLFile.StartScreenCol)) * 9;
                            indexArea = ((i - quickViewCorrectXMLFile.StartRow) * Area_Column + (j - quickViewCorrectXMLFile.StartCol)) * 9;
                            pTotal[indexSave] = coefs[indexArea];
                            pTotal[indexSave + 1] = coefs[indexArea + 1];
                            pTotal[indexSave + 2] = coefs[indexArea + 2];
                            pTotal[indexSave + 3] = coefs[indexArea + 3];
                            pTotal[indexSave + 4] = coefs[indexArea + 4];
                            pTotal[indexSave + 5] = coefs[indexArea + 5];
                            pTotal[indexSave + 6] = coefs[indexArea + 6];
                            pTotal[indexSave + 7] = coefs[indexArea + 7];
                            pTotal[indexSave + 8] = coefs[indexArea + 8];

                        }
                    }
                    // The whole merged array overwrites the "-1" file, not only the area's part of
                    // it.
                    SaveCoefficients(pTotal, Path.Combine(fileDirectory, "-1"));
                }
                catch (Exception ex)
                {
                    // I/O failures and out-of-range indexes from mismatched bounds both end here,
                    // with a false return.
                    ErrMessageWrite.OutputErrorString("保存系数到文件时发生异常，异常原因：" + ex.Message);
                    return false;
                }
                // The elapsed milliseconds go through the error writer even though the save
                // succeeded.
                ErrMessageWrite.OutputErrorString("保存耗时：" + (Environment.TickCount - start).ToString());
                return true;
            }
        }

        /// <summary>
        /// Each ushort becomes two bytes in BitConverter order, which is little-endian on common
        /// platforms, so 0x1234 is stored as 34 12. File.WriteAllBytes creates or overwrites the
        /// file at dirPath, which is a full file path.
        /// </summary>
        private static void SaveCoefficients(ushort[] coefs, string dirPath)
        {
            byte[] pCoefBuf = new byte[coefs.Length * 2];
            byte[] temp = new byte[2];
            for (int i = 0; i < coefs.Length; i++)
            {
                temp = BitConverter.GetBytes(coefs[i]);
                pCoefBuf[2 * i] = temp[0];
                pCoefBuf[2 * i + 1] = temp[1];
            }

            File.WriteAllBytes(dirPath, pCoefBuf);

        }


        /// <summary>
        /// 加载系数
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="strAreaID"></param>
        /// <param name="coefs"></param>
        /// <returns></returns>
        public bool ReadCoef(string fileName, int strAreaID, out ushort[] coefs)
        {
            int start = Environment.TickCount;
            coefs = null;
            try
            {
                // The file name is the id's decimal text, so -1 reads the full-screen file and an
                // area id reads that area's file.
                string strFileName = Path.Combine(fileName, strAreaID.ToString());
                if (!File.Exists(strFileName))
                {
                    ErrMessageWrite.OutputErrorString("QuickViewCoefDataOper>>>>>>>>>>>>>>>>>>>>>>>ReadCoef时文件不存在,文件地址" + fileName);
                    return false;
                }
                byte[] ctorBuf = File.ReadAllBytes(strFileName);

                // Integer division drops an odd trailing byte; a 7-byte file gives 3 values.
                coefs = new ushort[ctorBuf.Length / 2];
                for (int i = 0; i < coefs.Length; i++)
                {
                    // Reading as Int16 and casting back to ushort keeps the bit pattern in the
                    // default unchecked context, so 0xFFFF comes back as 65535.
                    coefs[i] = (ushort)BitConverter.ToInt16(ctorBuf, 2 * i);
                }
            }
            catch (Exception ex)
            {
                // On a missing file or an exception before allocation, coefs stays null and false
                // is returned.
                ErrMessageWrite.OutputErrorString("读取系数到文件时发生异常，异常原因：" + ex.Message);
                return false;
            }
            ErrMessageWrite.OutputErrorString("读取耗时：" + (Environment.TickCount - start).ToString());
            return true;
        }


        /// <summary>
        /// 保存整个大屏分区系数
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="quickViewCorrectXMLFile"></param>
        /// <param name="coefs"></param>
        /// <returns></returns>
        public bool SaveScreenCoef(string fileName, QuickViewCorrectXMLFile quickViewCorrectXMLFile, ushort[] coefs)
        {


            return true;
        }
        /// <summary>
        /// 加载全局系数
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="strAreaID"></param>
        /// <param name="coefs"></param>
        /// <returns></returns>
        public bool ReadScreenCoef(string fileName, int strAreaID, out ushort[] coefs)
        {
            coefs = null;
            return true;
        }
    }
}
