using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Nova.GrayLevelFileInfo
{
    /// <summary>
    /// Reads an object of type T from a file written with the .NET binary formatter (the CDF and
    /// gray-level data files of the colour-temperature tools).
    /// </summary>
    public class BinarySerialize<T>
    {
        /// <summary>
        /// 从二进制文件反序列化对象
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="obj">读出的对象（失败时不变）</param>
        /// <returns>文件存在且读出的对象为T时为true</returns>
        public bool DeSerialize(string fileName, ref T obj)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    object data = new BinaryFormatter().Deserialize(fs);
                    if (!(data is T))
                    {
                        return false;
                    }
                    obj = (T)data;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
