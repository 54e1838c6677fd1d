/*
 * File helpers. Each marker check accepts a line only when it equals one fixed header tag exactly
 * and case-sensitively; null or blank lines are rejected before the comparison. The other methods
 * read a whole file into bytes, create directories, write bytes to a file, and zip a file or
 * folder with DotNetZip.
 */
using RalsaTia.Data;
using System;
using System.Collections.Generic;
using System.IO;
using RalsaTia.Diagnostics;
using System.Text;
using Ionic.Zip;

namespace RalsaTia.Common
{
    public static class FileUtils
    {

        public static bool IsVaildChipFileLinesByOneLine(string oneLine)
        {
            return !string.IsNullOrWhiteSpace(oneLine) && oneLine.Equals("[novachipfile]");
        }

        public static bool IsVaildChipRegisterFileLinesByOneLine(string oneLine)
        {
            return !string.IsNullOrWhiteSpace(oneLine) && oneLine.Equals("[novachipregistersconfigs]");
        }

        public static bool IsVaildFormulaFileLinesByOneLine(string oneLine)
        {
            return !string.IsNullOrWhiteSpace(oneLine) && oneLine.Equals("[novaformula]");
        }

        public static bool IsVaildFormulaOperatorFileLinesByOneLine(string oneLine)
        {
            return !string.IsNullOrWhiteSpace(oneLine) && oneLine.Equals("[novaformulaoperator]");
        }

        public static bool IsVaildRamTableFileLinesByOneLine(string oneLine)
        {
            return !string.IsNullOrWhiteSpace(oneLine) && oneLine.Equals("[novaramtable]");
        }

        public static bool ReadBytesFromFile(string fileName, out byte[] bytes)
        {
            // On a missing file, the out array is left empty and false is returned. Otherwise the
            // array is sized to the file length and filled by one Read call.
            bytes = new byte[] { };
            if (!File.Exists(fileName))
                return false;
            using (var binReader = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                bytes = new byte[binReader.Length];
                binReader.Read(bytes, 0, bytes.Length);
                binReader.Close();
                return true;
            }
        }
        /// <summary>  
        /// 给目录序列创建对应的目录  
        /// </summary>  
        /// <param name="dirs"></param>  
        public static void CheckDirIsExistedAndCreate(params string[] dirs)
        {
            // A null array throws. Existing directories are skipped, so calling twice with the
            // same paths is harmless.
            if (dirs == null)
            {
                throw RalsaTia.Diagnostics.Exceptions.ArgumentNull("IEnumerable<string> dirs", "目录序列为空");
            }
            foreach (var dir in dirs)
            {
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            }
        }


        public static void BytesToBinFile(byte[] fileData, string outputBin)
        {
            // FileMode.Create replaces any existing file. Bytes are written one at a time through
            // the BinaryWriter, and disposing it flushes and closes the stream.
            using (var fileStream = new FileStream(outputBin, FileMode.Create))
            {
                using (var writerStream = new BinaryWriter(fileStream))
                {
                    foreach (var i in fileData)
                    {
                        writerStream.Write(i);
                    }
                }
            }
        }

        /// <summary>
        /// 文件打包成zip格式
        /// </summary>
        /// <param name="strFile">打包文件夹</param>
        /// <param name="strZip">压缩包文件名</param>
        public static void ZipFiles(string strFile, string strZip)
        {
            try
            {
                using (ZipFile zip = new ZipFile(Encoding.UTF8))
                {
                    // A directory path wins over a file path. If neither exists, nothing is added
                    // and an empty archive is still saved to strZip. Entry names are encoded as
                    // UTF-8, and the "" path puts a single file at the archive root.
                    if (Directory.Exists(strFile))
                    {
                        zip.AddDirectory(strFile); //文件夹名  
                    }
                    else if (File.Exists(strFile))
                    {
                        zip.AddFile(strFile, "");
                    }
                    zip.Save(strZip);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
