/*
 * Holds a parameter set of byte, integer, flag and array values, each mapped to a JSON key of the
 * same name through Newtonsoft attributes. Clone creates a default instance and fills it through
 * CopyTo. Because the target there is never null, Clone never returns null from its own call.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object
{
    public class MG20Param : IDeepCopyReferenceType<MG20Param>
    {
        [JsonProperty(PropertyName = "PAMEnable")]
        public byte PAMEnable { get; set; }
        /// <summary>
        /// The array properties start at fixed lengths: three bytes here and in MinPam, PeakPam and
        /// FusionNums, and seven doubles in MaxPamCruve. The setters accept an array of any length,
        /// and CopyTo keeps whatever length the source has.
        /// </summary>
        [JsonProperty(PropertyName = "MaxPam")]
        public byte[] MaxPam { get; set; } = new byte[3];
        [JsonProperty(PropertyName = "MinPam")]
        public byte[] MinPam { get; set; } = new byte[3];
        [JsonProperty(PropertyName = "SelectGrayLevel")]
        public byte SelectGrayLevel { get; set; }
        [JsonProperty(PropertyName = "PeakPAMEn")]
        public byte PeakPAMEn { get; set; }
        [JsonProperty(PropertyName = "PeakPam")]
        public byte[] PeakPam { get; set; } = new byte[3];
        [JsonProperty(PropertyName = "MaxPamCruve")]
        public double[] MaxPamCruve { get; set; } = new double[7];
        [JsonProperty(PropertyName = "LowGrayPamMark")]
        public int LowGrayPamMark { get; set; }
        [JsonProperty(PropertyName = "MinPAMDebug")]
        public bool MinPAMDebug { get; set; }
        [JsonProperty(PropertyName = "PeakPAMDebug")]
        public bool PeakPAMDebug { get; set; }
        [JsonProperty(PropertyName = "SubfieldNums")]
        public UInt16 SubfieldNums { get; set; }
        [JsonProperty(PropertyName = "FusionNums")]
        public byte[] FusionNums { get; set; } = new byte[3];
        [JsonProperty(PropertyName = "PWMNumPerSubfield")]
        public UInt16 PWMNumPerSubfield { get; set; }
        [JsonProperty(PropertyName = "LedBitDepth")]
        public byte LedBitDepth { get; set; }
        [JsonProperty(PropertyName = "PAMBit")]
        public byte PAMBit { get; set; }

        public MG20Param Clone()
        {
            MG20Param mg20Param = new MG20Param();
            if (!this.CopyTo(mg20Param))
            {
                return null;
            }
            return mg20Param;
        }

        public bool CopyTo(MG20Param obj)
        {
            if (obj == null)
            {
                return false;
            }
            MG20Param mg20Param = obj;
            mg20Param.PAMEnable = this.PAMEnable;
            // Each array is copied with Array.Clone, so the destination gets its own array of the
            // same length. The elements are value types, so later edits on either side do not
            // reach the other. A null source array stays null in the copy.
            mg20Param.MaxPam = this.MaxPam == null ? null : (byte[])this.MaxPam.Clone();
            mg20Param.MinPam = this.MinPam == null ? null : (byte[])this.MinPam.Clone();
            mg20Param.SelectGrayLevel = this.SelectGrayLevel;
            mg20Param.PeakPAMEn = this.PeakPAMEn;
            mg20Param.PeakPam = this.PeakPam == null ? null : (byte[])this.PeakPam.Clone();
            mg20Param.MaxPamCruve = this.MaxPamCruve == null ? null : (double[])this.MaxPamCruve.Clone();
            mg20Param.LowGrayPamMark = this.LowGrayPamMark;
            mg20Param.MinPAMDebug = this.MinPAMDebug;
            mg20Param.PeakPAMDebug = this.PeakPAMDebug;
            mg20Param.SubfieldNums = this.SubfieldNums;
            mg20Param.FusionNums = this.FusionNums == null ? null : (byte[])this.FusionNums.Clone();
            mg20Param.PWMNumPerSubfield = this.PWMNumPerSubfield;
            mg20Param.LedBitDepth = this.LedBitDepth;
            mg20Param.PAMBit = this.PAMBit;

            return true;
        }
    }
}
