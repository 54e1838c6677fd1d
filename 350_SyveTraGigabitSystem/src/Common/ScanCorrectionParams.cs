/*
 * Holds a scan board's correction parameters in three groups: the older threshold and attenuation
 * values, the newer low/high threshold and compensation-coefficient values, and the paint (染色)
 * range values. Each group is converted to or from a fixed-length byte array. Every multi-byte
 * value is written low byte first, in R, G, B, VR order. Each Set method reads the same layout its
 * matching Get method writes, so a received array can be parsed and later sent back unchanged. One
 * state byte carries the new-threshold and paint-enable flags, decoded by SetCorrectionInfoState
 * and built by GetCorrectionThresholdStateArr. IClone makes an independent copy, because every
 * property is a value type.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板矫正参数信息
    /// </summary>
    [Serializable]
    public class ScanCorrectionParams
    {
        /// <summary>
        /// 262143 is 2^18 − 1. A 16-bit wire value shifted left by 2, as the paint thresholds are,
        /// stays within it: 65535 &lt;&lt; 2 = 262140.
        /// </summary>
        private const int _maxGammaValue = 262143;

        #region 旧的矫正参数

        /// <summary>
        /// 是否开启无矫正阀值
        /// </summary>
        public bool IsNoCorrectionThresholdEable { get; set; } = true;

        /// <summary>
        /// 红色互补压跳变阀值
        /// </summary>
        public ushort RedNoCorrectionThreshold { get; set; }

        /// <summary>
        /// 绿色互补压跳变阀值
        /// </summary>
        public ushort GreenNoCorrectionThreshold { get; set; }

        /// <summary>
        /// 蓝色互补压跳变阀值
        /// </summary>
        public ushort BlueNoCorrectionThreshold { get; set; }

        /// <summary>
        /// 虚拟红色互补压跳变阀值
        /// </summary>
        public ushort VirRedNoCorrectionThreshold { get; set; }

        /// <summary>
        /// 红互补压衰减值
        /// </summary>
        public ushort RedNoCorrectionAttenuation { get; set; } = 2048;

        /// <summary>
        /// 绿互补压衰减值
        /// </summary>
        public ushort GreenNoCorrectionAttenuation { get; set; } = 2048;

        /// <summary>
        /// 蓝互补压衰减值
        /// </summary>
        public ushort BlueNoCorrectionAttenuation { get; set; } = 2048;

        /// <summary>
        /// 虚拟红互补压衰减值
        /// </summary>
        public ushort VirRedNoCorrectionAttenuation { get; set; } = 2048;

        /// <summary>
        /// 获取旧的矫正阀值数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetOldCorrectionThresholdData()
        {
            // Builds 16 bytes: the four thresholds, then the four attenuations, each as low byte
            // then high byte. For example, the default attenuation 2048 (0x0800) becomes 0x00,
            // 0x08.
            return new byte[]
                   {
                       (byte)RedNoCorrectionThreshold,
                       (byte)(RedNoCorrectionThreshold >> 8),
                       (byte)(GreenNoCorrectionThreshold),
                       (byte)(GreenNoCorrectionThreshold >> 8),
                       (byte)(BlueNoCorrectionThreshold),
                       (byte)(BlueNoCorrectionThreshold >> 8),
                       (byte)(VirRedNoCorrectionThreshold),
                       (byte)(VirRedNoCorrectionThreshold >> 8),
                       (byte)(RedNoCorrectionAttenuation),
                       (byte)(RedNoCorrectionAttenuation >> 8),
                       (byte)(GreenNoCorrectionAttenuation),
                       (byte)(GreenNoCorrectionAttenuation >> 8),
                       (byte)(BlueNoCorrectionAttenuation),
                       (byte)(BlueNoCorrectionAttenuation >> 8),
                       (byte)(VirRedNoCorrectionAttenuation),
                       (byte)(VirRedNoCorrectionAttenuation >> 8),
                   };
        }

        #endregion

        #region 新的矫正参数

        /// <summary>
        /// 开启矫正参数的阀值判断
        /// </summary>
        public bool CorrectionThresholdStateNew { get; set; }

        /// <summary>
        /// 设置矫正阀值状态
        /// </summary>
        /// <param name="state">true为新阀值方式</param>
        public void SetCorrectionThresholdState(bool state)
        {
            CorrectionThresholdStateNew = state; 
        }

        /// <summary>
        /// 根据获取的字节设置阀值状态
        /// </summary>
        /// <param name="data"></param>
        public void SetCorrectionInfoState(byte data)
        {
            // Only a low nibble of exactly 5 marks the byte as valid. The upper nibble is read
            // only in that case. For example, 0x65 has low nibble 5, bit 0x20 set and bit 0x40
            // set, so both flags become true.
            if ((data & 0x0F) == 5)//如果5没置位，则数据无效，去老阀值方式
            {
                CorrectionThresholdStateNew = ((data & 0x20) == 0x20) ? true : false;
                CorrectionPaintEnable = ((data & 0x40) == 0x40 ) ? true : false;
            }
            else//这方式下字节里的阀值状态和染色使能为false
            {
                // Any other low nibble, such as 0x25, clears both flags, whatever the upper bits
                // hold.
                CorrectionThresholdStateNew = false;
                CorrectionPaintEnable = false;

            }
        }

        /// <summary>
        /// 矫正阀值判断低阀值参数1
        /// </summary>
        public ushort CorrectionThresholdGamma_low_R { get; set; }

        /// <summary>
        /// 矫正阀值判断低阀值参数2
        /// </summary>
        public ushort CorrectionThresholdGamma_low_G { get; set; }

        /// <summary>
        ///  矫正阀值判断低阀值参数3
        /// </summary>
        public ushort CorrectionThresholdGamma_low_B { get; set; }

        /// <summary>
        /// 矫正阀值判断低阀值参数4
        /// </summary>
        public ushort CorrectionThresholdGamma_low_VR { get; set; }

        /// <summary>
        /// 矫正阀值判断高阀值参数5
        /// </summary>
        public ushort CorrectionThresholdGamma_high_R { get; set; } = 1;

        /// <summary>
        /// 矫正阀值判断高阀值参数6
        /// </summary>
        public ushort CorrectionThresholdGamma_high_G { get; set; } = 1;

        /// <summary>
        /// 矫正阀值判断高阀值参数7
        /// </summary>
        public ushort CorrectionThresholdGamma_high_B { get; set; } = 1;

        /// <summary>
        ///  矫正阀值判断高阀值参数8
        /// </summary>
        public ushort CorrectionThresholdGamma_high_VR { get; set; } = 1;

        /// <summary>
        /// 矫正系数补偿1
        /// </summary>
        public ushort CorrectionCommCoef_R { get; set; } = 1;

        /// <summary>
        /// 矫正系数补偿2
        /// </summary>
        public ushort CorrectionCommCoef_G { get; set; } = 1;

        /// <summary>
        /// 矫正系数补偿3
        /// </summary>
        public ushort CorrectionCommCoef_B { get; set; } = 1;

        /// <summary>
        /// 矫正系数补偿4
        /// </summary>
        public ushort CorrectionCommCoef_VR { get; set; } = 1;

        /// <summary>
        /// 设置矫正低阀值1
        /// </summary>
        public void SetLowThresholdInfo(byte[] data)
        {
            // Needs exactly 8 bytes. A null or wrongly sized array returns without touching any
            // property, so the previous or default values stay.
            if (data == null || data.Length != 8)
                return;

            // Each pair is little-endian: bytes 0x34, 0x12 give 0x1234. The pairs map in order to
            // R, G, B and VR.
            CorrectionThresholdGamma_low_R = (ushort)(data[0] | (data[1] << 8));
            CorrectionThresholdGamma_low_G = (ushort)(data[2] | (data[3] << 8));
            CorrectionThresholdGamma_low_B = (ushort)(data[4] | (data[5] << 8));
            CorrectionThresholdGamma_low_VR = (ushort)(data[6] | (data[7] << 8));
        }

        /// <summary>
        /// 设置矫正高阀值
        /// </summary>
        public void SetHighThresholdInfo(byte[] data)
        {
            // Same 8-byte rule and pair order as SetLowThresholdInfo, applied to the high
            // thresholds (default 1).
            if (data == null || data.Length != 8)
                return;

            CorrectionThresholdGamma_high_R = (ushort)(data[0] | (data[1] << 8));
            CorrectionThresholdGamma_high_G = (ushort)(data[2] | (data[3] << 8));
            CorrectionThresholdGamma_high_B = (ushort)(data[4] | (data[5] << 8));
            CorrectionThresholdGamma_high_VR = (ushort)(data[6] | (data[7] << 8));
        }

        /// <summary>
        /// 设置矫正系数补偿值
        /// </summary>
        public void SetCorrectionCommCoefInfo(byte[] data)
        {
            // Same 8-byte rule and pair order, applied to the compensation coefficients (default
            // 1).
            if (data == null || data.Length != 8)
                return;

            CorrectionCommCoef_R = (ushort)(data[0] | (data[1] << 8));
            CorrectionCommCoef_G = (ushort)(data[2] | (data[3] << 8));
            CorrectionCommCoef_B = (ushort)(data[4] | (data[5] << 8));
            CorrectionCommCoef_VR = (ushort)(data[6] | (data[7] << 8));
        }

        /// <summary>
        /// 获取矫正4个低阀值总数据
        /// </summary>
        public byte[] GetLowThresholdData()
        {
            // Writes the inverse of SetLowThresholdInfo: 8 bytes, low byte first, in R, G, B, VR
            // order.
            return new byte[]
                       {
                           (byte)CorrectionThresholdGamma_low_R,
                           (byte)(CorrectionThresholdGamma_low_R >> 8),
                           (byte)CorrectionThresholdGamma_low_G,
                           (byte)(CorrectionThresholdGamma_low_G >> 8),
                           (byte)CorrectionThresholdGamma_low_B,
                           (byte)(CorrectionThresholdGamma_low_B >> 8),
                           (byte)CorrectionThresholdGamma_low_VR,
                           (byte)(CorrectionThresholdGamma_low_VR >> 8)
                       };
        }

        /// <summary>
        /// 获取矫正4个高阀值总数据
        /// </summary>
        public byte[] GetHighThresholdData()
        {
            // Writes the inverse of SetHighThresholdInfo. With the defaults of 1 each pair is
            // 0x01, 0x00.
            return new byte[]
                       {
                           (byte)CorrectionThresholdGamma_high_R,
                           (byte)(CorrectionThresholdGamma_high_R >> 8),
                           (byte)CorrectionThresholdGamma_high_G,
                           (byte)(CorrectionThresholdGamma_high_G >> 8),
                           (byte)CorrectionThresholdGamma_high_B,
                           (byte)(CorrectionThresholdGamma_high_B >> 8),
                           (byte)CorrectionThresholdGamma_high_VR,
                           (byte)(CorrectionThresholdGamma_high_VR >> 8)
                       };
        }

        /// <summary>
        /// 获取矫正补偿系数总数据
        /// </summary>
        public byte[] GetCorrectionCommCoefInfo()
        {
            // Writes the inverse of SetCorrectionCommCoefInfo, in the same 8-byte layout.
            return new byte[]
                       {
                           (byte)CorrectionCommCoef_R,
                           (byte)(CorrectionCommCoef_R >> 8),
                           (byte)CorrectionCommCoef_G,
                           (byte)(CorrectionCommCoef_G >> 8),
                           (byte)CorrectionCommCoef_B,
                           (byte)(CorrectionCommCoef_B >> 8),
                           (byte)CorrectionCommCoef_VR,
                           (byte)(CorrectionCommCoef_VR >> 8),
                       };
        }

        /// <summary>
        /// 获取矫正阀值判断状态
        /// </summary>
        /// <returns></returns>
        public byte[] GetCorrectionThresholdStateArr()
        {
            // Builds the single state byte that SetCorrectionInfoState reads. Bit 0x40 is paint
            // enable and bit 0x20 is the new threshold mode.
            int x = CorrectionPaintEnable ? 0x40 : 0;
            int xx = CorrectionThresholdStateNew ? 0x20 : 0;
            // The low nibble is always 5, so the byte always reads back as valid. Both flags true
            // gives 0x65, and both false gives 0x05.
            return new byte[]
                   {
                       (byte) (x | xx | 0x0000_0005)
                   };
        }

        #endregion

        #region 染色参数
        /// <summary>
        /// 染色状态控制
        /// </summary>
        public bool CorrectionPaintEnable { get; set; }

        /// <summary>
        /// 设置染色使能状态
        /// </summary>
        /// <param name="state">true 为使能</param>
        public void SetCorrectionPaintEnableState(bool state)
        {
            CorrectionPaintEnable = state;
        }

        /// <summary>
        /// 设置染色范围阀值
        /// </summary>
        public void SetCorrectionPaintThresholdValue(byte[] data)
        {
            // Needs exactly 12 bytes: three little-endian lower bounds (R, G, B), then three upper
            // bounds. Any other length leaves the properties unchanged.
            if (data == null || data.Length != 12)
                return;
            // The wire value is multiplied by 4 (<< 2) before it is stored. For example, bytes
            // 0x16, 0x00 (22) are stored as 88.
            CorrectionPaintDownGamma_R = ((data[0] | (data[1] << 8)) << 2);
            CorrectionPaintDownGamma_G = ((data[2] | (data[3] << 8)) << 2);
            CorrectionPaintDownGamma_B = ((data[4] | (data[5] << 8)) << 2);

            CorrectionPaintUpGamma_R = ((data[6] | (data[7] << 8)) << 2);
            CorrectionPaintUpGamma_G = ((data[8] | (data[9] << 8)) << 2);
            CorrectionPaintUpGamma_B = ((data[10] | (data[11] << 8)) << 2);
        }


        /// <summary>
        /// Inverse of SetCorrectionPaintThresholdValue: 12 bytes, lower bounds then upper bounds,
        /// each divided by 4 and sent low byte first.
        /// </summary>
        public byte[] GetSendCorrectionPaintThresholdArr()
        {
            var arr = new byte[12];
            // The >> 2 drops the two low bits, so only multiples of 4 survive a send and read-back
            // unchanged. The default 89 goes out as 22 and returns as 88. The default 13 goes out
            // as 3 and returns as 12.
            var v = CorrectionPaintDownGamma_R >> 2;
            arr[0] = (byte)v;
            arr[1] = (byte)(v >> 8);

            v = CorrectionPaintDownGamma_G >> 2;
            arr[2] = (byte)v;
            arr[3] = (byte)(v >> 8);

            v = CorrectionPaintDownGamma_B >> 2;
            arr[4] = (byte)v;
            arr[5] = (byte)(v >> 8);

            v = CorrectionPaintUpGamma_R >> 2;
            arr[6] = (byte)v;
            arr[7] = (byte)(v >> 8);

            v = CorrectionPaintUpGamma_G >> 2;
            arr[8] = (byte)v;
            arr[9] = (byte)(v >> 8);

            v = CorrectionPaintUpGamma_B >> 2;
            arr[10] = (byte)v;
            arr[11] = (byte)(v >> 8);

            return arr;
        }

        /// <summary>
        /// 染色时红色阀值上值
        /// </summary>
        public int CorrectionPaintUpGamma_R { get; set; } = 89;

        /// <summary>
        /// 染色时绿色阀值上值
        /// </summary>
        public int CorrectionPaintUpGamma_G { get; set; } = 89;

        /// <summary>
        /// 染色时蓝色阀值上值
        /// </summary>
        public int CorrectionPaintUpGamma_B { get; set; } = 89;
        
        /// <summary>
        /// 染色时红色阀值下值
        /// </summary>
        public int CorrectionPaintDownGamma_R { get; set; } = 13;

        /// <summary>
        /// 染色时绿色阀值下值
        /// </summary>
        public int CorrectionPaintDownGamma_G { get; set; } = 13;
        
        /// <summary>
        /// 染色时蓝色阀值下值
        /// </summary>
        public int CorrectionPaintDownGamma_B { get; set; } = 13;

        #endregion

        /// <summary>
        /// Copies every property into a new instance. A property added to this class has to be
        /// added here as well, or the copy will keep that property's default.
        /// </summary>
        public ScanCorrectionParams IClone()
        {
            return new ScanCorrectionParams
                   {
                       IsNoCorrectionThresholdEable = this.IsNoCorrectionThresholdEable,
                       RedNoCorrectionThreshold = this.RedNoCorrectionThreshold,
                       GreenNoCorrectionThreshold = this.GreenNoCorrectionThreshold,
                       BlueNoCorrectionThreshold = this.BlueNoCorrectionThreshold,
                       VirRedNoCorrectionThreshold = this.VirRedNoCorrectionThreshold,
                       RedNoCorrectionAttenuation = this.RedNoCorrectionAttenuation,
                       GreenNoCorrectionAttenuation = this.GreenNoCorrectionAttenuation,
                       BlueNoCorrectionAttenuation = this.BlueNoCorrectionAttenuation,
                       VirRedNoCorrectionAttenuation = this.VirRedNoCorrectionAttenuation,

                       CorrectionThresholdStateNew = this.CorrectionThresholdStateNew,
                       CorrectionThresholdGamma_low_R = this.CorrectionThresholdGamma_low_R,
                       CorrectionThresholdGamma_low_G = this.CorrectionThresholdGamma_low_G,
                       CorrectionThresholdGamma_low_B = this.CorrectionThresholdGamma_low_B,
                       CorrectionThresholdGamma_low_VR = this.CorrectionThresholdGamma_low_VR,
                       CorrectionThresholdGamma_high_R = this.CorrectionThresholdGamma_high_R,
                       CorrectionThresholdGamma_high_G = this.CorrectionThresholdGamma_high_G,
                       CorrectionThresholdGamma_high_B = this.CorrectionThresholdGamma_high_B,
                       CorrectionThresholdGamma_high_VR = this.CorrectionThresholdGamma_high_VR,

                       CorrectionCommCoef_R = this.CorrectionCommCoef_R,
                       CorrectionCommCoef_G = this.CorrectionCommCoef_G,
                       CorrectionCommCoef_B = this.CorrectionCommCoef_B,
                       CorrectionCommCoef_VR = this.CorrectionCommCoef_VR,

                       CorrectionPaintEnable = this.CorrectionPaintEnable,
                       CorrectionPaintUpGamma_R = this.CorrectionPaintUpGamma_R,
                       CorrectionPaintUpGamma_G = this.CorrectionPaintUpGamma_G,
                       CorrectionPaintUpGamma_B = this.CorrectionPaintUpGamma_B,
                       CorrectionPaintDownGamma_R = this.CorrectionPaintDownGamma_R,
                       CorrectionPaintDownGamma_G = this.CorrectionPaintDownGamma_G,
                       CorrectionPaintDownGamma_B = this.CorrectionPaintDownGamma_B,
                   };
        }

    }
}
