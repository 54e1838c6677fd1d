using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Nova.Xml;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控控制日志的XML文件类：每条控制结果(IMonitorCtrlRes)一个节点，Type属性记操作类型，用于反序列化
    /// </summary>
    public class MonitorControlLogFile : XmlFile
    {
        /// <summary>
        /// 节点名,文件根
        /// </summary>
        private static string ROOT_NAME = "MonitorControlLogInfoList";
        /// <summary>
        /// 第1级节点名 一条控制日志
        /// </summary>
        private static string FIRST_NAME = "OneControlLog";
        /// <summary>
        /// 第1级节点类型属性名
        /// </summary>
        private static string CTRLRES_TYPE = "Type";

        /// <summary>
        /// 当前读写节点的各级索引(根, 1级)
        /// </summary>
        private int[] _scaleIndex = new int[2];

        public MonitorControlLogFile(string fileName, XmlFileFlag flag, out bool isSucceed)
            : base(fileName, flag, ROOT_NAME, out isSucceed)
        {
        }

        /// <summary>
        /// 在文件末尾增加一条控制日志并写回文件
        /// </summary>
        public bool AddCtrlLogInfoInfo(IMonitorCtrlRes ctrlRes)
        {
            lock (this)
            {
                if (ctrlRes == null)
                {
                    return false;
                }
                StringWriter writer = new StringWriter();
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                using (XmlWriter xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    new XmlSerializer(ctrlRes.GetType()).Serialize(xmlWriter, ctrlRes, ns);
                }
                _scaleIndex[0] = 0;
                _scaleIndex[1] = GetXmlScaleChildCount(0, _scaleIndex);
                if (!AddXmlScaleElement(0, _scaleIndex, 1, new string[] { FIRST_NAME }, new string[] { writer.ToString() }))
                {
                    return false;
                }
                return SetCommonNote(1, _scaleIndex, CTRLRES_TYPE, ctrlRes.OperateType.ToString());
            }
        }

        /// <summary>
        /// 读出文件中所有控制日志；任一条类型或内容不对时返回false
        /// </summary>
        public bool LoadAllLogInfo(out List<IMonitorCtrlRes> logInfoList)
        {
            lock (this)
            {
                logInfoList = new List<IMonitorCtrlRes>();
                _scaleIndex[0] = 0;
                int count = GetXmlScaleChildCount(0, _scaleIndex);
                string typeStr = "";
                ControlOperateType type;
                for (int i = 0; i < count; i++)
                {
                    _scaleIndex[1] = i;
                    if (!GetCommonNote(1, _scaleIndex, CTRLRES_TYPE, ref typeStr) || !Enum.TryParse(typeStr, out type)
                        || !Enum.IsDefined(typeof(ControlOperateType), type))
                    {
                        return false;
                    }
                    Type resType = type == ControlOperateType.DecreaseBright ? typeof(CtrlDecreaseBrightRes)
                        : type == ControlOperateType.RestoreBright ? typeof(CtrlRestoreBrightRes)
                        : type == ControlOperateType.PowerOff ? typeof(CtrlPowerOffRes) : typeof(CtrlPowerOnRes);
                    XmlElement node = (XmlElement)Root.ChildNodes[i];
                    try
                    {
                        logInfoList.Add((IMonitorCtrlRes)new XmlSerializer(resType).Deserialize(new StringReader(node.InnerXml)));
                    }
                    catch (InvalidOperationException)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
