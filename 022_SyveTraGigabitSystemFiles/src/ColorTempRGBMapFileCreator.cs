/*
 * Loads and saves a list of ColorTempRGBMapping records as XML through XmlSerializer, reporting
 * the outcome as a bool instead of throwing. Both methods catch every exception, write it to the
 * debug output and return false. LoadFromFile also returns false, leaving mappingList null, when
 * the document's root is not the one a serialized List<ColorTempRGBMapping> has, so the load
 * expects the layout the save writes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.Xml;

namespace SyveTra.GigabitSystem.Files
{
    public class ColorTempRGBMapFileCreator
    {
        //读取文件
        public static bool LoadFromFile(string fileName, out List<ColorTempRGBMapping> mappingList)
        {
            XmlSerializer serializer = null;
            StreamReader reader = null;
            XmlReader xmlReader = null;
            string msg = string.Empty;
            // mappingList is set to null first so every false return, including the CanDeserialize
            // rejection and any caught exception, hands back null.
            mappingList = null;
            try
            {
                serializer = new XmlSerializer(typeof(List<ColorTempRGBMapping>));
                reader = new StreamReader(fileName);
                xmlReader = XmlReader.Create(reader);
                // CanDeserialize tests whether the reader sits on the root element this serializer
                // expects, so well-formed XML of another shape gives false without an exception.
                if (!serializer.CanDeserialize(xmlReader))
                {
                    return false;
                }
                mappingList = (List<ColorTempRGBMapping>)serializer.Deserialize(xmlReader);
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                // The finally block runs on every exit, including the early return, so the file
                // handle is released even when parsing fails.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }

        public static bool SaveToFile(string fileName, List<ColorTempRGBMapping> mappingList)
        {
            XmlSerializer serializer = null;
            StreamWriter writer = null;
            string msg = string.Empty;

            try
            {
                serializer = new XmlSerializer(typeof(List<ColorTempRGBMapping>));
                
                // The StreamWriter constructor creates or truncates the file, so a failure during
                // Serialize can leave it partly written while the method returns false.
                writer = new StreamWriter(fileName);
                XmlWriter xmlwriter = XmlWriter.Create(writer);

                serializer.Serialize(writer, mappingList);
                writer.Close();
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }
    }
}
