/*
 * Holds a gamma configuration, one GammaInfo per colour channel plus a flag for custom gamma, and
 * turns a channel's lookup table into a byte stream. Gamma.CopyTo and Gamma.Clone give each copy
 * new GammaInfo objects built by GammaInfo.Clone. GammaInfo.Clone copies the gamma value and
 * passes the table through ArrayUtils.Copy. GammaInfo.Value never yields 0, because it substitutes
 * 1 on both read and write. ToByte writes each table entry as four low-byte-first bytes, and
 * TwoToByte does the same with a chosen number of bytes per entry.
 */
using Nova.SampleFrameWork.Cache;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using NPOI.SS.Formula.Functions;
using System;
using Newtonsoft.Json;


namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// Gamma配置
    /// </summary>
    public class Gamma : IDeepCopyReferenceType<Gamma>
    {
        /// <summary>
        /// 是否自定义Gamma
        /// </summary>
        [JsonProperty(PropertyName = "isCustomGamma")]
        public bool IsCustomGamma{ get; set; }

        /// <summary>
        /// R Gamma信息 
        /// </summary>
        [JsonProperty(PropertyName = "rGammaInfo")]
        public GammaInfo RGammaInfo{ get; set; }= new GammaInfo();

        /// <summary>
        /// G Gamma信息 
        /// </summary>
        [JsonProperty(PropertyName = "gGammaInfo")]
        public GammaInfo GGammaInfo{ get; set; } = new GammaInfo();

        /// <summary>
        /// B Gamma信息 
        /// </summary>
        [JsonProperty(PropertyName = "bGammaInfo")]
        public GammaInfo BGammaInfo{ get; set; } = new GammaInfo();

        public bool CopyTo(Gamma obj)
        {
            if (obj == null)
            {
                return false;
            }

            Gamma target = (Gamma)obj;

            target.IsCustomGamma = this.IsCustomGamma;
            target.RGammaInfo = this.RGammaInfo.Clone();
            target.GGammaInfo = this.GGammaInfo.Clone();
            target.BGammaInfo = this.BGammaInfo.Clone();

            return true;
        }

        public Gamma Clone()
        {
            Gamma result = new Gamma();
            if (!CopyTo(result))
            {
                return null;
            }

            return result;
        }
    }

    /// <summary>
    /// Gamma数据
    /// </summary>
    public class GammaInfo : IDeepCopyReferenceType<GammaInfo>
    {
        [JsonProperty(PropertyName = "value")]
        public float Value
        {
            get
            {
                // The getter also maps a stored 0 to 1, which covers a field initial value of 0
                // that never went through the setter.
                return this._value == 0 ? 1 : this._value;
            }
            set
            {
                // Setting 0 stores 1, so Value = 0 reads back as 1; every other value, negative
                // ones included, is kept as given.
                this._value = value == 0 ? 1 : value;
            }
        }

        /// <summary>
        /// May be null on a new instance. ToByte and TwoToByte return null when it is null.
        /// </summary>
        public UInt32[] GammaTable { get; set; }

        /// <summary>
        /// Starts from the shared scan-parameter gamma value, so a new GammaInfo carries that value
        /// until it is set.
        /// </summary>
        private float _value = global::Common.Params.ConstValueOfScanParams.GammaValue;

        public bool CopyTo(GammaInfo obj)
        {
            if (obj == null)
            {
                return false;
            }

            GammaInfo target = (GammaInfo)obj;
            target.Value = this.Value;
            target.GammaTable = ArrayUtils.Copy<UInt32>(this.GammaTable);

            return true;
        }

        public GammaInfo Clone()
        {
            GammaInfo result = new GammaInfo();
            if (!CopyTo(result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Gamma地址索引表转换成字节流(参考老代码)
        /// </summary>
        /// <returns></returns>
        public byte[] ToByte()
        {
            // A null or empty table gives null rather than an empty array, so callers must check
            // the result before using it.
            if(GammaTable == null || GammaTable.Length == 0) {
                return null;
            }

            byte[] result = new byte[GammaTable.Length * 4];

            //将256项Gamma数据转换为字节(每项占4个字节)
            for (int i = 0; i < GammaTable.Length; i++)
            {
                // Entry i fills bytes 4i to 4i+3, low byte first: 65535 becomes FF FF 00 00 and
                // 258 becomes 02 01 00 00.
                result[4 * i] = (byte)GammaTable[i];
                result[(4 * i) + 1] = (byte)((GammaTable[i] >> 8));
                result[(4 * i) + 2] = (byte)((GammaTable[i] >> 16));
                result[(4 * i) + 3] = (byte)((GammaTable[i] >> 24));
            }

            return result;
        }

        public byte[] TwoToByte( int count =4)
        {
            if (GammaTable == null || GammaTable.Length == 0)
            {
                return null;
            }

            byte[] result = new byte[GammaTable.Length * count];

            //将Gamma数据转换为字节(每项占count个字节)
            for (int i = 0; i < GammaTable.Length; i++)
            {
                for (int j = 0; j < count; j++)
                {
                    // Byte j of an entry is the value shifted right by 8 times j, low byte first.
                    // With count 2, the value 258 gives 02 01, and 70000 (0x11170) gives 70 11,
                    // losing its top byte. The default count of 4 produces the same bytes as
                    // ToByte.
                    result[count * i + j] = (byte)((GammaTable[i]) >> (8 * j));
                }
            }

            return result;
        }
    }
}
