/*
 * Converts an MBI5253 register configuration between object state and fixed-size byte blocks, one
 * block each for the first to sixth register groups and a special group. For each group, a ToBytes
 * method builds the value block, a GetMask method builds a companion block, and a FromBytes method
 * parses a block back into the extend object and the inherited gain, scan, ghost and rate fields.
 * The IsAdvancedMode flag of the extend object picks the layout. Basic mode assembles words from
 * gains and option flags, while advanced mode starts from the stored raw words and overlays scan
 * and rate bits. UpdateScanBoardSendData ORs each value block with its mask and copies the words
 * to fixed offsets of a larger board buffer, and UpdateInfoByScanBoardData reads the same offsets
 * back. The line-count rate code is split across two groups, bit 0 in the first and bit 1 in the
 * third, so PartNumPerRef reflects both bits only when FormMultiParseData runs after both groups
 * are parsed.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Register configuration for the MBI5253 chip, built on the MBI5052 configuration. The
    /// inherited members supply the gains, scan type, ghost flag, MutiRate, PartNumPerRef, chip
    /// type and block lengths used here, and this class overrides the per-group conversions. Every
    /// word is written low byte first. Every block this class builds starts with the chip type byte
    /// followed by two header bytes.
    /// </summary>
    public class ChipMBI5253RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// 芯片MBI5253寄存器配置信息
        /// </summary>
        public Chip5253RGBExtendPropety ChipExtend
        {
            get
            {
                // Returns the object held in _chipExtend, which every conversion method in this
                // class reads and writes.
                return _chipExtend;
            }
            set
            {
                // The setter does not assign the field. It calls CopyTo on the incoming value with
                // the existing field as the target, so _chipExtend is assigned only at its
                // declaration.
                value.CopyTo(_chipExtend);
            }
        }

        /// <summary>
        /// Holds the mode flag, the chip-wide options, the per-color properties and the raw stored
        /// words of every register group, and all ToBytes, GetMask and FromBytes methods go through
        /// it.
        /// </summary>
        Chip5253RGBExtendPropety _chipExtend = new Chip5253RGBExtendPropety();


        /// <summary>
        /// Stored as given. None of the conversion or board methods in this class read it, so it
        /// does not reach any register block.
        /// </summary>
        public byte GraySelect
        {
            get
            {
                return _graySelect;
            }
            set
            {
                _graySelect = value;
            }
        }

        /// <summary>
        /// Backing value for GraySelect. Because it is public, it can also be set directly without
        /// going through the property.
        /// </summary>
        public byte _graySelect = 0;

        /// <summary>
        /// Turns on the special, second and third register groups and fixes the block lengths. The
        /// special group gets 11 bytes, and the fourth, fifth and sixth groups get 9 bytes, which
        /// holds only the red, green and blue words. GraySelect stays 0 and the extend object keeps
        /// the defaults it was created with.
        /// </summary>
        public ChipMBI5253RegistorConfig()
        {
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            DATA_LEN_FOUR_REG = 9;
            DATA_LEN_FIVE_REG = 9;
            DATA_LEN_SIX_REG = 9;
        }

        /// <summary>
        /// 构造函数－参数
        /// </summary>
        public ChipMBI5253RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip5253RGBExtendPropety redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            // Scan type, line count and ghost flag go to the base constructor. Then the same group
            // flags and block lengths as the parameterless constructor are applied, along with the
            // gray select value and the extend settings.
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;
            GraySelect = graySelect;
            // Goes through the ChipExtend setter, so redExtend is handed to CopyTo with the
            // existing field as target and is not kept as the field itself.
            ChipExtend = redExtend;
            DATA_LEN_FOUR_REG = 9;
            DATA_LEN_FIVE_REG = 9;
            DATA_LEN_SIX_REG = 9;
        }

        /// <summary>
        /// 线个数转换倍频数
        /// </summary>
        /// <param name="partNumPerRef"></param>
        /// <returns></returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Maps lines per refresh to the rate code the registers carry. 0 or less gives 0, 1
            // gives 0, 2 gives 1, 3 gives 2, 4 gives 3, and more than 4 gives 0. Bit 1 of the
            // result (used by the third group) is set for 3 and 4.
            byte mutiRate = 0;
            // Bit 0 of the resulting code goes to bit 7 of first-group words and, in advanced
            // mode, to bit 4 of the fifth- and sixth-group masks.
            if (partNumPerRef < 1)
            {
                mutiRate = 0;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = (byte)(partNumPerRef - 1);
            }

            return mutiRate;
        }
        /// <summary>
        /// Reverses PartNumToMutiRate for codes 0 to 3: code 0 gives 1 line and code 3 gives 4. Any
        /// code of 4 or more falls back to 1. Example: MutiRate 2 returns 3, and
        /// PartNumToMutiRate(3) gives 2 again.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int ret = 1;
            if (mutiRate < 4)
            {
                ret = mutiRate + 1;
            }
            return ret;
        }
        /// <summary>
        /// 转换成字节串
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Indices 0 to 10 are written, so DATA_LEN_THIRD_REG must be at least 11. In basic
            // mode the four words are the red, green, blue and VRed gains. In advanced mode they
            // are the stored first-group words with the scan and rate bits overlaid.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                // Header bytes 0x3F and 0x00 pair with 0xC0 and 0xFF in GetMask, so their OR in
                // UpdateScanBoardSendData is 0xFF for both.
                data[1] = 0x3F;
                data[2] = 0x00;
                ushort mask = 0;
                ushort levelByOneMask = 0x3F;
                // Gains are 8-bit values cut down to their top six bits. Example: RedGain 0xA7
                // shifted right 2 is 0x29, and FromBytes shifts it back to 0xA4, so the two low
                // bits do not survive a round trip.
                byte redRdata = (byte)(RedGain >> 2);
                byte greenRdata = (byte)(GreenGain >> 2);
                byte blueRdata = (byte)(BlueGain >> 2);
                byte vredRdata = (byte)(VRedGain >> 2);

                // levelByOneMask keeps the six gain bits in bits 0 to 5. The high byte of each
                // basic-mode word is 0 here, and the scan, rate and ghost bits are added from the
                // GetMask block.
                mask = (ushort)(redRdata & levelByOneMask);
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);

                mask = (ushort)((greenRdata & levelByOneMask) | (mask & 0xFFC0));
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);

                mask = (ushort)((blueRdata & levelByOneMask) | (mask & 0xFFC0));
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);

                mask = (ushort)((vredRdata & levelByOneMask) | (mask & 0xFFC0));
                data[9] = (byte)mask;
                data[10] = (byte)(mask >> 8);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;

                ushort mask = 0;
                int partNum = PartNumToMutiRate(PartNumPerRef);
                ushort multiRate = (ushort)((partNum & 0x01) << 7);
                // The scan mode is stored as its enum value minus one in bits 8 and up. The rate's
                // low bit goes in bit 7. Example: _scanType value 16 with PartNumPerRef 2 gives 0x0F00 |
                // 0x0080 = 0x0F80.
                ushort dsNum = (ushort)((ushort)_scanType - 1);
                mask = (ushort)(multiRate | (dsNum << 8));
                // 0xE07F keeps bits 0 to 6 and 13 to 15 of each stored word and clears bits 7 to
                // 12 before the scan and rate bits are ORed in, so the previous scan value in a
                // stored word is replaced. Bit 15, which FromBytes reads as the ghost flag, passes
                // through from the stored red word.
                data[3] = (byte)((_chipExtend.RedRegValueConfigFirst & 0xE07F) | mask);
                data[4] = (byte)(((_chipExtend.RedRegValueConfigFirst & 0xE07F) | mask) >> 8);
                data[5] = (byte)((_chipExtend.GreenRegValueConfigFirst & 0xE07F) | mask);
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigFirst & 0xE07F) | mask) >> 8);
                data[7] = (byte)((_chipExtend.BlueRegValueConfigFirst & 0xE07F) | mask);
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigFirst & 0xE07F) | mask) >> 8);
                data[9] = (byte)((_chipExtend.VRedRegValueConfigFirst & 0xE07F) | mask);
                data[10] = (byte)(((_chipExtend.VRedRegValueConfigFirst & 0xE07F) | mask) >> 8);
            }
            // 对CR状态使能控制
            if (_chipExtend.IsAdvancedMode)
            {
                // Bit 0 of the VRed word's low byte marks the mode: set in advanced mode, cleared
                // in basic mode. FromBytes reads this bit to restore IsAdvancedMode. In basic mode
                // the lowest VRed gain bit is therefore always sent as 0. Example: VRedGain 0x04
                // becomes 0x01, is cleared to 0, and reads back as 0.
                data[9] = (byte)((data[9] & ~0x1) | 0x1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~0x1);
            }
            return data;
        }
        /// <summary>
        /// 从字节串转换
        /// </summary>
        /// <param name="data">字节串</param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // A block is rejected when it is null, has another length, or is tagged with an
            // unknown or different chip type. Header bytes 1 and 2 are not checked.
            if (data == null ||
                data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipTypeInt = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipTypeInt.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort value1 = 0; ushort value2 = 0; ushort value3 = 0; ushort value4 = 0;
            // Each word is rebuilt with the low byte first. Example: data[3] 0x80 and data[4] 0x07
            // give value1 0x0780.
            value1 = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);
            value4 = (ushort)((data[10] << 8) + data[9]);
            // 设置芯片为进阶还是基本模式
            if ((byte)(value4 & 0x01) == 0x1)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            // IsAdvancedMode has already been updated at this point, so a false return from the
            // scan check below still leaves the new mode in place.
            int dsIndex = 0;
            // Bits 8 to 12 hold the scan value minus one, and only values defined in ScanType are
            // accepted. Example: value1 0x0780 gives index 7 and scan value 8, and its bit 7 then
            // sets bit 0 of MutiRate.
            dsIndex = (value1 >> 8) & 0x1F;
            if (!Enum.IsDefined(typeof(ScanType), (dsIndex + 1)))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (dsIndex + 1).ToString());
            // Bit 15 of the red word is the ghost-clearing flag, the same 0x8000 bit that
            // GetDataFromExtend sets.
            if ((value1 & 0x8000) != 0)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }
            // First-group bit 7 replaces bit 0 of the existing MutiRate, and bit 1 is kept.
            MutiRate = (byte)((this.MutiRate & 0x02) | (value1 >> 7) & 0x01);

            // The whole raw words are kept, including the scan, rate, ghost and gain bits, so
            // advanced-mode output can reuse the bits outside the ones this class overlays.
            _chipExtend.RedRegValueConfigFirst = value1;
            _chipExtend.GreenRegValueConfigFirst = value2;
            _chipExtend.BlueRegValueConfigFirst = value3;
            _chipExtend.VRedRegValueConfigFirst = value4;

            // Gains are read from the low six bits in both modes.
            byte redGainTmp = (byte)(value1 & 0x3f);
            byte greenGainTmp = (byte)(value2 & 0x3f);
            byte blueGainTmp = (byte)(value3 & 0x3f);

            byte vredGainTmp = (byte)(value4 & 0x3f);

            // Gains come back as the six-bit field shifted left 2, so they are always multiples of
            // 4 from 0 to 252.
            this.RedGain = (byte)(redGainTmp << 2);
            this.GreenGain = (byte)(greenGainTmp << 2);
            this.BlueGain = (byte)(blueGainTmp << 2);

            this.VRedGain = (byte)(vredGainTmp << 2);

            return true;
        }
        /// <summary>
        /// 转换成兼容掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Builds the first group's companion block, which UpdateScanBoardSendData ORs with the
            // ToBytes block before copying it out.
            data = null;
            ushort mask = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                // In basic mode each word holds the scan, rate and ghost bits from
                // GetDataFromExtend plus bits 6, 13 and 14 of the stored word (mask 0x6040).
                // Example, ORed with ToBytes: red gain 0x28 (six-bit 0x0A), scan value 8,
                // PartNumPerRef 2, ghost on and stored bits clear give 0x8780 | 0x000A = 0x878A.
                data[1] = 0xC0;
                /* 清掩码第一组 */
                data[2] = 0xFF;

                mask = GetDataFromExtend(_chipExtend, ColorType.Red);
                mask = (ushort)(mask | (_chipExtend.RedRegValueConfigFirst & 0x6040));
                data[3] = (byte)(mask & 0xff);
                data[4] = (byte)((mask >> 8) & 0xff);

                mask = GetDataFromExtend(_chipExtend, ColorType.Green);
                mask = (ushort)(mask | (_chipExtend.GreenRegValueConfigFirst & 0x6040));
                data[5] = (byte)(mask & 0xff);
                data[6] = (byte)((mask >> 8) & 0xff);

                mask = GetDataFromExtend(_chipExtend, ColorType.Blue);
                mask = (ushort)(mask | (_chipExtend.BlueRegValueConfigFirst & 0x6040));
                data[7] = (byte)(mask & 0xff);
                data[8] = (byte)((mask >> 8) & 0xff);

                mask = GetDataFromExtend(_chipExtend, ColorType.VRed);
                mask = (ushort)(mask | (_chipExtend.VRedRegValueConfigFirst & 0x6040));

                data[9] = (byte)(mask & 0xff);
                data[10] = (byte)((mask >> 8) & 0xff);
            }
            else
            {
                // Advanced mode builds the same bytes that ToBytes builds in advanced mode, so the
                // OR in UpdateScanBoardSendData leaves them unchanged.
                data[1] = 0xFF;
                data[2] = 0xFF;

                int partNum = PartNumToMutiRate(PartNumPerRef);
                ushort multiRate = (ushort)((partNum & 0x01) << 7);
                ushort dsNum = (ushort)((ushort)_scanType - 1);
                mask = (ushort)(mask | multiRate | (dsNum << 8));

                data[3] = (byte)((_chipExtend.RedRegValueConfigFirst & 0xE07F) | mask);
                data[4] = (byte)(((_chipExtend.RedRegValueConfigFirst & 0xE07F) | mask) >> 8);
                data[5] = (byte)((_chipExtend.GreenRegValueConfigFirst & 0xE07F) | mask);
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigFirst & 0xE07F) | mask) >> 8);
                data[7] = (byte)((_chipExtend.BlueRegValueConfigFirst & 0xE07F) | mask);
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigFirst & 0xE07F) | mask) >> 8);
                data[9] = (byte)((_chipExtend.VRedRegValueConfigFirst & 0xE07F) | mask);
                data[10] = (byte)(((_chipExtend.VRedRegValueConfigFirst & 0xE07F) | mask) >> 8);
            }

            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~0x1) | 0x1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~0x1);
            }

            return true;
        }

        /// <summary>
        /// 转换成字节串
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Header bytes are 0xFF in both modes. In basic mode, GetSecondDataFormExtend rebuilds
            // each word from the extend flags, and bits 5 to 9 and 12 to 15 are kept from the
            // stored word (mask 0xF3E0). Bits 0 to 4, 10 and 11 come only from the flags.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            ushort mask = 0;
            if (!_chipExtend.IsAdvancedMode)
            {
                mask = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                mask = (ushort)(mask | (_chipExtend.RedRegValueConfigSecond & 0xF3E0));
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);

                mask = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                mask = (ushort)(mask | (_chipExtend.GreenRegValueConfigSecond & 0xF3E0));
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);

                mask = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                mask = (ushort)(mask | (_chipExtend.BlueRegValueConfigSecond & 0xF3E0));
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);

                mask = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                mask = (ushort)(mask | (_chipExtend.VRedRegValueConfigSecond & 0xF3E0));
                data[9] = (byte)mask;
                data[10] = (byte)(mask >> 8);
            }
            else
            {
                // Advanced mode keeps each stored word except bits 10 and 4 (mask 0xFBEF), which
                // follow EnDoubleRefresh and EnGCLKMutiRate for all four colors. Example: stored
                // red 0x0C31 with double refresh off and GCLK rate on is masked to 0x0821 and ORed
                // to 0x0831.
                if (_chipExtend.EnDoubleRefresh)
                {
                    mask |= 0x0400;
                }
                if (_chipExtend.EnGCLKMutiRate)
                {
                    mask |= 0x0010;
                }
                data[3] = (byte)((_chipExtend.RedRegValueConfigSecond & 0xFBEF) | mask);
                data[4] = (byte)(((_chipExtend.RedRegValueConfigSecond & 0xFBEF) | mask) >> 8);

                data[5] = (byte)((_chipExtend.GreenRegValueConfigSecond & 0xFBEF) | mask);
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigSecond & 0xFBEF) | mask) >> 8);

                data[7] = (byte)((_chipExtend.BlueRegValueConfigSecond & 0xFBEF) | mask);
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigSecond & 0xFBEF) | mask) >> 8);

                data[9] = (byte)((_chipExtend.VRedRegValueConfigSecond & 0xFBEF) | mask);
                data[10] = (byte)(((_chipExtend.VRedRegValueConfigSecond & 0xFBEF) | mask) >> 8);
            }
            // 对CR状态使能控制
            if (_chipExtend.IsAdvancedMode)
            {
                // Bit 0 of the VRed word is overwritten by the mode flag, which replaces VRed's
                // shade-transit bit. FromBytesSecondReg reads that option from the red word only.
                data[9] = (byte)((data[9] & ~0x1) | 0x1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~0x1);
            }
            return data;
        }
        /// <summary>
        /// 获取第二个寄存器的兼容掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // The mask is the same block, byte for byte, that ToBytesSecondReg builds, so ORing
            // the two leaves the values unchanged.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            ushort mask = 0;
            if (!_chipExtend.IsAdvancedMode)
            {
                mask = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                mask = (ushort)(mask | (_chipExtend.RedRegValueConfigSecond & 0xF3E0));
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);

                mask = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                mask = (ushort)(mask | (_chipExtend.GreenRegValueConfigSecond & 0xF3E0));
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);

                mask = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                mask = (ushort)(mask | (_chipExtend.BlueRegValueConfigSecond & 0xF3E0));
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);

                mask = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                mask = (ushort)(mask | (_chipExtend.VRedRegValueConfigSecond & 0xF3E0));
                data[9] = (byte)mask;
                data[10] = (byte)(mask >> 8);
            }
            else
            {
                if (_chipExtend.EnDoubleRefresh)
                {
                    mask |= 0x0400;
                }
                if (_chipExtend.EnGCLKMutiRate)
                {
                    mask |= 0x0010;
                }
                data[3] = (byte)((_chipExtend.RedRegValueConfigSecond & 0xFBEF) | mask);
                data[4] = (byte)(((_chipExtend.RedRegValueConfigSecond & 0xFBEF) | mask) >> 8);

                data[5] = (byte)((_chipExtend.GreenRegValueConfigSecond & 0xFBEF) | mask);
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigSecond & 0xFBEF) | mask) >> 8);

                data[7] = (byte)((_chipExtend.BlueRegValueConfigSecond & 0xFBEF) | mask);
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigSecond & 0xFBEF) | mask) >> 8);

                data[9] = (byte)((_chipExtend.VRedRegValueConfigSecond & 0xFBEF) | mask);
                data[10] = (byte)(((_chipExtend.VRedRegValueConfigSecond & 0xFBEF) | mask) >> 8);
            }
            // 对CR状态使能控制
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~0x1) | 0x1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~0x1);
            }
            return true;
        }

        /// <summary>
        /// 从字节串转换
        /// </summary>
        /// <param name="data">字节串</param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null ||
                data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipTypeInt = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipTypeInt.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort value1 = 0; ushort value2 = 0; ushort value3 = 0; ushort value4 = 0;
            value1 = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);
            value4 = (ushort)((data[10] << 8) + data[9]);

            // Options that apply to the whole chip are read from the red word only: bit 10 double
            // refresh, bit 11 failed-LED elimination, bit 4 GCLK multi rate and bit 0 shade
            // transit.
            if ((value1 & 0x0400) != 0)
            {
                _chipExtend.EnDoubleRefresh = true;
            }
            else
            {
                _chipExtend.EnDoubleRefresh = false;
            }

            // 失灯修正
            if ((value1 & 0x0800) != 0)
            {
                _chipExtend.FailureLEDElimination = true;
            }
            else
            {
                _chipExtend.FailureLEDElimination = false;
            }
            // EN_GCLK_MULTI_RATE
            if ((value1 & 0x0010) == 0x0010)
            {
                _chipExtend.EnGCLKMutiRate = true;
            }
            else
            {
                _chipExtend.EnGCLKMutiRate = false;
            }
            if ((value1 & 0x0001) == 0x0001)
            {
                _chipExtend.EnShadeTransitOptimize = true;
            }
            else
            {
                _chipExtend.EnShadeTransitOptimize = false;
            }
            // 首行消除
            _chipExtend.RedProperty.FirstSweepElimination = (byte)((value1 & 0x000E) >> 1);
            // Each color keeps its own three-bit field in bits 1 to 3, ranging from 0 to 7.
            // Example: value2 0x000A masks to 0x000A and shifts to 5, which
            // GetSecondDataFormExtend shifts back to 0x000A.
            _chipExtend.GreenProperty.FirstSweepElimination = (byte)((value2 & 0x000E) >> 1);
            _chipExtend.BlueProperty.FirstSweepElimination = (byte)((value3 & 0x000E) >> 1);
            _chipExtend.VRedProperty.FirstSweepElimination = (byte)((value4 & 0x000E) >> 1);
            // The raw words are kept so basic-mode output can reuse bits 5 to 9 and 12 to 15, and
            // advanced-mode output can reuse all bits but 4 and 10.
            _chipExtend.RedRegValueConfigSecond = value1;
            _chipExtend.GreenRegValueConfigSecond = value2;
            _chipExtend.BlueRegValueConfigSecond = value3;
            _chipExtend.VRedRegValueConfigSecond = value4;
            return true;
        }
        /// <summary>
        /// 转换成字节串ThirdReg
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirdReg()
        {
            // Third-group words carry bit 1 of the line-count rate code in bit 4 in both modes,
            // and bit 0 of the VRed word carries the mode flag.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort mask = 0;
                mask = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                // 0xFFE7 clears bits 3 and 4 of the stored word. Bit 4 then comes from bit 1 of
                // the rate code, and bit 3 comes from the low-improvement setting.
                mask = (ushort)(mask | (_chipExtend.RedRegValueConfigThird & 0xFFE7));
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);
                mask = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                mask = (ushort)(mask | (_chipExtend.GreenRegValueConfigThird & 0xFFE7));
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);
                mask = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                mask = (ushort)(mask | (_chipExtend.BlueRegValueConfigThird & 0xFFE7));
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);

                mask = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                mask = (ushort)(mask | (_chipExtend.VRedRegValueConfigThird & 0xFFE7));
                data[9] = (byte)mask;
                data[10] = (byte)(mask >> 8);
            }
            else
            {
                // Advanced mode keeps the stored words but clears bit 4 before ORing in the rate
                // bit. The high byte is copied as stored because bit 4 sits in the low byte.
                // Example: PartNumPerRef 3 gives rate code 2, so multiRate is 0x02 << 3 = 0x10.
                int partNum = PartNumToMutiRate(PartNumPerRef);
                byte multiRate = (byte)(((partNum & 0x02) << 3));
                data[3] = (byte)((_chipExtend.RedRegValueConfigThird & 0xFFEF) | multiRate);
                data[4] = (byte)((_chipExtend.RedRegValueConfigThird & 0xFFEF) >> 8);
                data[5] = (byte)((_chipExtend.GreenRegValueConfigThird & 0xFFEF) | multiRate);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigThird & 0xFFEF) >> 8);
                data[7] = (byte)((_chipExtend.BlueRegValueConfigThird & 0xFFEF) | multiRate);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigThird & 0xFFEF) >> 8);
                data[9] = (byte)((_chipExtend.VRedRegValueConfigThird & 0xFFEF) | multiRate);
                data[10] = (byte)((_chipExtend.VRedRegValueConfigThird & 0xFFEF) >> 8);
            }
            // As in the first and second groups, bit 0 of the VRed word is forced to the mode flag
            // after the colors are written.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~0x1) | 0x1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~0x1);
            }
            return data;
        }

        /// <summary>
        /// 转换成字节串ThirdReg
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // In basic mode the mask matches ToBytesThirdReg byte for byte.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort mask = 0;
                mask = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                mask = (ushort)(mask | (_chipExtend.RedRegValueConfigThird & 0xFFE7));
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);
                mask = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                mask = (ushort)(mask | (_chipExtend.GreenRegValueConfigThird & 0xFFE7));
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);
                mask = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                mask = (ushort)(mask | (_chipExtend.BlueRegValueConfigThird & 0xFFE7));
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);

                mask = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                mask = (ushort)(mask | (_chipExtend.VRedRegValueConfigThird & 0xFFE7));
                data[9] = (byte)mask;
                data[10] = (byte)(mask >> 8);
            }
            else
            {
                // Here, advanced mode does not clear bit 4 of the stored word before the OR, so
                // after the merge in UpdateScanBoardSendData bit 4 is set when either the stored
                // word or rate bit 1 has it. Example: stored red 0x0010 with PartNumPerRef 2 (rate
                // 1, multiRate 0) still sends 0x0010.
                int partNum = PartNumToMutiRate(PartNumPerRef);
                byte multiRate = (byte)(((partNum & 0x02) << 3));
                data[3] = (byte)(_chipExtend.RedRegValueConfigThird | multiRate);
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird | multiRate);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird | multiRate);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird | multiRate);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~0x1) | 0x1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~0x1);
            }
            return true;
        }

        /// <summary>
        /// 从字节串转换ThirdReg
        /// </summary>
        /// <param name="data">字节串</param>
        /// <returns></returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            // Same block checks as FromBytes. Only the red word feeds MutiRate and
            // EnableLowImprovement, while all four words are stored.
            if (data == null ||
                data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipTypeInt = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipTypeInt.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort value1 = 0; ushort value2 = 0; ushort value3 = 0; ushort value4 = 0;
            value1 = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);
            value4 = (ushort)((data[10] << 8) + data[9]);

            // Third-group bit 4 goes into bit 1 of MutiRate. Example: value1 0x0010 shifted right
            // 3 is 0x0002. Bit 0 of the previous rate is kept.
            MutiRate = (byte)((this.MutiRate & 0x01) | ((value1 >> 3) & 0x02));
            // RED_LOW_IMPR
            _chipExtend.EnableLowImprovement = (((byte)(value1 & 0x0008)) == 0x0008) ? true : false;
            // 存储
            _chipExtend.RedRegValueConfigThird = value1;
            _chipExtend.GreenRegValueConfigThird = value2;
            _chipExtend.BlueRegValueConfigThird = value3;
            _chipExtend.VRedRegValueConfigThird = value4;
            return true;
        }
        /// <summary>
        /// 转换成字节串FourReg
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFourReg()
        {
            // The block has DATA_LEN_FOUR_REG bytes, 9 as set by the constructors, holding red,
            // green and blue words. GetFourDataFormExtend returns 0, so in basic mode all three
            // words are zero. Advanced mode copies the stored words as they are, and this group
            // carries no mode flag.
            byte[] data = new byte[DATA_LEN_FOUR_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort mask = 0;
                mask = GetFourDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);
                mask = GetFourDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);
                mask = GetFourDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);
                // VRed的四组收到FourType，按要求数据未定义，保存之前的值，故没有添加action;
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigFour;
                data[4] = (byte)(_chipExtend.RedRegValueConfigFour >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigFour;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFour >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigFour;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFour >> 8);
            }
            return data;
        }

        /// <summary>
        /// 转换成字节串FourReg
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskFourReg(out byte[] data)
        {
            // Builds the same block as ToBytesFourReg in both modes, so the OR in
            // UpdateScanBoardSendData changes nothing.
            data = null;
            data = new byte[DATA_LEN_FOUR_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort mask = 0;
                mask = GetFourDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);
                mask = GetFourDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);
                mask = GetFourDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);
                // VRed的四组收到FourType，按要求数据未定义，保存之前的值，故没有添加action;
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigFour;
                data[4] = (byte)(_chipExtend.RedRegValueConfigFour >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigFour;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFour >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigFour;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFour >> 8);
            }
            return true;
        }
        /// <summary>
        /// 从字节串转换FourReg
        /// </summary>
        /// <param name="data">字节串</param>
        /// <returns></returns>
        public override bool FromBytesFourReg(byte[] data)
        {
            // Accepts only blocks of DATA_LEN_FOUR_REG bytes with a matching chip type. The red,
            // green and blue words are stored without interpreting any bits.
            if (data == null ||
                data.Length != DATA_LEN_FOUR_REG)
            {
                return false;
            }
            int chipTypeInt = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipTypeInt.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort value1 = 0; ushort value2 = 0; ushort value3 = 0; ushort value4 = 0;
            value1 = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);

            _chipExtend.RedRegValueConfigFour = value1;
            _chipExtend.GreenRegValueConfigFour = value2;
            _chipExtend.BlueRegValueConfigFour = value3;
            _chipExtend.VRedRegValueConfigFour = value4;
            return true;
        }

        /// <summary>
        /// 转换成字节串FiveReg
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFiveReg()
        {
            // Same layout as the fourth group: zero words in basic mode and the stored fifth-group
            // words in advanced mode, with no mode flag.
            byte[] data = new byte[DATA_LEN_FIVE_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort mask = 0;
                mask = GetFiveDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);
                mask = GetFiveDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);
                mask = GetFiveDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);
                // VRed的四组收到FourType，按要求数据未定义，保存之前的值，故没有添加action;
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigFive;
                data[4] = (byte)(_chipExtend.RedRegValueConfigFive >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigFive;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFive >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigFive;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFive >> 8);
            }
            return data;
        }
        /// <summary>
        /// 转换成字节串FiveReg
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskFiveReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_FIVE_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort mask = 0;
                mask = GetFiveDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);
                mask = GetFiveDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);
                mask = GetFiveDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);
                // VRed的四组收到FourType，按要求数据未定义，保存之前的值，故没有添加action;
            }
            else
            {
                // In advanced mode the mask adds bit 0 of the rate code at bit 4 of each low byte.
                // After the OR with ToBytesFiveReg, bit 4 of each word is set when PartNumPerRef
                // is 2 or 4 (rate codes 1 and 3).
                int partNum = PartNumToMutiRate(PartNumPerRef);
                byte partNumMask = (byte)((partNum & 0x01) << 4);
                data[3] = (byte)((_chipExtend.RedRegValueConfigFive) | partNumMask);
                data[4] = (byte)((_chipExtend.RedRegValueConfigFive) >> 8);
                data[5] = (byte)((_chipExtend.GreenRegValueConfigFive) | partNumMask);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigFive) >> 8);
                data[7] = (byte)((_chipExtend.BlueRegValueConfigFive) | partNumMask);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigFive) >> 8);
            }
            return true;
        }
        /// <summary>
        /// 从字节串转换FiveReg
        /// </summary>
        /// <param name="data">字节串</param>
        /// <returns></returns>
        public override bool FromBytesFiveReg(byte[] data)
        {
            // Requires DATA_LEN_FIVE_REG bytes and a matching chip type, and stores the three
            // color words unchanged.
            if (data == null ||
                data.Length != DATA_LEN_FIVE_REG)
            {
                return false;
            }
            int chipTypeInt = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipTypeInt.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort value1 = 0; ushort value2 = 0; ushort value3 = 0; ushort value4 = 0;
            value1 = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);

            _chipExtend.RedRegValueConfigFive = value1;
            _chipExtend.GreenRegValueConfigFive = value2;
            _chipExtend.BlueRegValueConfigFive = value3;
            _chipExtend.VRedRegValueConfigFive = value4;
            return true;
        }

        /// <summary>
        /// 转换成字节串SixReg
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSixReg()
        {
            // Mirrors ToBytesFiveReg for the sixth group's stored words: zero words in basic mode
            // and raw stored words in advanced mode.
            byte[] data = new byte[DATA_LEN_SIX_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort mask = 0;
                mask = GetSixDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);
                mask = GetSixDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);
                mask = GetSixDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);
                // VRed的四组收到FourType，按要求数据未定义，保存之前的值，故没有添加action;
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigSix;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSix >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigSix;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSix >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSix;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSix >> 8);
            }
            return data;
        }
        /// <summary>
        /// 获取六组的兼容掩码
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskSixReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_SIX_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort mask = 0;
                mask = GetSixDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)mask;
                data[4] = (byte)(mask >> 8);
                mask = GetSixDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)mask;
                data[6] = (byte)(mask >> 8);
                mask = GetSixDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)mask;
                data[8] = (byte)(mask >> 8);
                // VRed的四组收到FourType，按要求数据未定义，保存之前的值，故没有添加action;
            }
            else
            {
                // Same rate-bit overlay as GetMaskFiveReg: bit 4 of each word's low byte follows
                // bit 0 of the rate code.
                int partNum = PartNumToMutiRate(PartNumPerRef);
                byte partNumMask = (byte)((partNum & 0x01) << 4);
                data[3] = (byte)((_chipExtend.RedRegValueConfigSix) | partNumMask);
                data[4] = (byte)((_chipExtend.RedRegValueConfigSix) >> 8);
                data[5] = (byte)((_chipExtend.GreenRegValueConfigSix) | partNumMask);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigSix) >> 8);
                data[7] = (byte)((_chipExtend.BlueRegValueConfigSix) | partNumMask);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigSix) >> 8);
            }
            return true;
        }
        /// <summary>
        /// 从字节串转换SixReg
        /// </summary>
        /// <param name="data">字节串</param>
        /// <returns></returns>
        public override bool FromBytesSixReg(byte[] data)
        {
            // Requires DATA_LEN_SIX_REG bytes and a matching chip type, and stores the three color
            // words unchanged.
            if (data == null ||
                data.Length != DATA_LEN_SIX_REG)
            {
                return false;
            }
            int chipTypeInt = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipTypeInt.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort value1 = 0; ushort value2 = 0; ushort value3 = 0; ushort value4 = 0;
            value1 = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);

            _chipExtend.RedRegValueConfigSix = value1;
            _chipExtend.GreenRegValueConfigSix = value2;
            _chipExtend.BlueRegValueConfigSix = value3;
            _chipExtend.VRedRegValueConfigSix = value4;
            return true;
        }

        /// <summary>
        /// 转换成字节串SpecialReg
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSpecialReg()
        {
            // Built the same way in both modes. The stored red, green and blue special words fill
            // bytes 3 to 8, byte 10 stays 0, and byte 9 carries only the mode flag in bit 0.
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF; /* 清掩码第一组 */
            data[2] = 0xFF;

            data[3] = (byte)(_chipExtend.RedRegValueConfigSpecial);
            data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);
            data[5] = (byte)(_chipExtend.GreenRegValueConfigSpecial);
            data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);
            data[7] = (byte)(_chipExtend.BlueRegValueConfigSpecial);
            data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);

            data[9] = (byte)(data[9] & ~0x1);

            // 对CR状态使能控制
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~0x1) | 0x1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~0x1);
            }
            return data;
        }
        /// <summary>
        /// 获取特种组的兼容掩码
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            // The mask block equals the value block, so ORing the two changes nothing.
            // UpdateScanBoardSendData does not use the special group.
            data = ToBytesSpecialReg();
            return true;
        }

        /// <summary>
        /// 从字节串转换SpecialReg
        /// </summary>
        /// <param name="data">字节串</param>
        /// <returns></returns>
        public override bool FromBytesSpecialReg(byte[] data)
        {
            // Requires DATA_LEN_SPECIAL_REG bytes, 11 as set by the constructors, and a matching
            // chip type. The words are stored without interpreting any bits.
            if (data == null ||
                data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int chipTypeInt = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipTypeInt.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort value1 = 0; ushort value2 = 0; ushort value3 = 0; ushort value4 = 0;
            value1 = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);
            value4 = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedRegValueConfigSpecial = value1;
            _chipExtend.GreenRegValueConfigSpecial = value2;
            _chipExtend.BlueRegValueConfigSpecial = value3;
            _chipExtend.VRedRegValueConfigThird = value4;
            return true;
        }
        /// <summary>
        /// 提取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetDataFromExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            ushort mask = 0;
            // Builds the scan, rate and ghost bits of a first-group word. Example: _scanType value 8,
            // PartNumPerRef 2 and ghost clearing on give 0x0700 | 0x0080 | 0x8000 = 0x8780. The
            // extend and colorType parameters are not read.
            ushort dsNum = (ushort)((ushort)_scanType - 1);
            mask = (ushort)(dsNum << 8);
            int partNum = PartNumToMutiRate(PartNumPerRef);
            mask = (ushort)(mask | ((partNum & 0x01) << 7));
            if (_isClearGhost)
            {
                mask |= 0x8000;
            }
            return mask;
        }
        /// <summary>
        /// 提取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetSecondDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            // Bits 1 to 3 carry the color's first-sweep elimination value, masked to three bits so
            // only the low three bits of a larger value survive. Example: 9 shifts to 0x12 and
            // masks to 0x0002.
            ushort mask = 0;
            if (colorType == ColorType.Red)
            {
                mask = (ushort)((extend.RedProperty.FirstSweepElimination << 1) & 0x000E);
                // Failed-LED elimination is placed only in the red word, and FromBytesSecondReg
                // reads it only from there.
                if (extend.FailureLEDElimination)
                {
                    mask |= 0x0800;
                }
            }
            else if (colorType == ColorType.Green)
            {
                mask = (ushort)(((extend.GreenProperty.FirstSweepElimination << 1) & 0x000E) | mask);
            }
            else if (colorType == ColorType.Blue)
            {
                mask = (ushort)(((extend.BlueProperty.FirstSweepElimination << 1) & 0x000E) | mask);
            }
            else
            {
                mask = (ushort)(((extend.VRedProperty.FirstSweepElimination << 1) & 0x000E) | mask);
            }
            // The remaining flags apply to the whole chip and are set in every color's word: bit
            // 10 double refresh, bit 4 GCLK multi rate and bit 0 shade transit.
            if (extend.EnDoubleRefresh)
            {
                mask |= 0x0400;
            }

            if (extend.EnGCLKMutiRate)
            {
                mask |= 0x0010;
            }
            if (extend.EnShadeTransitOptimize)
            {
                mask |= 0x0001;
            }
            return mask;
        }
        /// <summary>
        /// 提取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetThridDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            // The result is the same for every color: bit 3 comes from EnableLowImprovement and
            // bit 4 from bit 1 of the rate code. Example: low improvement on with PartNumPerRef 4
            // gives 0x0008 | 0x0010 = 0x0018.
            ushort mask = 0;
            if (extend.EnableLowImprovement)
            {
                mask = (ushort)(mask | 0x0008);
            }
            int partNum = PartNumToMutiRate(PartNumPerRef);
            mask = (ushort)(mask | ((partNum & 0x02) << 3));
            return mask;
        }
        /// <summary>
        /// 提取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetFourDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            // Returns 0 for every color, so basic-mode fourth-group words are all zero.
            ushort mask = 0;
            return mask;
        }
        /// <summary>
        /// 提取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetFiveDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            // Returns 0 for every color, so basic-mode fifth-group words are all zero.
            ushort mask = 0;
            return mask;
        }
        /// <summary>
        /// 提取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetSixDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            // Returns 0 for every color, so basic-mode sixth-group words are all zero.
            ushort mask = 0;
            return mask;
        }
        /// <summary>
        /// 根据Group1ifo和Grou2Informa
        /// </summary>
        /// <param name="firstReg"></param>
        /// <param name="secondReg"></param>
        /// <returns></returns>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            // PartNumPerRef is recomputed from MutiRate alone. Bit 0 of MutiRate comes from
            // FromBytes and bit 1 from FromBytesThirdReg, so both should be parsed first. Example:
            // both bits set give MutiRate 3 and PartNumPerRef 4.
            PartNumPerRef = MutiRateToPartNum(MutiRate);
            return true;
        }

        /// <summary>
        /// 芯片类型为MBI5253
        /// </summary>
        public override void SetConfigChipType()
        {
            // Every FromBytes method compares a block's first byte with _configChipType, so blocks
            // tagged for another chip are rejected.
            _configChipType = ChipType.Chip_MBI5253;
        }



        /// <summary>
        /// 针对843用的接口更新扫描板session里面的数据
        /// </summary>
        /// <param name="data"></param>
        public void UpdateScanBoardSendData(ref byte[] data)
        {
            #region 第一组
            // For each group, the value block and its mask are merged by OR, then the bytes from
            // index 3 on are copied into data, leaving out the chip type and header bytes. The
            // sixth group ends at index 355, so data must be at least 356 bytes long.
            byte[] bytesOne = ToBytes();//获取寄存器数据

            byte[] mask;//获取寄存器掩码数据
            GetMask(out mask);
            bytesOne = MakeToBytesAndMask(bytesOne, mask);
            #endregion

            #region 第二组
            byte[] bytesSecond = this.ToBytesSecondReg();//获取寄存器数据

            byte[] maskSecond;//获取寄存器掩码数据
            GetMaskSecondReg(out maskSecond);
            bytesSecond = MakeToBytesAndMask(bytesSecond, maskSecond);

            #endregion

            #region 第三组
            byte[] bytesThird = this.ToBytesThirdReg();//获取寄存器数据

            byte[] maskThird;//获取寄存器掩码数据
            GetMaskThirdReg(out maskThird);
            bytesThird = MakeToBytesAndMask(bytesThird, maskThird);
            #endregion

            // Destination offsets are 141 for the first group, 234 for the second and 113 for the
            // third, 8 bytes each when the blocks are 11 bytes long. UpdateInfoByScanBoardData
            // reads from the same offsets.
            for (int i = 0; i < bytesOne.Length - 3; i++)
            {
                data[141 + i] = bytesOne[i + 3];
            }

            for (int i = 0; i < bytesSecond.Length - 3; i++)
            {
                data[234 + i] = bytesSecond[i + 3];
            }
            for (int i = 0; i < bytesThird.Length - 3; i++)
            {
                data[113 + i] = bytesThird[i + 3];
            }
            #region 四五六组
            byte[] bytesFour = this.ToBytesFourReg();//获取寄存器数据

            byte[] maskFour;//获取寄存器掩码数据
            GetMaskFourReg(out maskFour);
            bytesFour = MakeToBytesAndMask(bytesFour, maskFour);
            byte[] bytesFive = this.ToBytesFiveReg();//获取寄存器数据

            byte[] maskFive;//获取寄存器掩码数据
            GetMaskFiveReg(out maskFive);
            bytesFive = MakeToBytesAndMask(bytesFive, maskFive);

            byte[] bytsSix = this.ToBytesSixReg();

            byte[] maskSix;//获取寄存器掩码数据
            GetMaskSixReg(out maskSix);
            bytsSix = MakeToBytesAndMask(bytsSix, maskSix);

            #endregion


            // The fourth, fifth and sixth groups are 9-byte blocks, so 6 bytes each land back to
            // back at 338, 344 and 350.
            for (int i = 0; i < bytesFour.Length - 3; i++)
            {
                data[338 + i] = bytesFour[i + 3];
            }
            for (int i = 0; i < bytesFive.Length - 3; i++)
            {
                data[344 + i] = bytesFive[i + 3];
            }
            for (int i = 0; i < bytsSix.Length - 3; i++)
            {
                data[350 + i] = bytsSix[i + 3];
            }
        }

        /// <summary>
        /// 针对843用的接口 根据扫描板的session解析数据
        /// </summary>
        /// <param name="data"></param>
        public void UpdateInfoByScanBoardData(byte[] data)
        {
            #region 第一组
            // Byte 0 carries this object's chip type, bytes 1-2 stay zero, and bytes 3 onward
            // are filled from the board block. The result of each parse call is ignored. Offsets
            // match UpdateScanBoardSendData.
            byte[] regesterByte = new byte[11];
            regesterByte[0] = (byte)_configChipType;
            for (int i = 0; i < 8; i++)
            {
                regesterByte[3 + i] = data[141 + i];
            }
            // FromBytes requires the length to equal DATA_LEN_THIRD_REG, so this 11-byte block is
            // parsed only when that length is 11. A false return leaves the rest of this method
            // running.
            this.FromBytes(regesterByte);
            #endregion

            #region 第二组
            byte[] secondByte = new byte[11];
            secondByte[0] = (byte)_configChipType;
            for (int i = 0; i < 8; i++)
            {
                secondByte[3 + i] = data[234 + i];
            }
            this.FromBytesSecondReg(secondByte);
            #endregion

            #region 第三组
            byte[] thirdByte = new byte[11];
            thirdByte[0] = (byte)_configChipType;
            for (int i = 0; i < 8; i++)
            {
                thirdByte[3 + i] = data[113 + i];
            }
            // This call fills bit 1 of MutiRate. PartNumPerRef is not updated in this method,
            // because FormMultiParseData is not called here.
            this.FromBytesThirdReg(thirdByte);
            #endregion

            #region 第四，五，六组
            // The later groups are copied byte by byte from indices 338 to 355. Their blocks are 9
            // bytes to match the fourth, fifth and sixth lengths set by the constructors.
            byte[] fourByte = new byte[9];
            fourByte[0] = (byte)_configChipType;
            fourByte[3] = data[338];
            fourByte[4] = data[339];
            fourByte[5] = data[340];
            fourByte[6] = data[341];
            fourByte[7] = data[342];
            fourByte[8] = data[343];
            FromBytesFourReg(fourByte);

            byte[] fiveByte = new byte[9];
            fiveByte[0] = (byte)_configChipType;
            fiveByte[3] = data[344];
            fiveByte[4] = data[345];
            fiveByte[5] = data[346];
            fiveByte[6] = data[347];
            fiveByte[7] = data[348];
            fiveByte[8] = data[349];
            FromBytesFiveReg(fiveByte);

            byte[] sixByte = new byte[9];
            sixByte[0] = (byte)_configChipType;
            sixByte[3] = data[350];
            sixByte[4] = data[351];
            sixByte[5] = data[352];
            sixByte[6] = data[353];
            sixByte[7] = data[354];
            sixByte[8] = data[355];
            FromBytesSixReg(sixByte);
            #endregion
        }

        /// <summary>
        /// 将数据和掩码进行处理
        /// </summary>
        /// <param name="groupData"></param>
        /// <param name="groupMask"></param>
        /// <returns></returns>
        private byte[] MakeToBytesAndMask(byte[] groupData, byte[] groupMask)
        {
            // The result takes its length from groupData, so groupMask must be at least as long.
            // Each output byte is the OR of the two, so a bit set in either block is set in the
            // output. Example: 0x3F with 0xC0 gives 0xFF.
            var groupLength = groupData.Length;
            var resultData = new byte[groupLength];

            for (var i = 0; i < groupLength; i++)
            {
                resultData[i] = (byte)(groupData[i] | groupMask[i]);
            }

            return resultData;
        }

        /// <summary>
        /// Selects which color's settings a helper reads. GetSecondDataFormExtend treats any value
        /// other than Red, Green or Blue like VRed.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green,
            Blue,
            VRed
        }
    }
}
