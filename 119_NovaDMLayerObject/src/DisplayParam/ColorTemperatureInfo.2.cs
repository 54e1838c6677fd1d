/*
 * Holds two small display-parameter values: a colour temperature that starts at 6500, and one
 * entry of an original colour-temperature table with a brightness and x and y coordinate values.
 * Both types serialize through Newtonsoft.Json under the lower-case names in their JsonProperty
 * attributes. Each copies itself field by field in CopyTo, and Clone creates a new instance and
 * fills it through CopyTo. ColorTemperatureOriginalTable can also be filled from an 8-byte
 * little-endian record by FromByte.
 */
using Nova.SampleFrameWork.Cache;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using Common.Log;
using System;
using System.Runtime.CompilerServices;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// 显示参数-色温
    /// </summary>
    public class ColorTemperatureInfo : IDeepCopyReferenceType<ColorTemperatureInfo>
    {
        /// <summary>
        /// 色温
        /// </summary>
        [JsonProperty(PropertyName = "colorTemperature")]
        public UInt32 ColorTemperature
        {
            get; set;
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(ColorTemperatureInfo obj)
        {
            // Reports a null target by returning false instead of throwing.
            if (obj == null)
            {
                return false;
            }

            ColorTemperatureInfo target = (ColorTemperatureInfo)obj;

            target.ColorTemperature = this.ColorTemperature;
           
            return true;
        }

        public ColorTemperatureInfo Clone()
        {
            ColorTemperatureInfo result = new ColorTemperatureInfo();
            if (!CopyTo(result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColorTemperatureInfo()
        {
            // Default for a new instance; Clone overwrites it through CopyTo.
            ColorTemperature = 6500;
        }
    }

   /// <summary>
   /// 原始色温表
   /// </summary>
    public class ColorTemperatureOriginalTable : IDeepCopyReferenceType<ColorTemperatureOriginalTable>
    {
        /// <summary>
        /// 亮度
        /// </summary>
        [JsonProperty(PropertyName = "brightness")]
        public double Brightness
        {
            get;
            set;
        }

        /// <summary>
        /// X轴坐标值
        /// </summary>
        [JsonProperty(PropertyName = "cx")]
        public double Cx
        {
            get;
            set;
        }

        /// <summary>
        /// Y轴坐标值
        /// </summary>
        [JsonProperty(PropertyName = "cy")]
        public double Cy
        {
            get;
            set;
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(ColorTemperatureOriginalTable obj)
        {
            if (obj == null)
            {
                return false;
            }

            ColorTemperatureOriginalTable target = (ColorTemperatureOriginalTable)obj;

            target.Brightness = this.Brightness;
            target.Cx = this.Cx;
            target.Cy = this.Cy;

            return true;
        }

        public ColorTemperatureOriginalTable Clone()
        {
            ColorTemperatureOriginalTable result = new ColorTemperatureOriginalTable();
            if (!CopyTo(result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// 字节流转对象 -暂时不要
        /// </summary>
        /// <param name="data">8个字节</param>
        public bool FromByte(byte[] data)
        {
            // Accepts only a length of exactly 8; any other length returns false and leaves all
            // three properties unchanged.
            if (data.Length != 8)
            {
                return false;
            }

            // Bytes 0 to 3 form a little-endian value that is divided by 100, so E8 03 00 00
            // (1000) gives a brightness of 10.0.
            Brightness = (double)(data[0] | (uint)(data[1] << 8) | (uint)(data[2] << 16) | (uint)(data[3] << 24)) / 100;
            // Cx and Cy each come from two little-endian bytes divided by 100: 10 27 is 0x2710 =
            // 10000, giving 100.0, and the largest possible value is 655.35.
            Cx = (double)(data[4] | (uint)(data[5] << 8)) / 100;
            Cy = (double)(data[6] | (uint)(data[7] << 8)) / 100;

            return true;
        }
    }
}
