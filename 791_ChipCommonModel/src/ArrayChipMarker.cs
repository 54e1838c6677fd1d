using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Common.Log;
using Nova.DMLayer.Common;

namespace ChipCommon.Model
{
    /// <summary>
    /// A driver chip's entry in the chip configuration file: its code, name and the register
    /// bit field ("hexAddress_highBit_lowBit") that the image-quality speed-up reads.
    /// </summary>
    public class ChipConfig
    {
        public int ChipCode { get; set; }

        public string ChipName { get; set; }

        public string NumberOfCoincidenceAddr { get; set; }
    }

    /// <summary>
    /// A decode chip's entry in the chip configuration file: its decode type code and mode
    /// (DecodeTypePro), and whether it is driven through the CBB RAM table.
    /// </summary>
    public class DecodeChipConfig
    {
        public int ChipCode { get; set; }

        public string ChipName { get; set; }

        public int DecodeTypePro { get; set; }

        public bool IsDecodeTypeCbb { get; set; }

        private string _decodeChipType;

        /// <summary>
        /// The decode chip's type name (for example "RT5958") the chip pages compare; the
        /// configuration may give it, otherwise it is the chip name.
        /// </summary>
        public string DecodeChipType
        {
            get => _decodeChipType ?? ChipName;
            set => _decodeChipType = value;
        }
    }

    /// <summary>
    /// The chip configuration file (ApplicationConstants.ChipConfig, Resource\Config\ChipConfig.xml).
    /// </summary>
    [XmlRoot("ChipConfigs")]
    public class ChipConfigFile
    {
        [XmlArrayItem("ChipConfig")]
        public List<ChipConfig> Chips { get; set; } = new List<ChipConfig>();

        [XmlArrayItem("DecodeChipConfig")]
        public List<DecodeChipConfig> DecodeChips { get; set; } = new List<DecodeChipConfig>();
    }

    /// <summary>
    /// The chips and decode chips that the program knows, read once from the chip configuration
    /// file. With no file, or one that does not read, both lists are empty.
    /// </summary>
    public class ArrayChipMarker
    {
        private static readonly Lazy<ArrayChipMarker> _instance = new Lazy<ArrayChipMarker>(() => new ArrayChipMarker(ApplicationConstants.ChipConfig));

        public static ArrayChipMarker Instance
        {
            get { return _instance.Value; }
        }

        private readonly ChipConfigFile _config;

        public ArrayChipMarker(string fileName)
        {
            _config = new ChipConfigFile();
            if (!File.Exists(fileName))
            {
                return;
            }
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    _config = (ChipConfigFile)new XmlSerializer(typeof(ChipConfigFile)).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ArrayChipMarker " + fileName, ex, ErrLevel.Error, PathEnum.Log);
            }
        }

        public List<ChipConfig> GetChipInfo()
        {
            return _config.Chips;
        }

        /// <summary>
        /// Every decode chip entry, one per decode type and mode.
        /// </summary>
        public List<DecodeChipConfig> GetAllDecodeChipInfo()
        {
            return _config.DecodeChips;
        }

        /// <summary>
        /// One entry per decode type: the first of its modes.
        /// </summary>
        public List<DecodeChipConfig> GetDecodeChipInfo()
        {
            return _config.DecodeChips.GroupBy(d => d.ChipCode).Select(g => g.First()).ToList();
        }
    }
}
