/*
 * Keeps one static list of HardwareInfo entries keyed by module ID, with lookups, an asynchronous
 * check and a sender-cover check over it, and saves or loads the whole list as XML. Entries enter
 * in one of two ways. AddHardwareInfo stores a clone and refuses a second entry with the same
 * module ID. ReadFromFile swaps in whatever list the file holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;


namespace SyveTra.GigabitSystem.Common.HardwareInfo
{
    public static class HardwareInfoList
    {
        #region 成员变量
        /// <summary>
        /// 存储的集合
        /// </summary>
        private static List<HardwareInfo> _hardwareInfoList = new List<HardwareInfo>();
        #endregion 成员变量

        /// <summary>
        /// 添加硬件设置
        /// </summary>
        /// <param name="newHardwareInfo">新的硬件设置</param>
        /// <returns>True添加成功，false添加失败</returns>
        public static Boolean AddHardwareInfo(HardwareInfo newHardwareInfo)
        {
            // 查询列表中是否有相同的硬件信息
            if (_hardwareInfoList.Find(
                delegate(HardwareInfo hardwareInfo)
                {
                    if (hardwareInfo.ModuleID == newHardwareInfo.ModuleID)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }) == null)
            {
                // The entry is stored only when no existing entry has the same module ID, and a
                // clone is stored so that later edits to the caller's object leave the list alone;
                // a repeated ID returns false.
                _hardwareInfoList.Add((HardwareInfo)newHardwareInfo.Clone());
                return true;
            }

            return false;
        }

        /// <summary>
        /// 删除设备
        /// </summary>
        /// <param name="nModuleId">设备ID</param>
        /// <returns>true删除成功，false删除失败，或无该设备。</returns>
        private static Boolean DelHardwareInfo(int nModuleId)
        {
            // RemoveAll drops every entry with that ID and returns the count removed, so true
            // means at least one was removed.
            return (_hardwareInfoList.RemoveAll(delegate(HardwareInfo hardwareInfo)
                {
                    if (hardwareInfo.ModuleID == nModuleId)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }) != 0);
        }

        /// <summary>
        /// 得到硬件设置
        /// </summary>
        /// <param name="nModuleId">硬件设置的模组ID</param>
        /// <returns>查找到的最后一个或空。</returns>
        public static HardwareInfo GetHardwareInfo(int nModuleId)
        {
            // FindLast returns the last matching entry or null. It returns the stored object
            // itself, so changes to it change the list. Repeated IDs can arrive only through
            // ReadFromFile.
            return _hardwareInfoList.FindLast(delegate(HardwareInfo hardwareInfo)
            {
                if (hardwareInfo.ModuleID == nModuleId)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });
        }

        /// <summary>
        /// Same lookup with the module ID fixed at 38470.
        /// </summary>
        public static HardwareInfo GetHardwareInfo()
        {
            return _hardwareInfoList.FindLast(delegate(HardwareInfo hardwareInfo)
            {
                if (hardwareInfo.ModuleID == 38470)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });
        }

        /// <summary>
        /// 写入xml文件
        /// </summary>
        /// <param name="strFilePath">文件路径</param>
        /// <returns>True成功,false失败</returns>
        public static Boolean WriteInFile(string strFilePath)
        {
            try
            {
                // FileMode.Create makes a new file or truncates an existing one, and any exception
                // from opening or serializing becomes false.
                using (Stream stream = new FileStream(strFilePath, FileMode.Create))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<HardwareInfo>));
                    xmlSerializer.Serialize(stream, _hardwareInfoList);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 从指定文件读取硬件信息集合
        /// </summary>
        /// <param name="strFilePath">文件路径</param>
        /// <returns>True成功,false,失败</returns>
        public static Boolean ReadFromFile(string strFilePath)
        {
            try
            {
                using (Stream stream = new FileStream(strFilePath, FileMode.Open))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<HardwareInfo>));
                    // The list is replaced only after Deserialize returns. A missing file, where
                    // FileMode.Open throws, or unreadable XML leaves the old list and returns
                    // false. Repeated IDs are not checked here.
                    _hardwareInfoList = (List<HardwareInfo>)xmlSerializer.Deserialize(stream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 是否异步
        /// </summary>
        /// <param name="nModuleId">模组ID</param>
        /// <returns>true异步，false同步</returns>
        public static Boolean IsAsynchronous(int nModuleId)
        {
            HardwareInfo hardwareInfo = GetHardwareInfo(nModuleId);

            // A module ID with no entry counts as not asynchronous.
            if ((hardwareInfo != null) && (hardwareInfo.IsAsynchronous == true))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 是否支持发送卡封面
        /// </summary>
        /// <param name="cardType">卡类型</param>
        /// <returns></returns>
        public static bool HasSenderForm(NSCardType cardType)
        {
            // The card type's number is looked up as a module ID. With no such entry the result is
            // true; with an entry it is true only if the card type is in _allHasSenderFrom.
            return GetHardwareInfo((int)cardType) == null || _allHasSenderFrom.Contains(cardType);
        }

        /// <summary>
        /// Compared by value through Contains; consulted only when an entry for the card type
        /// exists.
        /// </summary>
        private static List<NSCardType> _allHasSenderFrom = new List<NSCardType>() {
            (NSCardType)8470,
            (NSCardType)8475,
            (NSCardType)8476,
            (NSCardType)8478,
            (NSCardType)8471,
            (NSCardType)8468,
            (NSCardType)8469,
            (NSCardType)8460,
            (NSCardType)8456,
            (NSCardType)8459,
            (NSCardType)8473,
            (NSCardType)8458,
            (NSCardType)8462,
            (NSCardType)8463,
            (NSCardType)38408,
            (NSCardType)38425,
            (NSCardType)38427,
            (NSCardType)38469,
            (NSCardType)38468,
            (NSCardType)38432,
            (NSCardType)38441,
            (NSCardType)38433,
            (NSCardType)38434,
            (NSCardType)38435,
            (NSCardType)38428,
            (NSCardType)38456,
            (NSCardType)38442,
            (NSCardType)38429,
            (NSCardType)38443,
            (NSCardType)38475,
            (NSCardType)38436,
            (NSCardType)38437,
            (NSCardType)8454
        };
    }
}
