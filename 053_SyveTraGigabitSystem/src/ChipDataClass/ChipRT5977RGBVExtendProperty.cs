/*
 * Keeps the RT5977 register image as four per-colour property objects (red, green, blue and VRed),
 * each with a RegisterArray of at least 94 16-bit words, and turns that image into bytes for the
 * special register group. GetSpecialGroupBytes interleaves the four arrays into one 752-byte
 * little-endian block, and FromSpecialGroupBytes splits such a block back into the arrays.
 * GetCurrentGainSendCmds sends that block as a single command. SetChipRegisterDefaultValue loads
 * the per-colour defaults, and ScanType, GrayDepth, Scramble, GclkTemp and IsAdvancedMode read and
 * write bit fields inside word 1 or word 5 of those arrays. The gain members map register values
 * to gains through a 64-step table that is built on first use.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipRT5977RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
    {
        /// <summary>
        /// Number of 16-bit words handled per colour; because each index carries four words of two
        /// bytes, the special group is 94 × 8 = 752 bytes.
        /// </summary>
        public const int REG_LENGTH = 94;
		
		public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 红色驱动芯片扩展属性
        /// </summary>
        public ChipRT5977ExtendProperty RedProperty { get; set; } = new ChipRT5977ExtendProperty();

        /// <summary>
        /// 绿色驱动芯片扩展属性
        /// </summary>
        public ChipRT5977ExtendProperty GreenProperty { get; set; } = new ChipRT5977ExtendProperty();

        /// <summary>
        /// 蓝色驱动芯片扩展属性
        /// </summary>
        public ChipRT5977ExtendProperty BlueProperty { get; set; } = new ChipRT5977ExtendProperty();

        /// <summary>
        /// V红色驱动芯片扩展属性
        /// </summary>
        public ChipRT5977ExtendProperty VRedProperty { get; set; } = new ChipRT5977ExtendProperty();

        /// <summary>
        /// Backing store for GainMappingScale; a private auto-property that starts at 0.
        /// </summary>
        private int _gainMappingScale { get; set; } = 0;

        /// <summary>
        /// 当前增益配置信息
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        public ChipRT5977RGBVExtendProperty()
            : base()
        {
			// Gives the base-class ChipType the same 359/false pair that ChipRT5977Info.ChipType
			// returns.
			ChipType = new ChipType(359, false);
        }

        public override object Clone()
        {
            // Starts from a freshly constructed object, so the clone owns its own four per-colour
            // property objects instead of sharing this one's.
            ChipRT5977RGBVExtendProperty clone = new ChipRT5977RGBVExtendProperty();

            // A failed copy yields null rather than a partly filled clone, so callers must check
            // the result.
            if (CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
 
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Succeeds only for a buffer of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes; no
            // byte is read and scanProperty is left as passed. A null buffer throws here, because
            // Length is read without a check.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            return true;
        }

        public override bool CopyTo(object obj)
        {
            // A null target returns false before anything is written.
            if (obj == null)
            {
                return false;
            }

            // Objects of any other type are rejected before the cast, so the as-cast below never
            // yields null.
            if (!(obj is ChipRT5977RGBVExtendProperty))
            {
                return false;
            }

            ChipRT5977RGBVExtendProperty newClone = obj as ChipRT5977RGBVExtendProperty;
            // Assigning through the target's setters writes these values as bit fields into the
            // target's register words: ScanType into word 1 of red, green and blue, and GclkTemp
            // and IsAdvancedMode into word 1 of VRed.
            newClone.ScanType = ScanType;
            newClone.GclkTemp = GclkTemp;
            newClone.IsAdvancedMode = IsAdvancedMode;

            // The per-colour copies run in the order red, green, blue, VRed; && stops at the first
            // false, so later colours are left uncopied and the whole call reports failure.
            return RedProperty.CopyTo(newClone.RedProperty) && GreenProperty.CopyTo(newClone.GreenProperty) && BlueProperty.CopyTo(newClone.BlueProperty) && VRedProperty.CopyTo(newClone.VRedProperty);
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // MaxGammaValue is stored low byte first at indices 93 and 94; for example, 0x0FFF
            // gives data[93] = 0xFF and data[94] = 0x0F. These writes come before any length
            // check, so data needs at least 95 entries.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] =(byte)(scanProperty.MaxGammaValue >> 8);

            // Only a buffer longer than 130 bytes gets data[35] set and a true result; a shorter
            // buffer keeps the gamma bytes but returns false.
            if (data.Length > 130)
            {
                data[35] = 0x03;
                return true;
            }
            return false;
        }

        public int SpecialDataLen
        {
            get
            {
                // This length matches what GetSpecialGroupBytes returns and is the minimum that
                // FromSpecialGroupBytes requires.
                return REG_LENGTH * 8;
            }
        }
        public uint SpecialRegisterAddr
        {
            get
            {
                // Same location that GetCurrentGainSendCmds addresses as HightAddress 0x1B00 with
                // LowAddress 0.
                return 0x1B000000u;
            }
        }
        public byte[] GetSpecialGroupBytes()
        {
            // Each index i takes eight bytes: the red, green, blue and VRed words in that order,
            // each low byte first. With the red defaults, i = 2 holds 0x3f01, so groups[16] = 0x01
            // and groups[17] = 0x3f. Any RegisterArray shorter than 94 entries makes this loop
            // throw.
            byte[] groups = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                groups[i * 8] = (byte)RedProperty.RegisterArray[i];
                groups[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);

                groups[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                groups[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);

                groups[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                groups[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);

                groups[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                groups[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }

            return groups;
        }
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null or short input is refused before any word changes; a longer buffer is accepted,
            // and bytes past 752 are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Rebuilds each word low byte first, the reverse of GetSpecialGroupBytes: bytes
                // 0x01 then 0x3f give 0x3f01. All 94 words of every colour are overwritten in
                // place.
                RedProperty.RegisterArray[i] = (ushort)((data[i * 8] & 0xFF) | ((data[i * 8 + 1] & 0xFF) << 8));
                GreenProperty.RegisterArray[i] = (ushort)((data[i * 8 + 2] & 0xFF) | ((data[i * 8 + 3] & 0xFF) << 8));
                BlueProperty.RegisterArray[i] = (ushort)((data[i * 8 + 4] & 0xFF) | ((data[i * 8 + 5] & 0xFF) << 8));
                VRedProperty.RegisterArray[i] = (ushort)((data[i * 8 + 6] & 0xFF) | ((data[i * 8 + 7] & 0xFF) << 8));
            }
      
            return true;
        }

      
        public byte[] GetGroupBytes(int index)
        {
            // Returns six bytes for one index: the red, green and blue words, each low byte first;
            // the VRed word is not included. An index outside the arrays throws.
            byte[] data = new byte[6];
            data[0] = (byte)RedProperty.RegisterArray[index];
            data[1] = (byte)(RedProperty.RegisterArray[index] >> 8);

            data[2] = (byte)GreenProperty.RegisterArray[index];
            data[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);

            data[4] = (byte)BlueProperty.RegisterArray[index];
            data[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);

            return data;
        }
		
		 /// <summary>
        /// 设置寄存器默认值，红色/绿色/蓝色的寄存器值有区别
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Even indices hold 0x3f00 up to 0x3f2e in steps of one, and odd indices hold the
            // colour's own words. Red word 1 = 0x0e20 gives GrayDepth 32 (bits 5..0 = 0x20) and
            // ScanType 15 (bits 14..8 = 14, plus 1). Word 5 = 0x0100 gives a field value of 1,
            // which Scramble reports as 64.
            RedProperty.RegisterArray[0] = 0x3f00;
            RedProperty.RegisterArray[1] = 0x0e20;
            RedProperty.RegisterArray[2] = 0x3f01;
            RedProperty.RegisterArray[3] = 0x0412;
            RedProperty.RegisterArray[4] = 0x3f02;
            RedProperty.RegisterArray[5] = 0x0100;
            RedProperty.RegisterArray[6] = 0x3f03;
            RedProperty.RegisterArray[7] = 0x1000;
            RedProperty.RegisterArray[8] = 0x3f04;
            RedProperty.RegisterArray[9] = 0x0000;
            RedProperty.RegisterArray[10] = 0x3f05;
            RedProperty.RegisterArray[11] = 0x0012;
            RedProperty.RegisterArray[12] = 0x3f06;
            RedProperty.RegisterArray[13] = 0x0000;
            RedProperty.RegisterArray[14] = 0x3f07;
            RedProperty.RegisterArray[15] = 0x3fff;
            RedProperty.RegisterArray[16] = 0x3f08;
            RedProperty.RegisterArray[17] = 0x2100;
            RedProperty.RegisterArray[18] = 0x3f09;
            RedProperty.RegisterArray[19] = 0x6543;
            RedProperty.RegisterArray[20] = 0x3f0a;
            RedProperty.RegisterArray[21] = 0x0798;
            RedProperty.RegisterArray[22] = 0x3f0b;
            RedProperty.RegisterArray[23] = 0xcccc;
            RedProperty.RegisterArray[24] = 0x3f0c;
            RedProperty.RegisterArray[25] = 0xdfDf;
            RedProperty.RegisterArray[26] = 0x3f0d;
            RedProperty.RegisterArray[27] = 0xD9D9;
            RedProperty.RegisterArray[28] = 0x3f0e;
            RedProperty.RegisterArray[29] = 0xD9CE;
            RedProperty.RegisterArray[30] = 0x3f0f;
            RedProperty.RegisterArray[31] = 0xD9CE;
            RedProperty.RegisterArray[32] = 0x3f10;
            RedProperty.RegisterArray[33] = 0xD9CE;
            RedProperty.RegisterArray[34] = 0x3f11;
            RedProperty.RegisterArray[35] = 0xD9CE;
            RedProperty.RegisterArray[36] = 0x3f12;
            RedProperty.RegisterArray[37] = 0xD9CE;
            RedProperty.RegisterArray[38] = 0x3f13;
            RedProperty.RegisterArray[39] = 0xD9CE;
            RedProperty.RegisterArray[40] = 0x3f14;
            RedProperty.RegisterArray[41] = 0xD9CE;
            RedProperty.RegisterArray[42] = 0x3f15;
            RedProperty.RegisterArray[43] = 0xD9CE;
            RedProperty.RegisterArray[44] = 0x3f16;
            RedProperty.RegisterArray[45] = 0xD9CE;
            RedProperty.RegisterArray[46] = 0x3f17;
            RedProperty.RegisterArray[47] = 0xD9CE;
            RedProperty.RegisterArray[48] = 0x3f18;
            RedProperty.RegisterArray[49] = 0xD9CE;
            RedProperty.RegisterArray[50] = 0x3f19;
            RedProperty.RegisterArray[51] = 0xD9CE;
            RedProperty.RegisterArray[52] = 0x3f1a;
            RedProperty.RegisterArray[53] = 0xD9CE;
            RedProperty.RegisterArray[54] = 0x3f1b;
            RedProperty.RegisterArray[55] = 0xD9CE;
            RedProperty.RegisterArray[56] = 0x3f1c;
            RedProperty.RegisterArray[57] = 0xD9CE;
            RedProperty.RegisterArray[58] = 0x3f1d;
            RedProperty.RegisterArray[59] = 0xD9CE;
            RedProperty.RegisterArray[60] = 0x3f1e;
            RedProperty.RegisterArray[61] = 0x0000;
            RedProperty.RegisterArray[62] = 0x3f1f;
            RedProperty.RegisterArray[63] = 0x0202;
            RedProperty.RegisterArray[64] = 0x3f20;
            RedProperty.RegisterArray[65] = 0x0202;
            RedProperty.RegisterArray[66] = 0x3f21;
            RedProperty.RegisterArray[67] = 0x0202;
            RedProperty.RegisterArray[68] = 0x3f22;
            RedProperty.RegisterArray[69] = 0x0202;
            RedProperty.RegisterArray[70] = 0x3f23;
            RedProperty.RegisterArray[71] = 0x0202;
            RedProperty.RegisterArray[72] = 0x3f24;
            RedProperty.RegisterArray[73] = 0x0202;
            RedProperty.RegisterArray[74] = 0x3f25;
            RedProperty.RegisterArray[75] = 0x0202;
            RedProperty.RegisterArray[76] = 0x3f26;
            RedProperty.RegisterArray[77] = 0x0002;
            RedProperty.RegisterArray[78] = 0x3f27;
            RedProperty.RegisterArray[79] = 0xD9;
            RedProperty.RegisterArray[80] = 0x3f28;
            RedProperty.RegisterArray[81] = 0x0;
            RedProperty.RegisterArray[82] = 0x3f29;
            RedProperty.RegisterArray[83] = 0x0;
            RedProperty.RegisterArray[84] = 0x3f2a;
            RedProperty.RegisterArray[85] = 0x0;
            RedProperty.RegisterArray[86] = 0x3f2b;
            RedProperty.RegisterArray[87] = 0x0;
            RedProperty.RegisterArray[88] = 0x3f2c;
            RedProperty.RegisterArray[89] = 0x0;
            RedProperty.RegisterArray[90] = 0x3f2d;
            RedProperty.RegisterArray[91] = 0x2100;
            RedProperty.RegisterArray[92] = 0x3f2e;
            RedProperty.RegisterArray[93] = 0x6543;


            // Green keeps red's even-index words but differs at indices 3, 11, 15, 23, 27 to 59
            // and 61 to 79. Its words 1 and 5 match red's, so the fields that the setters write to
            // all three colours start out equal.
            GreenProperty.RegisterArray[0] = 0x3f00;
            GreenProperty.RegisterArray[1] = 0x0e20;
            GreenProperty.RegisterArray[2] = 0x3f01;
            GreenProperty.RegisterArray[3] = 0x080e;
            GreenProperty.RegisterArray[4] = 0x3f02;
            GreenProperty.RegisterArray[5] = 0x0100;
            GreenProperty.RegisterArray[6] = 0x3f03;
            GreenProperty.RegisterArray[7] = 0x1000;
            GreenProperty.RegisterArray[8] = 0x3f04;
            GreenProperty.RegisterArray[9] = 0x0000;
            GreenProperty.RegisterArray[10] = 0x3f05;
            GreenProperty.RegisterArray[11] = 0x0000;
            GreenProperty.RegisterArray[12] = 0x3f06;
            GreenProperty.RegisterArray[13] = 0x0000;
            GreenProperty.RegisterArray[14] = 0x3f07;
            GreenProperty.RegisterArray[15] = 0x3f28;
            GreenProperty.RegisterArray[16] = 0x3f08;
            GreenProperty.RegisterArray[17] = 0x2100;
            GreenProperty.RegisterArray[18] = 0x3f09;
            GreenProperty.RegisterArray[19] = 0x6543;
            GreenProperty.RegisterArray[20] = 0x3f0a;
            GreenProperty.RegisterArray[21] = 0x0798;
            GreenProperty.RegisterArray[22] = 0x3f0b;
            GreenProperty.RegisterArray[23] = 0xD2d2;
            GreenProperty.RegisterArray[24] = 0x3f0c;
            GreenProperty.RegisterArray[25] = 0xdfDf;
            GreenProperty.RegisterArray[26] = 0x3f0d;
            GreenProperty.RegisterArray[27] = 0xe4E4;
            GreenProperty.RegisterArray[28] = 0x3f0e;
            GreenProperty.RegisterArray[29] = 0xE8E6;
            GreenProperty.RegisterArray[30] = 0x3f0f;
            GreenProperty.RegisterArray[31] = 0xE8E6;
            GreenProperty.RegisterArray[32] = 0x3f10;
            GreenProperty.RegisterArray[33] = 0xE8E6;
            GreenProperty.RegisterArray[34] = 0x3f11;
            GreenProperty.RegisterArray[35] = 0xE8E6;
            GreenProperty.RegisterArray[36] = 0x3f12;
            GreenProperty.RegisterArray[37] = 0xE8E6;
            GreenProperty.RegisterArray[38] = 0x3f13;
            GreenProperty.RegisterArray[39] = 0xE8E6;
            GreenProperty.RegisterArray[40] = 0x3f14;
            GreenProperty.RegisterArray[41] = 0xE8E6;
            GreenProperty.RegisterArray[42] = 0x3f15;
            GreenProperty.RegisterArray[43] = 0xE8E6;
            GreenProperty.RegisterArray[44] = 0x3f16;
            GreenProperty.RegisterArray[45] = 0xE8E6;
            GreenProperty.RegisterArray[46] = 0x3f17;
            GreenProperty.RegisterArray[47] = 0xE8E6;
            GreenProperty.RegisterArray[48] = 0x3f18;
            GreenProperty.RegisterArray[49] = 0xE8E6;
            GreenProperty.RegisterArray[50] = 0x3f19;
            GreenProperty.RegisterArray[51] = 0xE8E6;
            GreenProperty.RegisterArray[52] = 0x3f1a;
            GreenProperty.RegisterArray[53] = 0xE8E6;
            GreenProperty.RegisterArray[54] = 0x3f1b;
            GreenProperty.RegisterArray[55] = 0xE8E6;
            GreenProperty.RegisterArray[56] = 0x3f1c;
            GreenProperty.RegisterArray[57] = 0xE8E6;
            GreenProperty.RegisterArray[58] = 0x3f1d;
            GreenProperty.RegisterArray[59] = 0xE8E6;
            GreenProperty.RegisterArray[60] = 0x3f1e;
            GreenProperty.RegisterArray[61] = 0x0600;
            GreenProperty.RegisterArray[62] = 0x3f1f;
            GreenProperty.RegisterArray[63] = 0x0606;
            GreenProperty.RegisterArray[64] = 0x3f20;
            GreenProperty.RegisterArray[65] = 0x0606;
            GreenProperty.RegisterArray[66] = 0x3f21;
            GreenProperty.RegisterArray[67] = 0x0606;
            GreenProperty.RegisterArray[68] = 0x3f22;
            GreenProperty.RegisterArray[69] = 0x0706;
            GreenProperty.RegisterArray[70] = 0x3f23;
            GreenProperty.RegisterArray[71] = 0x0707;
            GreenProperty.RegisterArray[72] = 0x3f24;
            GreenProperty.RegisterArray[73] = 0x0707;
            GreenProperty.RegisterArray[74] = 0x3f25;
            GreenProperty.RegisterArray[75] = 0x0707;
            GreenProperty.RegisterArray[76] = 0x3f26;
            GreenProperty.RegisterArray[77] = 0x0007;
            GreenProperty.RegisterArray[78] = 0x3f27;
            GreenProperty.RegisterArray[79] = 0xE4;
            GreenProperty.RegisterArray[80] = 0x3f28;
            GreenProperty.RegisterArray[81] = 0x0;
            GreenProperty.RegisterArray[82] = 0x3f29;
            GreenProperty.RegisterArray[83] = 0x0;
            GreenProperty.RegisterArray[84] = 0x3f2a;
            GreenProperty.RegisterArray[85] = 0x0;
            GreenProperty.RegisterArray[86] = 0x3f2b;
            GreenProperty.RegisterArray[87] = 0x0;
            GreenProperty.RegisterArray[88] = 0x3f2c;
            GreenProperty.RegisterArray[89] = 0x0;
            GreenProperty.RegisterArray[90] = 0x3f2d;
            GreenProperty.RegisterArray[91] = 0x2100;
            GreenProperty.RegisterArray[92] = 0x3f2e;
            GreenProperty.RegisterArray[93] = 0x6543;

            // Blue follows the same layout; it differs from green at indices 3, 15, 23, 27 to 59
            // and 61 to 79, and, like green, holds 0 at index 11.
            BlueProperty.RegisterArray[0] = 0x3f00;
            BlueProperty.RegisterArray[1] = 0x0e20;
            BlueProperty.RegisterArray[2] = 0x3f01;
            BlueProperty.RegisterArray[3] = 0x0c0a;
            BlueProperty.RegisterArray[4] = 0x3f02;
            BlueProperty.RegisterArray[5] = 0x0100;
            BlueProperty.RegisterArray[6] = 0x3f03;
            BlueProperty.RegisterArray[7] = 0x1000;
            BlueProperty.RegisterArray[8] = 0x3f04;
            BlueProperty.RegisterArray[9] = 0x0000;
            BlueProperty.RegisterArray[10] = 0x3f05;
            BlueProperty.RegisterArray[11] = 0x0000;
            BlueProperty.RegisterArray[12] = 0x3f06;
            BlueProperty.RegisterArray[13] = 0x0000;
            BlueProperty.RegisterArray[14] = 0x3f07;
            BlueProperty.RegisterArray[15] = 0x3f2c;
            BlueProperty.RegisterArray[16] = 0x3f08;
            BlueProperty.RegisterArray[17] = 0x2100;
            BlueProperty.RegisterArray[18] = 0x3f09;
            BlueProperty.RegisterArray[19] = 0x6543;
            BlueProperty.RegisterArray[20] = 0x3f0a;
            BlueProperty.RegisterArray[21] = 0x0798;
            BlueProperty.RegisterArray[22] = 0x3f0b;
            BlueProperty.RegisterArray[23] = 0xD5d5;
            BlueProperty.RegisterArray[24] = 0x3f0c;
            BlueProperty.RegisterArray[25] = 0xdfDf;
            BlueProperty.RegisterArray[26] = 0x3f0d;
            BlueProperty.RegisterArray[27] = 0xeaeA;
            BlueProperty.RegisterArray[28] = 0x3f0e;
            BlueProperty.RegisterArray[29] = 0xeae8;
            BlueProperty.RegisterArray[30] = 0x3f0f;
            BlueProperty.RegisterArray[31] = 0xeae8;
            BlueProperty.RegisterArray[32] = 0x3f10;
            BlueProperty.RegisterArray[33] = 0xeae8;
            BlueProperty.RegisterArray[34] = 0x3f11;
            BlueProperty.RegisterArray[35] = 0xeae8;
            BlueProperty.RegisterArray[36] = 0x3f12;
            BlueProperty.RegisterArray[37] = 0xeae8;
            BlueProperty.RegisterArray[38] = 0x3f13;
            BlueProperty.RegisterArray[39] = 0xeae8;
            BlueProperty.RegisterArray[40] = 0x3f14;
            BlueProperty.RegisterArray[41] = 0xeae8;
            BlueProperty.RegisterArray[42] = 0x3f15;
            BlueProperty.RegisterArray[43] = 0xeae8;
            BlueProperty.RegisterArray[44] = 0x3f16;
            BlueProperty.RegisterArray[45] = 0xeae8;
            BlueProperty.RegisterArray[46] = 0x3f17;
            BlueProperty.RegisterArray[47] = 0xeae8;
            BlueProperty.RegisterArray[48] = 0x3f18;
            BlueProperty.RegisterArray[49] = 0xeae8;
            BlueProperty.RegisterArray[50] = 0x3f19;
            BlueProperty.RegisterArray[51] = 0xeae8;
            BlueProperty.RegisterArray[52] = 0x3f1a;
            BlueProperty.RegisterArray[53] = 0xeae8;
            BlueProperty.RegisterArray[54] = 0x3f1b;
            BlueProperty.RegisterArray[55] = 0xeae8;
            BlueProperty.RegisterArray[56] = 0x3f1c;
            BlueProperty.RegisterArray[57] = 0xeae8;
            BlueProperty.RegisterArray[58] = 0x3f1d;
            BlueProperty.RegisterArray[59] = 0xeae8;
            BlueProperty.RegisterArray[60] = 0x3f1e;
            BlueProperty.RegisterArray[61] = 0x0700;
            BlueProperty.RegisterArray[62] = 0x3f1f;
            BlueProperty.RegisterArray[63] = 0x0707;
            BlueProperty.RegisterArray[64] = 0x3f20;
            BlueProperty.RegisterArray[65] = 0x0807;
            BlueProperty.RegisterArray[66] = 0x3f21;
            BlueProperty.RegisterArray[67] = 0x0808;
            BlueProperty.RegisterArray[68] = 0x3f22;
            BlueProperty.RegisterArray[69] = 0x0808;
            BlueProperty.RegisterArray[70] = 0x3f23;
            BlueProperty.RegisterArray[71] = 0x0909;
            BlueProperty.RegisterArray[72] = 0x3f24;
            BlueProperty.RegisterArray[73] = 0x0909;
            BlueProperty.RegisterArray[74] = 0x3f25;
            BlueProperty.RegisterArray[75] = 0x0909;
            BlueProperty.RegisterArray[76] = 0x3f26;
            BlueProperty.RegisterArray[77] = 0x0009;
            BlueProperty.RegisterArray[78] = 0x3f27;
            BlueProperty.RegisterArray[79] = 0xeA;
            BlueProperty.RegisterArray[80] = 0x3f28;
            BlueProperty.RegisterArray[81] = 0x0;
            BlueProperty.RegisterArray[82] = 0x3f29;
            BlueProperty.RegisterArray[83] = 0x0;
            BlueProperty.RegisterArray[84] = 0x3f2a;
            BlueProperty.RegisterArray[85] = 0x0;
            BlueProperty.RegisterArray[86] = 0x3f2b;
            BlueProperty.RegisterArray[87] = 0x0;
            BlueProperty.RegisterArray[88] = 0x3f2c;
            BlueProperty.RegisterArray[89] = 0x0;
            BlueProperty.RegisterArray[90] = 0x3f2d;
            BlueProperty.RegisterArray[91] = 0x2100;
            BlueProperty.RegisterArray[92] = 0x3f2e;
            BlueProperty.RegisterArray[93] = 0x6543;


            // VRed gets only word 1 here; its other words keep whatever they held. 0x000b sets bit
            // 0, so IsAdvancedMode reads true, and bits 3..1 = 5, so GclkTemp reads 2^5 + 1 = 33.
            VRedProperty.RegisterArray[1] = 0x000b;
        }

        /// <summary>
        /// 红色驱动芯片电流增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Reads the red object's CurrentGainR; the setter keeps only the low byte of the
                // int, so 300 is stored as 44.
                return RedProperty.CurrentGainR;
            }
            set
            {
                RedProperty.CurrentGainR = (byte)value;
            }
        }

        /// <summary>
        /// 绿色驱动芯片电流增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                // Same pattern on the green object's CurrentGainG, with the same byte truncation
                // on write.
                return GreenProperty.CurrentGainG;
            }
            set
            {
                GreenProperty.CurrentGainG = (byte)value;
            }
        }

        /// <summary>
        /// 蓝色驱动芯片电流增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                // Blue's counterpart, which reads CurrentGainB and truncates writes to a byte.
                return BlueProperty.CurrentGainB;
            }
            set
            {
                BlueProperty.CurrentGainB = (byte)value;
            }
        }

        /// <summary>
        /// V红色驱动芯片电流增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                // Reads CurrentGainR on the VRed object, the same member RedGain uses but on a
                // separate object, unless one instance is assigned to both properties.
                return VRedProperty.CurrentGainR;
            }
            set
            {
                VRedProperty.CurrentGainR = (byte)value;
            }
        }

        /// <summary>
        /// 设置增益前是否读取寄存器数据
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Fixed true for this chip; the property has no setter.
                return true;
            }
        }

        /// <summary>
        /// 驱动芯片增益的放大倍数
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                // Stored without a range check; the value stays 0 until it is set.
                _gainMappingScale = value;
            }
        }

        /// <summary>
        /// 当前增益配置信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Builds the default table on first read when none has been assigned and keeps
                // it, so GetDefaultGain, GetStepCurrentGain and GetGainRange see the same table.
                if (_currentGainStepInfo == null)
                {
                    _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
                }
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 创建当前增益配置信息
        /// </summary>
        /// <returns>当前增益配置信息</returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            // The table has 64 steps keyed 0 to 63, with each register value equal to its key.
            stepInfo.TotalStep = 64;

            // Steps 0 to 62 rise linearly as gain = 0.5 + i × 0.0159, so step 10 is 0.659 and step
            // 62 is about 1.4858. Convert.ToSingle narrows the double result to float.
            for (int i = 0; i < stepInfo.TotalStep - 1; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping() { RegistorValue = i, CurrentGain = Convert.ToSingle(0.5 + i * 0.0159) };

                stepInfo.GainStepMapping.Add(i, gainMapping);
            }
            // The last step is fixed at 1.5 instead of following the formula, which would give
            // about 1.5017 for i = 63.
            RegistorGainMapping gainMappingTemp = new RegistorGainMapping() { RegistorValue = 63, CurrentGain = 1.5f };
            stepInfo.GainStepMapping.Add(63, gainMappingTemp);

            return stepInfo;
        }

        /// <summary>
        /// 根据电阻值和增益倍数获取电流值
        /// </summary>
        /// <param name="resitanceValue">R-SET电阻值</param>
        /// <param name="currentGain">当前增益</param>
        /// <returns>电流值</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            //计算公式 = 0.6*R*24*1000/Rs,其中RS为R-SET电阻，R为应用层增益配置值
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        /// <summary>
        /// 根据电阻值和电流值获取增益倍数
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="current">电流值</param>
        /// <returns>当前增益倍数</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            //所以返回值 = 电流值*电阻值/ (0.6*24*1000)
            return current * resitanceValue / 14400.001f;
        }

        /// <summary>
        ///  得到默认增益设置参数
        /// </summary>
        /// <param name="defalutStep">默认增益等级</param>
        /// <param name="registorValue">默认寄存器值</param>
        /// <param name="currentGain">默认电流增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 0 is always the default, which is register 0 and gain 0.5 in the table built
            // here. Uses the default table when none was assigned through the setter.
            defalutStep = 0;

            RegistorGainMapping gainRegistor = CurrentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainRegistor.RegistorValue;
            currentGain = gainRegistor.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值获取增益设置参数
        /// </summary>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="step">增益等级</param>
        /// <param name="currentGain">电流增益</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step. It must be a key of the assigned
            // table (0 to 63 for the table built here).
            step = registorValue;

            // With the table built here, register 10 maps to step 10 and a gain of about 0.659.
            currentGain = CurrentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 得到最大最小增益值
        /// </summary>
        /// <param name="maxGain">最大增益值</param>
        /// <param name="minGain">最小增益值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both outputs are assigned first because out parameters must be set on every path.
            maxGain = 0f;
            minGain = 0f;

            // The default table is used when none has been assigned. With the table built here,
            // the range is 0.5 to 1.5.
            if (CurrentGainStepInfo != null)
            {
                // The property call above creates the table if needed, so the field is read
                // directly here. The maximum is taken at key TotalStep − 1, which assumes the keys
                // run from 0 to TotalStep − 1; for the table built here, that is key 63 with gain
                // 1.5.
                int totalSteps = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalSteps - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 得到发送当前增益的指令集
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> sendRegisterCmds = new List<RegisterCmdInfo>();

            RegisterCmdInfo regInfo = new RegisterCmdInfo();
            regInfo.Address = new SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 };
            // GetSpecialGroupBytes returns a new array, so the command holds a snapshot of the
            // registers at call time, and later edits do not change it.
            regInfo.RegisterData = this.GetSpecialGroupBytes();
            regInfo.RegisterType = RegisterGroupType.SpecialRegisterGroup;
            // The list always has exactly one entry, covering all four colours.
            sendRegisterCmds.Add(regInfo);

            return sendRegisterCmds;
        }


        /// <summary>
        /// RGBV扰码
        /// </summary>
        public byte Scramble
        {
            get
            {
                // Rebuilds the lookup on every read. The two-bit field at bits 9..8 of red word 5
                // maps 0 to 32, 1 to 64, and both 2 and 3 to 128; with the default 0x0100, the
                // field is 1, so the result is 64.
                Dictionary<byte, byte> _5977FourScrambleValuePair = new Dictionary<byte, byte>();
                _5977FourScrambleValuePair.Add(0, 32);
                _5977FourScrambleValuePair.Add(1, 64);
                _5977FourScrambleValuePair.Add(2, 128);
                _5977FourScrambleValuePair.Add(3, 128);
                byte scrambleValue = (byte)RedProperty.RegisterArray[5].GetBitsValue(9, 8);
                scrambleValue = _5977FourScrambleValuePair.ContainsKey(scrambleValue) ? _5977FourScrambleValuePair[scrambleValue] : scrambleValue;

                return scrambleValue;

            }
            set
            {
                // Converts 32 and 64 to field values 0 and 1; any value other than 32, 64 or 128
                // is passed to SetBitsValue unchanged.
                if (value == 32)
                {
                    value = 0;
                }
                else if (value == 64)
                {
                    value = 1;
                }
                else if (value == 128)
                {
                    value = (byte)(value.GetBitsValue(7, 6) | 0x11);
                }
                // Red, green and blue all receive the field, while the getter reads only red; VRed
                // word 5 is not touched.
                RedProperty.RegisterArray[5] = RedProperty.RegisterArray[5].SetBitsValue(9, 8, value);
                GreenProperty.RegisterArray[5] = GreenProperty.RegisterArray[5].SetBitsValue(9, 8, value);
                BlueProperty.RegisterArray[5] = BlueProperty.RegisterArray[5].SetBitsValue(9, 8, value);
            }
        }
        /// <summary>
        /// GCLK
        /// </summary>
        public byte GclkTemp
        {
            get
            {
                // Bits 3..1 of VRed word 1 hold an exponent e, and the value is 2^e + 1, so the
                // 3-bit field gives 2, 3, 5, 9, 17, 33, 65 or 129.
                return (byte)(Math.Pow(2, VRedProperty.RegisterArray[1].GetBitsValue(3, 1)) + 1);
            }
            set
            {
                // The inverse takes log2(value − 1), and the byte cast drops the fraction: 33
                // stores 5, while 20 stores 4 (log2 19 ≈ 4.25) and reads back as 17.
                VRedProperty.RegisterArray[1] = VRedProperty.RegisterArray[1].SetBitsValue(3, 1, (byte)Math.Log(value - 1, 2));
            }
        }
        /// <summary>
        /// 灰度深度
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Read from red only; the six-bit field allows 0 to 63.
                return (byte)(RedProperty.RegisterArray[1].GetBitsValue(5, 0));
            }
            set
            {
                // Written to red, green and blue so the three stay equal; VRed is not changed.
                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(5, 0, value);
                GreenProperty.RegisterArray[1] = GreenProperty.RegisterArray[1].SetBitsValue(5, 0, value);
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(5, 0, value);
            }
        }
        /// <summary>
        /// 扫描方式
        /// </summary>
        public byte ScanType
        {
            get
            {
                // The 7-bit field at bits 14..8 stores the value minus one, so reads range from 1
                // to 128.
                return (byte)(RedProperty.RegisterArray[1].GetBitsValue(14, 8) + 1);
            }
            set
            {
                // The same value-minus-one field is written to word 1 of red, green and blue;
                // GrayDepth uses bits 5..0 of those same words.
                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(14, 8, (ushort)(value - 1));
                GreenProperty.RegisterArray[1] = GreenProperty.RegisterArray[1].SetBitsValue(14, 8, (ushort)(value - 1));
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(14, 8, (ushort)(value - 1));
            }
        }
        /// <summary>
        /// 是否高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of VRed word 1, which shares that word with GclkTemp's bits 3..1.
                return VRedProperty.RegisterArray[1].GetBitsValue(0, 0) > 0;
            }
            set
            {
                // Maps true to 1 and false to 0 in bit 0; CopyTo also sets IsAdvancedMode through
                // this setter.
                VRedProperty.RegisterArray[1] = VRedProperty.RegisterArray[1].SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }
    }
}
