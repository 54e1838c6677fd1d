/*
 * Declares factory calibration settings and per-color load coefficients as plain property classes,
 * and persists them, along with ColorAdjustInfo, as XML files through XmlSerializer. Loaders open
 * the file, use CanDeserialize to check that the root element matches the expected type, then
 * deserialize. Savers create the target folder if needed, open a writer over the file and
 * serialize into it. No method lets an exception escape: failures are written to Debug output and
 * reported as false, or as a fresh CoefLoadObject from LoadCoefLoadFile.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 工厂校正参数
    /// </summary>
    public class FactroySettingObject
    {      
        /// <summary>
        /// 增益是否同步
        /// </summary>
        public bool IsGainSynchronous { get; set; }
        /// <summary>
        /// 亮度是否同步
        /// </summary>
        public bool IsBrightSynchronous { get; set; }

        /// <summary>
        /// Backing field for ColorBrightInfo; XmlSerializer ignores private fields, so this value
        /// is saved and restored only through the public property.
        /// </summary>
        private ColorTempBrightInfo _colorBrightInfo;
        /// <summary>
        /// 亮度信息
        /// </summary>
        public ColorTempBrightInfo ColorBrightInfo
        {
            get { return _colorBrightInfo; }
            set { _colorBrightInfo = value; }
        }
        /// <summary>
        /// 原始值
        /// </summary>
        private RGBCIE _organalRGBCIE = null;
        /// <summary>
        /// 原始值
        /// </summary>
        public RGBCIE OriganalRGBCIE
        {
            get { return _organalRGBCIE; }
            set { _organalRGBCIE = value; }
        }
    }
    /// <summary>
    /// 载入系数
    /// </summary>
    public class CoefLoadObject
    {
        /// <summary>
        /// 红色载入系数
        /// </summary>
        public int RedValue { get; set; }
        /// <summary>
        /// 绿色载入系数
        /// </summary>
        public int GreenValue { get; set; }
        /// <summary>
        /// 蓝色载入系数
        /// </summary>
        public int BlueValue { get; set; }
    }

    /// <summary>
    /// 工厂配置XML文件
    /// </summary>
    public class FactroyConfigXml
    {
        /// <summary>
        /// 从文件中读出工厂配置信息
        /// </summary>
        public static bool LoadConfigFile(string openFileName, out FactroySettingObject config)
        {
            // Assigned first so the out parameter is null on every failure path, including the
            // CanDeserialize rejection and exceptions.
            config = null;
            XmlSerializer serializer = null;            
            StreamReader streamReader = null;           
            XmlReader xmlReader = null;
            string strTestProjectName = string.Empty;
            bool result = false;
            try
            {
                serializer = new XmlSerializer(typeof(FactroySettingObject));                
                streamReader = new StreamReader(openFileName);                
                xmlReader = XmlReader.Create(streamReader);
                // CanDeserialize checks whether the reader's root element is one the serializer
                // recognises as FactroySettingObject; a file holding another type returns false
                // without throwing.
                if (!serializer.CanDeserialize(xmlReader))
                {
                    result = false;
                    return result;
                }
                config = (FactroySettingObject)serializer.Deserialize(xmlReader);
                                
                return true;
            }
            catch (Exception ex)
            {
                // A missing file, an access error or malformed XML all end here as false, with
                // config still null.
                Debug.WriteLine(ex.ToString());
                result = false;
                return result;
            }
            finally
            {
                // Runs after every return in try or catch, so the file handle is released whether
                // loading succeeded or not.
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
        /// 保存当前工厂配置信息到文件
        /// </summary>
        public static bool SaveConfigFile(string saveFileName, FactroySettingObject config)
        {
            XmlSerializer serializer = null;
            StreamWriter jobWrite = null;            
            string strTestProject = string.Empty;

            bool result = true;
            try
            {
                serializer = new XmlSerializer(typeof(FactroySettingObject));
                //目录不存在则新建
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(saveFileName)) && !Directory.Exists(Path.GetDirectoryName(saveFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                }
                // Both branches give a writer positioned at the start of the file: File.Create
                // makes a new empty file, and the StreamWriter path constructor overwrites an
                // existing one, so old contents are replaced rather than appended.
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
                // The serializer writes the XML text straight into the StreamWriter.
                serializer.Serialize(jobWrite, config);
                // Closing flushes the buffered text to disk before true is returned.
                jobWrite.Close();
                result = true;
                return result;
            }
            catch (Exception ex)
            {
                // An unwritable path, a missing permission or a serialization error ends here as
                // false.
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

        /// <summary>
        /// 保存配置信息到文件
        /// </summary>
        public static bool SaveConfigFile<T>(string saveFileName, T config)
        {
            // Same steps as the non-generic overload, but the serializer is built for T, so any
            // type XmlSerializer can handle, such as CoefLoadObject, can be saved; a type it
            // cannot handle makes the constructor throw, and the method returns false.
            XmlSerializer serializer = null;
            StreamWriter jobWrite = null;
            string strTestProject = string.Empty;

            bool result = true;
            try
            {
                serializer = new XmlSerializer(typeof(T));
                //目录不存在则新建
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(saveFileName)) && !Directory.Exists(Path.GetDirectoryName(saveFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                }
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

        /// <summary>
        /// 从文件中读出载入系数
        /// </summary>
        public static CoefLoadObject LoadCoefLoadFile(string openFileName)
        {
            // Unlike LoadConfigFile, this loader never returns null: every failure gives a new
            // CoefLoadObject whose three values are 0, so a caller cannot tell a failed read from
            // a file that stores zeros.
            XmlSerializer serializer = null;           
            StreamReader streamReader = null; 
            XmlReader xmlReader = null;            
            try
            {
                serializer = new XmlSerializer(typeof(CoefLoadObject));               
                streamReader = new StreamReader(openFileName);
                xmlReader = XmlReader.Create(streamReader);
                // A file whose root is not a CoefLoadObject element falls back to the all-zero
                // default instead of throwing.
                if (!serializer.CanDeserialize(xmlReader))
                {
                    return new CoefLoadObject();
                }   
                CoefLoadObject res = (CoefLoadObject)serializer.Deserialize(xmlReader);
                return res;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return new CoefLoadObject(); ;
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
    }


    /// <summary>
    /// Applies the same save and load pattern as FactroyConfigXml to ColorAdjustInfo; files written
    /// by SaveConfigFile here are the ones LoadConfigFile accepts.
    /// </summary>
    public class ColorAjustXml
    {
        /// <summary>
        /// 保存颜色调节信息到文件
        /// </summary>
        public static bool SaveConfigFile(string saveFileName, ColorAdjustInfo config)
        {
            XmlSerializer serializer = null;
            StreamWriter jobWrite = null;
            string strTestProject = string.Empty;

            bool result = true;
            try
            {
                serializer = new XmlSerializer(typeof(ColorAdjustInfo));
                //目录不存在则新建
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(saveFileName)) && !Directory.Exists(Path.GetDirectoryName(saveFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                }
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

        /// <summary>
        /// 从文件中读出颜色调节信息
        /// </summary>
        public static bool LoadConfigFile(string openFileName, out ColorAdjustInfo config)
        {
            // Stays null on every path except a successful deserialize, so callers should test the
            // returned flag before using config.
            config = null;
            XmlSerializer serializer = null;
            StreamReader streamReader = null;
            XmlReader xmlReader = null;
            string strTestProjectName = string.Empty;
            bool result = false;
            try
            {
                serializer = new XmlSerializer(typeof(ColorAdjustInfo));
                streamReader = new StreamReader(openFileName);
                xmlReader = XmlReader.Create(streamReader);
                // Rejects files whose root element is not a ColorAdjustInfo and returns false
                // without an exception.
                if (!serializer.CanDeserialize(xmlReader))
                {
                    result = false;
                    return result;
                }
                config = (ColorAdjustInfo)serializer.Deserialize(xmlReader);

                return true;
            }
            catch (Exception ex)
            {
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
    }
}
