/*
 * XML-mapped configuration whose ChipLibConfig root holds a DeleteChipConfig list of ChipNode
 * elements, each with id and type attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Common.Model
{
    [XmlRoot("ChipLibConfig")]
    public class ChipLibConfig
    {

        [XmlArray("DeleteChipConfig")]
        [XmlArrayItem("ChipNode")]
        public List<ChipNode> DelettChipNodes { get; set; } = new List<ChipNode>();

    }

    public class ChipNode
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }
    }
}
