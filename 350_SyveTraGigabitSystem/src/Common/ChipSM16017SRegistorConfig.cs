/*
 * Stores and rebuilds SM16017S register words through ChipSM16017SExtendProperty. FromBytes keeps
 * each of the four little-endian words at bytes 3–10 as a raw value and reads the advanced-mode
 * flag from bit 0 of the VRed word. It then splits the red, green and blue words into dimming
 * compensation, eliminate-after-low and low-ash fields. GetMask writes the raw words back with
 * VRed bit 0 set from the current flag. ToBytes returns null, and there is no threshold frame.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16017SRegistorConfig : ChipRegistorConfigBase
    {
        public ChipSM16017SExtendProperty ExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                // The setter hands the owned instance to value.CopyTo instead of reassigning the
                // field. So _extendProperty stays the object created with this instance.
                value.CopyTo(_extendProperty);
            }
        }
        private ChipSM16017SExtendProperty _extendProperty = new ChipSM16017SExtendProperty();

        private enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }
        public ChipSM16017SRegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }
        public ChipSM16017SRegistorConfig(ChipSM16017SExtendProperty extendProperty, bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            // Ghost clearing follows the argument here, whereas the parameterless constructor
            // enables it.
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
            // Bit 0 of the VRed word decides advanced mode. Unlike the MBI5124 decoder, a clear
            // bit also turns the flag off.
            if ((byte)(vredConfig & 0x01) == 1)
            {
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
            }
            _extendProperty.RedRegValueConfigFirst = redConfig;
            _extendProperty.GreenRegValueConfigFirst = greenConfig;
            _extendProperty.BlueRegValueConfigFirst = blueConfig;
            _extendProperty.VRedRegValueConfigFirst = vredConfig;

            // The fields are low-ash in bits 7–9, dimming compensation in bits 10–12 and
            // eliminate-after-low in bits 13–15. For 0x55AB these give 3, 5 and 2.
            _extendProperty.RDimCompensation = (byte)((redConfig >> 10) & 0x07);
            _extendProperty.GDimCompensation = (byte)((greenConfig >> 10) & 0x07);
            _extendProperty.BDimCompensation = (byte)((blueConfig >> 10) & 0x07);

            _extendProperty.REliminateAfterLow = (byte)((redConfig >> 13) & 0x07);
            _extendProperty.GEliminateAfterLow = (byte)((greenConfig >> 13) & 0x07);
            _extendProperty.BEliminateAfterLow = (byte)((blueConfig >> 13) & 0x07);

            _extendProperty.RLowAshImprovement = (byte)((redConfig >> 7) & 0x07);
            _extendProperty.GLowAshImprovement = (byte)((greenConfig >> 7) & 0x07);
            _extendProperty.BLowAshImprovement = (byte)((blueConfig >> 7) & 0x07);

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            // The frame is built from the stored raw words, not from the decoded fields. So
            // changing RDimCompensation and the like on their own doesn't alter it.
            data[3] = (byte)_extendProperty.RedRegValueConfigFirst;
            data[4] = (byte)(_extendProperty.RedRegValueConfigFirst >> 8);

            data[5] = (byte)_extendProperty.GreenRegValueConfigFirst;
            data[6] = (byte)(_extendProperty.GreenRegValueConfigFirst >> 8);

            data[7] = (byte)_extendProperty.BlueRegValueConfigFirst;
            data[8] = (byte)(_extendProperty.BlueRegValueConfigFirst >> 8);

            data[9] = (byte)_extendProperty.VRedRegValueConfigFirst;
            data[10] = (byte)(_extendProperty.VRedRegValueConfigFirst >> 8);

            // Only bit 0 of the VRed low byte is forced to match IsAdvancedMode, and its other
            // bits pass through.
            if (_extendProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        private ushort GetExtendPropertyData(ChipSM16017SExtendProperty extendProperty, ColorType type)
        {
            ushort data = 0;
            if ((type == ColorType.Red) || (type == ColorType.VRed))
            {
                // Red and VRed keep the low seven bits of the stored red word and OR the fields
                // above them. Low bits 0x2B, low-ash 3, compensation 5 and eliminate 2 give 0x2B |
                // 0x0180 | 0x1400 | 0x4000 = 0x55AB.
                data = (ushort)(extendProperty.RedRegValueConfigFirst & 0x7F);
                // Each field must fit 0–7, or its bits run into the field above or past bit 15.
                data = (ushort)(data | (extendProperty.RDimCompensation << 10));
                data = (ushort)(data | (extendProperty.REliminateAfterLow << 13));
                data = (ushort)(data | (extendProperty.RLowAshImprovement << 7));

            }
            else if (type == ColorType.Green)
            {
                // Green and blue start from the constant 0x04 instead of a stored word.
                data = 0x04;
                data = (ushort)(data | (extendProperty.GDimCompensation << 10));
                data = (ushort)(data | (extendProperty.GEliminateAfterLow << 13));
                data = (ushort)(data | (extendProperty.GLowAshImprovement << 7));
            }
            else
            {
                data = 0x04;
                data = (ushort)(data | (extendProperty.BDimCompensation << 10));
                data = (ushort)(data | (extendProperty.BEliminateAfterLow << 13));
                data = (ushort)(data | (extendProperty.BLowAshImprovement << 7));
            }
            return data;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SM16017S;
        }
    }
}
