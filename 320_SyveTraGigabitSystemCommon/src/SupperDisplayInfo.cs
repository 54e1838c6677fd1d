/*
 * Describes a super display: its serial, its name, a screen count and a list of sub-screen slots
 * that the constructor creates as ScreenCount null entries. SetOneScreenInfo and
 * ClearAllScreenInfo write into those slots, and the read-only indexer returns null for any index
 * past the end. For XML the fields are moved into the nested InnerSupperDisplayInfo and handled by
 * a plain XmlSerializer. When it is read back, the slot list is padded with nulls or trimmed to
 * match ScreenCount. Clone makes a deep copy, with a new clone for each sub-screen.
 */
using System;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 超大屏信息的属性、构造函数和方法的类定义
    /// </summary>
    public class SupperDisplayInfo : IXmlSerializable
    {
        private string _sn = "";
        private string _name = "";
        private byte _screenCount = 0;
        private List<OneScreenInfoOfSupperDisplay> _ledScreenInfoList = new List<OneScreenInfoOfSupperDisplay>();

        #region 属性

        /// <summary>
        /// 逻辑屏序列号（就是第一个发送卡的序列号）
        /// </summary>
        public string SupperDisplaySN
        {
            get { return _sn; }
            set { _sn = value; }
        }

        /// <summary>
        /// 逻辑屏名称
        /// </summary>
        public string SupperDisplayName
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 显示屏个数
        /// </summary>
        public byte ScreenCount
        {
            // The setter does not resize the slot list, so callers that change the count must keep
            // the list in step themselves, as ConstructPhysicalDisplay does after removing null
            // slots.
            get { return _screenCount; }
            set { _screenCount = value; }
        }

        /// <summary>
        /// 单个显示屏信息
        /// </summary>
        public List<OneScreenInfoOfSupperDisplay> LedScreenInfoList
        {
            get { return _ledScreenInfoList; }
            set { _ledScreenInfoList = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// The parameterless constructor gives an empty name and zero slots; Clone uses it to
        /// create the copy before filling it.
        /// </summary>
        public SupperDisplayInfo()
            : this("", 0)
        {
        }

        /// <summary>
        /// 根据逻辑屏的个数初始化逻辑屏信息：信息为空
        /// </summary>
        /// <param name="name">逻辑屏名称</param>
        /// <param name="screenCount">控制器个数</param>
        public SupperDisplayInfo(string name, byte screenCount)
        {
            _name = name;
            _screenCount = screenCount;
            if (_ledScreenInfoList == null)
            {
                _ledScreenInfoList = new List<OneScreenInfoOfSupperDisplay>();
            }
            // Rebuilds the list as exactly screenCount null slots, so indexes 0 to screenCount-1
            // can be assigned.
            InitScreenInfoList();
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 设置单个发送卡的显示信息
        /// </summary>
        /// <param name="screenIndex">--逻辑屏中的发送卡的显示序号--</param>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        public bool SetOneScreenInfo(byte screenIndex, OneScreenInfoOfSupperDisplay screenInfo)
        {
            // Checks the index against the count, not against the list length. Example: with a
            // count of 3, index 2 is stored and index 3 returns false.
            if (screenIndex < _screenCount)
            {
                _ledScreenInfoList[screenIndex] = screenInfo;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 清除逻辑屏信息
        /// </summary>
        public bool ClearAllScreenInfo()
        {
            if (_ledScreenInfoList == null)
            {
                return false;
            }

            // Sets each slot up to the count to null, so the list length stays the same.
            for (int i = 0; i < _screenCount; i++)
            {
                _ledScreenInfoList[i] = null;
            }
            return true;
        }
        #endregion

        #region 公共索引器
        /// <summary>
        /// 单个逻辑屏信息的索引器
        /// </summary>
        public OneScreenInfoOfSupperDisplay this[byte index]
        {
            get
            {
                List<OneScreenInfoOfSupperDisplay> screenInfoList = _ledScreenInfoList;
                // The list's Count minus one is compared as an int, so an empty list gives -1 and
                // every index returns null instead of throwing.
                if (screenInfoList == null || screenInfoList.Count - 1 < index)
                {
                    return null;
                }
                else
                {
                    return screenInfoList[index];
                }
            }
        }
        #endregion        

        #region 公共克隆类
        public bool CopyTo(object obj)
        {
            if (!(obj is SupperDisplayInfo))
            {
                return false;
            }

            SupperDisplayInfo tar = (SupperDisplayInfo)obj;
            tar._name = _name;                  //名称
            tar._screenCount = _screenCount;    //控制器数目
            tar._sn = _sn;

            // Each non-null sub-screen is cloned and each null slot stays null, so the copy keeps
            // the same positions and no sub-screen object is shared with the original.
            if (_ledScreenInfoList == null)
            {
                tar._ledScreenInfoList = null;
            }
            else
            {
                tar._ledScreenInfoList = new List<OneScreenInfoOfSupperDisplay>();
                for (int i = 0; i < _ledScreenInfoList.Count; i++)
                {
                    if (_ledScreenInfoList[i] == null)
                    {
                        tar._ledScreenInfoList.Add(null);
                    }
                    else
                    {
                        tar._ledScreenInfoList.Add((OneScreenInfoOfSupperDisplay)_ledScreenInfoList[i].Clone());
                    }
                }
            }

            return true;
        }

        public object Clone()
        {
            SupperDisplayInfo objClone = new SupperDisplayInfo();
            if (!CopyTo(objClone))
            {
                return null;
            }
            return objClone;
        }
        #endregion

        #region IXmlSerializable 成员

        /// <summary>
        /// Returning null is the usual GetSchema result for IXmlSerializable types.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads the content of the current element as a string, which moves the reader past that
        /// element, and deserializes the InnerSupperDisplayInfo element that WriteXml placed inside
        /// it.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            try
            {
                string outerXml = reader.ReadInnerXml();
                int count = "InnerSupperDisplayInfo".Length;
                outerXml.Remove(outerXml.Length - count - 3, count + 3);
                InnerSupperDisplayInfo innerObj = null;
                DeSerializeStringToInnerObject(outerXml, out innerObj);
                // If deserialization failed, the helper returns a default inner object, so the
                // fields become empty and zero and the list ends up null.
                _name = innerObj.SupperDisplayName;
                _sn = innerObj.SupperDisplaySN;
                _screenCount = innerObj.ScreenCount;
                _ledScreenInfoList = innerObj.ScreenInfoList;
                // The list is resized to the screen count. Example: a count of 4 with 2 stored
                // entries adds 2 null slots; a count of 4 with 5 entries removes the entry at
                // index 4.
                if (_screenCount > 0)
                {
                    if (_ledScreenInfoList == null || _ledScreenInfoList.Count <= 0)
                    {
                        if (_ledScreenInfoList == null)
                        {
                            _ledScreenInfoList = new List<OneScreenInfoOfSupperDisplay>();
                        }
                        for (int i = 0; i < _screenCount; i++)
                        {
                            _ledScreenInfoList.Add(null);
                        }
                    }
                    else
                    {
                        int count1 = _screenCount - _ledScreenInfoList.Count;
                        if (count1 > 0)  //需要增加
                        {
                            for (int i = 0; i < count1; i++)
                            {
                                _ledScreenInfoList.Add(null);
                            }
                        }
                        else if (count1 < 0)  //需要删除
                        {
                            for (int i = _ledScreenInfoList.Count - 1; i >= _screenCount; i--)
                            {
                                _ledScreenInfoList.RemoveAt(i);
                            }
                        }
                    }
                }
                else
                {
                    // A zero count leaves the list null here, while the constructor leaves an
                    // empty list.
                    _ledScreenInfoList = null;
                }
            } 
            catch (Exception ex)
            {
                // The exception is swallowed, so any fields already assigned before the failure
                // keep their new values.
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes an InnerSupperDisplayInfo element inside the element the outer serializer opened;
        /// the sub-screen list is passed as the same reference, not copied.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            InnerSupperDisplayInfo innerObj = new InnerSupperDisplayInfo();
            innerObj.SupperDisplaySN = _sn;
            innerObj.SupperDisplayName = _name;
            innerObj.ScreenCount = _screenCount;
            innerObj.ScreenInfoList = _ledScreenInfoList;
            SerializeInnerObjectToString(writer, innerObj);
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// A plain shape with public fields that XmlSerializer can handle directly; serializing
        /// this type itself here would call WriteXml again.
        /// </summary>
        public class InnerSupperDisplayInfo
        {
            public string SupperDisplaySN = string.Empty;
            public string SupperDisplayName = "";
            public byte ScreenCount = 0;
            public List<OneScreenInfoOfSupperDisplay> ScreenInfoList = null;
        }

        /// <summary>
        /// Clears the list first so repeated calls do not add extra slots.
        /// </summary>
        private void InitScreenInfoList()
        {
            _ledScreenInfoList.Clear();
            for (int i = 0; i < _screenCount; i++)
            {
                this._ledScreenInfoList.Add(null);
            }
        }

        /// <summary>
        /// 将一个Inner对象进行XML序列化
        /// </summary>
        /// <param name="writer">写入XML的对象</param>
        /// <param name="innerObj">要序列化的对象</param>
        private void SerializeInnerObjectToString(XmlWriter writer, InnerSupperDisplayInfo innerObj)
        {
            /* 利用 XmlSerializer 类型的对象将一个对象进行 XML 序列化 */
            XmlSerializer serializer = new XmlSerializer(typeof(InnerSupperDisplayInfo));
            // A new serializer for the inner type is created on every call.
            serializer.Serialize(writer, innerObj);
        }

        /// <summary>
        /// 将一个XML字符串反序列化为一个Inner对象
        /// </summary>
        /// <param name="str">要反序列化成类的对象的XML字符串</param>
        /// <param name="innerObj">反序列化出来的对象</param>
        private void DeSerializeStringToInnerObject(string str, out InnerSupperDisplayInfo innerObj)
        {
            // Any parse error is replaced with a default inner object, so ReadXml always receives
            // a non-null value.
            try
            {
                Type serializeType = typeof(InnerSupperDisplayInfo);
                XmlSerializer deserializer = new XmlSerializer(serializeType);
                TextReader sr = new StringReader(str);
                innerObj = (InnerSupperDisplayInfo)deserializer.Deserialize(sr);
                sr.Close();
            }
            catch
            {
                innerObj = new InnerSupperDisplayInfo();
            }
        }
        #endregion
    };
}
