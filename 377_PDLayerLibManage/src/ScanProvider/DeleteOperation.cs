/*
 * Deletes scan-board upgrade files from disk and keeps the ProgramFile list in step. The
 * constructor stores the caller's list itself, so removals and renumbering are visible to its
 * owner.
 */
using PDLayer.License;
using ProgramInfo.Entity;
using System.Collections.Generic;
using System.IO;

namespace PDLayer.LibManage.ScanProvider
{
    /// <summary>
    /// 扫描板升级文件 删除操作
    /// </summary>
    public class DeleteOperation
    {
        public DeleteOperation(List<ProgramFile> scanFiles)
        {
            ScanFiles = scanFiles;
        }

        private List<ProgramFile> ScanFiles;

        public bool DeleteFile(List<string> filesPath)
        {
            // With a null or empty list, nothing is deleted, even existing files, and false is
            // returned.
            if(ScanFiles?.Count>0)
            {
                foreach (string filePath in filesPath)
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    // Only .zip paths touch the list, matched by file name without extension;
                    // other paths are just deleted from disk.
                    if (Path.GetExtension(filePath) == LibCommon.ZipExtension)
                    {
                        DelMemoryByFilePath(filePath);
                    }
                }
                
                  return true;         
            }
            return false;
           
        }

        private void  DelMemoryByFilePath(string filePath)
        {
            string fileNmae = Path.GetFileNameWithoutExtension(filePath);
            var parameter = ScanFiles.Find(c => c.FileName == fileNmae);
            if (parameter != null)
            {
                ScanFiles.Remove(parameter);
            }
            // Later numbers shift down by one so the sequence stays contiguous: with entries 1, 2,
            // 3, deleting 2 turns 3 into 2.
            for (int i = 0; i< ScanFiles?.Count;i++)
            {
                if(parameter != null)
                {
                    if(ScanFiles[i].Number > parameter.Number)
                    {
                        ScanFiles[i].Number--;
                    }
                }
               
            }
        }



    }
}
