/*
 * Converts MBI5125 settings to and from two register frames. In the main frame, each little-endian
 * word at bytes 3–10 packs, from bit 15 down: low compensation, refresh-up, a 4-bit ghost stall, a
 * 2-bit ghost mode, a 2-bit noise setting and a 6-bit gain. ToBytes writes the gains alone,
 * GetMask writes the other fields, and FromBytes reads both. The second frame is sized by
 * DATA_LEN_THIRD_REG and carries the reset settings through the three SecondReg overrides.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5125RegistorConfig : ChipRegistorConfigBase
    {
        public Chip5125RGBVExtendPropey ExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                // The setter passes the owned instance to value.CopyTo rather than reassigning the
                // field. So _extendProperty stays the object created with this instance.
                value.CopyTo(_extendProperty);
            }
        }
        private Chip5125RGBVExtendPropey _extendProperty = new Chip5125RGBVExtendPropey();
        private enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }
        public ChipMBI5125RegistorConfig()
        {
            // Marks that this chip uses the second-register overrides below.
            _isUseSecondRegistor = true;
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }
        public ChipMBI5125RegistorConfig(Chip5125RGBVExtendPropey extendProperty, bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            // Unlike in the parameterless constructor, ghost clearing here follows the argument.
            _isClearGhost = isGhostClear;
            _isUseSecondRegistor = true;
            extendProperty.CopyTo(_extendProperty);
        }

        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x3F;
            data[2] = 0x00;

            ushort temp = 0;
            // Gains are not divided by four here. RedGain 50 is written as 0x32, and anything
            // above 63 loses its upper bits to the 0x3F mask.
            byte bRed = (byte)RedGain;
            byte bGreen = (byte)GreenGain;
            byte bBlue = (byte)BlueGain;
            byte bVRed = (byte)VRedGain;

            //红
            temp = (ushort)(bRed & 0x3F);
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);

            //绿
            temp = (ushort)((bGreen & 0x3F) | (temp & 0xFFC0));
            // The upper bits carried over from temp through 0xFFC0 are always zero, so each word
            // holds only its gain.
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);

            //蓝
            temp = (ushort)((bBlue & 0x3F) | (temp & 0xFFC0));
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);

            //vred
            temp = (ushort)((bVRed & 0x3F) | (temp & 0xFFC0));
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);

            return data;
        }

        /// <summary>
        /// Fails and changes nothing on null input, a wrong length, an unknown chip code or a code
        /// for another chip type; on success the VRed word sets only VRedGain.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN))
            {
                return false;
            }
            if (!ChipTypeHelper.IsDefined(data[0]))
            {
                return false;
            }
            ChipType type = ChipTypeHelper.Parse(data[0].ToString());
            if (type != _configChipType)
            {
                return false;
            }

            ushort redConfig = 0;
            ushort greenConfig = 0;
            ushort blueConfig = 0;
            ushort vredConfig = 0;
            // Example: the red word 0xD6F2 decodes below as low compensation on, refresh-up on,
            // ghost stall 5, ghost mode 2, noise 3 and RedGain 50.
            redConfig = (ushort)(data[3] + (data[4] << 8));
            greenConfig = (ushort)(data[5] + (data[6] << 8));
            blueConfig = (ushort)(data[7] + (data[8] << 8));
            vredConfig = (ushort)(data[9] + (data[10] << 8));

            _extendProperty.RedProperty.LowCompsention = GetLowCompsation(redConfig);
            _extendProperty.GreenProperty.LowCompsention = GetLowCompsation(greenConfig);
            _extendProperty.BlueProperty.LowCompsention = GetLowCompsation(blueConfig);

            _extendProperty.RedProperty.RefreshUp = GetRefreshUp(redConfig);
            _extendProperty.GreenProperty.RefreshUp = GetRefreshUp(greenConfig);
            _extendProperty.BlueProperty.RefreshUp = GetRefreshUp(blueConfig);

            // Ghost stall occupies bits 10–13, mode bits 8–9 and noise bits 6–7, matching the
            // shifts in GetExtendPropertyData.
            _extendProperty.RedProperty.GhostStall = ((redConfig >> 10) & 0x0F);
            _extendProperty.GreenProperty.GhostStall = ((greenConfig >> 10) & 0x0F);
            _extendProperty.BlueProperty.GhostStall = ((blueConfig >> 10) & 0x0F);

            _extendProperty.RedProperty.GhostModle = ((redConfig >> 8) & 0x03);
            _extendProperty.GreenProperty.GhostModle = ((greenConfig >> 8) & 0x03);
            _extendProperty.BlueProperty.GhostModle = ((blueConfig >> 8) & 0x03);

            _extendProperty.RedProperty.SettingNoise = ((redConfig >> 6) & 0x03);
            _extendProperty.GreenProperty.SettingNoise = ((greenConfig >> 6) & 0x03);
            _extendProperty.BlueProperty.SettingNoise = ((blueConfig >> 6) & 0x03);

            // Gains are taken as stored, without the multiply-by-four used by the MBI5034 and
            // MBI5040 decoders.
            RedGain = (ushort)(redConfig & 0x3F);
            GreenGain = (ushort)(greenConfig & 0x3F);
            BlueGain = (ushort)(blueConfig & 0x3F);
            VRedGain = (ushort)(vredConfig & 0x3F);

            return true;
        }
        private bool GetLowCompsation(ushort data)
        {
            // Shifting a ushort right by 15 leaves only bit 15, so this reports the low
            // compensation flag.
            if ((data >> 15) == 0)
            {
                return false;
            }
            return true;
        }
        private bool GetRefreshUp(ushort data)
        {
            // Bit 14 holds refresh-up, and the 0x01 mask separates it from bit 15.
            if (((data >> 14) & 0x01) == 0)
            {
                return false;
            }
            return true;
        }

        private bool GetHardwareReset(byte data)
        {
            // Any nonzero byte counts as set, not only 1.
            if (data == 0)
            {
                return false;
            }
            return true;
        }

        private ushort GetBoolToInt(bool isTrue)
        {
            if (isTrue)
            {
                return 1;
            }
            return 0;
        }
        private ushort GetExtendPropertyData(ChipMBI525ExtendProperty extendProperty, ColorType type)
        {
            ushort data = 0;

            // Builds the word without gain bits. LowCompsention true, RefreshUp true, stall 5,
            // mode 2 and noise 3 give 0x8000 | 0x4000 | 0x1400 | 0x0200 | 0x00C0 = 0xD6C0.
            ushort temp = GetBoolToInt(extendProperty.LowCompsention);

            data = (ushort)(temp << 15);

            temp = GetBoolToInt(extendProperty.RefreshUp);
            data = (ushort)(data | (temp << 14));

            // Ghost stall must fit 0–15, and mode and noise must fit 0–3, or larger values spill
            // into the fields above.
            data = (ushort)(data | (extendProperty.GhostStall << 10));
            // Shift binds tighter than OR, so this equals data | (GhostModle << 8).
            data = (ushort)((ushort)(data | extendProperty.GhostModle << 8));
            data = (ushort)(data | (extendProperty.SettingNoise << 6));
            return data;
        }
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;

            // Advanced mode echoes the stored RegValueConfigFirst words as they are. FromBytes in
            // this class sets neither that flag nor those words.
            if (_extendProperty.IsAdvancedMode)
            {
                data[3] = (byte)_extendProperty.RedProperty.RegValueConfigFirst;
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigFirst >> 8);

                data[5] = (byte)_extendProperty.GreenProperty.RegValueConfigFirst;
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst >> 8);

                data[7] = (byte)_extendProperty.BlueProperty.RegValueConfigFirst;
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst >> 8);

                // In both branches the VRed word is a copy of the red word, so no VRed-specific
                // setting is written.
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                ushort regData = GetExtendPropertyData(_extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)regData;
                data[4] = (byte)(regData >> 8);

                regData = GetExtendPropertyData(_extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)regData;
                data[6] = (byte)(regData >> 8);

                regData = GetExtendPropertyData(_extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)regData;
                data[8] = (byte)(regData >> 8);

                data[9] = data[3];
                data[10] = data[4];
            }
            return true;
        }

        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0x06;
            data[2] = 0x00;
            // Each word's low byte is HardwareResetTwo at bit 1 and SoftwareReset at bit 2; with
            // both equal to 1 the byte is 0x06. Values above 1 spill into higher bits.
            data[3] = (byte)((_extendProperty.HardwareResetTwo << 1) | (_extendProperty.SoftwareReset << 2));
            data[4] = 0x00;
            data[5] = (byte)((_extendProperty.HardwareResetTwo << 1) | (_extendProperty.SoftwareReset << 2));
            data[6] = 0x00;
            data[7] = (byte)((_extendProperty.HardwareResetTwo << 1) | (_extendProperty.SoftwareReset << 2));
            data[8] = 0x00;
            data[9] = (byte)((_extendProperty.HardwareResetTwo << 1) | (_extendProperty.SoftwareReset << 2));
            data[10] = 0x00;
            return data;
        }

        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            // The low byte is 1 when HardwareResetOne is true and 0 otherwise, repeated in all
            // four words.
            data[3] = (byte)GetBoolToInt(_extendProperty.HardwareResetOne);
            data[4] = 0x00;
            data[5] = (byte)GetBoolToInt(_extendProperty.HardwareResetOne);
            data[6] = 0x00;
            data[7] = (byte)GetBoolToInt(_extendProperty.HardwareResetOne);
            data[8] = 0x00;
            data[9] = (byte)GetBoolToInt(_extendProperty.HardwareResetOne);
            data[10] = 0x00;
            return true;
        }

        public override bool FromBytesSecondReg(byte[] data)
        {
            // Makes the same header checks as FromBytes, but against DATA_LEN_THIRD_REG. On
            // failure HardwareResetOne is left unchanged.
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }
            if (!ChipTypeHelper.IsDefined(data[0]))
            {
                return false;
            }
            ChipType type = ChipTypeHelper.Parse(data[0].ToString());
            if (type != _configChipType)
            {
                return false;
            }

            // Only data[3] is read, and the other three words are ignored.
            _extendProperty.HardwareResetOne = GetHardwareReset(data[3]);
            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5125;
        }
    }
}
