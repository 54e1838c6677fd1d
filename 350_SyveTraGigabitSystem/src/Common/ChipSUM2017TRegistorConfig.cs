/*
 * Converts a SUM2017T chip's colour settings to and from a packet of DATA_LEN bytes, in which byte
 * 0 is the chip type and bytes 3 to 10 hold four little-endian 16-bit words for red, green, blue
 * and VRed. ToBytes and GetMask build those words either from 5-bit gains and packed Extend fields
 * or, in advanced mode, from raw register values kept in Extend. FromBytes reverses this and fills
 * both the gains and every Extend field from the same words. In the packets built here, byte 9
 * ends up holding the advanced-mode flag.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2017T配置芯片Property
    /// </summary>
    public class ChipSUM2017TRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 颜色类型
        /// </summary>
        private enum ColorType
        {
            /// <summary>
            /// VRed has no fields of its own in the extend property, so GetExtendPropertyData packs
            /// it from the red fields.
            /// </summary>
            Red,
            Green,
            Blue,
            VRed
        }

        /// <summary>
        /// SUM2017T扩展属性
        /// </summary>
        public ChipSUM2017TExtendProperty Extend
        {
            // ToBytes and GetMask read this object, and FromBytes overwrites its fields in place,
            // so code holding a reference to it sees the decoded values.
            get { return _extend; }
            set { _extend = value; }
        }

        /// <summary>
        /// Starts out non-null so that an instance made by the parameterless constructor can be
        /// serialised straight away.
        /// </summary>
        private ChipSUM2017TExtendProperty _extend = new ChipSUM2017TExtendProperty();
        
        /// <summary>
        /// Constructors
        /// </summary>
        public ChipSUM2017TRegistorConfig()
        { 
            // Threshold data is not used by this chip, which matches GetThresholdByte returning
            // false, while ghost clearing is supported.
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }

        /// <summary>
        /// Constructors
        /// </summary>
        public ChipSUM2017TRegistorConfig(bool isClearGhost, ChipSUM2017TExtendProperty extend)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isClearGhost;
            // Replaces the default extend object; it must not be null, because ToBytes, FromBytes
            // and GetMask all dereference it.
            Extend = extend;
        }

        /// <summary>
        /// 生成芯片属性下载包
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] subData = new byte[DATA_LEN];
            subData[0] = (byte)_configChipType;
            // In normal mode bytes 1 and 2 are 0x1F and 0x00; advanced mode overwrites both with
            // 0xFF.
            subData[1] = 0x1F;
            subData[2] = 0x00;
            if (!_extend.IsAdvancedMode)
            {
                ushort tmp = 0;
                // Each 8-bit gain is cut to 5 bits by dropping its low three bits. For example,
                // RedGain 200 becomes 25 (0x19), which FromBytes reads back as 200, and 201 also
                // comes back as 200.
                byte redGain = (byte)(RedGain >> 3);
                byte greenGain = (byte)(GreenGain >> 3);
                byte blueGain = (byte)(BlueGain >> 3);
                byte vredGain = (byte)(VRedGain >> 3);
                tmp = (ushort)(redGain & 0x1F);
                subData[3] = (byte)tmp;
                subData[4] = (byte)(tmp >> 8);
                // tmp never exceeds 0x1F, so the 0xFFE0 term is zero and each word is only its own
                // gain with a zero high byte; bit 15, the ghost-clear bit, is not set here.
                tmp = (ushort)((greenGain & 0x1F) | (tmp & 0xFFE0));
                subData[5] = (byte)tmp;
                subData[6] = (byte)(tmp >> 8);
                tmp = (ushort)((blueGain & 0x1F) | (tmp & 0xFFE0));
                subData[7] = (byte)tmp ;
                subData[8] = (byte)(tmp >> 8);
                tmp = (ushort)((vredGain & 0x1F) | (tmp & 0xFFE0));
                subData[9] = (byte)tmp;
                subData[10] = (byte)(tmp >> 8);
            }
            else
            {
                subData[1] = 0xFF;
                subData[2] = 0xFF;
                // Advanced mode sends the four raw register words unchanged, low byte first.
                subData[3] = (byte)Extend.RedRegValueConfigFirst;
                subData[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);
                subData[5] = (byte)Extend.GreenRegValueConfigFirst;
                subData[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);
                subData[7] = (byte)Extend.BlueRegValueConfigFirst;
                subData[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
                subData[9] = (byte)Extend.VRedRegValueConfigFirst;
                subData[10] = (byte)(Extend.VRedRegValueConfigFirst >> 8);
            }
            // This is written last, so in both branches byte 9 holds the mode flag (1 for
            // advanced, 0 for normal), replacing the low byte of the VRed word written above.
            subData[9] = Extend.IsAdvancedMode ? (byte)1 : (byte)0x0;
            return subData;
        }

        /// <summary>
        /// 解析芯片数据
        /// </summary>
        /// <param name="data">给子节流</param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Only a packet of exactly DATA_LEN bytes is accepted, and every rejection returns
            // false before any field is changed.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int tmp = data[0] ;
            if (!ChipTypeHelper.IsDefined(tmp))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(tmp.ToString());
            // A packet whose byte 0 is a defined chip type is still rejected unless that type
            // matches the one set by SetConfigChipType.
            if (chipType != _configChipType)
            {
                return false;
            }
            ushort value = 0;
            ushort value1 = 0;
            ushort value2 = 0;
            ushort value3 = 0;
            // Each word is little-endian: the lower-indexed byte is the low half.
            value =(ushort)((data[4] << 8) + data[3]);
            value1 = (ushort)((data[6] << 8) + data[5]);
            value2 = (ushort)((data[8] << 8) + data[7]);
            value3 = (ushort)((data[10] << 8) + data[9]);
            // Only bit 15 of the red word sets the ghost-clear flag; GetExtendPropertyData sets
            // the same bit.
            if ((value & 0x8000) != 0)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            _extend.RSetVanishing = (byte)((value >> 6) & 0x3);
            _extend.GSetVanishing = (byte)((value1 >> 6) & 0x3);
            _extend.BSetVanishing = (byte)((value2 >> 6) & 0x3);

            // Compensation is three bits split across the word: bits 8 and 9 give its bits 0 and
            // 1, and bit 11 gives bit 2. For the word 0x29A0, bits 8 and 9 give 1 and bit 11 adds
            // 4, so the result is 5.
            _extend.RSetVanishingCompensation =(byte)(((value >> 8) & 0x3)|((value >> 9)&0x4));
            _extend.GSetVanishingCompensation =(byte)(((value1 >> 8) & 0x3)|((value1 >> 9)&0x4));
            _extend.BSetVanishingCompensation =(byte)(((value2 >> 8) & 0x3)|((value2 >> 9)&0x4));
            // Bit 0 of the VRed word is the low bit of byte 9, the byte that packets built here
            // fill with the mode flag.
            _extend.IsAdvancedMode = (byte)(value3 & 0x1) == 1 ? true : false;
            // Constant settings take bit 13 as their bit 1 and bit 5 as their bit 0.
            _extend.RConstantSettings =(byte)(((value >> 12) & 0x2)|((value >>5)& 0x1));
            _extend.GConstantSettings =(byte)(((value1 >> 12) & 0x2)|((value1 >>5)& 0x1));
            _extend.BConstantSettings =(byte)(((value2 >> 12) & 0x2)|((value2 >>5)& 0x1));
            // The raw words are kept so that advanced-mode ToBytes and GetMask can send them back
            // unchanged.
            _extend.RedRegValueConfigFirst = value;
            _extend.GreenRegValueConfigFirst = value1;
            _extend.BlueRegValueConfigFirst = value2;
            _extend.VRedRegValueConfigFirst = value3;

            // The low five bits of each word become an 8-bit gain through a left shift of three,
            // the reverse of ToBytes, so the low three gain bits always come back as zero.
            byte redGain = (byte)((value) & 0x1f);
            byte greenGain = (byte)((value1) & 0x1f);
            byte blueGain = (byte)((value2) & 0x1f);
            byte vRedGain = (byte)((value3) & 0x1f);
            RedGain = (byte)(redGain << 3);
            GreenGain = (byte)(greenGain << 3);
            BlueGain = (byte)(blueGain << 3);
            VRedGain = (byte)(vRedGain << 3);     
            return true;
        }

        /// <summary>
        /// 获取Mask
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            // Unlike ToBytes, bytes 1 and 2 are 0xFF in both modes.
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_extend.IsAdvancedMode)
            {
                // Normal mode packs the extend fields here, not the gains.
                ushort value = GetExtendPropertyData(_extend, ColorType.Red);
                data[3] = (byte)value;
                data[4] = (byte)(value >> 8);
                value = GetExtendPropertyData(_extend, ColorType.Green);
                data[5] = (byte)value;
                data[6] = (byte)(value >> 8);
                value = GetExtendPropertyData(_extend, ColorType.Blue);
                data[7] = (byte)value;
                data[8] = (byte)(value >> 8);
                value = GetExtendPropertyData(_extend, ColorType.VRed);
                data[9] = (byte)value;
                data[10] = (byte)(value >> 8);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                data[3] = (byte)Extend.RedRegValueConfigFirst;
                data[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)Extend.GreenRegValueConfigFirst;
                data[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)Extend.BlueRegValueConfigFirst;
                data[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)Extend.VRedRegValueConfigFirst;
                data[10] = (byte)(Extend.VRedRegValueConfigFirst >> 8);
            }
            data[9] = Extend.IsAdvancedMode ? (byte)1 : (byte)0x0;
            return true;
        }

        /// <summary>
        /// 获得相应颜色数据
        /// </summary>
        /// <param name="extend">对应子节</param>
        /// <param name="type">颜色属性</param>
        /// <returns></returns>
        private ushort GetExtendPropertyData(ChipSUM2017TExtendProperty extend, ColorType type)
        {
            ushort value = 0;
            switch (type)
            {
                case ColorType.Red:
                case ColorType.VRed:
                    // Example: RSetVanishing 2, compensation 5 and constant settings 3 give 0x80 |
                    // 0x100 | 0x800 | 0x2000 | 0x20 = 0x29A0, which is the layout FromBytes
                    // decodes.
                    value = (ushort)(extend.RSetVanishing << 6);
                    value = (ushort)(value | ((extend.RSetVanishingCompensation & 0x3) << 8));
                    value = (ushort)(value | ((extend.RSetVanishingCompensation & 0x4) << 9));
                    value = (ushort)(value | ((extend.RConstantSettings & 0x2) << 12));
                    value = (ushort)(value | ((extend.RConstantSettings & 0x1) << 5));
                    break;
                case ColorType.Green:
                    value = (ushort)(value | (extend.GSetVanishing << 6));
                    value = (ushort)(value | ((extend.GSetVanishingCompensation & 0x3) << 8));
                    value = (ushort)(value | ((extend.GSetVanishingCompensation & 0x4) << 9));
                    value = (ushort)(value | ((extend.GConstantSettings & 0x2) << 12));
                    value = (ushort)(value | ((extend.GConstantSettings & 0x1) << 5));
                    break;
                default:
                    value = (ushort)(value | (extend.BSetVanishing << 6));
                    value = (ushort)(value | ((extend.BSetVanishingCompensation & 0x3) << 8));
                    value = (ushort)(value | ((extend.BSetVanishingCompensation & 0x4) << 9));
                    value = (ushort)(value | ((extend.BConstantSettings & 0x2) << 12));
                    value = (ushort)(value | ((extend.BConstantSettings & 0x1) << 5));
                    break;
            }

            // Ghost clearing sets bit 15 on every colour word, so 0x29A0 becomes 0xA9A0, but
            // FromBytes reads this bit back only from the red word.
            if (_isClearGhost)
            {
                value |= 0x8000;
            }
            return value;
        }

        /// <summary>
        /// 生成挡点信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold bytes exist for this chip: data is set to null and false is returned.
            data = null;
            return false;
        }
        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // ToBytes and GetMask write this value into byte 0, and FromBytes rejects any packet
            // whose byte 0 differs from it.
            _configChipType = ChipType.Chip_SUM2017T;
        }
    }
}
