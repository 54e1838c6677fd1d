/*
 * Holds a target brightness and the Cx and Cy chromaticity coordinates, serialized to JSON as
 * brightness, cx and cy. FromByte fills the three values from an eight-byte little-endian buffer
 * and divides each raw integer by 100. CopyTo and Clone copy all three doubles into another
 * instance or a new one.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// 色温原始表(目标亮度、色度)
    /// </summary>
    public class ColorTemperatureOriginalTable : IDeepCopyReferenceType<ColorTemperatureOriginalTable>
    {
        /// <summary>
        /// 目标亮度
        /// </summary>
        [JsonProperty(PropertyName = "brightness")]
        public double Brightness
        {
            get;
            set;
        }

        /// <summary>
        /// 目标色温-X值
        /// </summary>
        [JsonProperty(PropertyName = "cx")]
        public double Cx
        {
            get;
            set;
        }

        /// <summary>
        /// 目标色温-Y值
        /// </summary>
        [JsonProperty(PropertyName = "cy")]
        public double Cy
        {
            get;
            set;
        }

        /// <summary>
        /// 值拷贝
        /// </summary>
        /// <param name="obj">值拷贝状态true/false</param>
        /// <returns></returns>
        public bool CopyTo(ColorTemperatureOriginalTable obj)
        {
            if (obj == null)
                return false;
            ColorTemperatureOriginalTable colorTemperatureOriginalTable = obj;
            colorTemperatureOriginalTable.Brightness = Brightness;
            colorTemperatureOriginalTable.Cx = Cx;
            colorTemperatureOriginalTable.Cy = Cy;
            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public ColorTemperatureOriginalTable Clone()
        {
            var colorTemperatureOriginalTable = new ColorTemperatureOriginalTable();
            if (!CopyTo(colorTemperatureOriginalTable))
                return null;
            return colorTemperatureOriginalTable;
        }

        /// <summary>
        /// 将字节数组转换称色温原始表(4字节亮度，2字节Cx，2字节Cy)
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>转换状态</returns>
        public bool FromByte(byte[] data)
        {
            // Any length other than exactly 8 is rejected and the current values are left
            // untouched; a null array throws here instead of returning false.
            if (data.Length != 8)
                return false;

            // Bytes 0 to 3 form a little-endian 32-bit value, and the cast to uint keeps it
            // positive when byte 3 is 0x80 or more. For example, 10 27 00 00 is 0x2710 = 10000,
            // which gives 100.0.
            Brightness = (uint)(data[0] | (data[1] << 8) | (data[2] << 16) | (data[3] << 24)) / 100.0;
            // Cx and Cy take two bytes each, low byte first: 88 13 is 0x1388 = 5000, so the value
            // becomes 50.0.
            Cx = (uint)(data[4] | (data[5] << 8)) / 100.0;
            Cy = (uint)(data[6] | (data[7] << 8)) / 100.0;

            return true;
        }
    }
}
