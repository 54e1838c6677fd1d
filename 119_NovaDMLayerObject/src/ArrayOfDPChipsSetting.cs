using System.Collections.Generic;
using System.Xml.Serialization;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// The DP chip settings file (ApplicationConstants.DPChipSetting, read by XmlHelper): one
    /// Setting entry per driver chip, found by ChipID.
    /// </summary>
    public class ArrayOfDPChipsSetting
    {
        [XmlElement("DPChipsSetting")]
        public List<DPChipsSetting> Setting { get; set; } = new List<DPChipsSetting>();

        /// <summary>
        /// Limits and options of one DP driver chip; each K_ value is read straight from the file.
        /// </summary>
        public class DPChipsSetting
        {
            public int ChipID { get; set; }
            public int K_ADD { get; set; }
            public int K_CHIP_ID { get; set; }
            public int K_COLOR { get; set; }
            public int K_CORNER { get; set; }
            public int K_DDR { get; set; }
            public int K_DISP_MODE { get; set; }
            public int K_DISSHD_STEP { get; set; }
            public int K_GAMMAOPT { get; set; }
            public int K_IR { get; set; }
            public int K_MAXBIT { get; set; }
            public int K_MAXDISSHD { get; set; }
            public int K_MAXDIV { get; set; }
            public int K_MAXGRP { get; set; }
            public int K_MAXMUL { get; set; }
            public int K_MAXOPT { get; set; }
            public int K_MAXWIDTH { get; set; }
            public int K_MUL { get; set; }
            public int K_OPTSEL { get; set; }
            public int K_PRECHA { get; set; }
            public int K_PWMWIDTH { get; set; }
            public int K_PWM_STEP { get; set; }
            public int K_QDR { get; set; }
            public int K_SDR { get; set; }
            public int K_STEP { get; set; }
        }
    }
}
