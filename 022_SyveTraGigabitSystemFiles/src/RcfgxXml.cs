/*
 * Converts ScanBoardProperty screen configurations to and from XML files. Loading picks a path by
 * file suffix: rcfgx files are read as the current ScanBoardProperty. Rcfg files, and old files
 * whose version is not V2.0, are read as RebuidCommon.ScanBoardProperty, which rebuilds irregular
 * point data after reading. Saving clones the object and clears the irregular point arrays after
 * UpdateIrregularPointInfo. It then either serializes straight to the file or, for chip-domain
 * chip types, lets ChipDomainHWCore.DataSP rewrite the ChipPropey node first. Three serializers
 * are built lazily on first use and kept in static fields for the life of the process.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;

namespace SyveTra.GigabitSystem.Files
{
    public class RcfgxXml
    {
          #region 文件常量
        /// <summary>
        /// Suffix values matched by LoadScanProFileBySuffix; the comparison is exact and
        /// case-sensitive.
        /// </summary>
        private static readonly string FILE_RCFGX = "rcfgx";
        private static readonly string FILE_RCFG = "rcfg";

        //存文件的程序版本
        private static readonly string PROGRAM_VERSION = "V2.0";

        /// <summary>
        /// Serializer for writing. Each of the three is created once with the extra types from
        /// ChipDataMaker.GetExtendPropertyTypeArr, so instances of those types can appear in the
        /// XML.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer xs = null;
        /// <summary>
        /// Reader for the current ScanBoardProperty type.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer xmls = null;
        /// <summary>
        /// Reader for RebuidCommon.ScanBoardProperty.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer xmls1 = null;

        #endregion

        #region 读取扫描配置文件(支持新旧数据结构)
        /// <summary>
        /// 读取扫描配置文件(支持新旧数据结构)
        /// </summary>
        /// <param name="openFileName">配置文件路径+配置文件名</param>
        /// <param name="FileSuffix">文件类型</param>
        /// <param name="scanBdProp">返回扫描板配置信息</param>
        public static bool LoadScanProFileBySuffix(string openFileName, string FileSuffix, ref ScanBoardProperty scanBdProp)
        {
           
           // A null suffix marks the old format. The file is first read as the current type only
           // to check ProgramVersion, and a mismatch re-reads the same file as the RebuidCommon
           // type.
           if (FileSuffix == null)//旧文件格式(没有文件类型)

            {
                ScanBoardProperty scnBoardProp = new ScanBoardProperty();

                if (!DeserializeXml(openFileName, ref scnBoardProp))
                {          
                    return false;
                }

                if (scnBoardProp.ProgramVersion != PROGRAM_VERSION)//版本号不匹配
                {
                    RebuidCommon.ScanBoardProperty rebuildProp = new RebuidCommon.ScanBoardProperty();
                    if (!DeserializeXml(openFileName, ref rebuildProp))
                    {
                        return false;
                    }
                    // scanBdProp is passed to CopyTo rather than reassigned, so the caller's
                    // reference is never replaced here; the outcome is whatever CopyTo returns.
                    return rebuildProp.CopyTo(scanBdProp);
                }
                return scnBoardProp.CopyTo(scanBdProp);
            }
            else if (FileSuffix == FILE_RCFGX)//rcfgx格式
            {
                ScanBoardProperty rcfgxProp = new ScanBoardProperty();
                if (!DeserializeXml(openFileName, ref rcfgxProp))
                {
                    return false;
                }

                // 向下兼容通用芯片型号
                if (rcfgxProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_通用)
                {
                    rcfgxProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_ICN2038S_Common;
                }
                return rcfgxProp.CopyTo(scanBdProp);
            }
            else if (FileSuffix == FILE_RCFG)//rcfg格式
            {
                RebuidCommon.ScanBoardProperty rcfgProp = new RebuidCommon.ScanBoardProperty();
                if (!DeserializeXml(openFileName, ref rcfgProp))
                {
                    return false;
                }       
                
                // ChipPropey on the target is cleared before CopyTo for this format.
                scanBdProp.ChipPropey = null;
                return rcfgProp.CopyTo(scanBdProp);
            }
            // Any other suffix, such as "RCFGX" in capitals, returns false without reading the
            // file.
            return false;
        }

        /// <summary>
        /// Deserializes straight into scanBdProp, replacing the caller's object, and applies the
        /// same suffix rules except that every format is read as the current ScanBoardProperty. A
        /// version mismatch reads the file once more into the same type.
        /// </summary>
        public static bool LoadScanProFileBySuffixNew(string openFileName, string FileSuffix, ref ScanBoardProperty scanBdProp)
        {
            if (FileSuffix == null)//旧文件格式(没有文件类型)
            {             
                if (!DeserializeXml(openFileName, ref scanBdProp))
                {
                    return false;
                }

                if (scanBdProp.ProgramVersion != PROGRAM_VERSION)//版本号不匹配
                {
                    if (!DeserializeXml(openFileName, ref scanBdProp))
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            else if (FileSuffix == FILE_RCFGX)//rcfgx格式
            {
                if (!DeserializeXml(openFileName, ref scanBdProp))
                {
                    return false;
                }

                // 向下兼容通用芯片型号
                if (scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_通用)
                {
                    scanBdProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_ICN2038S_Common;
                }
                return true;
            }
            else if (FileSuffix == FILE_RCFG)//rcfg格式
            {
                if (!DeserializeXml(openFileName, ref scanBdProp))
                {
                    return false;
                }

                scanBdProp.ChipPropey = null;
                return true;
            }
            return false;
        }       

        /// <summary>
        /// 从根元素出发,深度优先搜索第一个节点名称为指定字符串的子元素
        /// </summary>
        /// <param name="nodes">根元素</param>
        /// <returns>搜索到的元素</returns>
        private static XmlNode GetXmlNode(XmlNodeList nodes)
        {
            // Searches depth first in document order: each node is tested, then its whole subtree,
            // before the next sibling. An empty or null list gives null.
            if (nodes == null || nodes.Count == 0) return null;

            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode subNode = nodes[i];
                if (subNode.Name == "CoordinateForCabinetJsonStr")
                    return subNode;
                else
                {
                    subNode = GetXmlNode(subNode.ChildNodes);
                    if (subNode != null)
                        return subNode;
                }
            }
            return null;
        }

        /// <summary>
        /// 读取文件中CoordinateForCabinetStr的内容
        /// </summary>
        /// <param name="openFileName"></param>
        /// <param name="FileSuffix"></param>
        /// <returns></returns>
        public static string LoadScanProFileBySuffix_CoordinateForCabinetJsonStr(string openFileName, string FileSuffix)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops the document from fetching any external resources while
                // loading.
                xmlDoc.XmlResolver = null;

                //加载文件
                xmlDoc.Load(openFileName);

                //设置节点列表为根节点
                XmlNodeList nodeList = (xmlDoc.SelectSingleNode("ScanBoardProperty")).ChildNodes;

                //目标节点
                XmlNode xn = GetXmlNode(nodeList);
                // An absent node gives an empty string, the same as a load error, a missing
                // ScanBoardProperty root or any other exception caught below.
                if (xn == null) return string.Empty;
                else return xn.InnerText;
            }
            catch (System.Exception ex)
            {
                return string.Empty;
            }
        }

        #endregion

        #region 生成xml文件
        /// <summary>
        /// 将配置页面序列化到xml文件
        /// </summary>
        /// <param name="fileName">xml文件路径</param>
        /// <param name="scanBoardProperty">要序列化的类</param>
        /// <returns>成功true，失败false</returns>
        public static bool SerialToXml(string fileName, ScanBoardProperty scanBoardProperty)
        {
            // 目录不存在则创建
            string fileDir = Path.GetDirectoryName(fileName);
            // Only a path with a directory part creates folders; a bare file name is written to
            // the current directory.
            if(!string.IsNullOrEmpty(fileDir) && !Directory.Exists(fileDir))
            {
                Directory.CreateDirectory(fileDir);
            }

            try
            {
                // The irregular point changes are made on the object returned by Clone, and that
                // copy is what gets serialized.
                ScanBoardProperty saveProperty = (ScanBoardProperty)scanBoardProperty.Clone();
                saveProperty.StandardLedModuleProp.UpdateIrregularPointInfo();
                // UpdateIrregularPointInfo runs before IrregularPointInfoArray is set to null, so
                // the serializer writes no array. The RebuidCommon reader rebuilds the array with
                // UpdateIrregularPointInfoArray after loading.
                saveProperty.StandardLedModuleProp.IrregularPointInfoArray = null;

                if (saveProperty.IrCabinetProp != null)//异型柜
                {
                    foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet ilm in saveProperty.IrCabinetProp.ModuleListInCabinet)
                    {
                        ilm.ModuleProperty.UpdateIrregularPointInfo();
                        ilm.ModuleProperty.IrregularPointInfoArray = null;
                    }
                }

                // The writer is built once, so the extended type list is fixed at that moment.
                if (xs==null)
                {
                    List<Type> lstType = new List<Type>(ChipDataMaker.GetExtendPropertyTypeArr());
                    xs = new System.Xml.Serialization.XmlSerializer(typeof(ScanBoardProperty), lstType.ToArray());
                }

                // For chip-domain chip types the XML is built in memory first, so the
                // ScanBoardProperty/ChipPropey node can be handed to DataSP and changed before the
                // file is saved.
                if (Common.ChipDomainHWCore.DataSP.IsChipDomainChipType((int)saveProperty.StandardLedModuleProp.DriverChipType))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        xs.Serialize(memStream, saveProperty);
                        memStream.Position = 0;
                        xmlDoc.Load(memStream);
                    }
                    XmlNode nodeChipProperty = xmlDoc.SelectSingleNode("ScanBoardProperty/ChipPropey"); 
                    Common.ChipDomainHWCore.DataSP.ConstructRcfgxChipPropertyNode(nodeChipProperty, (int)saveProperty.StandardLedModuleProp.DriverChipType);  
                    xmlDoc.Save(fileName);
                    xmlDoc = null;
                }
                else
                {
                    // FileMode.Create replaces any existing file; other readers may open it while
                    // it is being written.
                    using (Stream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                    {
                        xs.Serialize(stream, saveProperty);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including one from Clone or the chip-domain step, is reported only
                // to debug output and as false.
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                return false;
            }
            return true;
        }
        #endregion

        #region 反序列化xml类
        /// <summary>
        /// 将xml反序列化
        /// </summary>
        /// <param name="fileName">xml文件名</param>
        /// <param name="scanBoardProperty">类</param>
        /// <returns>成功true，失败false</returns>
        public static bool DeserializeXml(string fileName, ref ScanBoardProperty scanBoardProperty)
        {
            try
            {
                // The runtime type of the first argument ever passed fixes the serializer's root
                // type. A null argument throws here and is reported as false.
                Type type = scanBoardProperty.GetType();

                if (xmls == null)
                {
                    List<Type> lstType = new List<Type>(ChipDataMaker.GetExtendPropertyTypeArr());

                    xmls = new System.Xml.Serialization.XmlSerializer(type, lstType.ToArray());
                }

                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // The caller's reference is replaced only after Deserialize returns, so on any
                    // failure it still points to the object passed in.
                    scanBoardProperty = (ScanBoardProperty)xmls.Deserialize(fileStream);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("DeSerialize xml Error：" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 解行列板反序列数据修订异型屏数据
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public static bool DeserializeXml(string fileName, ref RebuidCommon.ScanBoardProperty scanBoardProperty)
        {
            try
            {
                Type type = scanBoardProperty.GetType();

                if (xmls1 == null)
                {
                    List<Type> lstType = new List<Type>(ChipDataMaker.GetExtendPropertyTypeArr());
                    xmls1 = new System.Xml.Serialization.XmlSerializer(type, lstType.ToArray());
                }

                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    scanBoardProperty = (RebuidCommon.ScanBoardProperty)xmls1.Deserialize(fileStream);
                }
                // After reading, the irregular point data is rebuilt for the standard module and,
                // for an irregular cabinet, for every module in it. An exception here returns
                // false after scanBoardProperty has already been replaced.
                scanBoardProperty.StandardLedModuleProp.UpdateIrregularPointInfo();
                scanBoardProperty.StandardLedModuleProp.UpdateIrregularPointInfoArray();
                if (scanBoardProperty.IrCabinetProp != null)//异型柜
                {
                    foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet ilm in scanBoardProperty.IrCabinetProp.ModuleListInCabinet)
                    {
                        ilm.ModuleProperty.UpdateIrregularPointInfo();
                        ilm.ModuleProperty.UpdateIrregularPointInfoArray();
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("DeSerialize xml Error：" + ex.ToString());
                return false;
            }
            return true;
        }
        #endregion

    }
}
