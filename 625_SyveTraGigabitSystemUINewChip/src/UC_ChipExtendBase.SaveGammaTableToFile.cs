using System;
using System.IO;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_ChipExtendBase
    {
        /// <summary>
        /// 把 Gamma 表原样写入文件（目录不存在时先建立）；数据为空或写入失败时返回 false
        /// </summary>
        protected bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            if (gammaTable == null)
            {
                return false;
            }
            try
            {
                string folder = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.WriteAllBytes(fileName, gammaTable);
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("SaveGammaToFile" + ex);
                return false;
            }
        }
    }
}
