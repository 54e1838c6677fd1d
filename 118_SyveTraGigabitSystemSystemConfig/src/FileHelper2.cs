/*
 * Recursive folder helpers. One empties a directory tree, and the other two search a tree for a
 * file name or a file extension. Each walks subfolders through Directory.GetDirectories, and both
 * searches return true at the first match. A missing dirPath makes the searches return false,
 * while the clearing method creates it.
 */
using System;
using System.IO;

namespace SyveTra.GigabitSystem.SystemConfig
{
    public class FileHelper2
    {

        /// <summary>
        /// 文件夹清理功能
        /// </summary>
        /// <param name="dirPath"></param>
        /// <param name="remainSubDir"></param>
        public static void DirectoryFilesClear(String dirPath, Boolean remainSubDir = true)
        {
            // A directory that does not exist is created instead of cleared, so either path leaves
            // an existing folder with no files directly in it.
            if (Directory.Exists(dirPath))
            {
                string[] FileLst = Directory.GetFiles(dirPath);
                foreach (string FilePath in FileLst)
                {
                    File.Delete(FilePath);
                }


                string[] DirList = Directory.GetDirectories(dirPath);
                foreach (string RecursionMakedirPath in DirList)
                {
                    // With remainSubDir true, every subfolder is kept and emptied recursively; the
                    // recursive call relies on the default true, so the whole folder structure
                    // survives. With false, each subfolder is deleted along with its contents.
                    if (remainSubDir)
                    {
                        DirectoryFilesClear(RecursionMakedirPath);
                    }
                    else
                    {
                        Directory.Delete(RecursionMakedirPath,true);
                    }

                }
            }
            else
            {
                Directory.CreateDirectory(dirPath);
            }

        }


        /// <summary>
        /// 检查文件夹是否存在制定文件
        /// </summary>
        /// <param name="dirPath"></param>
        /// <param name="fileName"></param>
        /// <param name="checkSubDir"></param>
        /// <returns></returns>
        public static bool DirectoryCheckExistFiles(String dirPath, String fileName, Boolean checkSubDir = false)
        {
            if (Directory.Exists(dirPath))
            {
                // The path is joined with a backslash, so fileName is relative to the folder:
                // "C:\data" and "a.txt" give "C:\data\a.txt". The folder's own file is checked
                // before any subfolder, depth first.
                if (File.Exists(dirPath + "\\" + fileName))
                {
                    return true;
                }
                else
                {
                    if (checkSubDir)
                    {
                        string[] DirList = Directory.GetDirectories(dirPath);
                        foreach (string RecursionMakedirPath in DirList)
                        {
                            if (DirectoryCheckExistFiles(RecursionMakedirPath, fileName, true))
                            {
                                return true;
                            }
                        }

                    }
                }

            }

            return false;

        }


        /// <summary>
        /// 检查文件夹是否存在制定后缀名的文件
        /// </summary>
        /// <param name="dirPath"></param>
        /// <param name="fileExtensionName"></param>
        /// <param name="checkSubDir"></param>
        /// <returns></returns>
        public static bool DirectoryCheckExistFilesWithExtension(String dirPath, String fileExtensionName, Boolean checkSubDir = false)
        {
            if (Directory.Exists(dirPath))
            {
                string[] FileLst = Directory.GetFiles(dirPath);

                foreach (string FilePath in FileLst)
                {
                    string currentFileExtensionName = Path.GetExtension(FilePath);
                    // Path.GetExtension returns only the last extension including its dot, and
                    // Equals is ordinal and case-sensitive. So "txt" matches "x.txt" and
                    // "a.b.txt", but not "x.TXT" or "a.txt.gz".
                    if (currentFileExtensionName.Equals("." + fileExtensionName))
                    {
                        return true;
                    }
                }
                // Subfolders are searched only after no file in this folder matched.
                if (checkSubDir)
                {
                    string[] DirList = Directory.GetDirectories(dirPath);
                    foreach (string RecursionMakedirPath in DirList)
                    {
                        if (DirectoryCheckExistFilesWithExtension(RecursionMakedirPath, fileExtensionName, true))
                        {
                            return true;
                        }
                    }

                }

            }

            return false;

        }



    }
}
