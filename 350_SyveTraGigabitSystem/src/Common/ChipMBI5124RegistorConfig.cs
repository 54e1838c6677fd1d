/*
 * Maps MBI5124 register words to per-color extended settings and back. FromBytes stores each of
 * the four little-endian words at bytes 3–10 as a raw value. GetHWData then splits each word into
 * blanking, color compensation, low-ash and the class-wide ghost-clear flag. GetMask rebuilds the
 * words from those settings, or echoes the stored raw words when advanced mode is on. ToBytes
 * returns null, and there is no threshold frame.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5124RegistorConfig : ChipRegistorConfigBase
    {
        public Chip5124RGBVExtendPropey ExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                // The setter hands the owned instance to value.CopyTo instead of replacing the
                // field. So _extendProperty always refers to the object created at construction.
                value.CopyTo(_extendProperty);
            }
        }
        private Chip5124RGBVExtendPropey _extendProperty = new Chip5124RGBVExtendPropey();

        private enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }
        public ChipMBI5124RegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }
        public ChipMBI5124RegistorConfig(Chip5124RGBVExtendPropey extendProperty, bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            // Here ghost clearing comes from the argument, whereas the parameterless constructor
            // turns it on.
            _isClearGhost = isGhostClear;
            extendProperty.CopyTo(_extendProperty);
        }

        public override byte[] ToBytes()
        {
            return null;
        }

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
            redConfig = (ushort)((data[4] << 8) + data[3]);
            greenConfig = (ushort)((data[6] << 8) + data[5]);
            blueConfig = (ushort)((data[8] << 8) + data[7]);
            vredConfig = (ushort)((data[10] << 8) + data[9]);

            _extendProperty.RedProperty.RedRegValueConfigFirst = redConfig;
            _extendProperty.GreenProperty.GreenRegValueConfigFirst = greenConfig;
            _extendProperty.BlueProperty.BlueRegValueConfigFirst = blueConfig;
            _extendProperty.VRedProperty.VRedRegValueConfigFirst = vredConfig;

            // Each call overwrites _isClearGhost, so after the four calls it reflects bit 5 of the
            // high byte of the VRed word.
            GetHWData(redConfig, ref _extendProperty.RedProperty);
            GetHWData(greenConfig, ref _extendProperty.GreenProperty);
            GetHWData(blueConfig, ref _extendProperty.BlueProperty);
            GetHWData(vredConfig, ref _extendProperty.VRedProperty);

            // Bit 0 of the low byte of the VRed word marks advanced mode. It sets the flag on red,
            // green and blue only, and never clears it when the bit is 0.
            if ((data[9] & 0x01) == 1)
            {
                _extendProperty.RedProperty.IsAdvancedMode = true;
                _extendProperty.GreenProperty.IsAdvancedMode = true;
                _extendProperty.BlueProperty.IsAdvancedMode = true;
            }


            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            ushort regData = 0;
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            // Only the red property's flag picks the branch, so the green and blue flags don't
            // affect the output.
            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                regData = GetExtendPropertyData(_extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)regData;
                data[4] = (byte)(regData >> 8);

                regData = GetExtendPropertyData(_extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)regData;
                data[6] = (byte)(regData >> 8);

                regData = GetExtendPropertyData(_extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)regData;
                data[8] = (byte)(regData >> 8);

                regData = GetExtendPropertyData(_extendProperty.VRedProperty, ColorType.VRed);
                // Bit 0 is cleared so that the frame reads back as non-advanced in FromBytes.
                data[9] = (byte)(regData & 0xFE);
                data[10] = (byte)(regData >> 8);
            }
            else
            {
                data[3] = (byte)_extendProperty.RedProperty.RedRegValueConfigFirst;
                data[4] = (byte)(_extendProperty.RedProperty.RedRegValueConfigFirst >> 8);

                data[5] = (byte)_extendProperty.GreenProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(_extendProperty.GreenProperty.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)_extendProperty.BlueProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(_extendProperty.BlueProperty.BlueRegValueConfigFirst >> 8);
                // The VRed word is replaced by 0x0001, which sets the advanced-mode bit that
                // FromBytes tests.
                data[9] = 0x01;
                data[10] = 0x00;
            }
            return true;
        }

        private void GetHWData(ushort data, ref ChipMBI524ExtendProperty extendProperty)
        {
            // In the high byte, bits 2–4 hold blanking, bit 5 ghost clear and bits 6–7 color
            // compensation; bit 7 of the low byte is low-ash. For 0xA5EB, the high byte 0xA5 gives
            // blanking 1, compensation 2 and ghost clear on, and the low byte 0xEB sets low-ash.
            byte hData = (byte)(data >> 8);
            extendProperty.SetBlanking = (byte)((hData >> 2) & 0x07);
            extendProperty.ColorCompensate = (byte)((hData >> 6) & 0x03);
            if ((hData & 0x20) == 0x20)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            if (((byte)data & 0x80) == 0x80)
            {
                extendProperty.LowAshImproveEnable = true;
            }
            else
            {
                extendProperty.LowAshImproveEnable = false;
            }
        }

        private ushort GetExtendPropertyData(ChipMBI524ExtendProperty extendProperty, ColorType type)
        {
            ushort data = 0;
            if ((type == ColorType.Red) || (type == ColorType.VRed))
            {
                // These are per-color base words. The 0x01 in the high byte stays set because the
                // fields below are ORed in.
                data = (ushort)(0x0100 + 0x6B);
            }
            else if (type == ColorType.Green)
            {
                data = 0x016E;
            }
            else
            {
                data = 0x016C;
            }

            if (extendProperty.LowAshImproveEnable)
            {
                data |= (ushort)0x80;
              }

            byte tempData = 0;
            // Compensation must fit 0–3, or it loses its upper bits in the byte cast. Blanking
            // must fit 0–7, or it spills into the ghost-clear and compensation bits. Example for
            // red with low-ash on, compensation 2, blanking 1 and ghost clear on: 0x016B | 0x80 =
            // 0x01EB, the high bits are 0x80 | 0x04 | 0x20 = 0xA4, giving 0xA5EB.
            tempData = (byte)(extendProperty.ColorCompensate << 6);
            tempData = (byte)(tempData | (byte)(extendProperty.SetBlanking << 2));  // 消隐时间
            if (_isClearGhost)
            {
                tempData |= 0x20;
            }
            data = (ushort)(data | (tempData << 8));
            return data;
        }

        public override bool GetThresholdByte(out byte[] data)
        {           
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5124;
        }
    }
}
