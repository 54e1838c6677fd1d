/*
 * Writes sender-card bytes to a binary file and packs an XML file and a bin file into one zip
 * archive. The zip step reads each file fully into memory. It names each entry by removing
 * rootPath from the file path, and records a CRC-32 of the bytes before writing them.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace SyveTra.GigabitSystem.UI.ScanBoardSender
{
    public class ScanBoardHelper
    {

        #region 导出扫描板接收卡配置参数到给定bin文件
        /// <summary>
        /// Returns false if either argument is null. Otherwise it creates or truncates filePath,
        /// writes the bytes one at a time and returns true; an empty array gives an empty file.
        /// </summary>
        public bool IsWriteSendCarDataToFile(string filePath, byte[] sendCarData)
        {
            if (sendCarData == null || filePath == null)
            {
                return false;
            }
            
            using (BinaryWriter b = new BinaryWriter(new FileStream(filePath, System.IO.FileMode.Create)))
            {
                for (int i = 0; i < sendCarData.Length;i++ )
                {
                    b.Write(sendCarData[i]);
                }                
                return true; 
            }
        }
        #endregion

        public void ZipFileFromDirectory(string xmlFileNameWithExtension, string binFileNameWithExtension, string rootPath, string destinationPath, int compressLevel)
        {
            List<string> filenames = new List<string>();
            filenames.Add(xmlFileNameWithExtension);
            filenames.Add(binFileNameWithExtension);
            Crc32 crc = new Crc32();

            System.IO.FileStream ostream = System.IO.File.Create(destinationPath);  //ZIP后压缩文件  
            ZipOutputStream zipfile = new ZipOutputStream(ostream);
            try
            {
            // DefaultCodePage is static, so setting UTF-8 for entry names here affects every later
            // zip in the process.
            ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;
            zipfile.SetLevel(compressLevel);  //设置压缩级别，建议用9  
            foreach (string var in filenames)
            {
                System.IO.FileStream s = System.IO.File.OpenRead(var);
                byte[] buffer = new byte[s.Length];
                s.Read(buffer, 0, buffer.Length);
                // Replace removes every occurrence of rootPath, not just a leading one; with
                // rootPath "out/", the file "out/cfg.xml" becomes the entry "cfg.xml".
                string tempfile = var.Replace(rootPath, string.Empty);  //去除根目录，只保留包含根目录的扩展名  
                ZipEntry entry = new ZipEntry(tempfile);
                entry.DateTime = System.DateTime.Now;
                entry.Size = s.Length;
                s.Close();
                crc.Reset();
                crc.Update(buffer);
                entry.Crc = crc.Value;
                zipfile.PutNextEntry(entry);
                zipfile.Write(buffer, 0, buffer.Length);
            }
            filenames.Clear();
            zipfile.Finish();
            }
            finally
            {
            // Runs even when reading or writing throws, so the archive is still closed.
            zipfile.Close();
            }
        }
        
    }
}
