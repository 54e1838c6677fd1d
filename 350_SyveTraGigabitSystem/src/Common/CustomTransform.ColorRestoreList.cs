using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>读各屏的色彩还原列表文件; false, with the list null, when missing or unreadable</summary>
        public static bool LoadColorRestoreInfoListFile(string fileName, out List<ColorRestoreInfoList> list)
        {
            list = ReadColorRestoreFile(fileName) as List<ColorRestoreInfoList>;
            return list != null;
        }

        /// <summary>写各屏的色彩还原列表文件 (its folder is created); false when it cannot be written</summary>
        public static bool SaveColorRestoreInfoListFile(string fileName, List<ColorRestoreInfoList> list)
        {
            try
            {
                string dir = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    new BinaryFormatter().Serialize(fs, list);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static object ReadColorRestoreFile(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return null;
                }
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    return new BinaryFormatter().Deserialize(fs);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 发送卡是否支持画质调节 (tone, contrast, saturation; what 176's expert settings read).
        /// PLACEHOLDER: the tree holds no list of the sending cards that have these registers, so every
        /// module is taken as supporting them; a card without them answers the read with a failure.
        /// </summary>
        public static bool IsSupportImageQualityAdjust(int moduleId)
        {
            return true;
        }
    }
}
