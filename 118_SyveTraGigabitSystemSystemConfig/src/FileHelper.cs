/*
 * Static helpers for working with directory contents: one empties a directory, creating it when
 * absent, and two search it for a file by exact name or by extension. All three check
 * Directory.Exists first and recurse through Directory.GetDirectories when subdirectories are
 * requested. The two search methods stop at the first match and return false when the directory is
 * missing.
 */
using System;
using System.IO;

namespace SyveTra.GigabitSystem.SystemConfig
{   
    /// <summary>
    /// 文件管理相关操作封装
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 清空目录下的文件
        /// </summary>
        /// <param name="dirPath">待清空的文件目录</param>
        /// <param name="remainSubDir">是否保留子目录（默认保留子目录）</param>
        public static void DirectoryFilesClear(string dirPath, bool remainSubDir = true)
        {
            // A missing directory is not an error here: it is created instead, so a successful
            // call leaves an existing, file-free directory at dirPath.
            if (Directory.Exists(dirPath))
            {
                string[] dirFiles = Directory.GetFiles(dirPath);
                foreach (string file in dirFiles)
                {
                    File.Delete(file);
                }
                // Files at this level are deleted before subdirectories are visited; with
                // remainSubDir true the recursion keeps every folder but empties each one, so a
                // tree a/b/c.txt ends as empty folders a and a/b.
                string[] dirs = Directory.GetDirectories(dirPath);
                foreach (string dir in dirs)
                {
                    if (remainSubDir)
                    {
                        DirectoryFilesClear(dir, true);
                    }
                    else
                    {
                        Directory.Delete(dir, true);
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(dirPath);   //不存在文件目录则创建文件目录
            }
        }

        /// <summary>
        /// 检查目录下是否存在指定文件
        /// </summary>
        /// <param name="dirPath">目录路径</param>
        /// <param name="fileName">文件名（包含文件的拓展名）</param>
        /// <param name="checkSubDir">是否需要检查所有子目录（默认不检查子目录）</param>
        /// <returns></returns>
        public static bool DirectoryCheckExistFiles(string dirPath, string fileName, bool checkSubDir = false)
        {
            if (Directory.Exists(dirPath))
            {
                // The path is joined with a backslash, so the lookup uses a Windows-style
                // separator, and fileName must name a file directly inside dirPath.
                if (File.Exists(dirPath + "\\" + fileName))
                {
                    return true;
                }
                if (checkSubDir)
                {
                    string[] subDirs = Directory.GetDirectories(dirPath);
                    foreach (string oneDir in subDirs)
                    {
                        if (DirectoryCheckExistFiles(oneDir, fileName, true))
                        {
                            return true;
                        }
                    }
                }                
            }
            return false;   //目录不存在或文件不存在都返回false
        }

        /// <summary>
        /// 检查目录下是否存在指定拓展名的文件
        /// </summary>
        /// <param name="dirPath">目录路径</param>
        /// <param name="fileExtensionName">文件拓展名（不包含文件拓展名前面的点）</param>
        /// <param name="checkSubDir">是否需要检查所有子目录（默认不检查子目录）</param>
        /// <returns></returns>
        public static bool DirectoryCheckExistFilesWithExtension(string dirPath, string fileExtensionName, bool checkSubDir = false)
        {
            if (Directory.Exists(dirPath))
            {
                string[] dirFiles = Directory.GetFiles(dirPath);
                foreach (string file in dirFiles)
                {
                    string extensionName = Path.GetExtension(file);
                    // Path.GetExtension returns the extension with its leading dot, hence the
                    // added "."; Equals compares case-sensitively, so "txt" matches "a.txt" but
                    // not "a.TXT".
                    if (extensionName.Equals("."+fileExtensionName))
                    {
                        return true;
                    }
                }
                if (checkSubDir)
                {
                    string[] subDirs = Directory.GetDirectories(dirPath);
                    foreach (string oneDir in subDirs)
                    {
                        if (DirectoryCheckExistFilesWithExtension(oneDir, fileExtensionName, true))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;   //目录不存在或文件不存在都返回false
        }   
    }
}
