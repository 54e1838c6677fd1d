/*
 * Exports one program file by copying its ini and zip into the temp folder and compressing both
 * into the chosen output path.
 */
using PDLayer.License;
using ProgramInfo.Entity;
using System.Collections.Generic;
using System.IO;

namespace PDLayer.LibManage.ScanProvider
{
    public  class ExportOperation
    {
        public ExportOperation(List<ProgramFile> scanFiles)
        {
            ScanFiles = scanFiles;
        }
        private List<ProgramFile> ScanFiles;
        /// <summary>
        /// 导出单个文件
        /// </summary>
        /// <param name="programFile"></param>
        /// <param name="outFilePath"></param>
        public bool ExportFile(ProgramFile programFile, string outFilePath)
        {
            // Clearing before and after keeps files from earlier exports from piling up in the
            // shared temp folder.
            LibCommon.ClearTempFile();

            // If either source file is missing, nothing is written and false is returned.
            if (File.Exists(programFile.FileIniPath) && File.Exists(programFile.FilePath))
            {
                if (!Directory.Exists(LibCommon.TempFolder + programFile.FileName + "\\"))
                {
                    Directory.CreateDirectory(LibCommon.TempFolder + programFile.FileName + "\\");
                }
                File.Copy(programFile.FileIniPath, LibCommon.TempFolder + programFile.FileName + LibCommon.IniExtension,true);
                File.Copy(programFile.FilePath, LibCommon.TempFolder + programFile.FileName + LibCommon.ZipExtension,true);
                // Both copies sit directly in TempFolder under the entry's file name, for example
                // name.ini and name.zip.
                string[] fileslist = { LibCommon.TempFolder + programFile.FileName + LibCommon.IniExtension, LibCommon.TempFolder + programFile.FileName + LibCommon.ZipExtension };
                ZipOpreration.CompressFile(fileslist, LibCommon.TempFolder,outFilePath,0);
                LibCommon.ClearTempFile();
                return true;
            }
            return false;
        }
    }
}
