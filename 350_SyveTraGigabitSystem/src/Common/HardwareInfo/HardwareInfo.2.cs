/*
 * Keeps a process-wide list of control-card hardware entries and their feature flags. HardwareInfo
 * holds a card type, a module id, an asynchronous-send flag and a HardwareDetailInfo. The detail
 * object holds a port count and a name-to-bool map keyed by the FunctionName strings. Both classes
 * copy through CopyTo, and Clone creates a fresh object and calls CopyTo on it. The static
 * HardwareInfoList adds clones keyed by ModuleID and looks them up. It also saves and loads the
 * whole list as XML and answers async-send and sender-form queries from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Nova.Collections.Generic;

namespace SyveTra.GigabitSystem.Common.HardwareInfo
{
    /// <summary>
    /// 功能项的名字
    /// </summary>
    public static class FunctionName
    {
        #region 不同功能项的名称，每个功能项使用者都会用到，所以放在这里

        /// <summary>
        /// Each key string equals its field name. The fields are static but not readonly, so an
        /// assignment anywhere changes the key that every later lookup uses.
        /// </summary>
        public static string AutoAdjustBrightness = "AutoAdjustBrightness";                //自动亮度调节
        public static string FunctionCard = "FunctionCard";                            //设置功能卡
        public static string CombineManager = "CombineManager";                        //组合管理
        public static string HardwareInfo = "HardwareInfo";                            //硬件信息
        public static string NovaICare = "NovaICare";                                  //Nova云平台
        public static string LightPlankFlash = "LightPlankFlash";                      //Flash灯板
        public static string Calibration = "Calibration";                              //灰度校正
        public static string MultiplyBatch = "MultiplyBatch";                          //多重燃烧
        public static string ImportConfig = "ImportConfig";                            //导入配置
        public static string QuicklyAdjustLines = "QuicklyAdjustLines";                //快速对线
        public static string VideoControl = "VideoControl";                            //视频控制
        public static string SenderMessage = "SenderMessage";                          //SenderMessage
        #endregion
    }

    /// <summary>
    /// 后台每块板卡的详细信息
    /// </summary>
    public class HardwareDetailInfo : ICopy, ICloneable
    {
        /// <summary>
        /// Starts at 4 for a new object, and XmlSerializer keeps this value when a loaded file
        /// lacks the element.
        /// </summary>
        private int _networkPortNum = 4;                //该控制卡具有的网口数
        /// <summary>
        /// Starts empty rather than null, so CopyTo can clear and refill the map of a target made
        /// by the constructor.
        /// </summary>
        private SerializableDictionary<string, bool> _functionEnable = new SerializableDictionary<string, bool>();        //各功能项对于该控制卡的支持情况

        /// <summary>
        /// 该类型控制卡的网口数
        /// </summary>
        public int NetworkPortNum
        {
            get
            {
                return _networkPortNum;
            }
            set
            {
                _networkPortNum = value;
            }
        }

        /// <summary>
        /// 各功能项是否可用，一个功能项有一个标志，作为该功能项的Name
        /// </summary>
        public SerializableDictionary<string, bool> FunctionEnable
        {
            get
            {
                return _functionEnable;
            }
            // Accepts null; CopyTo then passes the null on to its target.
            set
            {
                _functionEnable = value;
            }
        }


        #region ICopy 成员

        /// <summary>
        /// Copies into obj only when obj is a HardwareDetailInfo; for any other object, or null, it
        /// returns false and changes nothing. The map entries are added into the target's existing
        /// dictionary, so the target keeps its own dictionary object.
        /// </summary>
        public bool CopyTo(Object obj)
        {
            if (!(obj is HardwareDetailInfo))
            {
                return false;
            }

            HardwareDetailInfo hardwareDetailInfo = (HardwareDetailInfo)obj;

            hardwareDetailInfo.NetworkPortNum = NetworkPortNum;

            // A null source map makes the target's map null as well.
            if (FunctionEnable == null)
            {
                hardwareDetailInfo.FunctionEnable = null;
            }
            else
            {
                // Clearing first drops keys the target had but the source lacks. If the target's
                // map is null, this call throws NullReferenceException.
                hardwareDetailInfo.FunctionEnable.Clear();
                foreach (string functionName in FunctionEnable.Keys)
                {
                    hardwareDetailInfo.FunctionEnable.Add(functionName, FunctionEnable[functionName]);
                }
            }
            return true;
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// The target is a fresh HardwareDetailInfo, so CopyTo returns true and the null branch is
        /// not reached unless CopyTo throws.
        /// </summary>
        public object Clone()
        {
            HardwareDetailInfo newInfo = new HardwareDetailInfo();
            bool bResult = CopyTo(newInfo);
            if (bResult)
            {
                return newInfo;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }

    /// <summary>
    /// 后台的硬件列表一项
    /// </summary>
    public class HardwareInfo : ICopy, ICloneable
    {
        private NSCardType _carType = NSCardType.Unknown;
        /// <summary>
        /// This is the key HardwareInfoList uses to add, find and remove entries. HasSenderForm
        /// also matches a card type's integer value against it.
        /// </summary>
        private int _moduleID;
        //该控制卡使用的异步发送
        private bool _isAsynchronous = true;
        /// <summary>
        /// Non-null for a new instance, but the setter accepts null.
        /// </summary>
        private HardwareDetailInfo _detailInfo = new HardwareDetailInfo();
        /// <summary>
        /// XmlIgnore keeps CarType out of the WriteInFile output, so entries loaded by ReadFromFile
        /// keep the Unknown default.
        /// </summary>
        [XmlIgnore]
        public NSCardType CarType
        {
            get { return _carType; }
            set { _carType = value; }
        }

        public int ModuleID
        {
            get { return _moduleID; }
            set { _moduleID = value; }
        }

        public bool IsAsynchronous
        {
            get { return _isAsynchronous; }
            set { _isAsynchronous = value; }
        }

        /// <summary>
        /// 该类型控制卡的详细信息
        /// </summary>
        public HardwareDetailInfo HardwareDetailInfo
        {
            get { return this._detailInfo; }
            // Accepts null; CopyTo and Clone of this HardwareInfo then throw
            // NullReferenceException when they clone the detail object.
            set { _detailInfo = value; }
        }

        #region ICopy 成员

        /// <summary>
        /// Returns false and copies nothing when obj is not a HardwareInfo. Otherwise it assigns
        /// the scalar values and sets a clone of the detail object, so source and copy do not share
        /// a detail map.
        /// </summary>
        public bool CopyTo(Object obj)
        {
            if (!(obj is HardwareInfo))
            {
                return false;
            }

            HardwareInfo testHardwareInfo = (HardwareInfo)obj;

            testHardwareInfo.ModuleID = ModuleID;
            testHardwareInfo.CarType = CarType;
            testHardwareInfo.IsAsynchronous = IsAsynchronous;

            //拷贝该控制卡的详细信息
            testHardwareInfo.HardwareDetailInfo = (HardwareDetailInfo)HardwareDetailInfo.Clone();

            return true;
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// CopyTo on a fresh HardwareInfo returns true, so Clone yields a copy with its own detail
        /// object unless CopyTo throws.
        /// </summary>
        public object Clone()
        {
            HardwareInfo newHardwareInfo = new HardwareInfo();
            bool bResult = CopyTo(newHardwareInfo);
            if (bResult)
            {
                return newHardwareInfo;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }

    public static class HardwareInfoList
    {
        /// <summary>
        /// Shared by all callers in the process and not locked here. ReadFromFile replaces the
        /// whole list object.
        /// </summary>
        private static List<HardwareInfo> _hardwareInfoList = new List<HardwareInfo>();

        /// <summary>
        /// A clone is appended only when no entry with the same ModuleID is present yet;
        /// otherwise nothing is added and false is returned. Entries added here never share a
        /// ModuleID. If loaded data holds duplicates, lookups take the last one.
        /// </summary>
        public static bool AddHardwareInfo(HardwareInfo newHardwareInfo)
        {
            //先获取该控制卡
            HardwareInfo oldHardwareInfo = _hardwareInfoList.Find(delegate(HardwareInfo hardwareInfo)
                                                        { return hardwareInfo.ModuleID == newHardwareInfo.ModuleID; });
            // A null argument throws NullReferenceException: in the predicate when the list has
            // entries, or at Clone when it is empty. Because a clone is stored, later changes to
            // the caller's object do not reach the stored entry.
            if (oldHardwareInfo == null)
            {
                _hardwareInfoList.Add((HardwareInfo)newHardwareInfo.Clone());
                return true;
            }
            return false;
        }


        private static bool DelHardwareInfo(int nModuleId)
        {
            // Removes every entry with that id, including duplicates from a loaded file; true
            // means one or more were removed.
            int nCount = _hardwareInfoList.RemoveAll(delegate(HardwareInfo hardwareInfo)
                         { return hardwareInfo.ModuleID == nModuleId; });
            if (nCount == 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 根据控制卡的ModuleID获得对应的硬件详细信息
        /// </summary>
        /// <param name="nModuleId">控制卡的ModuleId</param>
        /// <returns>控制卡的详细信息</returns>
        public static HardwareInfo GetHardwareInfo(int nModuleId)
        {
            // Returns null when no entry matches, and the callers below treat null as an unknown
            // card.
            return _hardwareInfoList.FindLast(delegate(HardwareInfo hardwareInfo)
                           { return hardwareInfo.ModuleID == nModuleId; });
        }


        /// <summary>
        /// 将硬件信息写到文件中
        /// </summary>
        /// <param name="strFilePath"></param>
        public static bool WriteInFile(string strFilePath)
        {
            // FileMode.Create overwrites any existing file. Every exception, whether from opening
            // or from serializing, becomes a false result.
            try
            {
                using (Stream stream = new FileStream(strFilePath, FileMode.Create))
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(List<HardwareInfo>));
                    formatter.Serialize(stream, _hardwareInfoList);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 从文件中初始化后台的硬件信息
        /// </summary>
        /// <param name="strFilePath"></param>
        public static bool ReadFromFile(string strFilePath)
        {
            // A missing file makes FileMode.Open throw, which yields false and leaves the current
            // list unchanged.
            try
            {
                using (Stream stream = new FileStream(strFilePath, FileMode.Open))
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(List<HardwareInfo>));
                    // The list is replaced only after Deserialize succeeds. Earlier entries are
                    // discarded, and duplicate ModuleIDs in the file are kept as they are.
                    _hardwareInfoList = (List<HardwareInfo>)(formatter.Deserialize(stream));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 判断某控制卡是否使用异步发送
        /// </summary>
        /// <param name="nModuleId"></param>
        /// <returns></returns>
        public static bool IsAsynchronous(int nModuleId)
        {
            // A found entry's flag defaults to true, both for new objects and for loaded entries
            // lacking the element.
            HardwareInfo hardwareInfo = GetHardwareInfo(nModuleId);
            if (hardwareInfo != null)
            {
                return hardwareInfo.IsAsynchronous;
            }

            //如果该硬件不存在，则认为不使用异步
            return false;
        }

        /// <summary>
        /// Fixed set of eleven card types treated as having a sender form.
        /// </summary>
        private static List<NSCardType> _allHasSenderFrom = new List<NSCardType>() { NSCardType.VX2S, NSCardType.VX4S, NSCardType.VX4S_N, NSCardType.VX5, NSCardType.K4, NSCardType.K4S, NSCardType.K4S_N, NSCardType.K2U, NSCardType.K4U, NSCardType.VD43 , NSCardType.VX4SPLUS};//所有有发送卡界面的控制卡
        /// <summary>
        /// 判断某控制卡是否有发送界面
        /// </summary>
        /// <param name="cardType"></param>
        /// <returns></returns>
        public static bool HasSenderForm(NSCardType cardType)
        {
            // Convert.ToInt32 turns the card type into its underlying integer, which is then
            // matched against ModuleID.
            HardwareInfo hardwareInfo = GetHardwareInfo(Convert.ToInt32(cardType));
            //如果该硬件不存在，则默认有发送界面
            if (hardwareInfo == null)
            {
                return true;
            }

            //如果该控制卡类型包含在发送单元所有的控制卡类型列表中，则认为该控制卡有发送界面
            if (_allHasSenderFrom.Contains(cardType))
            {
                return true;
            }
            // Reached only for a registered card type that is not in the list. Such a type gets
            // false, while the same type with no registered entry would have got true above.
            return false;
        }
    }
}
