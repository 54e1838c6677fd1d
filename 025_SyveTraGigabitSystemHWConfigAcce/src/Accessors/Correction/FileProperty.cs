using System;
using System.IO;
using Nova.Database;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// 系数文件类型判断 (written for the build: the tree does not hold this class; only the member
    /// its callers use). The type is taken from the file extension (case ignored): .csv, the
    /// correction-set database .njz and the coefficient database .clb; any other file, or none,
    /// is NONE. The extensions are placeholders: the tree names only the databases' table names.
    /// </summary>
    public static class FileProperty
    {
        public static EnumFileType IsAllowedExtension(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return EnumFileType.NONE;
            }
            switch (Path.GetExtension(filePath).ToLowerInvariant())
            {
                case ".csv":
                    return EnumFileType.CSV;
                case ".njz":
                    return EnumFileType.NJZ;
                case ".clb":
                    return EnumFileType.CLB_COEF;
                default:
                    return EnumFileType.NONE;
            }
        }
    }
}
