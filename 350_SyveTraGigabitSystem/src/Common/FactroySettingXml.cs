/*
 * Defines two plain data types and the XML file routines for them. FactroySettingObject carries
 * two synchronisation flags, colour temperature brightness info and an RGBCIE value, and
 * CoefLoadObject carries three integer channel values. FactroyConfigXml serialises them with
 * XmlSerializer. Its load and save methods log any failure through SystemLogCtrl and return false.
 * LoadCoefLoadFile instead falls back to a new CoefLoadObject with all values 0 when the file
 * cannot be read or does not match. Every method closes its stream in finally.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Common
{
    public class FactroySettingObject
    {
        private ColorTempBrightInfo _colorBrightInfo; //颜色的温度信息
        private RGBCIE _organalRGBCIE; //原始值

        /// <summary>
        ///     增益同步
        /// </summary>
        public bool IsGainSynchronous { get; set; }

        /// <summary>
        ///     亮度同步
        /// </summary>
        public bool IsBrightSynchronous { get; set; }

        /// <summary>
        /// XmlSerializer writes only public read/write members, so these properties, not the
        /// private fields behind them, carry the values into and out of the file.
        /// </summary>
        public ColorTempBrightInfo ColorBrightInfo
        {
            get => _colorBrightInfo;
            set => _colorBrightInfo = value;
        }

        public RGBCIE OriganalRGBCIE
        {
            get => _organalRGBCIE;
            set => _organalRGBCIE = value;
        }
    }

    /// <summary>
    /// Its three public properties become the elements that LoadCoefLoadFile reads back.
    /// </summary>
    public class CoefLoadObject
    {
        public int RedValue { get; set; }

        public int GreenValue { get; set; }

        public int BlueValue { get; set; }
    }

    //读取XML文件
    public class FactroyConfigXml
    {
        /// <summary>
        /// Returns true with config set only when the root element matches FactroySettingObject. A
        /// mismatched document or any exception leaves config null and returns false.
        /// </summary>
        public static bool LoadConfigFile(string openFileName, out FactroySettingObject config)
        {
            config = null;
            XmlSerializer xmlSerializer = null;
            StreamReader fileRead = null;
            XmlReader read = null;
            string errInfo = string.Empty;
            try
            {
                xmlSerializer = new XmlSerializer(typeof(FactroySettingObject));
                fileRead = new StreamReader(openFileName);
                read = XmlReader.Create(fileRead);

                if (xmlSerializer.CanDeserialize(read))
                {
                    config = (FactroySettingObject)xmlSerializer.Deserialize(read);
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

        public static bool SaveConfigFile(string saveFileName, FactroySettingObject config)
        {
            StreamWriter fileWrite = null;
            string errInfo = string.Empty;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(FactroySettingObject));
                // A bare file name has an empty directory part, which Directory.CreateDirectory
                // rejects, so the save is logged and returns false.
                if (!Directory.Exists(Path.GetDirectoryName(saveFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                }

                // Both branches write from the start, replacing any existing content.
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
        /// <summary>
        /// Serialises any type XmlSerializer accepts; a type it cannot handle makes the constructor
        /// throw, which is caught and returns false. A FactroySettingObject argument binds to the
        /// non-generic overload above, since C# prefers the non-generic method when both match.
        /// </summary>
        public static bool SaveConfigFile<T>(string saveFileName, T config)
        {
            StreamWriter fileWrite = null;
            string errInfo = string.Empty;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                if (!Directory.Exists(Path.GetDirectoryName(saveFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                }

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


        /// <summary>
        ///     打开调整系数文件
        /// </summary>
        /// <param name="openFileName">打开文件路径</param>
        /// <returns></returns>
        public static CoefLoadObject LoadCoefLoadFile(string openFileName)
        {
            XmlSerializer xmlSerializer = null;
            StreamReader fileRead = null;
            XmlReader read = null;

            try
            {
                xmlSerializer = new XmlSerializer(typeof(CoefLoadObject));
                fileRead = new StreamReader(openFileName);
                read = XmlReader.Create(fileRead);

                // A document whose root is not CoefLoadObject yields a default object rather than
                // null. Callers therefore cannot tell a rejected file from one holding Red, Green
                // and Blue of 0.
                if (!xmlSerializer.CanDeserialize(read))
                {
                    return new CoefLoadObject();
                }

                return (CoefLoadObject)xmlSerializer.Deserialize(read);
            }
            catch (Exception ex)
            {
                // A missing or unreadable file also yields the default object, after logging.
                SystemLogCtrl.Error(ex.ToString());
                return new CoefLoadObject();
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
    }
}
