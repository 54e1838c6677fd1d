/*
 * Saves and loads the expert settings as one XML document. ProfessorSettingParameter groups a
 * FactroySettingObject, a ColorTempTable, a list of AddColorRestoreInfo and a ColorAdjustInfo, and
 * ProfessorSettingXml serializes that whole object graph with XmlSerializer. Because the nested
 * types are written inside this one document, any of them that XmlSerializer cannot handle makes
 * the whole save or load fail. Both methods follow the FactroyConfigXml pattern: failures are
 * logged to Debug output and reported as false instead of thrown.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 专家设置XML文件
    /// </summary>
    public class ProfessorSettingXml
    {
        /// <summary>
        /// 从文件中读出专家设置信息
        /// </summary>
        public static bool LoadConfigFile(string openFileName, out ProfessorSettingParameter config)
        {
            // Kept null unless deserialization succeeds.
            config = null;
            XmlSerializer serializer = null;
            StreamReader streamReader = null;
            XmlReader xmlReader = null;
            string strTestProjectName = string.Empty;
            bool result = false;
            try
            {
                serializer = new XmlSerializer(typeof(ProfessorSettingParameter));
                streamReader = new StreamReader(openFileName);
                xmlReader = XmlReader.Create(streamReader);
                // A file saved by FactroyConfigXml or ColorAjustXml has a different root element,
                // so it is rejected here and false is returned.
                if (!serializer.CanDeserialize(xmlReader))
                {
                    result = false;
                    return result;
                }
                config = (ProfessorSettingParameter)serializer.Deserialize(xmlReader);

                return true;
            }
            catch (Exception ex)
            {
                // A missing file or malformed XML ends here as false.
                Debug.WriteLine(ex.ToString());
                result = false;
                return result;
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }

        /// <summary>
        /// 保存当前专家设置信息到文件
        /// </summary>
        public static bool SaveConfigFile(string saveFileName, ProfessorSettingParameter config)
        {
            XmlSerializer serializer = null;
            StreamWriter jobWrite = null;
            string strTestProject = string.Empty;

            bool result = true;
            try
            {
                serializer = new XmlSerializer(typeof(ProfessorSettingParameter));
                //目录不存在则新建
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(saveFileName)) && !Directory.Exists(Path.GetDirectoryName(saveFileName)))
                {
                    // Skipped when the name has no directory part, so such a file is written to
                    // the current working directory.
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                }
                // Both branches start writing at the beginning of the file, so an existing
                // settings file is fully replaced.
                if (!File.Exists(saveFileName))
                {
                    FileStream fs = File.Create(saveFileName);
                    jobWrite = new StreamWriter(fs);
                }
                else
                {
                    jobWrite = new StreamWriter(saveFileName);
                }
                XmlWriter xmlWriter = XmlWriter.Create(jobWrite);
                serializer.Serialize(jobWrite, config);
                // Close flushes the XML to disk before true is returned.
                jobWrite.Close();
                result = true;
                return result;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                result = false;
                return result;
            }
            finally
            {
                if (jobWrite != null)
                {
                    jobWrite.Close();
                    jobWrite.Dispose();
                }
            }
        }        
    }


    /// <summary>
    /// Each member is a public read/write property over a private field, which is what
    /// XmlSerializer needs to write and restore it; by default a member left null is omitted when
    /// saving and stays null after loading.
    /// </summary>
    public class ProfessorSettingParameter
    {
        /// <summary>
        /// 基本校正参数
        /// </summary>
        private FactroySettingObject _factorySettingValue;
        /// <summary>
        /// 基本校正参数
        /// </summary>
        public FactroySettingObject FactorySettingValue
        {
            get { return _factorySettingValue; }
            set { _factorySettingValue = value; }
        }


        private ColorTempTable _colorTempTable;
        /// <summary>
        /// 色温信息
        /// </summary>
        public ColorTempTable ColorTempTable
        {
            get { return _colorTempTable; }
            set { _colorTempTable = value; }
        }

        /// <summary>
        /// 调节增益后的颜色还原值
        /// </summary>
        private List<AddColorRestoreInfo> _colorRestoreInfoList;

        /// <summary>
        /// 调节增益后的颜色还原值
        /// </summary>
        public List<AddColorRestoreInfo> ColorRestoreInfoList
        {
            // XmlSerializer writes each AddColorRestoreInfo entry as a child element and reads
            // them back in the same order.
            get { return _colorRestoreInfoList; }
            set { _colorRestoreInfoList = value; }
        }

        /// <summary>
        /// 调节增益和灰度后的颜色还原值
        /// </summary>
        private ColorAdjustInfo _colorAdjustInfoList;

        /// <summary>
        /// 调节增益和灰度后的颜色还原值
        /// </summary>
        public ColorAdjustInfo ColorAdjustInfoList
        {
            get { return _colorAdjustInfoList; }
            set { _colorAdjustInfoList = value; }
        }
    }
}
