// Part of the Xcenter access layer stand-in (see XcenterAccessInterface.cs): the list of sender
// models the platform supports, read from a local file beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace LCT.DataManager.XcenterBusiness.Model
{
    public class XcenterEquipment
    {
        /// <summary>
        /// The sender model number (NSCardType value).
        /// </summary>
        public int Id { get; set; }

        public string Name { get; set; }
    }

    public class XcenterConfiginfoFile
    {
        // PLACEHOLDER: the file name; no file in the tree names it.
        public static string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "XcenterEquipment.xml");

        public bool ReadXcenterEquipmentFromFile(out List<XcenterEquipment> equipments)
        {
            equipments = null;
            if (!File.Exists(FilePath))
            {
                return false;
            }
            try
            {
                using (FileStream stream = File.OpenRead(FilePath))
                {
                    equipments = (List<XcenterEquipment>)new XmlSerializer(typeof(List<XcenterEquipment>)).Deserialize(stream);
                }
                return equipments != null;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }
}
