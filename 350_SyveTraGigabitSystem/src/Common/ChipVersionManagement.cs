/*
 * Keeps the known chip library versions and RAM table versions for each chip type in one shared
 * static list, which is read from an XML file, and answers lookups against that list. The list
 * starts empty, so every lookup returns false until ReadChipLibVersionInfo succeeds; a failed read
 * sets the list to null, and every lookup then also returns false. Each lookup finds the first
 * record whose ChipType matches and takes the largest byte in the relevant list as the latest
 * version. SerializeMethod, ReserializeMethod and WriteVersionToFile write and read the same list
 * type at a fixed path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    public static class ChipVersionManagement
    {
        /// <summary>
        /// Every lookup shares this list. Each read replaces it, and a failed read leaves it null.
        /// </summary>
        private static List<ChipAllVersionInfo> _chipVersionList = new List<ChipAllVersionInfo>();

        public static void AddChipLibVerToConfigFile(ChipType chipType, byte chipLibVer)
        {
        }

        public static bool ReadChipLibVersionInfo(string strFilePath)
        {
            Stream fStream = null;
            try
            {
                fStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                var xmls = new XmlSerializer(typeof(List<ChipAllVersionInfo>));
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                // DTD processing is prohibited and no resolver is set, so no external entities or
                // DTDs are fetched. A missing file or malformed XML ends up in the catch block.
                _chipVersionList = (List<ChipAllVersionInfo>)xmls.Deserialize(XmlReader.Create(fStream, settings));
                return true;
            }
            catch (Exception err)
            {
                // The list is set to null instead of keeping the earlier one, so every lookup
                // returns false until a later read succeeds.
                _chipVersionList = null;
                Debug.WriteLine(err.Message);
                return false;
            }
            finally
            {
                if (fStream != null)
                {
                    fStream.Close();
                    fStream.Dispose();
                }
            }
        }

        public static bool GetLatestChipLibVersion(ChipType chipType, out byte chipLatestVerInfo)
        {
            // Every false return leaves the out value at 1, where the other lookups report 0.
            chipLatestVerInfo = 1;
            if (_chipVersionList == null)
            {
                return false;
            }
            var foundRecord = _chipVersionList.Find(s => s.ChipType == chipType);
            if (foundRecord != null)
            {
                // There is no empty check here, so an empty ChipLibVersionList makes Max throw
                // InvalidOperationException to the caller.
                chipLatestVerInfo = foundRecord.ChipLibVersionList.Max();
                return true;
            }
            return false;
        }

        public static bool ChipLibVersionMatch(ChipType chipType, byte chipLibVersion, out byte chipLatestVerInfo)
        {
            chipLatestVerInfo = 0;
            if (_chipVersionList == null)
            {
                return false;
            }
            var foundRecord = _chipVersionList.Find(s => s.ChipType == chipType);
            if (foundRecord != null)
            {
                // DefaultIfEmpty gives 0 for an empty list instead of throwing. Example: with the
                // list {1, 2}, chipLibVersion 3 gives an out value of 2 and returns false, while
                // chipLibVersion 2 gives 2 and returns true.
                chipLatestVerInfo = foundRecord.ChipLibVersionList.DefaultIfEmpty().Max();
                if (foundRecord.ChipLibVersionList.Contains(chipLibVersion))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool GetLatestChipRamTableVersion(ChipType chipType, out byte chipLatestRamTableVer)
        {
            chipLatestRamTableVer = 0;
            if (_chipVersionList == null)
            {
                return false;
            }
            var foundRecord = _chipVersionList.Find(s => s.ChipType == chipType);
            if (foundRecord != null)
            {
                // As in the library lookup, an empty RamTableVersionList makes Max throw.
                chipLatestRamTableVer = foundRecord.RamTableVersionList.Max();
                return true;
            }
            return false;
        }


        public static bool ChipRamTableVersionMatch(ChipType chipType, byte chipRamTableVersion, out byte chipLatestRamTableVer)
        {
            chipLatestRamTableVer = 0;
            if (_chipVersionList == null)
            {
                return false;
            }
            var foundRecord = _chipVersionList.Find(s => s.ChipType == chipType);
            if (foundRecord != null)
            {
                // An empty list gives 0, and the out value is set whether or not the version is
                // found.
                chipLatestRamTableVer = foundRecord.RamTableVersionList.DefaultIfEmpty().Max();
                if (foundRecord.RamTableVersionList.Contains(chipRamTableVersion))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool GetLatestChipVersion(ChipType chipType, out byte chipLatestVerInfo, out byte chipLatestRamTableVer)
        {
            chipLatestVerInfo = 0;
            chipLatestRamTableVer = 0;
            if (_chipVersionList == null)
            {
                return false;
            }
            var foundRecord = _chipVersionList.Find(s => s.ChipType == chipType);
            if (foundRecord != null)
            {
                // Each list is checked on its own, so a found record with an empty list still
                // returns true with 0 for that version.
                if ((foundRecord.ChipLibVersionList != null) && (foundRecord.ChipLibVersionList.Count > 0))
                    chipLatestVerInfo = foundRecord.ChipLibVersionList.Max();
                if ((foundRecord.RamTableVersionList != null) && (foundRecord.RamTableVersionList.Count > 0))
                    chipLatestRamTableVer = foundRecord.RamTableVersionList.Max();
                return true;
            }

            return false;
        }

        public static void SerializeMethod(List<ChipAllVersionInfo> list)
        {
            // This is thrown before the try block, so it reaches the caller; later failures are
            // only logged.
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }
            XmlSerializer formatter = null;
            StreamWriter sw = null;
            string filePathName = string.Empty;
            try
            {
                formatter = new XmlSerializer(typeof(List<ChipAllVersionInfo>));
                // The StreamWriter replaces any existing file at this fixed path.
                sw = new StreamWriter(@"F:\ChipVersionConfig.xml");
                XmlWriter xmlW = XmlWriter.Create(sw);
                formatter.Serialize(sw, list);
            }
            catch (Exception err)
            {
                Debug.WriteLine(err.ToString());
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        public static List<ChipAllVersionInfo> ReserializeMethod()
        {
            var userInfoListNovo = new List<ChipAllVersionInfo>();

            // A fresh list is passed so that DeSerializedXmlFromFile can take its runtime type. A
            // failed read returns null, not an empty list.
            if (!DeSerializedXmlFromFile(@"F:\ChipVersionConfig.xml", ref userInfoListNovo))
                return null;
            return userInfoListNovo;
        }


        public static void WriteVersionToFile()
        {
            var list = new List<ChipAllVersionInfo>();
            var t = new ChipAllVersionInfo();
            // Builds one record, Chip_SCL8081 with library versions 1 and 2 and RAM table version
            // 1, and replaces the whole file with it.
            t.ChipType = ChipType.Chip_SCL8081;
            t.ChipLibVersionList = new List<byte>() { 1, 2 };
            t.RamTableVersionList = new List<byte>() { 1 };
            list.Add(t);
            SerializeMethod(list);

        }

        private static bool DeSerializedXmlFromFile<T>(string filePath, ref T source)
        {
            try
            {
                // The serializer type comes from the runtime type of source, so a null source
                // throws here and the catch block returns false.
                var sourceType = source.GetType();
                var xmlSerializer = new XmlSerializer(sourceType);
                using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    source = (T)xmlSerializer.Deserialize(XmlReader.Create(fileStream, settings));
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("DeSerialize xml Error：" + ex.ToString());
                return false;
            }
        }


    }

    /// <summary>
    /// With XmlElement on a list property, XmlSerializer writes each byte as its own repeated
    /// element named after the property, with no wrapping element.
    /// </summary>
    [Serializable]
    public class ChipAllVersionInfo
    {
        [XmlElementAttribute]
        public ChipType ChipType { get; set; }

        [XmlElementAttribute]
        public List<byte> ChipLibVersionList { get; set; } = new List<byte>();

        [XmlElementAttribute]
        public List<byte> RamTableVersionList { get; set; } = new List<byte>();
    }

    public class ChipVersionInfo
    {
        [XmlElement]
        public ChipType ChipType { get; set; }
        [XmlElement]
        public byte ChipLibVersion { get; set; }
        [XmlElement]
        public byte RamTableVersion { get; set; }
    }
}
