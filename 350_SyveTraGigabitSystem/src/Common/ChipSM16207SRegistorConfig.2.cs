/*
 * Converts an SM16207S chip's extended register settings to and from fixed-length byte arrays.
 * FromBytes checks the array and its chip code, then splits each little-endian 16-bit color word
 * into 3-bit fields on the shared _extendProperty object. GetMask runs the reverse: it rebuilds
 * the words from those fields, or sends the stored raw words when advanced mode is on. ToBytes and
 * GetThresholdByte give no data, so GetMask is the only method here that builds output bytes.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16207SRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// The getter returns the live _extendProperty object that FromBytes fills and GetMask
        /// reads. The setter never swaps that reference; it calls CopyTo on the incoming value with
        /// _extendProperty as the target.
        /// </summary>
        public ChipSM16207SExtendProperty ExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                value.CopyTo(_extendProperty);
            }
        }

        private ChipSM16207SExtendProperty _extendProperty = new ChipSM16207SExtendProperty();

        #region 构造函数...

        /// <summary>
        /// Threshold use and ghost-clear support start off and ghost clearing starts on; the
        /// settings keep the instance built by the field initializer.
        /// </summary>
        public ChipSM16207SRegistorConfig()
            : base()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = false;
            _isClearGhost = true;
        }

        /// <summary>
        /// The flags match the default constructor except that ghost clearing follows isGhostClear;
        /// the given settings go through CopyTo into the field's existing instance.
        /// </summary>
        public ChipSM16207SRegistorConfig(ChipSM16207SExtendProperty extendProperty, bool isGhostClear)
            : base()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = false;
            _isClearGhost = isGhostClear;
            extendProperty.CopyTo(_extendProperty);
        }

        # endregion
        #region ChipRegistorConfig 成员

        /// <summary>
        /// Always returns null, so the register bytes for this chip come only from GetMask.
        /// </summary>
        public override byte[] ToBytes()
        {
            return null;
        }
        /// <summary>
        /// Returns false without changing any setting if data is null, its length is not DATA_LEN,
        /// byte 0 is not a defined chip code, or that code differs from _configChipType.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null) return false;
            if (data.Length != DATA_LEN) return false;
            int regchip = data[0];
            if (!ChipTypeHelper.IsDefined(regchip)) return false;
            ChipType chip = ChipTypeHelper.Parse(regchip.ToString());
            if (chip != _configChipType)
            {
                return false;
            }
            ushort rvalue = 0;
            ushort gvalue = 0;
            ushort bvalue = 0;
            ushort vrvalue = 0;
            // Each word is little-endian: red takes bytes 3-4 (byte 3 is the low byte), green 5-6,
            // blue 7-8 and VRed 9-10. The whole words are kept so that advanced mode can send them
            // back unchanged.
            rvalue = (ushort)((data[4] << 8) + data[3]);
            gvalue = (ushort)((data[6] << 8) + data[5]);
            bvalue = (ushort)((data[8] << 8) + data[7]);
            vrvalue = (ushort)((data[10] << 8) + data[9]);
            _extendProperty.RedRegValueConfigFirst = rvalue;
            _extendProperty.GreenRegValueConfigFirst = gvalue;
            _extendProperty.BlueRegValueConfigFirst = bvalue;
            _extendProperty.VRedRegValueConfigFirst = vrvalue;

            // Bits 15-13, 12-10, 9-7 and 6-4 of each color word are four 3-bit fields. For
            // example, red word 0xA490 gives REliminateAfterLow1 5, RDimCompensation 1,
            // RLowAshImprovement 1 and REliminateAfterLow2 1; the VRed word is stored but not
            // split.
            _extendProperty.REliminateAfterLow1 = (byte)((rvalue >> 13) & 0x7);
            _extendProperty.GEliminateAfterLow1 = (byte)((gvalue >> 13) & 0x7);
            _extendProperty.BEliminateAfterLow1 = (byte)((bvalue >> 13) & 0x7);
            _extendProperty.RDimCompensation = (byte)((rvalue>> 10) & 0x07);
            _extendProperty.GDimCompensation = (byte)((gvalue >> 10) & 0x07);
            _extendProperty.BDimCompensation = (byte)((bvalue >> 10) & 0x07);

            _extendProperty.RLowAshImprovement = (byte)((rvalue >> 7) & 0x7);
            _extendProperty.GLowAshImprovement = (byte)((gvalue >> 7) & 0x7);
            _extendProperty.BLowAshImprovement = (byte)((bvalue >> 7) & 0x7);
        
            _extendProperty.REliminateAfterLow2 = (byte)((rvalue >> 4) & 0x07);
            _extendProperty.GEliminateAfterLow2 = (byte)((gvalue>> 4) & 0x07);
            _extendProperty.BEliminateAfterLow2 = (byte)((bvalue >> 4) & 0x07);

            return true;
        }
        /// <summary>
        /// Byte 0 gets the configured chip code and bytes 1 and 2 get 0xff; the method always
        /// returns true.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {

            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = (0xff);
            data[2] = (0xff);
            if (ExtendProperty.IsAdvancedMode == false)
            {
                // Takes bits 3-0 of the stored word and ORs the fields back in. The fields are not
                // masked, so a value above 7 spills into the next field: an REliminateAfterLow2 of
                // 8 lands on bit 7, inside RLowAshImprovement.
                ushort tempValue = (ushort)(_extendProperty.RedRegValueConfigFirst & 0xf);
                tempValue = (ushort)(tempValue | (_extendProperty.REliminateAfterLow1 << 13) | (_extendProperty.RDimCompensation << 10) | (_extendProperty.RLowAshImprovement << 7) | (_extendProperty.REliminateAfterLow2 << 4));
                data[3] = (byte)tempValue;
                data[4] = (byte)(tempValue >> 8);
                tempValue = (ushort)(_extendProperty.GreenRegValueConfigFirst & 0xf);
                tempValue = (ushort)(tempValue | (_extendProperty.GEliminateAfterLow1 << 13) | (_extendProperty.GDimCompensation << 10) | (_extendProperty.GLowAshImprovement << 7) | (_extendProperty.GEliminateAfterLow2 << 4));
                data[5] = (byte)tempValue;
                data[6] = (byte)(tempValue >> 8);
                tempValue = (ushort)(_extendProperty.BlueRegValueConfigFirst & 0xf);
                tempValue = (ushort)(tempValue | (_extendProperty.BEliminateAfterLow1 << 13) | (_extendProperty.BDimCompensation << 10) | (_extendProperty.BLowAshImprovement << 7) | (_extendProperty.BEliminateAfterLow2 << 4));
                data[7] = (byte)tempValue;
                data[8] = (byte)(tempValue >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                // Advanced mode sends the stored red, green and blue words unchanged. Neither
                // branch writes the stored VRed word.
                data[3] = (byte)_extendProperty.RedRegValueConfigFirst;
                data[4] = (byte)(_extendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)_extendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(_extendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)_extendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(_extendProperty.BlueRegValueConfigFirst >> 8);
            }
            // In both branches, bytes 9 and 10 end up as a copy of the red word.
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }
        /// <summary>
        /// Builds a word from the dim, first-elimination and low-ash fields only. It starts from 0
        /// for Red and VRed and from 4 for every other color. For example, green fields 1 (dim), 2
        /// (elimination) and 3 (low ash) give 4 | 0x400 | 0x4000 | 0x180 = 0x4584.
        /// </summary>
        private ushort GetExtendPropertyData(ChipSM16207SExtendProperty extendProperty, ColorType type)
        {
            ushort value = 0;
            if (type == ColorType.Red || type == ColorType.VRed)
            {
                value = 0;
                value = (ushort)(value | (extendProperty.RDimCompensation << 10));
                value = (ushort)(value | (extendProperty.REliminateAfterLow1 << 13));
                value = (ushort)(value | (extendProperty.RLowAshImprovement << 7));
            }
            else if (type == ColorType.Green)
            {
                value = 4;
                value = (ushort)(value | (extendProperty.GDimCompensation << 10));
                value = (ushort)(value | (extendProperty.GEliminateAfterLow1 << 13));
                value = (ushort)(value | (extendProperty.GLowAshImprovement << 7));
            }
            else
            {
                value = 4;
                value = (ushort)(value | (extendProperty.BDimCompensation << 10));
                value = (ushort)(value | (extendProperty.BEliminateAfterLow1 << 13));
                value = (ushort)(value | (extendProperty.BLowAshImprovement << 7));
            }
            return value;
        }

        /// <summary>
        /// Returns false with null data, so this chip has no threshold bytes.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// Sets the chip code that FromBytes requires in byte 0 and that GetMask writes there.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SM16207S;
        }
        #endregion
        /// <summary>
        /// GetExtendPropertyData treats VRed like Red, and any value other than Red, VRed or Green
        /// like Blue.
        /// </summary>
        enum ColorType
        {
            Red = 0,
            Green,
            Blue,
            VRed,
        }
    }
}
