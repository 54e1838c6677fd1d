/*
 * Bundles several adjustment settings into one ProfessorSettingParameter and reads or writes it as
 * a single XML file with XmlSerializer. The nested FactroySettingObject, ColorTempTable,
 * AddColorRestoreInfo list and ColorAdjustInfo become child elements of one document, so they
 * always load or save together. Both routines catch any exception, log it through SystemLogCtrl
 * and return false, and they close their stream in finally.
 */
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    public class ProfessorSettingXml
    {
        /// <summary>
        /// 导入自研配置文件
        /// </summary>
        /// <param name="openFileName"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static bool LoadConfigFile(string openFileName, out ProfessorSettingParameter config)
        {
            // config starts null, so every false return leaves it null.
            config = null;
            XmlSerializer xmlSerializer = null;
            StreamReader fileRead = null;
            XmlReader read = null;
            string errInfo = string.Empty;
            try
            {
                // The serializer for the whole nested type graph is built on each call. If any
                // nested type cannot be serialised, building it throws, and the catch turns that
                // into a false return.
                xmlSerializer = new XmlSerializer(typeof(ProfessorSettingParameter));
                fileRead = new StreamReader(openFileName);
                read = XmlReader.Create(fileRead);

                // A document whose root element is not ProfessorSettingParameter, such as one
                // saved by FactroyConfigXml, is rejected with false instead of an exception.
                if (xmlSerializer.CanDeserialize(read))
                {
                    config = (ProfessorSettingParameter)xmlSerializer.Deserialize(read);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                if (fileRead != null)
                {
                    fileRead.Close();
                    fileRead.Dispose();
                }

                if (read != null)
                {
                    read.Close();
                }
            }
        }

        /// <summary>
        /// 导出自研配置文件
        /// </summary>
        /// <param name="saveFileName"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static bool SaveConfigFile(string saveFileName, ProfessorSettingParameter config)
        {
            StreamWriter fileWrite = null;
            string errInfo = string.Empty;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProfessorSettingParameter));
                // The empty-name check lets a bare file name such as "a.xml" be written in the
                // current directory instead of passing an empty path to Directory.CreateDirectory.
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(saveFileName)) && !Directory.Exists(Path.GetDirectoryName(saveFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                }

                // Either branch writes from the start of an existing file, so the new document
                // replaces it.
                if (!File.Exists(saveFileName))
                {
                    fileWrite = new StreamWriter(File.Create(saveFileName));
                }
                else
                {
                    fileWrite = new StreamWriter(saveFileName);
                }

                XmlWriter write = XmlWriter.Create(fileWrite);
                xmlSerializer.Serialize(fileWrite, config);
                fileWrite.Close();
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                if (fileWrite != null)
                {
                    fileWrite.Close();
                    fileWrite.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// Plain container whose four public read/write properties are the members XmlSerializer writes
    /// and reads as one nested document.
    /// </summary>
    public class ProfessorSettingParameter
    {
        private FactroySettingObject _factorySettingValue;
        private ColorTempTable _colorTempTable;
        private List<AddColorRestoreInfo> _colorRestoreInfoList;
        private ColorAdjustInfo _colorAdjustInfoList;

        /// <summary>
        /// 亮度相关的人工干预值
        /// </summary>
        public FactroySettingObject FactorySettingValue
        {
            get
            {
                return _factorySettingValue;
            }
            set
            {
                _factorySettingValue = value;
            }
        }

        /// <summary>
        /// 增加额外的亮度人工干预值
        /// </summary>
        public ColorTempTable ColorTempTable
        {
            get
            {
                return _colorTempTable;
            }
            set
            {
                _colorTempTable = value;
            }
        }

        /// <summary>
        /// 增加额外的色度人工干预值
        /// </summary>
        public List<AddColorRestoreInfo> ColorRestoreInfoList
        {
            get
            {
                return _colorRestoreInfoList;
            }
            set
            {
                _colorRestoreInfoList = value;
            }
        }

        /// <summary>
        /// 色域恢复的人工干预值
        /// </summary>
        public ColorAdjustInfo ColorAdjustInfoList
        {
            get
            {
                return _colorAdjustInfoList;
            }
            set
            {
                _colorAdjustInfoList = value;
            }
        }
    }
}
