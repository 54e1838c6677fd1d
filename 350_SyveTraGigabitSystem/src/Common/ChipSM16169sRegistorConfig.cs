/*
 * Keeps SM16169S register settings in a Chip16169sRGBExtendProperty and converts them to and from
 * buffers laid out as a chip-type byte, two further bytes, then eight register bytes at offsets
 * 3–10 that the extend property produces or consumes. The first group goes through ToBytes,
 * GetMask and FromBytes, and the second group through ToBytesSecondReg, GetMaskSecondReg and
 * FromBytesSecondReg. The base-class gains are kept in step with the per-color gains: ToBytes
 * pushes them in before encoding, and FromBytes reads them back after decoding.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 16169s赛元芯片类
    /// </summary>
    public class ChipSM16169sRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 芯片配置扩展属性
        /// </summary>
        public Chip16169sRGBExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set
            {
                // The setter calls CopyTo on the held instance instead of replacing the field, so
                // _extendProperty keeps the object created with this config.
                value.CopyTo(_extendProperty);
            }
        }

        /// <summary>
        /// SM16169配置扩展属性
        /// </summary>
        private Chip16169sRGBExtendProperty _extendProperty = new Chip16169sRGBExtendProperty();


        public ChipSM16169sRegistorConfig(ScanType scanType, int subFields,byte grayDepth, Chip16169sRGBExtendProperty extendProperty)
        {
            // The extend property is assigned first because the gain lines below read from it. The
            // scan type, subfield and gray-depth writes that follow override whatever the supplied
            // object held for all three colors.
            ExtendProperty = extendProperty;
            _isUseSecondRegistor = true;
            _isSupportGhostClear = true;
            _isUseThreshold = false;
            RedGain = ExtendProperty.RedProperty.Gain;
            GreenGain = ExtendProperty.GreenProperty.Gain;
            BlueGain = ExtendProperty.BlueProperty.Gain;
            // VRedGain takes the red channel's gain, since this class has no separate virtual red
            // property.
            VRedGain = ExtendProperty.RedProperty.Gain;
            _extendProperty.RedProperty.ScanType = scanType;
            _extendProperty.GreenProperty.ScanType = scanType;
            _extendProperty.BlueProperty.ScanType = scanType;
            // The cast keeps only the low eight bits, so a subFields of 300 is stored as 44.
            _extendProperty.RedProperty.SubFields = (byte)subFields;
            _extendProperty.GreenProperty.SubFields = (byte)subFields;
            _extendProperty.BlueProperty.SubFields = (byte)subFields;
            _extendProperty.RedProperty.GrayDepth = grayDepth;
            _extendProperty.GreenProperty.GrayDepth = grayDepth;
            _extendProperty.BlueProperty.GrayDepth = grayDepth;
        }

        /// <summary>
        /// 获取第二组数据的默认值
        /// </summary>
        /// <returns></returns>
        public byte[] GetRGBvRegValueConfigDefault()
        {
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            byte[] regValue = ExtendProperty.GetRGBvRegValueConfigDefault();
            Array.Copy(regValue, 0, data, 3, 8);
            return data;
        }
        /// <summary>
        /// 解析
        /// </summary>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Only the length is checked, and bytes 0–2 are not inspected. Bytes 3–10 go to the
            // extend property, and then only the red, green and blue gains are read back into the
            // base class.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            byte[] regValue = new byte[8];
            Array.Copy(data, 3, regValue, 0, 8);
            ExtendProperty.SetRGBvRegValueConfigFirst(regValue);
            RedGain = ExtendProperty.RedProperty.Gain;
            GreenGain = ExtendProperty.GreenProperty.Gain;
            BlueGain = ExtendProperty.BlueProperty.Gain;
            return true;
        }
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)ChipType.Chip_SM16169S;
            data[1] = 0xFF;
            data[2] = 0xFF;
            byte[] regValue = ExtendProperty.GetRGBvRegValueConfigFirst();
            Array.Copy(regValue, 0, data, 3, 8);
            return true;
        }
        /// <summary>
        /// 转化为字节数组 注意：专用于红组读写寄存器，不对外使用
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // The gains are written into the extend property before GetRGBvRegValueConfigFirst
            // runs, so the encoded bytes carry the current base-class gains. Swapping the order
            // would send the previous gains.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)ChipType.Chip_SM16169S;
            data[1] = 0x3F;
            data[2] = 0x00;
            ExtendProperty.RedProperty.Gain = (byte)RedGain;
            ExtendProperty.GreenProperty.Gain = (byte)GreenGain;
            ExtendProperty.BlueProperty.Gain = (byte)BlueGain;
            byte[] regValue = ExtendProperty.GetRGBvRegValueConfigFirst();
            Array.Copy(regValue, 0, data, 3, 8);
            return data;
        }
        /// <summary>
        /// 解析第二组
        /// </summary>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            byte[] regValue = new byte[8];
            Array.Copy(data, 3, regValue, 0, 8);
            ExtendProperty.SetRGBvRegValueConfigSecond(regValue);
            return true;
        }
        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)ChipType.Chip_SM16169S;
            data[1] = 0xFF;
            data[2] = 0xFF;
            byte[] regValue = ExtendProperty.GetRGBvRegValueConfigSecond();
            Array.Copy(regValue, 0, data, 3, 8);

            return data;
        }
        /// <summary>
        /// 获取第二组数据掩模
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // The second-group mask is the same buffer that ToBytesSecondReg builds, so this
            // returns false only if that call gives null.
            data = ToBytesSecondReg();
            if (data == null)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 获取阈值数据
        /// </summary>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // Always reports no threshold data, which matches _isUseThreshold being cleared in the
            // constructor.
            data = null;
            return false;
        }
        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SM16169S;
        }
    }

}
