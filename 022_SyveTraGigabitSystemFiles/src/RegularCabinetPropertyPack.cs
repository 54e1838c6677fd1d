/*
 * Saves and loads a cabinet described by one LEDModuleProperty plus module column and row counts,
 * as XML through IXmlSerializable. WriteXml writes the cabinet values and delegates the module to
 * LEDModulePropertyPacker. ReadXml collects the counts and the module from the Cabinet element and
 * applies them together through SetProperty once the reader is exhausted.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 格式锁屏箱体属性：规则面积
    /// </summary>
    [Serializable]
    [XmlRoot("Config")]
    public class RegularCabinetPropertyPack : RegularCabinetProperty, IXmlSerializable
    {
        /// <summary>
        /// Passes the source's module property and column and row counts to the base constructor,
        /// then calls CopyTo on the source.
        /// </summary>
        public RegularCabinetPropertyPack(RegularCabinetProperty cabinet)
            : base(cabinet.ModuleProperty, cabinet.ModColsInCabinet, cabinet.ModRowsInCabinet)
        {
            cabinet.CopyTo(this);
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object before
        /// ReadXml.
        /// </summary>
        public RegularCabinetPropertyPack()
        {

        }
        #region IXmlSerializable 成员

        public XmlSchema GetSchema()
        {
            // Throws on every call, so no schema is supplied.
            throw new Exception("The method or operation is not implemented.");
        }

        public void ReadXml(XmlReader reader)
        {
            // These locals share names with the inherited properties and hide them inside this
            // method. Both default to 1, so a file without ModColsInCabinet or ModRowsInCabinet
            // gives a 1 by 1 layout.
            int ModColsInCabinet = 1;
            int ModRowsInCabinet = 1;
            LEDModuleProperty LedModProperty = new LEDModuleProperty();
            // LedPacker is filled from the Module subtree, and its values are copied into
            // LedModProperty only after the loop.
            LEDModulePropertyPacker LedPacker = new LEDModulePropertyPacker(LedModProperty);
            while (!reader.EOF)
            {
                if (reader.IsStartElement())
                {
                    if (reader.IsStartElement("Config") || reader.IsStartElement("Cabinet"))
                    {
                        reader.Read();
                    }
                    else
                    {                         
                        // A separate if lets the same pass go on to test the element that follows
                        // CabinetVersion.
                        if (reader.IsStartElement("CabinetVersion"))
                        {
                            this.CabinetVersion = reader.ReadElementContentAsString();
                        }

                        if (reader.IsStartElement("Name"))
                        {
                            this.Name = reader.ReadElementContentAsString();
                        
                        }
                        else if (reader.IsStartElement("ModCascadeType"))
                        {
                            string modCascadeType = reader.ReadElementContentAsString();
                            // Enum.Parse throws ArgumentException for a name that isn't a
                            // ModuleCascadeDiretion member.
                            ModCascadeType = (ModuleCascadeDiretion)Enum.Parse(typeof(ModuleCascadeDiretion), modCascadeType);
                        }
                        else if (reader.IsStartElement("ModColsInCabinet"))
                        {
                            ModColsInCabinet = reader.ReadElementContentAsInt();
                        }
                        else if (reader.IsStartElement("ModRowsInCabinet"))
                        {
                            ModRowsInCabinet = reader.ReadElementContentAsInt();
                        }
                        else if (reader.IsStartElement("Module"))
                        {
                            // ReadSubtree limits LedPacker.ReadXml to this Module element.
                            XmlReader subReader = reader.ReadSubtree();
                            LedPacker.ReadXml(subReader);
                           
                        }

                        else
                        {
                            // Unhandled elements such as Width, Height and PointTableData, which
                            // WriteXml writes, are skipped and not restored.
                            if (!reader.IsEmptyElement)
                            {
                                reader.ReadString();
                                reader.ReadEndElement();
                            }
                            else
                            {
                                reader.ReadElementContentAsString();
                            }
                        }

                    }

                  }
                else
                {
                    reader.Read();
                }
            }
            LedPacker.CopyTo(LedModProperty);
            // The counts are cast to byte, so values above 255 wrap: 300 becomes 44. SetProperty
            // runs after the loop, so the order of elements in the file doesn't matter.
            SetProperty(LedModProperty, (byte)ModColsInCabinet, (byte)ModRowsInCabinet);

        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Cabinet");
            writer.WriteAttributeString("Type", this.CabinetType.ToString());
            writer.WriteElementString("Name", this.Name);
            writer.WriteElementString("Width", this.Width.ToString());
            writer.WriteElementString("Height", this.Height.ToString());
            writer.WriteElementString("ModColsInCabinet", this.ModColsInCabinet.ToString());
            writer.WriteElementString("ModRowsInCabinet", this.ModRowsInCabinet.ToString());
            string strData = SerialDataConver.ByteConverToString(this.PointTableData);
            writer.WriteElementString("PointTableData", strData);
            writer.WriteElementString("ModCascadeType", this.ModCascadeType.ToString());
           
            // The module is written through LEDModulePropertyPacker into the same writer, inside
            // the Cabinet element.
            LEDModulePropertyPacker modPacker = new LEDModulePropertyPacker(this.ModuleProperty);
            modPacker.WriteXml(writer);
            // CabinetVersion comes after the module; ReadXml reads it wherever it appears.
            writer.WriteElementString("CabinetVersion", this.CabinetVersion);
            writer.WriteEndElement();

        }
        #endregion
    }
}
