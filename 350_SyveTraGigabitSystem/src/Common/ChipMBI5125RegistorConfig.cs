/*
 * Converts an MBI5125 configuration between this object and buffers with the chip type in byte 0,
 * a 16-bit word in bytes 1–2, and four little-endian words for red, green, blue and VRed. ToBytes
 * carries the 6-bit gains, and GetMask carries the bits above them. FromBytes decodes one received
 * first-register buffer into both the gains and the per-color fields. The second-register methods
 * handle reset flags in a buffer of DATA_LEN_THIRD_REG bytes. A subclass reuses all of this for
 * the MBI5125A and differs only in its chip type.
 */
using System;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5125RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 扩展属性
        /// </summary>
        public Chip5125RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            set
            {
                // Copies into the owned instance rather than replacing it, so a reference taken
                // from the getter stays current. A null value throws.
                value.CopyTo(this._extendProperty);
            }
        }
        private Chip5125RGBVExtendPropey _extendProperty = new Chip5125RGBVExtendPropey();
        /// <summary>
        /// 颜色类型
        /// </summary>
        enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed,
        }

        /// <summary>
        /// Uses a second register and supports ghost clearing, with ghost clearing on by default
        /// and no threshold bytes.
        /// </summary>
        public ChipMBI5125RegistorConfig()
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// Ghost clearing follows isGhostClear, and the given properties are written into the owned
        /// instance through CopyTo.
        /// </summary>
        public ChipMBI5125RegistorConfig(Chip5125RGBVExtendPropey extendProperty, bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            _isUseSecondRegistor = true;
            extendProperty.CopyTo(this._extendProperty);
        }

        #region 覆写
        /// <summary>
        /// 获取配置字节
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] nRegConfig = new byte[DATA_LEN];
            nRegConfig[0] = (byte)_configChipType;
            nRegConfig[1] = 0x3F;
            nRegConfig[2] = 0x00;
            ushort byInfoA = 0;

            // The gains are sent as set, with no advanced-mode substitution. Only their low 6 bits
            // survive, so each word holds the gain with a zero high byte; for example, a gain of
            // 70 is sent as 6.
            var nRedGain = RedGain;
            var nGreenGain = GreenGain;
            var nBlueGain = BlueGain;
            var nVRedGain = VRedGain;

            byInfoA = (ushort)(nRedGain & 0x3F);
            nRegConfig[3] = (byte)byInfoA;
            nRegConfig[4] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)((nGreenGain & 0x3F) | (byInfoA & 0xFFC0));
            nRegConfig[5] = (byte)byInfoA;
            nRegConfig[6] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)((nBlueGain & 0x3F) | (byInfoA & 0xFFC0));
            nRegConfig[7] = (byte)byInfoA;
            nRegConfig[8] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)((nVRedGain & 0x3F) | (byInfoA & 0xFFC0));
            nRegConfig[9] = (byte)byInfoA;
            nRegConfig[10] = (byte)(byInfoA >> 8);
            return nRegConfig;
        }

        /// <summary>
        /// 解析配置字节
        /// </summary>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null, wrong length, or a byte 0 that is undefined or is not this object's
            // chip type, before anything is changed.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int byChipType = data[0];
            if (!ChipTypeHelper.IsDefined(byChipType))
            {
                return false;
            }
            if (this._configChipType != ChipTypeHelper.Parse(byChipType.ToString()))
            {
                return false;
            }
            ushort regConfigValue = 0, regConfigValue1 = 0, regConfigValue2 = 0, regConfigValue3 = 0;
            regConfigValue = (ushort)(data[3] + (data[4] << 8));
            regConfigValue1 = (ushort)(data[5] + (data[6] << 8));
            regConfigValue2 = (ushort)(data[7] + (data[8] << 8));
            regConfigValue3 = (ushort)(data[9] + (data[10] << 8));
            // Each color word holds LowCompsention in bit 15, RefreshUp in bit 14, GhostStall in
            // bits 13–10, GhostModle in bits 9–8, SettingNoise in bits 7–6 and the gain in bits
            // 5–0. For example, 0xC9C5 gives true, true, 2, 1, 3 and gain 5. The raw
            // RegValueConfigFirst words and IsAdvancedMode are not touched here.
            this._extendProperty.RedProperty.LowCompsention = GetLowCompsation(regConfigValue);
            this._extendProperty.GreenProperty.LowCompsention = GetLowCompsation(regConfigValue1);
            this._extendProperty.BlueProperty.LowCompsention = GetLowCompsation(regConfigValue2);
            this._extendProperty.RedProperty.RefreshUp = GetRefreshUp(regConfigValue);
            this._extendProperty.GreenProperty.RefreshUp = GetRefreshUp(regConfigValue1);
            this._extendProperty.BlueProperty.RefreshUp = GetRefreshUp(regConfigValue2);

            this._extendProperty.RedProperty.GhostStall = ((regConfigValue >> 10) & 0x0F);
            this._extendProperty.GreenProperty.GhostStall = ((regConfigValue1 >> 10) & 0x0F);
            this._extendProperty.BlueProperty.GhostStall = ((regConfigValue2 >> 10) & 0x0F);
            this._extendProperty.RedProperty.GhostModle = ((regConfigValue >> 8) & 0x03);
            this._extendProperty.GreenProperty.GhostModle = ((regConfigValue1 >> 8) & 0x03);
            this._extendProperty.BlueProperty.GhostModle = ((regConfigValue2 >> 8) & 0x03);
            this._extendProperty.RedProperty.SettingNoise = ((regConfigValue >> 6) & 0x03);
            this._extendProperty.GreenProperty.SettingNoise = ((regConfigValue1 >> 6) & 0x03);
            this._extendProperty.BlueProperty.SettingNoise = ((regConfigValue2 >> 6) & 0x03);

            this.RedGain = (ushort)(regConfigValue & 0x3F);
            this.GreenGain = (ushort)(regConfigValue1 & 0x3F);
            this.BlueGain = (ushort)(regConfigValue2 & 0x3F);
            this.VRedGain = (ushort)(regConfigValue3 & 0x3F);
            return true;
        }

        /// <summary>
        /// 低灰补偿解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetLowCompsation(ushort data)
        {
            // Shifting a ushort right by 15 leaves only bit 15, so this returns true exactly when
            // that bit is set.
            if (0 == (data >> 15))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 高频刷新解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetRefreshUp(ushort data)
        {
            // Returns true when bit 14 is set, and ignores every other bit.
            if (0 == ((data >> 14) & 0x01))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 硬件非抗干扰模式解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetHardwareReset(byte data)
        {
            // Any nonzero byte counts as set, not just 1.
            if (0 == data)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private ushort GetBoolToInt(bool isTrue)
        {
            if (isTrue)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取扩展属性数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private ushort GetExtendPropertyData(ChipMBI525ExtendProperty extendProperty, ColorType type)
        {
            // Inverse of the FromBytes layout. The booleans become bits 15 and 14, and GhostStall,
            // GhostModle and SettingNoise are shifted unmasked into bits 13–10, 9–8 and 7–6, so
            // they must fit 4, 2 and 2 bits. Bits 5–0 stay zero for ToBytes, and the FromBytes
            // example fields pack back to 0xC9C0.
            ushort value = (ushort)((GetBoolToInt(extendProperty.LowCompsention)) << 15);
            ushort value1 = GetBoolToInt(extendProperty.RefreshUp);
            ushort value2 = (ushort)(value1 << 14);
            ushort value3 = (ushort)(extendProperty.GhostStall << 10);
            ushort value4 = (ushort)(extendProperty.GhostModle << 8);
            ushort value5 = (ushort)(extendProperty.SettingNoise << 6);
            return (ushort)((value) | (value2) | (value3) | (value4) | (value5));
        }

        /// <summary>
        /// 获取Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Bytes 1–2 give 0xFFC0, the complement of the 0x003F in ToBytes. Advanced mode sends
            // the raw RegValueConfigFirst words; otherwise the words are rebuilt from the fields.
            // The VRed slot repeats red, and no mode marker is written to byte 10.
            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            if (_extendProperty.IsAdvancedMode)
            {
                data[3] = (byte)this._extendProperty.RedProperty.RegValueConfigFirst;
                data[4] = (byte)(this._extendProperty.RedProperty.RegValueConfigFirst >> 8);
                data[5] = (byte)this._extendProperty.GreenProperty.RegValueConfigFirst;
                data[6] = (byte)(this._extendProperty.GreenProperty.RegValueConfigFirst >> 8);
                data[7] = (byte)this._extendProperty.BlueProperty.RegValueConfigFirst;
                data[8] = (byte)(this._extendProperty.BlueProperty.RegValueConfigFirst >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                ushort regConfig = GetExtendPropertyData(_extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)regConfig;
                data[4] = (byte)(regConfig >> 8);
                regConfig = GetExtendPropertyData(_extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)regConfig;
                data[6] = (byte)(regConfig >> 8);
                regConfig = GetExtendPropertyData(_extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)regConfig;
                data[8] = (byte)(regConfig >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }

            return true;
        }


        /// <summary>
        /// 获取配置字节
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Uses the DATA_LEN_THIRD_REG length. Bytes 1–2 give 0x0006, matching bits 1 and 2,
            // where HardwareResetTwo and SoftwareReset are placed. All four words are identical
            // with a zero high byte. The values are not masked: 1 and 1 give 0x06, while larger
            // values spill into higher bits.
            byte[] nRegConfig = new byte[DATA_LEN_THIRD_REG];
            nRegConfig[0] = (byte)_configChipType;
            nRegConfig[1] = 0x06;
            nRegConfig[2] = 0x00;

            nRegConfig[3] = (byte)((this._extendProperty.HardwareResetTwo<<1) | (this._extendProperty.SoftwareReset<<2));
            nRegConfig[4] = 0x00;
            nRegConfig[5] = (byte)((this._extendProperty.HardwareResetTwo << 1) | (this._extendProperty.SoftwareReset << 2));
            nRegConfig[6] = 0x00;
            nRegConfig[7] = (byte)((this._extendProperty.HardwareResetTwo << 1) | (this._extendProperty.SoftwareReset << 2));
            nRegConfig[8] = 0x00;
            nRegConfig[9] = (byte)((this._extendProperty.HardwareResetTwo<<1) | (this._extendProperty.SoftwareReset<<2));
            nRegConfig[10] = 0x00;
            return nRegConfig;
        }

        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Header 0xFFFF. Each of the four words holds HardwareResetOne as 0 or 1 in bit 0 and
            // has a zero high byte.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            data[3] = (byte)GetBoolToInt(this._extendProperty.HardwareResetOne);
            data[4] = 0x00;
            data[5] = (byte)GetBoolToInt(this._extendProperty.HardwareResetOne);
            data[6] = 0x00;
            data[7] = (byte)GetBoolToInt(this._extendProperty.HardwareResetOne);
            data[8] = 0x00;
            data[9] = (byte)GetBoolToInt(this._extendProperty.HardwareResetOne);
            data[10] = 0x00;
            return true;
        }

        /// <summary>
        /// 解析配置字节
        /// </summary>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Checks the length against DATA_LEN_THIRD_REG rather than DATA_LEN, then applies the
            // same chip-type checks.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int byChipType = data[0];
            if (!ChipTypeHelper.IsDefined(byChipType))
            {
                return false;
            }
            if (this._configChipType != ChipTypeHelper.Parse(byChipType.ToString()))
            {
                return false;
            }

            //硬件非抗干扰模式
            this._extendProperty.HardwareResetOne = GetHardwareReset(data[3]);

            // Only byte 3 is used. Any nonzero value sets HardwareResetOne, so a byte that carries
            // bits 1–2 from ToBytesSecondReg, such as 0x04, also reads as true. HardwareResetTwo
            // and SoftwareReset are not decoded.
            return true;
        }

        /// <summary>
        /// 获取阈值字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip produces no threshold bytes; callers get null and false.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Goes into byte 0 of every buffer built here, and FromBytes and FromBytesSecondReg
            // accept only this value. The MBI5125A subclass replaces it.
            this._configChipType = ChipType.Chip_MBI5125;
        }

        #endregion
    }

    /// <summary>
    /// 125A
    /// </summary>
    public class ChipMBI5125ARegistorConfig : ChipMBI5125RegistorConfig
    {
        public ChipMBI5125ARegistorConfig()
        {
        }
        public ChipMBI5125ARegistorConfig(Chip5125RGBVExtendPropey extendProperty, bool isGhostClear):base(extendProperty,isGhostClear)
        {
        }

        /// <summary>
        /// This is the only override in the subclass. The MBI5125A therefore uses the base layout
        /// for everything but tags and accepts its own chip type.
        /// </summary>
        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_MBI5125A;
        }
    }
}
