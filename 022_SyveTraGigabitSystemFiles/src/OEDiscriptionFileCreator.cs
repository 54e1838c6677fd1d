using System;
using System.Collections.Generic;
using System.IO;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 新OE描述文件（CommonData下的 NEW_OE_DISCRIPTION_FILENAME）的读取。
    /// The file holds OEDiscriptionItem records back to back, each as OEDiscriptionItem.ToBytes
    /// writes it (54-byte head, then 16 bytes per bit entry).
    /// </summary>
    public class OEDiscriptionFileCreator
    {
        /// <summary>
        /// 从OE描述文件读出所有描述项
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="itemList">描述项列表（失败时为空列表）</param>
        /// <returns>文件存在且每一项都完整时为true</returns>
        public static bool LoadFromOEDiscriptionFile(string fileName, out List<OEDiscriptionItem> itemList)
        {
            itemList = new List<OEDiscriptionItem>();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }
            byte[] data;
            try
            {
                data = File.ReadAllBytes(fileName);
            }
            catch (Exception)
            {
                return false;
            }
            int offset = 0;
            while (offset < data.Length)
            {
                OEDiscriptionItem item = new OEDiscriptionItem();
                int length = item.FromBytes(data, offset);
                if (length == 0)
                {
                    itemList.Clear();
                    return false;
                }
                itemList.Add(item);
                offset += length;
            }
            return true;
        }
    }
}
