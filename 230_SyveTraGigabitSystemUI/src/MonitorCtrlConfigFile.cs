/*
 * Stores a monitor-control configuration in an XML file and reads it back, with three first-level
 * entries under the root in a fixed order: the list of control rules, the enable flag and the
 * log-retention days. Saving turns each rule object into XML text with XmlSerializer, strips its
 * declaration and the xsi/xsd namespace attributes, indents it, and stores it as a second-level
 * element with a Type attribute holding its operation type. Loading reads that attribute back to
 * choose the concrete class to deserialize into, then parses the two scalar entries by position.
 * Both public methods lock the instance and share the _scaleIndex array as the path to the node
 * being read or written, so each call resets it before use.
 */
using System;
using System.Collections.Generic;
using Nova.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///  监视并控制配置的XML文件类
    /// </summary>
    public class MonitorCtrlConfigFile : XmlFile
    {
        #region 文件节点名属性
        /// <summary>
        /// 节点名,文件根
        /// </summary>
        private static string ROOT_NAME = "MonitorControlConfigInfoList";
        /// <summary>
        /// 第1级节点名 控制配置信息接口集合
        /// </summary>
        private static string FIRST_NAME_CONFIGINFOLIST = "ControlInfoList";
        /// <summary>
        /// 第1级节点名 是否使能监控
        /// </summary>
        private static string FIRST_NAME_ISENABLECONTROL = "IsEnableMonitorCtrl";
        /// <summary>
        /// 第1级节点名 控制日志有效天数
        /// </summary>
        private static string FIRST_NAME_LOGVALIDDAYS = "CtrlLogValidDays";
        /// <summary>
        /// 第2级节点名 一条控制信息配置
        /// </summary>
        private static string SECOND_NAME = "OneControlInfo";     
        /// <summary>
        /// 第2级节点类型属性名,用与反序列化
        /// </summary>
        private static string CTRLINFO_TYPE = "Type";
        #endregion

        /// <summary>
        /// 当前读写节点的各级索引(根, 1级, 2级)
        /// </summary>
        private int[] _scaleIndex = new int[3];

        /// <summary>
        /// The fixed root name is handed to the XmlFile base; isSucceed carries out the success
        /// result that the base constructor reports.
        /// </summary>
        public MonitorCtrlConfigFile(string fileName, XmlFileFlag flag, out bool isSucceed)
            : base(fileName, flag, ROOT_NAME, out isSucceed)
        {
        }

        #region 公布方法
        public bool SaveCtrlConfigInfo(MonitorCtrlConfigInfo info)
        {
            // Locking the instance serializes saves and loads, since both write into the shared
            // _scaleIndex path before every base-class call.
            lock (this)
            {
                // A previous load leaves _scaleIndex[1] at 2 and _scaleIndex[2] at the last rule
                // index, so the path is reset here before it is passed to the base calls.
                _scaleIndex[0] = 0;//根节点
                _scaleIndex[1] = 0;//1级节点n个的情况下，第一个节点编号
                string sorXml = "";
                string resultXml = "";
                if (info == null)
                {
                    return false;
                }
                //控制信息列表 不能为null
                if (info == null || info.MonitorCtrlInfoList == null
                    || info.MonitorCtrlInfoList.Count <= 0)
                {
                    // With no rules, an empty ControlInfoList element is still written, so the
                    // enable flag and log days still land at first-level positions 1 and 2, where
                    // LoadCtrlConfigInfo reads them.
                    if (!AddXmlScaleElement(0, _scaleIndex, 1,
                        new string[] { FIRST_NAME_CONFIGINFOLIST }, new string[] { "" }))
                    {
                        return false;
                    }
                }
                else
                {
                    for (int i = 0; i < info.MonitorCtrlInfoList.Count; i++)
                    {
                        if (info.MonitorCtrlInfoList[i] != null)//控制信息不能为null
                        {
                            // Each rule is serialized as its runtime type, so the stored element
                            // holds that class's fields; DoIndentation shifts every line after the
                            // first by 6 spaces.
                            sorXml = SerializeTimeInfo(info.MonitorCtrlInfoList[i]);
                            resultXml = DoIndentation(sorXml, 6);
                            //1级节点，节点列表
                            if (!AddXmlScaleElement(1, _scaleIndex, 1,
                                new string[] { SECOND_NAME }, new string[] { resultXml }))
                            {
                                return false;
                            }
                            // Each iteration adds exactly one element, so index i addresses the
                            // element just added; its Type attribute gets the enum name, e.g.
                            // PowerOff, which LoadCtrlConfigInfo parses back.
                            _scaleIndex[2] = i;//变更当前节点
                            if (!SetCommonNote(2, _scaleIndex, CTRLINFO_TYPE,
                                info.MonitorCtrlInfoList[i].OperateType.ToString()))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // A null rule still gets an empty element with no Type attribute,
                            // which keeps element positions in step with list indexes; on load
                            // such an empty element is skipped, so the null does not come back as
                            // a list entry.
                            if (!AddXmlScaleElement(1, _scaleIndex, 1,
                                new string[] { SECOND_NAME }, new string[] { "" }))
                            {
                                return false;
                             }
                        }
                    }
                }
                // Written after the rule list as bool.ToString(), i.e. True or False, which
                // bool.TryParse accepts on load.
                if (!AddXmlScaleElement(0, _scaleIndex, 1,
                    new string[] { FIRST_NAME_ISENABLECONTROL }, new string[] { info.IsEnableMonitorCtrl.ToString() }))
                {
                    return false;
                }
                // Stored as the decimal string of the int and read back with int.TryParse as the
                // third first-level entry.
                if (!AddXmlScaleElement(0, _scaleIndex, 1,
                    new string[] { FIRST_NAME_LOGVALIDDAYS }, new string[] { info.CtrlLogValidDays.ToString() }))
                {
                    return false;
                }
                return true;
            }
        }

        public bool LoadCtrlConfigInfo(out MonitorCtrlConfigInfo info)
        {
            lock (this)
            {
                string XmlInnerText = null;
                // info is created before any reads, so on a false return the caller still receives
                // an object holding whatever rules were parsed before the failure.
                info = new MonitorCtrlConfigInfo();
                _scaleIndex[0] = 0;//根节点
                _scaleIndex[1] = 0;//1级节点n个的情况下，第一个节点编号
                // Each non-empty child counted here becomes one rule in MonitorCtrlInfoList, in
                // document order.
                int resultCount = GetXmlScaleChildCount(1, _scaleIndex);//一级节点数量

                IMonitorCtrlInfo iInfo = null;
                string ctrlType = "";
                object objctrlType = null;
                ControlOperateType type;
                for (int i = 0; i < resultCount; i++)
                {
                    //取得当前节点下属性,并将属性字符串转化为枚举类型
                    _scaleIndex[2] = i;
                    // An element whose text reads back empty is skipped before its Type attribute
                    // is looked up, because the placeholders written for null rules carry no Type
                    // attribute.
                    if (GetXmlScaleSpecElementByIndex(1, _scaleIndex, i, ref XmlInnerText)
                        && string.IsNullOrEmpty(XmlInnerText))
                    {
                        continue;
                    }
                    // The Type attribute picks the class to deserialize into.
                    if (!GetCommonNote(2, _scaleIndex, CTRLINFO_TYPE, ref ctrlType))
                    {
                        return false;
                    }
                    try
                    {
                        // Enum.Parse throws ArgumentException for an empty or unknown name and
                        // OverflowException for a number outside the enum's range; either ends the
                        // load with false.
                        objctrlType = Enum.Parse(typeof(ControlOperateType), ctrlType);
                    }
                    catch (ArgumentException)
                    {
                        return false;
                    }
                    catch (OverflowException)
                    {
                        return false;
                    }
                    // Enum.Parse also accepts numeric strings, so a value like 99 can parse
                    // without being a declared member; IsDefined rejects that case.
                    if (Enum.IsDefined(typeof(ControlOperateType), objctrlType))
                    {
                        type = (ControlOperateType)objctrlType;
                    }
                    else
                    {
                        return false;
                    }
                    // The earlier read only decides skipping and its failure is not acted on
                    // there, so the text is read again and a failure now ends the load.
                    if (!GetXmlScaleSpecElementByIndex(1, _scaleIndex, i, ref XmlInnerText))
                    {
                        return false;
                    }
                    // One rule that fails to deserialize makes the whole load return false rather
                    // than being dropped.
                    if (DeSerializeTimeInfo(XmlInnerText, type, out iInfo))
                    {
                        info.MonitorCtrlInfoList.Add(iInfo);
                    }
                    else
                    {
                        return false;
                    }
                }
                // The two scalars are read by position under the root: index 1 is
                // IsEnableMonitorCtrl and index 2 is CtrlLogValidDays, matching the order
                // SaveCtrlConfigInfo writes them.
                _scaleIndex[1] = 1;//2级节点n个的情况下，第一个节点编号
                string outstring = "";
                if (!GetXmlScaleSpecElementByIndex(0, _scaleIndex, 1, ref outstring))
                {
                    return false;
                }
                else
                {
                    bool outvalue = false;
                    // bool.TryParse ignores case and surrounding whitespace, so True and false are
                    // both accepted; anything else fails the load.
                    if (!bool.TryParse(outstring, out outvalue))
                    {
                        return false;
                    }
                    else
                    {
                        info.IsEnableMonitorCtrl = outvalue;
                    }
                }
                _scaleIndex[1] = 2;//3级节点n个的情况下，第一个节点编号
                if (!GetXmlScaleSpecElementByIndex(0, _scaleIndex, 2, ref outstring))
                {
                    return false;
                }
                else
                {
                    int outvalue = 0;
                    if (!int.TryParse(outstring, out outvalue))
                    {
                        return false;
                    }
                    else
                    {
                        info.CtrlLogValidDays = outvalue;
                    }
                }                
            }
            return true;
        }
        #endregion

        #region 工具方法
        /// <summary>
        /// 序列化IMonitorCtrlInfo,并去掉xmlns:xsi、xmlns:xsd属性
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private string SerializeTimeInfo(IMonitorCtrlInfo info)
        {
            // The serializer is built from the runtime type rather than the interface, since
            // XmlSerializer cannot serialize through an interface type.
            Type type = info.GetType();
            XmlSerializer xs = new XmlSerializer(type);
            // A StringWriter yields a declaration with encoding utf-16; Clean removes it, because
            // a declaration cannot appear inside the outer document.
            TextWriter txwriter = new StringWriter(); 
            xs.Serialize(txwriter, info);
            txwriter.Flush();
            string xml = txwriter.ToString();
            txwriter.Close();
            // 下面的代码将去掉xmlns:xsi、xmlns:xsd
            XmlDocument doc = new XmlDocument(); 
            // Because whitespace is kept, the CRLF between the removed declaration and the root
            // element remains as a leading whitespace node.
            doc.PreserveWhitespace = true; // 保留空白
            doc.LoadXml(xml);// 将 XML 文件加载至 XmlDocument 对象中
            doc = Clean(doc);//先去掉不需要的属性再清除第一个空白字符
            xml = doc.OuterXml;// 将 XmlDocument 内容保存至 string 
            // That leading CRLF is dropped here; e.g. a 50-character string starting with \r\n
            // becomes the 48 characters after it.
            if (xml[0] == '\r' && xml[1] == '\n')
            {
                xml = xml.Substring(2, xml.Length - 2);
            }
            return xml;
        }
        /// <summary>
        /// 反序列IMonitorCtrlInfo
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="ctrlType">operatype属性值</param>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool DeSerializeTimeInfo(string xml, ControlOperateType ctrlType,out  IMonitorCtrlInfo info)
        {
            try
            {
                Type type;
                // Only DecreaseBright, PowerOff and PowerOn map to a class; any other operation
                // type returns false with info null without touching the XML.
                if (ctrlType == ControlOperateType.DecreaseBright)
                {
                    type = typeof(DecreaseBrightConfigInfo);
                }
                else if (ctrlType == ControlOperateType.PowerOff)
                {
                    type = typeof(CtrlPowerOffConfigInfo);
                }
                else if (ctrlType == ControlOperateType.PowerOn)
                {
                    type = typeof(CtrlPowerOnConfigInfo);
                }
                else
                {
                    info = null;
                    return false;
                }
                XmlSerializer xs = new XmlSerializer(type);
                TextReader txReader = new StringReader(xml);
                // The type is tested again to pick the cast; the final else is reached only for
                // PowerOn, because other values already returned above.
                if (ctrlType == ControlOperateType.DecreaseBright)
                {
                    info = (DecreaseBrightConfigInfo)xs.Deserialize(txReader);
                }
                else if (ctrlType == ControlOperateType.PowerOff)
                {
                    info = (CtrlPowerOffConfigInfo)xs.Deserialize(txReader);
                }
                else
                {
                    info = (CtrlPowerOnConfigInfo)xs.Deserialize(txReader);
                }
                
                txReader.Close();
                return true;
            }
            catch
            {
                // Any exception from the serializer, such as malformed XML, which XmlSerializer
                // reports as InvalidOperationException, turns into false with info null.
                info = null;
                return false;
            }
        }
        /// <summary>
        /// 移除xml声明，并除去根节点上多余的xmlns:xsd、xmlns:xsi属性
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private XmlDocument Clean(XmlDocument doc)
        {
            // The declaration is expected as the first child, which holds for the XmlSerializer
            // output passed in by SerializeTimeInfo.
            doc.RemoveChild(doc.FirstChild);//移除<?xml version="1.0" encoding="utf-8"?>
            XmlNode node = doc.FirstChild;//查找第一个元素节点作为根节点
            // With whitespace preserved, the first child after the removal can be a whitespace
            // node, so the loop looks for the first element; if none exists, node keeps the first
            // child.
            foreach (XmlNode nodeOne in doc.ChildNodes)
            {
                if (nodeOne.NodeType == XmlNodeType.Element)
                {
                    node = nodeOne;
                    break;
                }
            }

            if (node.Attributes != null)//根节点移除attribute
            {
                XmlAttribute ns = null;
                // Attributes are looked up by qualified name, using the prefixes XmlSerializer
                // emits by default for the xsi and xsd namespaces.
                ns = node.Attributes["xmlns:xsd"] ;
                if (ns != null)
                {
                    node.Attributes.Remove(ns);
                }
                ns = node.Attributes["xmlns:xsi"] ;
                if (ns != null)
                {
                    node.Attributes.Remove(ns);
                }
            }
            return doc;
        }
        /// <summary>
        /// 在xml中每个"\r\n"之后插入indentationLength个空格
        /// </summary>
        /// <param name="sorXml"></param>
        /// <param name="indentationLength"></param>
        /// <returns></returns>
        private string DoIndentation(string sorXml,int indentationLength)
        {
            // Example with indentationLength 2: "<A>\r\n<B/>\r\n</A>" becomes "<A>\r\n  <B/>\r\n
            // </A>"; the text before the first CRLF is never indented, and a string without CRLF
            // is returned unchanged.
            int searchPos = 0;
            string indent = "";
            for (int i = 0; i < indentationLength; i++)
            {
                indent = indent + " ";
            }
            searchPos = 0;
            string dstXml = sorXml;
            while (true)
            {
                int findPos = dstXml.IndexOf("\r\n", searchPos);
                if (findPos == -1)
                {
                    break;
                }
                // searchPos moves past both the CRLF and the inserted spaces, so the next search
                // starts after them and each line break is indented once; a lone \n or \r is not
                // matched.
                searchPos = findPos + "\r\n".Length;
                dstXml = dstXml.Insert(searchPos, indent);
                searchPos += indentationLength;
            }
            return dstXml;
        }
        #endregion
    }
}
