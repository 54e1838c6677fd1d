/*
 * Static filesystem helpers that empty or create a directory, and test, optionally through
 * subfolders, whether a folder holds a file of a given name or extension. Each method first checks
 * that the directory exists: the clearing method creates it when it is missing, while both search
 * methods return false. The searches descend depth-first and stop at the first match.
 */
using System;
using System.IO;

namespace SyveTra.GigabitSystem.SystemConfig.Helper
{
    public class FileHelper
    {
        /// <summary>
        /// Deletes every file in dirPath. With remainSubDir true it recurses, so the folder tree
        /// stays but holds no files; otherwise each subdirectory is deleted with all its contents.
        /// </summary>
        public static void DirectoryFilesClear(string dirPath, bool remainSubDir = true)
        {
            if (Directory.Exists(dirPath))
            {
                string[] files = Directory.GetFiles(dirPath);
                foreach (string file in files)
                {
                    File.Delete(file);
                }

                string[] dirFiles = Directory.GetDirectories(dirPath);
                foreach (string subDir in dirFiles)
                {
                    if (remainSubDir)
                    {
                        // The recursive call relies on the default remainSubDir of true, which
                        // matches, since this branch runs only when remainSubDir is true.
                        DirectoryFilesClear(subDir);
                    }
                    else
                    {
                        Directory.Delete(subDir, true);
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(dirPath);
            }
        }

        /// <summary>
        /// 检查文夹中是是否存在指定名字文件
        /// </summary>
        /// <param name="dirPath">文件夹路径</param>
        /// <param name="fileName">文件名字</param>
        /// <param name="checkSubDir">是否检验子文件夹</param>
        /// <returns>bool</returns>
        public static bool DirectoryCheckExistFiles(string dirPath, string fileName, bool checkSubDir = false)
        {
            bool returnValue = false;
            if (Directory.Exists(dirPath))
            {
                // Joins with a backslash, so dirPath "C:\cfg" and fileName "a.xml" give
                // "C:\cfg\a.xml".
                string filePath = dirPath + "\\" + fileName;
                if (File.Exists(filePath))
                {
                    returnValue = true;
                }
                else
                {
                    if (checkSubDir)
                    {
                        string[] dirs = Directory.GetDirectories(dirPath);
                        foreach (string subDir in dirs)
                        {
                            // Returns true at the first subdirectory tree, searched depth-first,
                            // that holds the file; returnValue stays false if none does.
                            returnValue = DirectoryCheckExistFiles(subDir, fileName, true);
                            if (returnValue)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 检查文件夹中是否存在指定扩展名的文件 
        /// </summary>
        /// <param name="dirPath">文件夹路径</param>
        /// <param name="fileExtensionName">扩展名</param>
        /// <param name="checkSubDir">是否需要检查子文件夹</param>
        /// <returns>bool</returns>
        public static bool DirectoryCheckExistFilesWithExtension(string dirPath, string fileExtensionName, bool checkSubDir = false)
        {
            bool returnValue = false;
            if (Directory.Exists(dirPath))
            {
                string[] files = Directory.GetFiles(dirPath);
                foreach (string file in files)
                {
                    // fileExtensionName is given without its dot, while Path.GetExtension keeps
                    // it: "cfg.xml" yields ".xml", which matches "xml". Equals is case-sensitive,
                    // so ".XML" would not match.
                    if (Path.GetExtension(file).Equals("." + fileExtensionName))
                    {
                        returnValue = true;
                        break;
                    }
                }

                // Subdirectories are searched only when no file in this folder matched.
                if (!returnValue && checkSubDir)
                {
                    string[] dirs = Directory.GetDirectories(dirPath);
                    foreach (string subDir in dirs)
                    {
                        returnValue = DirectoryCheckExistFilesWithExtension(subDir, fileExtensionName, true);
                        if (returnValue)
                        {
                            break;
                        }
                    }
                }
            }

            // Also false when dirPath does not exist.
            return returnValue;
        }
    }
}
