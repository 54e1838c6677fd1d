/*
 * Packs and unpacks the SUM2117 chip's registers as a DATA_LEN-byte frame: the chip type, a
 * two-byte marker and four 16-bit words for red, green, blue and VRed, each low byte first. In
 * normal mode ToBytes sends only 5-bit gains, while GetMask packs the vanishing, compensation and
 * current settings from Extend through GetExtendPropertyData. In advanced mode both send the raw
 * words stored in Extend. FromBytes reverses this by splitting the received words into those
 * Extend fields, the ghost-clear flag and the gains, and it keeps the raw words so a later GetMask
 * can carry bits 13 and 14, which no field covers. Byte 9 always ends up holding the advanced-mode
 * flag.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 灰度设定类时钟扫描回路类
    /// </summary>
    public class ChipSUM2117RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 拓展属性
        /// </summary>
        public ChipSUM2117ExtendProperty Extend
        {
            get { return _extend; }
            // The setter hands the value's contents to CopyTo on _extend instead of storing the
            // reference, so the getter keeps returning the same instance.
            set { value.CopyTo(_extend); }
        }
        private ChipSUM2117ExtendProperty _extend = new ChipSUM2117ExtendProperty();

        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipSUM2117RegistorConfig()
        {
            _isUseThreshold = false;
            // Ghost clearing is flagged as supported; FromBytes reads its on/off state from bit 15
            // of the red word.
            _isSupportGhostClear = true;
        }

        /// <summary>
        /// （构造函数）初始化时钟扫描芯片设定类
        /// </summary>
        /// <param name="isClearGhost">消影</param>
        /// <param name="extend">拓展属性</param> 
        public ChipSUM2117RegistorConfig(bool isClearGhost, ChipSUM2117ExtendProperty extend)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isClearGhost;
            // Goes through the property setter, so extend's values are copied into the field's
            // existing instance.
            Extend = extend;
        }

        /// <summary>
        /// 转化为字节数组
        /// </summary>
        /// <returns>字节数组</returns>
        public override byte[] ToBytes()
        {
            byte[] buffer = new byte[DATA_LEN];

            buffer[0] = (byte)_configChipType;

            //组合目标数据
            buffer[1] = 0x1F;
            buffer[2] = 0x00;

            // Normal mode builds each word from a gain alone, with no Extend setting: the gain's
            // top five bits (RedGain 0xF8 >> 3 = 0x1F) are masked with USHORT_BIT0_4 into the low
            // bits.
            if (!_extend.IsAdvancedMode)
            {
                ushort regValueConfigTemp = 0;
                //红色
                byte rValueConfig = (byte)(RedGain >> 3);
                regValueConfigTemp = (ushort)(rValueConfig & (USHORT_BIT0_4));
                buffer[3] = (byte)regValueConfigTemp;
                buffer[4] = (byte)(regValueConfigTemp >> 8);

                //绿色
                byte gValueConfig = (byte)(GreenGain >> 3);
                // (regValueConfigTemp & 0xFFE0) keeps the previous word's bits 5-15 and clears its
                // gain bits 0-4 before the green gain is ORed in.
                regValueConfigTemp = (ushort)(gValueConfig & (USHORT_BIT0_4) | (regValueConfigTemp & 0xFFE0));
                buffer[5] = (byte)regValueConfigTemp;
                buffer[6] = (byte)(regValueConfigTemp >> 8);

                //蓝色
                byte bValueConfig = (byte)(BlueGain >> 3);
                regValueConfigTemp = (ushort)(bValueConfig & (USHORT_BIT0_4) | (regValueConfigTemp & 0xFFE0));
                buffer[7] = (byte)regValueConfigTemp;
                buffer[8] = (byte)(regValueConfigTemp >> 8);

                //VRed
                byte vRedValueConfig = (byte)(VRedGain >> 3);
                regValueConfigTemp = (ushort)(vRedValueConfig & (USHORT_BIT0_4) | (regValueConfigTemp & 0xFFE0));
                buffer[9] = (byte)regValueConfigTemp;
                buffer[10] = (byte)(regValueConfigTemp >> 8);
            }
            else
            {
                // Advanced mode replaces the 0x1F, 0x00 marker with 0xFF, 0xFF and sends the
                // stored raw words unchanged.
                buffer[1] = 0xFF;
                buffer[2] = 0xFF;
                buffer[3] = (byte)Extend.RedRegValueConfigFirst;
                buffer[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);
                buffer[5] = (byte)Extend.GreenRegValueConfigFirst;
                buffer[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);
                buffer[7] = (byte)Extend.BlueRegValueConfigFirst;
                buffer[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
                buffer[9] = (byte)Extend.VRedRegValueConfigFirst;
                buffer[10] = (byte)(Extend.VRedRegValueConfigFirst >> 8);
            }

            // Runs after both branches, so byte 9, the VRed word's low byte, is always just the
            // advanced-mode flag; in normal mode this replaces the VRed gain byte written above.
            if (Extend.IsAdvancedMode)
                buffer[9] = 0x01;   //加密
            else
                buffer[9] = 0x00;  //加密


            return buffer;
        }

        /// <summary>
        /// 字节数组转化
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>是否转化成功</returns>
        public override Boolean FromBytes(Byte[] data)
        {
            // Rejects null, a wrong length, an undefined chip-type byte or a different chip type
            // before any field is changed.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());

            if (chipType != this._configChipType)
            {
                return false;
            }

            ushort regValueConfigTemp = 0;
            ushort regValueConfigTempGreen = 0;
            ushort regValueConfigTempBlue = 0;
            ushort regValueConfigTempVRed = 0;
            // Words are rebuilt low byte first, matching the order ToBytes and GetMask write them;
            // the high byte is shifted by SHIFT08.
            regValueConfigTemp = (ushort)((data[4] << (SHIFT08)) + data[3]);
            regValueConfigTempGreen = (ushort)((data[6] << (SHIFT08)) + data[5]);
            regValueConfigTempBlue = (ushort)((data[8] << (SHIFT08)) + data[7]);
            regValueConfigTempVRed = (ushort)((data[10] << (SHIFT08)) + data[9]);

            // Bit 15 of the red word sets the ghost-clear flag; the same bit is also read below as
            // the red lead vanishing bit.
            if ((regValueConfigTemp & 0x8000) != 0)
                _isClearGhost = true;
            else
                _isClearGhost = false;

            // Each vanishing setting packs three word bits into a 3-bit value, with bit 15 as bit
            // 2, bit 7 as bit 1 and bit 6 as bit 0; a red word of 0x80C0 gives RSetVanishing
            // 0b111. The VRed word feeds no vanishing field.
            byte rLeadSetVanishInculede = (byte)((regValueConfigTemp >> 15) & 0x1);
            byte rTrailSetVanishInculede = (byte)((regValueConfigTemp >> 7) & 0x1);
            byte rCycleSetVanishInculede = (byte)((regValueConfigTemp >> 6) & 0x1);

            byte gLeadSetVanishInculede = (byte)((regValueConfigTempGreen >> 15) & 0x1);
            byte gTrailSetVanishInculede = (byte)((regValueConfigTempGreen >> 7) & 0x1);
            byte gCycleSetVanishInculede = (byte)((regValueConfigTempGreen >> 6) & 0x1);

            byte bLeadSetVanishInculede = (byte)((regValueConfigTempBlue >> 15) & 0x1);
            byte bTrailSetVanishInculede = (byte)((regValueConfigTempBlue >> 7) & 0x1);
            byte bCycleSetVanishInculede = (byte)((regValueConfigTempBlue >> 6) & 0x1);


            _extend.RSetVanishing = (byte)(rLeadSetVanishInculede << 2 | rTrailSetVanishInculede << 1 | rCycleSetVanishInculede);
            _extend.GSetVanishing = (byte)(gLeadSetVanishInculede << 2 | gTrailSetVanishInculede << 1 | gCycleSetVanishInculede);
            _extend.BSetVanishing = (byte)(bLeadSetVanishInculede << 2 | bTrailSetVanishInculede << 1 | bCycleSetVanishInculede);
            // Compensation is word bits 8-10 read as a value from 0 to 7, so a word containing
            // 0x0300 gives 3.
            _extend.RSetVanishingCompensation = (byte)((regValueConfigTemp >> 8) & 0x7);
            _extend.GSetVanishingCompensation = (byte)((regValueConfigTempGreen >> 8) & 0x7);
            _extend.BSetVanishingCompensation = (byte)((regValueConfigTempBlue >> 8) & 0x7);


            // Current position, data input and inflection current are single bits (5, 11 and 12)
            // taken only from the red word, though GetExtendPropertyData writes them into every
            // colour word.
            _extend.SetCurrentPosition = (byte)((regValueConfigTemp >> 5) & 0x1);
            _extend.SetDataInput = (byte)((regValueConfigTemp >> 11) & 0x1);
            _extend.InflectionCurrent = (byte)((regValueConfigTemp >> 12) & 0x1);

            // Bit 0 of the VRed word lies in byte 9, the byte ToBytes and GetMask overwrite with
            // this flag, so the mode survives a round trip.
            _extend.IsAdvancedMode = ((byte)(regValueConfigTempVRed & 0x1) == 0x01) ? true : false;
            // Keeping the raw words lets GetMask carry red, green and blue bits 13-14 and lets
            // advanced mode send the frame back as received.
            _extend.RedRegValueConfigFirst = regValueConfigTemp;
            _extend.GreenRegValueConfigFirst = regValueConfigTempGreen;
            _extend.BlueRegValueConfigFirst = regValueConfigTempBlue;
            _extend.VRedRegValueConfigFirst = regValueConfigTempVRed;

            // Gains are the low five bits times 8, so 0x1F becomes 0xF8, and every gain reads back
            // as a multiple of 8.
            byte redGainTemp = (byte)(regValueConfigTemp & 0x1f);
            byte greenGainTemp = (byte)(regValueConfigTempGreen & 0x1f);
            byte blueGainTemp = (byte)(regValueConfigTempBlue & 0x1f);
            byte vRedGainTemp = (byte)(regValueConfigTempVRed & 0x1f);


            RedGain = (byte)(redGainTemp << 3);
            GreenGain = (byte)(greenGainTemp << 3);
            BlueGain = (byte)(blueGainTemp << 3);
            VRedGain = (byte)(vRedGainTemp << 3);

            return true;
        }

        /// <summary>
        /// 得到掩码
        /// </summary>
        /// <param name="data">掩码数据</param>
        /// <returns>是否获取成功</returns>
        public override bool GetMask(out Byte[] data)
        {
            // Bytes 1 and 2 are always 0xFF. In normal mode each word holds the Extend settings
            // but zeros in gain bits 0-4, because GetExtendPropertyData sets none of those bits.
            data = new Byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            if (!_extend.IsAdvancedMode)
            {
                ushort regValueConfigTemp = 0;
                //红色

                regValueConfigTemp = (ushort)(_extend.RedRegValueConfigFirst & 0x6000 | GetExtendPropertyData(_extend, ColorType.Red));
                data[3] = (byte)regValueConfigTemp;
                data[4] = (byte)(regValueConfigTemp >> 8);

                //绿色
                regValueConfigTemp = (ushort)(_extend.GreenRegValueConfigFirst & 0x6000 | GetExtendPropertyData(_extend, ColorType.Green));
                data[5] = (byte)regValueConfigTemp;
                data[6] = (byte)(regValueConfigTemp >> 8);

                //蓝色
                regValueConfigTemp = (ushort)(_extend.BlueRegValueConfigFirst & 0x6000 | GetExtendPropertyData(_extend, ColorType.Blue));
                data[7] = (byte)regValueConfigTemp;
                data[8] = (byte)(regValueConfigTemp >> 8);

                //vred
                regValueConfigTemp = GetExtendPropertyData(_extend, ColorType.VRed);
                data[9] = (byte)regValueConfigTemp;
                data[10] = (byte)(regValueConfigTemp >> 8);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                // Sends the same stored raw words as the advanced branch of ToBytes.
                data[3] = (byte)Extend.RedRegValueConfigFirst;
                data[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)Extend.GreenRegValueConfigFirst;
                data[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)Extend.BlueRegValueConfigFirst;
                data[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)Extend.VRedRegValueConfigFirst;
                data[10] = (byte)(Extend.VRedRegValueConfigFirst >> 8);
            }


            //加密
            if (Extend.IsAdvancedMode)
            {
                // As in ToBytes, byte 9 becomes the advanced-mode flag whichever branch ran.
                data[9] = 0x01;
            }
            else
            {
                data[9] = 0x00;
            }

            return true;
        }

        /// <summary>
        /// 得到拓展属性数据
        /// </summary>
        /// <param name="extend">拓展属性</param>
        /// <param name="type">颜色种类</param>
        /// <returns>数据</returns>
        private ushort GetExtendPropertyData(ChipSUM2117ExtendProperty extend, ColorType type)
        {
            // Places each Extend setting at the bit position FromBytes reads it from, so bits 5-12
            // and 15 round-trip, while bits 0-4, 13 and 14 stay zero.
            ushort regValueConfigTemp = 0;

            // Red and VRed both use the red vanishing and compensation values.
            if (type == ColorType.Red || type == ColorType.VRed)
            {
                // Example: RSetVanishing 0b101 with RSetVanishingCompensation 3 gives 0x40 (bit 0
                // to bit 6), 0x8000 (bit 2 to bit 15) and 0x300, so 0x8340 before the shared
                // single-bit settings are added.
                regValueConfigTemp = (ushort)((extend.RSetVanishing & 0x3) << 6);
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.RSetVanishing & 0x4) << 13));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.RSetVanishingCompensation & 0x7) << 8));
                // Inflection current, current position and data input each come from a single
                // field and are written identically into every colour word.
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.InflectionCurrent & 0x1) << 12));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.SetCurrentPosition & 0x1) << 5));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.SetDataInput & 0x1) << 11));
            }
            else if (type == ColorType.Green)
            {
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.GSetVanishing & 0x3) << 6));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.GSetVanishing & 0x4) << 13));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.GSetVanishingCompensation & 0x7) << 8));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.InflectionCurrent & 0x1) << 12));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.SetCurrentPosition & 0x1) << 5));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.SetDataInput & 0x1) << 11));
            }
            else
            {
                // Any type other than Red, VRed or Green, which here means Blue, uses the blue
                // vanishing and compensation values.
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.BSetVanishing & 0x3) << 6));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.BSetVanishing & 0x4) << 13));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.BSetVanishingCompensation & 0x7) << 8));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.InflectionCurrent & 0x1) << 12));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.SetCurrentPosition & 0x1) << 5));
                regValueConfigTemp = (ushort)(regValueConfigTemp | ((extend.SetDataInput & 0x1) << 11));
            }

            return regValueConfigTemp;
        }

        /// <summary>
        /// 获得阈值字节数组
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>是否成功获取</returns>
        public override bool GetThresholdByte(out Byte[] data)
        {
            // This chip has no threshold bytes, so data is null and the caller gets false.
            data = null;

            return false;
        }

        /// <summary>
        /// 设置芯片种类
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes accepts only frames whose first byte parses to this type.
            this._configChipType = ChipType.Chip_SUM2117;
        }

        /// <summary>
        /// 颜色种类
        /// </summary>
        private enum ColorType : int
        {
            /// <summary>
            /// 红色
            /// </summary>
            Red, 
            /// <summary>
            /// 绿色
            /// </summary>
            Green, 
            /// <summary>
            /// 蓝色
            /// </summary>
            Blue, 
            /// <summary>
            /// VRed
            /// </summary>
            VRed
        };
    }
}
