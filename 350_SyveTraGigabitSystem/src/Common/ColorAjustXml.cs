/*
 * Saves a ColorAdjustInfo object to an XML file and loads one back with XmlSerializer over a
 * StreamWriter or StreamReader. Both methods catch any exception, log it through SystemLogCtrl and
 * report failure as false instead of throwing. Both close their stream in finally, so a caller
 * only has to check the returned flag.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Common
{
    public class ColorAjustXml
    {
        public static bool SaveConfigFile(string saveFileName, ColorAdjustInfo config)
        {
            StreamWriter fileWrite = null;
            string errInfo = string.Empty;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ColorAdjustInfo));
                // The parent directory is created when missing. A bare file name gives an empty
                // directory part, which Directory.CreateDirectory rejects with an exception, so
                // that save ends in the catch and returns false.
                if (!Directory.Exists(Path.GetDirectoryName(saveFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                }

                // Both branches write from the start of the file, so any earlier content is
                // replaced by the new document.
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

        public static bool LoadConfigFile(string openFileName, out ColorAdjustInfo config)
        {
            config = null;
            XmlSerializer xmlSerializer = null;
            StreamReader fileRead = null;
            XmlReader read = null;
            string errInfo = string.Empty;
            try
            {
                xmlSerializer = new XmlSerializer(typeof(ColorAdjustInfo));
                fileRead = new StreamReader(openFileName);
                read = XmlReader.Create(fileRead);

                // CanDeserialize checks the root element against ColorAdjustInfo. A well-formed
                // file for another type returns false with config still null rather than throwing.
                if (xmlSerializer.CanDeserialize(read))
                {
                    config = (ColorAdjustInfo)xmlSerializer.Deserialize(read);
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
    }
}
