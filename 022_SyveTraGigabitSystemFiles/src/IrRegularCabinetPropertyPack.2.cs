using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// Xml serialization wrapper of an irregular cabinet property.
    /// </summary>
    [Serializable]
    [XmlRoot("Config")]
    public class IrRegularCabinetPropertyPack : IrRegularCabinetProperty, IXmlSerializable
    {
        /// <summary>
        /// Sep joins two integers, for example cols 64 and rows 32 give "64-32". A negative number
        /// adds a second '-': -5 and 3 give "-5-3", which a plain Split breaks into three parts.
        /// </summary>
        private static char Sep = '-';
        private static char SepConnect = '*';

        public IrRegularCabinetPropertyPack(IrRegularCabinetProperty cabinet)
        {
        }

        public IrRegularCabinetPropertyPack()
        {
        }

        private string CombinationConnectInfo(List<IrRegularCabinetProperty.ModuleGroupInCabinet> groupInfoInCabinet)
        {
            return null;
        }

        private void GetDataConnectInfo(string strInfo, ref List<IrRegularCabinetProperty.ModuleGroupInCabinet> groupInfoInCabinet)
        {
        }

        /// <summary>
        /// Combine the module size into a string, such as "cols-rows".
        /// </summary>
        private string CombinationModuleSize(int pixelCols, int pixelRows)
        {
            return string.Format("{0}{1}{2}", pixelCols, Sep, pixelRows);
        }

        /// <summary>
        /// Decompose the module size from a string, such as "cols-rows".
        /// </summary>
        private bool DecomposeModuleSize(string strValue, out int pixelCols, out int pixelRows)
        {
            pixelCols = 0;
            pixelRows = 0;
            if (string.IsNullOrEmpty(strValue))
            {
                return false;
            }
            // Exactly two parts are required. With null or empty input both outputs stay 0. If the
            // first parse fails, the second is skipped and pixelRows stays 0.
            string[] values = strValue.Split(Sep);
            if (values.Length != 2)
            {
                return false;
            }
            return int.TryParse(values[0], out pixelCols) && int.TryParse(values[1], out pixelRows);
        }

        /// <summary>
        /// Combine the module position into a string, such as "x-y".
        /// </summary>
        private string CombinationModulePos(int locationX, int locationY)
        {
            return string.Format("{0}{1}{2}", locationX, Sep, locationY);
        }

        /// <summary>
        /// Decompose the module position from a string, such as "x-y".
        /// </summary>
        private bool DecomposeModulePos(string strValue, out int locationX, out int locationY)
        {
            locationX = 0;
            locationY = 0;
            if (string.IsNullOrEmpty(strValue))
            {
                return false;
            }
            // Two integers joined by the first '-' after the leading character, so either value
            // may be negative; outputs stay 0 on empty input.
            int sepIndex = strValue.IndexOf(Sep, 1);
            if (sepIndex < 0)
            {
                return false;
            }
            string[] values = { strValue.Substring(0, sepIndex), strValue.Substring(sepIndex + 1) };
            if (values.Length != 2)
            {
                return false;
            }
            return int.TryParse(values[0], out locationX) && int.TryParse(values[1], out locationY);
        }

        private void ReadSubXmlOfModuleList(XmlReader reader, ref List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> modListInCabinet)
        {
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
        }

        public void WriteXml(XmlWriter writer)
        {
        }
    }
}
