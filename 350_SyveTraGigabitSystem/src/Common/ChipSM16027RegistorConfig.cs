/*
 * Builds and parses SM16027 configuration frames. Bytes 1 and 2 hold a mask, and bytes 3 to 10
 * hold four 16-bit words, low byte first, for red, green, blue and VRed. The held extend
 * property's IsAdvancedMode flag picks the layout. In advanced mode, ToBytes and GetMask copy the
 * four RegValueConfigFirst values under a 0xFFFF mask. In normal mode, ToBytes packs the colour
 * gains, and GetMask packs the ghost-clear flag and per-colour low-grey and vanishing fields
 * through GetDataFromExtend. FromBytes reads these fields, including the mode flag, back into the
 * same extend property and the gain properties.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16027RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Kept for the object's lifetime: the setter hands it to CopyTo as the target instead of
        /// replacing it, so the reference returned by the getter is the one FromBytes updates.
        /// </summary>
        private ChipSM16027ExtendProperty _extendProperty = new ChipSM16027ExtendProperty();

        /// <summary>
        /// SM16027筛选模式
        /// </summary>
        public ChipSM16027ExtendProperty ExtendProperty
        {
            set
            {
                // A null value throws here, because CopyTo is called on it.
                value.CopyTo(_extendProperty);
            }
            get
            {
                return _extendProperty;
            }
        }

        public ChipSM16027RegistorConfig()
        {
            _isUseThreshold = false;
            // Ghost-clear support is on in both constructors, but the _isClearGhost flag itself is
            // set only by the second constructor or by FromBytes.
            _isSupportGhostClear = true;
        }

        public ChipSM16027RegistorConfig(bool isClearGhost, ChipSM16027ExtendProperty extendProperty)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;

            _isClearGhost = isClearGhost;
            // Goes through the setter, so the passed object is not stored; its values are handed
            // to CopyTo with the held instance as the target.
            ExtendProperty = extendProperty;
        }


        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];

            ///配置芯片类型
            data[0] = (byte)_configChipType;
            //普通模式。
            
            if (!_extendProperty.IsAdvancedMode)
            {
                // Normal mode uses mask bytes 0x00 and 31 (0x1F), not 0xFFFF.
                data[1] = 0x00;
                data[2] = 31;
               
                ushort register2 = 0;

                // Each gain keeps only its top six bits, a value from 0 to 63, before it is
                // shifted into place.
                byte red = (byte)(RedGain >> 2);
                byte green = (byte)(GreenGain >> 2);
                byte blue = (byte)(BlueGain >> 2);
                byte vred = (byte)(VRedGain >> 2);


                ///RedGain
                register2 = (ushort)(((ushort)(red << 4)) & 0x1F00);
                // RedGain 255 gives 63, shifted to 0x3F0 and masked with 0x1F00 to 0x0300, so
                // bytes 3 and 4 are 0x00 and 0x03.
                data[3] = (byte)register2;
                data[4] = (byte)(register2 >> 8);

                ///GreenGain
                register2 = (ushort)((((ushort)(green << 4)) & 0x1F00) | (register2 & 0xE0FF));
                // Each later word replaces only its masked field and keeps the previous word's
                // bits outside it (mask 0xE0FF); VRed uses the wider 0x3F0 mask.
                data[5] = (byte)register2;
                data[6] = (byte)(register2 >> 8);

                ///BlueGain
                register2 = (ushort)((((ushort)(blue << 4)) & 0x1F00) | (register2 & 0xE0FF));
                data[7] = (byte)register2;
                data[8] = (byte)(register2 >> 8);

                ///VRedGain
                register2 = (ushort)((((ushort)(vred << 4)) & 0x3F0) | (register2 & 0xE0FF));
                data[9] = (byte)register2;
                data[10] = (byte)(register2 >> 8);
            }
            //扩展模式。
            else
            {
                // Advanced mode sends the four stored register values whole, so every mask bit is
                // set.
                data[1] = 0xFF;
                data[2] = 0xFF;

                data[3] = (byte)ExtendProperty.RedRegValueConfigFirst;
                data[4] = (byte)(ExtendProperty.RedRegValueConfigFirst >> 8);

                data[5] = (byte)ExtendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)ExtendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);

                data[9] = (byte)ExtendProperty.VRedRegValueConfigFirst;
                data[10] = (byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }
            
            return data;
        }
        /// <summary>
        /// Selects which colour's fields GetDataFromExtend reads; VRed reuses the red fields.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }
        public override bool FromBytes(byte[] data)
        {
            ///数据为空或者大小不为11
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int configChip = data[0];
            ///不存在的芯片类型
            if (!ChipTypeHelper.IsDefined(configChip))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(configChip.ToString()) != _configChipType)
            {
                return false;
            }

            // Each word is built little-endian from its byte pair: bytes 3-4 give red, then green
            // and blue, and bytes 9-10 give VRed.
            ushort register2 = (ushort)((data[4] << 8) + data[3]);
            ushort register3 = (ushort)((data[6] << 8) + data[5]);
            ushort register4 = (ushort)((data[8] << 8) + data[7]);
            ushort register5 = (ushort)((data[10] << 8) + data[9]);

            ///低灰改善
            _extendProperty.RLowAshPitsImprove = (byte)((register2 >> 13) & 0x3);
            // These fields come from bits 13-14 of the first three words only; the VRed word is
            // not read for them.
            _extendProperty.GLowAshPitsImprove = (byte)((register3 >> 13) & 0x3);
            _extendProperty.BLowAshPitsImprove = (byte)((register4 >> 13) & 0x3);

            ///幽灵消除方式
            _extendProperty.RVanishingStrength = (byte)((register2 >> 7) & 0x1);
            // Bit 7 of each of the first three words.
            _extendProperty.GVanishingStrength = (byte)((register3 >> 7) & 0x1);
            _extendProperty.BVanishingStrength = (byte)((register4 >> 7) & 0x1);

            ///低灰改善次数
            _extendProperty.RLowAshImprovement = (byte)((register2 >> 1) & 0x7);
            // Bits 1-3, three bits wide.
            _extendProperty.GLowAshImprovement = (byte)((register3 >> 1) & 0x7);
            _extendProperty.BLowAshImprovement = (byte)((register4 >> 1) & 0x7);

            // Any of bits 0, 4, 5 or 6 (0x71) set in any of the four words marks the frame as
            // advanced mode; otherwise it is normal mode.
            if ((register2 & 0x71) != 0 || (register3 & 0x71) != 0 ||
                (register4 & 0x71) != 0 || (register5 & 0x71) != 0)
            {
                ExtendProperty.IsAdvancedMode = true;
            }
            else
            {
                ExtendProperty.IsAdvancedMode = false;
            }


            // The ghost-clear flag comes from bit 15 of the red word alone.
            if ((register2 & 0x8000) == 0x8000)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            // Gains are bits 4-9 of each word shifted left by two, so the two lowest gain bits are
            // lost: a field of 0x3F0 gives 63, then 252.
            byte red = (byte)((register2 >> 4) & 0x3F);
            byte green = (byte)((register3 >> 4) & 0x3F);
            byte blue = (byte)((register4 >> 4) & 0x3F);
            byte vred = (byte)((register5 >> 4) & 0x3F);

            RedGain = (byte)(red << 2);
            GreenGain = (byte)(green << 2);
            BlueGain = (byte)(blue << 2);
            VRedGain = (byte)(vred << 2);

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];

            //采用包头协议。根据第一个字节指定配置的芯片型
            data[0] = (byte)_configChipType;
            //普通模式。
            if (!_extendProperty.IsAdvancedMode)
            {
                // Normal mode uses mask bytes 0xFF and 0xE0.
                data[1] = 0xFF;
                data[2] = 0xE0;
                ushort register2 = 0;
                register2 = GetDataFromExtend(_extendProperty, ColorType.Red);
                data[3] = (byte)(register2 & 0xFF);
                data[4] = (byte)((register2 >> 8) & 0xFF);
                register2 = GetDataFromExtend(_extendProperty, ColorType.Green);
                data[5] = (byte)(register2 & 0xFF);
                data[6] = (byte)((register2 >> 8) & 0xFF);
                register2 = GetDataFromExtend(_extendProperty, ColorType.Blue);
                data[7] = (byte)(register2 & 0xFF);
                data[8] = (byte)((register2 >> 8) & 0xFF);
                register2 = GetDataFromExtend(_extendProperty, ColorType.VRed);
                data[9] = (byte)(register2 & 0xFF);
                data[10] = (byte)((register2 >> 8) & 0xFF);
            }
            //扩展模式。mask掩码都置1
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                data[3] = (byte)ExtendProperty.RedRegValueConfigFirst;
                data[4] = (byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)ExtendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)ExtendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)ExtendProperty.VRedRegValueConfigFirst;
                data[10] = (byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }

            return true;
        }

        /// <summary>
        /// 获取mask中寄存器2或5的值
        /// </summary>
        private ushort GetDataFromExtend(ChipSM16027ExtendProperty extendProperty, ColorType colorType)
        {
            // Starts with bit 15 when ghost clearing is on, then ORs in the low-grey pits value at
            // bit 13, the vanishing strength at bit 7 and the improvement count at bit 1. With
            // ghost clearing on and values 1, 1 and 2, the word is 0x8000 | 0x2000 | 0x80 | 0x04 =
            // 0xA084, the same layout FromBytes reads.
            ushort data = 0;

            if (_isClearGhost)
            {
                data = 0x8000;
            }

            // VRed takes the red values, so the fourth word repeats the red word's fields.
            if (colorType == ColorType.Red ||
                colorType == ColorType.VRed)
            {
                data = (ushort)(data | (_extendProperty.RLowAshPitsImprove << 13));
                data = (ushort)(data | (_extendProperty.RVanishingStrength << 7));
                data = (ushort)(data | (_extendProperty.RLowAshImprovement << 1));
            }
            else if (colorType == ColorType.Green)
            {
                data = (ushort)(data | (_extendProperty.GLowAshPitsImprove << 13));
                data = (ushort)(data | (_extendProperty.GVanishingStrength << 7));
                data = (ushort)(data | (_extendProperty.GLowAshImprovement << 1));
            }
            else if (colorType == ColorType.Blue)
            {
                data = (ushort)(data | (_extendProperty.BLowAshPitsImprove << 13));
                data = (ushort)(data | (_extendProperty.BVanishingStrength << 7));
                data = (ushort)(data | (_extendProperty.BLowAshImprovement << 1));
            }

            return data;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SM16027;
        }


        /// <summary>
        /// Always reports that there is no threshold frame, in line with _isUseThreshold being
        /// false in both constructors.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }
    }
}
