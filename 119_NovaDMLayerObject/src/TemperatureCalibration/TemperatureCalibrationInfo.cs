/*
 * Holds temperature-compensation settings as raw bytes (an enable byte, a blend parameter and a
 * lookup table) and exposes view-friendly forms of them. IsThermaCalEn and ThermaCalBlendParaRate
 * convert to and from the stored bytes, raise change notifications and are marked JsonIgnore.
 * BytesToTemperatureCalibrationInfo reads the two bytes from a block of at least 512 bytes. CopyTo
 * copies every stored value and gives the target a fresh Data array.
 */
using GalaSoft.MvvmLight;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.TemperatureCalibration
{
    public class TemperatureCalibrationInfo : ViewModelBase, IDeepCopyReferenceType<TemperatureCalibrationInfo>, IDeepCloneable<TemperatureCalibrationInfo>
    {
        [JsonIgnore]
        /// <summary>
        /// 是否 打开温度补偿
        /// </summary>
        public bool IsThermaCalEn
        {
            get
            {
                // Reads bit 0 only. Setting true stores 0x51 and false stores 0x50, so the setter
                // also forces bits 4 and 6 on and clears every other bit.
                return (ThermaCalEn & 0b0000_0001) == 0b0000_0001;
            }

            set
            {
                if (value)
                {
                    ThermaCalEn = 0b0000_0001 | 0b0101_0000;
                }
                else
                {
                    ThermaCalEn = 0b0000_0000 | 0b0101_0000;
                }
                RaisePropertyChanged(nameof(IsThermaCalEn));
            }
        }

        /// <summary>
        /// 格式3.5.1.4.2.2.1.2.3.3.2.3.2.2.3.1.3.4.6.2.0.3.6.1.5.1.2.3.0
        /// 保存数据：
        /// 1. 保存箱体文件已经使用  IsEnable---> ".5" --->  0b0000_0001
        /// </summary>
        [JsonProperty(PropertyName = "thermaCalEn")]
        public byte ThermaCalEn { get; set; }
        [JsonIgnore]
        /// <summary>
        /// 温度补偿程度
        /// </summary>
        public float ThermaCalBlendParaRate
        {
            get
            {
                // Maps the 0-255 byte to a whole-number percentage; example: 128 * 100 / 255 ≈
                // 50.2, which gives 50.
                return (int)Math.Round(ThermaCalBlendPara * 100 * 1f / 255, 0);
            }

            set
            {
                // The inverse mapping; example: 50 gives 127.5, which Math.Round's default to-even
                // rounding turns into 128. Rates above 100 do not fit: 101 gives 258, which the
                // unchecked byte cast wraps to 2.
                ThermaCalBlendPara = (byte)Math.Round(value * 255f / 100, 0);
                RaisePropertyChanged(nameof(ThermaCalBlendParaRate));
            }
        }

        [JsonProperty(PropertyName = "thermaCalBlendPara")]
        /// <summary>
        ///格式3.5.1.4.2.2.1.2.3.3.2.3.2.2.3.1.3.4.6.2.0.3.6.1.5.1.2.3.0
        /// 保存数据：
        /// 1. 保存箱体文件已经使用  0--->  温度补偿程度* 255/100
        /// </summary>

        public byte ThermaCalBlendPara { get; set; }

        [JsonProperty(PropertyName = "data")]
        /// <summary>
        /// 温度查找表
        /// </summary>
        public byte[] Data { get; set; }

        public string FileName { get; set; }

        [JsonProperty(PropertyName = "isSwitchEnable")]
        public bool IsSwitchEnable { get; set; } = false;
        #region  克隆接口
        public TemperatureCalibrationInfo Clone()
        {
            var TemperatureCalibrationInfo = new TemperatureCalibrationInfo();
            if (CopyTo(TemperatureCalibrationInfo) == false) return null;
            return TemperatureCalibrationInfo;
        }

        /// <summary>
        /// Data is copied into a new array. IsSwitchEnable is copied.
        /// </summary>
        public bool CopyTo(TemperatureCalibrationInfo obj)
        {
            if (obj == null)
            {
                return false;
            }

            var desObj = obj;
            desObj.FileName = FileName;
            desObj.ThermaCalEn = ThermaCalEn;
            desObj.ThermaCalBlendPara = ThermaCalBlendPara;
            // The null-conditional leaves Data null on the target when the source has none.
            desObj.Data = (byte[])Data?.Clone();
            desObj.IsSwitchEnable = IsSwitchEnable;
            return true;
        }

        public bool BytesToTemperatureCalibrationInfo(byte[] data)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // Reads fixed offsets 505 and 506. Bit 1 of the enable byte is cleared on the way in,
            // so it is never set after a load.
            ThermaCalEn = (byte)(data[505] & 0b1111_1101);
            ThermaCalBlendPara = data[506];
            return true;
        }
        #endregion
    }
}
