/*
 * Converts a chip's register settings to and from byte blocks, extending the 5052 register config
 * it inherits from. Each register has three methods. A ToBytes method packs per-colour 16-bit
 * words after a three-byte header whose first byte is the chip type. A GetMask method builds a
 * companion block of the same shape. A FromBytes method checks the length and chip type, then
 * unpacks the words into the shared _chipExtend object and into inherited fields such as gain,
 * scan type and part number. When IsAdvancedMode is false, the words are assembled bit by bit from
 * property fields; when it is true, the raw words kept in the RegValueConfig fields are sent back
 * with only a few bits patched. UpdateScanBoardSendData ORs each block with its mask and places
 * the words at fixed offsets in a scan-board buffer, and UpdateInfoByScanBoardData reads the same
 * offsets back into blocks and parses them.
 */
#region using

using System;
using System.Collections.Generic;

#endregion

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///     5253寄存器配置类。
    /// </summary>
    public class ChipMBI5253BRegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        ///     5253扩展属性设置。
        /// </summary>
        public Chip5253BRGBExtendPropety ChipExtend
        {
            // Returns the live field instance rather than a copy made here, so a caller that
            // changes its members changes this config directly. Every ToBytes, GetMask and
            // FromBytes method in this class reads or writes that same object.
            get { return _chipExtend; }

            // The setter does not replace the reference. It hands the existing instance to the
            // incoming value's CopyTo, so _chipExtend keeps the object created by its field
            // initializer for the life of this config.
            set
            {
                value.CopyTo(_chipExtend);
            }
        }

        /// <summary> 
        ///     选择图方式。 
        /// </summary> 
        public byte GraySelect
        {
            get { return _graySelect; }

            set
            {
                _graySelect = value;
            }
        }

        /// <summary>
        ///     5253扩展属性。
        /// </summary>
        private Chip5253BRGBExtendPropety _chipExtend = new Chip5253BRGBExtendPropety();

        /// <summary> 
        ///     选择图方式。 
        /// </summary> 
        public byte _graySelect = 0;

        /// <summary>
        ///     构造函数。
        /// </summary>
        public ChipMBI5253BRegistorConfig() : base()
        {
            // The default constructor switches the special register off but still sets its length
            // to 11. It turns registers two to seven on and gives four to seven a length of 9,
            // which fits a three-byte header plus three colour words (3 + 3 × 2 = 9). That is
            // exactly what the ToBytes methods for registers four to six write, up to index 8.
            _isUseSpecialRegistor = false;
            DATA_LEN_SPECIAL_REG = 11;

            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseFourRegistor = true;
            _isUseFiveRegistor = true;
            _isUseSixRegistor = true;
            _isUseSevenRegistor = true;

            DATA_LEN_FOUR_REG = 9;
            DATA_LEN_FIVE_REG = 9;
            DATA_LEN_SIX_REG = 9;
            DATA_LEN_SEVEN_REG = 9;
        }

        /// <summary>
        ///     构造函数。
        /// </summary>
        public ChipMBI5253BRegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip5253BRGBExtendPropety redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            // Sets the same register switches as the default constructor, but gives registers four
            // to seven a length of 11. Their ToBytes methods write only through index 8, so with
            // this constructor bytes 9 and 10 of those blocks stay zero.
            _isUseSpecialRegistor = false;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseFourRegistor = true;
            _isUseFiveRegistor = true;
            _isUseSixRegistor = true;
            _isUseSevenRegistor = true;

            DATA_LEN_SPECIAL_REG = 11;
            // The ChipExtend setter runs here, so redExtend's values are copied into the instance
            // already held in _chipExtend, and redExtend itself is not stored.
            GraySelect = graySelect;
            ChipExtend = redExtend;
            DATA_LEN_FOUR_REG = 11;
            DATA_LEN_FIVE_REG = 11;
            DATA_LEN_SIX_REG = 11;
            DATA_LEN_SEVEN_REG = 11;
        }


        /// <summary>
        ///     分组数转换为分组位分组倍率。
        /// </summary>
        /// <param name="partNumPerRef">分组数</param>
        /// <returns>分组倍率</returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Maps a part count to a rate code: values below 1 give 0, and 1 to 3 give the count
            // minus one. Any value of 4 or more also falls through to 0. For example, 3 gives 2
            // and 4 gives 0.
            byte muti = 0;

            if (partNumPerRef < 1)
                muti = 0;
            else if (partNumPerRef < 4)
                muti = (byte)(partNumPerRef - 1);

            return muti;
        }

        /// <summary>
        ///     分组倍率转换为分组位。
        /// </summary>
        /// <param name="mutiRate">分组倍率</param>
        /// <returns>分组数</returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            // Inverse of PartNumToMutiRate over codes 0 to 3, which map to counts 1 to 4; any code
            // of 4 or more keeps the default count of 1. For example, code 2 gives 3 and code 7
            // gives 1.
            int num = 1;

            if (mutiRate < 4)
                num = mutiRate + 1;

            return num;
        }

        /// <summary>
        ///     转换为芯片数据。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // The first-register block is laid out as byte 0 for the chip type, bytes 1 and 2 for
            // the header, and bytes 3 to 10 for four little-endian words in the order red, green,
            // blue, VRed. The writes up to index 10 need DATA_LEN_THIRD_REG to be at least 11.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            // The scan type is stored one lower than its enum value, and FromBytes adds the one
            // back. For example, scan type 16 becomes 15, which lands in bits 8 to 12 as 0x0F00.
            ushort tempScanType = (ushort)((ushort)_scanType - 1);
            if (!_chipExtend.IsAdvancedMode)    //适用于负压场控普通模式
            {
                // In normal mode the header is 0x3F, 0x00, while the advanced branch writes 0xFF,
                // 0xFF. UpdateScanBoardSendData ORs both with a 0xFF mask header and then drops
                // the header when copying.
                data[1] = 0x3F;
                data[2] = 0X00;
                ushort tempReg = 0x037F;
                // Converts an 8-bit gain to a 6-bit register code by subtracting 2 and dividing by
                // 4 with integer division. For example, a gain of 130 gives 128 / 4 = 32 (0x20),
                // and 131 also gives 32. Gains of 0 and 1 give a negative numerator that truncates
                // toward zero, so they give 0.
                byte regRedGain = (byte)((RedGain - 2) / 4);
                byte regGreenGain = (byte)((GreenGain - 2) / 4);
                byte regBlueGain = (byte)((BlueGain - 2) / 4);
                byte regVRedGain = (byte)((VRedGain - 2) / 4);

                // A gain of 0xFF is reduced by one before conversion: (255 − 1 − 2) / 4 = 63, the
                // largest value that fits the 6-bit field masked below.
                if (RedGain == 0xFF)
                    regRedGain = (byte)(((RedGain - 1) - 2) / 4);

                if (GreenGain == 0xFF)
                    regGreenGain = (byte)(((GreenGain - 1) - 2) / 4);

                if (BlueGain == 0xFF)
                    regBlueGain = (byte)(((BlueGain - 1) - 2) / 4);
                // Every bit of 0x037F is overwritten for the red, green and blue words. Bits 0 to
                // 5 are replaced by the gain, bit 6 by the GCLK flag, and bits 8 and 9 are cleared
                // by the 0xE0FF mask before the scan type is ORed in.
                tempReg = 0X037F;
                // The gain is masked to 6 bits so it cannot reach bit 6, which holds the GCLK
                // multi-rate flag.
                tempReg = (ushort)(((ushort)(regRedGain & 0x3F)) | (tempReg & 0xFFC0)); //0-5 red
                // 0xE0FF clears bits 8 to 12 before the scan type is ORed in, so the field holds
                // only the current scan type. For scan type 16 the field becomes 0x0F.
                tempReg = (ushort)(((ushort)(tempScanType << 8)) | (tempReg & 0xE0FF));

                // Bit 13 carries FailureLEDElimination. FromBytes reads it back only from the red
                // word.
                if (_chipExtend.FailureLEDElimination)
                    tempReg = (ushort)(0x2000 | tempReg);
                else
                    tempReg = (ushort)(0xDFFF & tempReg);

                // Bit 6 carries EnGCLKMutiRate. The advanced branch, GetMask and GetDataFromExtend
                // all use this same bit.
                if (_chipExtend.EnGCLKMutiRate)
                    tempReg = (ushort)(0x0040 | tempReg);
                else
                    tempReg = (ushort)(0xFFBF & tempReg);

                // Bit 14 carries the red channel's GrayHorizontalStripesEliminateLow flag.
                // FromBytes reads it back through GetExtendFromFirstData. Bit 15 is not set by
                // this method; in UpdateScanBoardSendData it comes from the mask.
                if (_chipExtend.RedProperty.GrayHorizontalStripesEliminateLow)
                    tempReg = (ushort)(0x4000 | tempReg);
                else
                    tempReg = (ushort)(0xBFFF & tempReg);

                // Words are stored low byte first. FromBytes rebuilds them as (data[4] << 8) +
                // data[3].
                data[3] = (byte)(tempReg);
                data[4] = (byte)(tempReg >> 8);

                // The green word repeats the red layout, taking its stripe flag from GreenProperty
                // and its gain from GreenGain.
                tempReg = 0X037F;
                tempReg = (ushort)(((ushort)(regGreenGain & 0x3F)) | (tempReg & 0xFFC0)); //0-5 green
                tempReg = (ushort)(((ushort)(tempScanType << 8)) | (tempReg & 0xE0FF));

                if (_chipExtend.FailureLEDElimination)
                    tempReg = (ushort)(0x2000 | tempReg);
                else
                    tempReg = (ushort)(0xDFFF & tempReg);

                if (_chipExtend.EnGCLKMutiRate)
                    tempReg = (ushort)(0x0040 | tempReg);
                else
                    tempReg = (ushort)(0xFFBF & tempReg);

                if (_chipExtend.GreenProperty.GrayHorizontalStripesEliminateLow)
                    tempReg = (ushort)(0x4000 | tempReg);
                else
                    tempReg = (ushort)(0xBFFF & tempReg);

                data[5] = (byte)(tempReg);
                data[6] = (byte)(tempReg >> 8);

                // The blue word uses the same layout with BlueProperty and BlueGain.
                tempReg = 0X037F;
                tempReg = (ushort)(((ushort)(regBlueGain & 0x3F)) | (tempReg & 0xFFC0)); //0-5 blue
                tempReg = (ushort)(((ushort)(tempScanType << 8)) | (tempReg & 0xE0FF));


                if (_chipExtend.FailureLEDElimination)
                    tempReg = (ushort)(0x2000 | tempReg);
                else
                    tempReg = (ushort)(0xDFFF & tempReg);

                if (_chipExtend.EnGCLKMutiRate)
                    tempReg = (ushort)(0x0040 | tempReg);
                else
                    tempReg = (ushort)(0xFFBF & tempReg);

                if (_chipExtend.BlueProperty.GrayHorizontalStripesEliminateLow)
                    tempReg = (ushort)(0x4000 | tempReg);
                else
                    tempReg = (ushort)(0xBFFF & tempReg);

                data[7] = (byte)(tempReg);
                data[8] = (byte)(tempReg >> 8);

                // Unlike the colour words, the VRed word gets no scan-type step. Bits 8 and 9 left
                // set by 0x037F therefore stay in its high byte.
                tempReg = 0X037F;
                tempReg = (ushort)(((ushort)(regVRedGain & 0x3F)) | (tempReg & 0xFFC0)); //0-5 virtual red


                if (_chipExtend.FailureLEDElimination)
                    tempReg = (ushort)(0x2000 | tempReg);
                else
                    tempReg = (ushort)(0xDFDF & tempReg);

                if (_chipExtend.EnGCLKMutiRate)
                    tempReg = (ushort)(0x0040 | tempReg);
                else
                    tempReg = (ushort)(0xFFBF & tempReg);

                data[9] = (byte)(tempReg & 0x0001);
                data[10] = (byte)(tempReg >> 8);

            }
            else //暂时假设只有高级模式，且不再区分RGB，值相同
            {
                // In advanced mode each word is rebuilt from the raw value kept in
                // RegValueConfigFirst, with only the GCLK bit and the scan-type field replaced.
                data[1] = 0xFF;
                data[2] = 0XFF;

                // regionRedGain carries only bit 6 and the scan type. Starting from 0, the else
                // branch leaves it 0, so the GCLK bit is simply absent when the flag is off.
                ushort regionRedGain = 0;

                if (_chipExtend.EnGCLKMutiRate)
                    regionRedGain = (ushort)(0x0040 | regionRedGain);
                else
                    regionRedGain = (ushort)(0xFFBF & regionRedGain);
                regionRedGain = (ushort)(regionRedGain | (tempScanType << 8));

                // 0xE0BF clears bit 6 and bits 8 to 12 of the stored word and keeps the rest. For
                // example, a stored 0x4A95 with GCLK on and scan type 16 gives 0x4095 | 0x0F40 =
                // 0x4FD5, so data[3] = 0xD5.
                data[3] = (byte)(((_chipExtend.RedRegValueConfigFirst & 0XE0BF) | regionRedGain));
                // The high byte repeats the same expression shifted right by 8. In the 0x4FD5
                // example data[4] = 0x4F.
                data[4] = (byte)(((_chipExtend.RedRegValueConfigFirst & 0XE0BF) | regionRedGain) >> 8);

                data[5] = (byte)(((_chipExtend.GreenRegValueConfigFirst & 0XE0BF) | regionRedGain));
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigFirst & 0XE0BF) | regionRedGain) >> 8);

                data[7] = (byte)(((_chipExtend.BlueRegValueConfigFirst & 0XE0BF) | regionRedGain));
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigFirst & 0XE0BF) | regionRedGain) >> 8);

                // The VRed word's bit 0 is set again by the HighMode step that follows, so
                // whatever the stored word holds there is replaced.
                data[9] = (byte)(((_chipExtend.VRedRegValueConfigFirst & 0XE0BF) | regionRedGain));
                data[10] = (byte)(((_chipExtend.VRedRegValueConfigFirst & 0XE0BF) | regionRedGain) >> 8);
            }

            #region HighMode
            // Bit 0 of byte 9, the low byte of the VRed word, records IsAdvancedMode. This step
            // runs after both branches, so it overrides that bit in every case. FromBytes and
            // FromBytesSecondReg read the flag back from this position.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE));
            }
            #endregion

            return data;
        }

        /// <summary>
        ///     从芯片数据读取数据。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns>是否成功</returns>
        public override bool FromBytes(byte[] data)
        {
            // A null or wrongly sized block returns false before any field is touched. The
            // exact-length check also guarantees that the indexing up to data[10] below stays
            // inside the array.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
                return false;

            int colorType = data[0];

            // The chip-type byte must be a defined chip type and must match this config's own
            // _configChipType. Either failure returns false with no state changed.
            if (!ChipTypeHelper.IsDefined(colorType))
                return false;

            ChipType colorTypeValue = ChipTypeHelper.Parse(colorType.ToString());

            if (colorTypeValue != _configChipType)
                return false;

            ushort tempRedGain = 0;
            ushort tempGreenGain = 0;
            ushort tempBlueGain = 0;
            ushort tempVRedGain = 0;

            // Rebuilds the four little-endian words. For example, data[3] = 0xD5 and data[4] =
            // 0x4F give a red word of 0x4FD5.
            tempRedGain = (ushort)((data[4] << 8) + data[3]);
            tempGreenGain = (ushort)((data[6] << 8) + data[5]);
            tempBlueGain = (ushort)((data[8] << 8) + data[7]);
            tempVRedGain = (ushort)((data[10] << 8) + data[9]);

            #region HighMode
            // The advanced flag is read before the scan-type check. If that check later returns
            // false, IsAdvancedMode has already been updated.
            if ((byte)(tempVRedGain & 0x01) == 1)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }

            #endregion


            int index = 0;
            // Bits 8 to 12 of the red word hold the scan type minus one. For 0x4FD5, (0x4F & 0x1F)
            // = 15, and adding one gives scan type 16.
            index = (tempRedGain >> 8) & 0x1F;

            // A scan type not defined in ScanType returns false. At this point only IsAdvancedMode
            // has changed.
            if (!Enum.IsDefined(typeof(ScanType), index + 1))
                return false;

            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (index + 1).ToString());


            // EnGCLKMutiRate comes from bit 6 of the red word only. Bit 6 of the green, blue and
            // VRed words is not read here.
            if ((tempRedGain & 0x0040) == 0x0040)
                _chipExtend.EnGCLKMutiRate = true;
            else
                _chipExtend.EnGCLKMutiRate = false;

            //增益数据
            byte regRedGain = (byte)((tempRedGain) & 0x003F);
            // Each gain code is the low 6 bits of its own word, which is the field ToBytes fills
            // in normal mode.
            byte regGreenGain = (byte)((tempGreenGain) & 0x003F);
            byte regBlueGain = (byte)((tempBlueGain) & 0x003F);
            byte regVRedGain = (byte)((tempVRedGain) & 0x003F);

            // Reverses the ToBytes conversion as code × 4 + 2. For example, code 32 gives 130 and
            // code 63 gives 254. A gain written as 0xFF reads back as 254, and a gain of 131 reads
            // back as 130.
            RedGain = (byte)((regRedGain * 4) + 2);
            GreenGain = (byte)((regGreenGain * 4) + 2);
            BlueGain = (byte)((regBlueGain * 4) + 2);
            VRedGain = (byte)((regVRedGain * 4) + 2);

            // GetExtendFromFirstData's out parameter replaces this array with a new one. Only
            // indices 3 to 5 are set from the data, and those are the ones used below.
            bool[] boolarry = { true, true, true, true, true, true };

            GetExtendFromFirstData(data, out boolarry);

            // Each colour's GrayHorizontalStripesEliminateLow comes from bit 14 of that colour's
            // own word.
            _chipExtend.RedProperty.GrayHorizontalStripesEliminateLow = boolarry[3];

            _chipExtend.GreenProperty.GrayHorizontalStripesEliminateLow = boolarry[4];

            _chipExtend.BlueProperty.GrayHorizontalStripesEliminateLow = boolarry[5];


            // FailureLEDElimination is taken from bit 13 of the red word only.
            if ((tempRedGain & 0x2000) != 0)
            {
                _chipExtend.FailureLEDElimination = true;
            }
            else
                _chipExtend.FailureLEDElimination = false;

            // Bit 15 of the red word sets LowAshEnhanceUniformity for all three colours at once.
            // The green and blue words' bit 15 is not consulted.
            if ((tempRedGain & 0x8000) != 0)
            {
                _chipExtend.RedProperty.LowAshEnhanceUniformity = true;
                _chipExtend.GreenProperty.LowAshEnhanceUniformity = true;
                _chipExtend.BlueProperty.LowAshEnhanceUniformity = true;
            }
            else
            {
                _chipExtend.RedProperty.LowAshEnhanceUniformity = false;
                _chipExtend.GreenProperty.LowAshEnhanceUniformity = false;
                _chipExtend.BlueProperty.LowAshEnhanceUniformity = false;
            }

            // The raw words are kept so that the advanced-mode ToBytes and GetMask can send them
            // back with only bit 6 and the scan type patched.
            _chipExtend.RedRegValueConfigFirst = tempRedGain;
            _chipExtend.GreenRegValueConfigFirst = tempGreenGain;
            _chipExtend.BlueRegValueConfigFirst = tempBlueGain;
            _chipExtend.VRedRegValueConfigFirst = tempVRedGain;
            return true;
        }

        /// <summary>
        /// 获取芯片掩码。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // The block is always allocated here and the method always returns true. It has the
            // same length and header positions as the ToBytes result, so MakeToBytesAndMask can OR
            // the two byte by byte.
            data = null;
            ushort tempReg = 0;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            ushort tempScanType = (ushort)((ushort)_scanType - 1);


            if (!_chipExtend.IsAdvancedMode)
            {
                // Both branches use a 0xFF header, so ORing it with either ToBytes header gives
                // 0xFF, 0xFF.
                data[1] = 0xFF;
                data[2] = 0XFF;

                // This changes the config itself, not just the mask. After any normal-mode GetMask
                // call, green and blue hold red's LowAshEnhanceUniformity value, so bit 15 is the
                // same in all three mask words.
                _chipExtend.GreenProperty.LowAshEnhanceUniformity = _chipExtend.RedProperty.LowAshEnhanceUniformity;
                _chipExtend.BlueProperty.LowAshEnhanceUniformity = _chipExtend.RedProperty.LowAshEnhanceUniformity;

                // GetDataFromExtend leaves gain bits 0 to 5 at zero but does set bit 15, which
                // ToBytes never sets. After the OR in UpdateScanBoardSendData the gain comes from
                // ToBytes and bit 15 from this mask.
                tempReg = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(tempReg);
                data[4] = (byte)((tempReg >> 8) );

                tempReg = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(tempReg);
                data[6] = (byte)((tempReg >> 8));

                tempReg = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(tempReg);
                data[8] = (byte)((tempReg >> 8) );

                // For VRed in normal mode, GetDataFromExtend keeps only the low byte without bit
                // 0. The word is then either 0x0040 or 0x0000, depending on the GCLK flag.
                tempReg = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(tempReg);
                data[10] = (byte)((tempReg >> 8) );
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0XFF;

                // The advanced branch repeats the advanced ToBytes computation exactly. The mask
                // words therefore equal the data words, and the OR leaves them unchanged.
                if (_chipExtend.EnGCLKMutiRate)
                    tempReg = (ushort)(0x0040 | tempReg);
                else
                    tempReg = (ushort)(0xFFBF & tempReg);
                tempReg = (ushort)(tempReg | (tempScanType << 8));

                data[3] = (byte)((_chipExtend.RedRegValueConfigFirst & 0XE0BF) | tempReg);
                data[4] = (byte)(((_chipExtend.RedRegValueConfigFirst & 0XE0BF) | tempReg) >> 8);

                data[5] = (byte)((_chipExtend.GreenRegValueConfigFirst & 0XE0BF) | tempReg);
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigFirst & 0XE0BF) | tempReg) >> 8);

                data[7] = (byte)((_chipExtend.BlueRegValueConfigFirst & 0XE0BF) | tempReg);
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigFirst & 0XE0BF) | tempReg) >> 8);

                data[9] = (byte)((_chipExtend.VRedRegValueConfigFirst & 0XE0BF) | tempReg);
                data[10] = (byte)(((_chipExtend.VRedRegValueConfigFirst & 0XE0BF) | tempReg) >> 8);
            }
            #region HighMode
            // As in ToBytes, the advanced flag in bit 0 of byte 9 is applied last and overrides
            // both branches.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE));
            }
            #endregion

            return true;

        }

        /// <summary>
        /// 转换为芯片数据。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // The header is 0xFF, 0xFF in both modes. The second-register words hold bit 0
            // (advanced flag on VRed), bits 1 to 4 (colour-cast compensation), bit 10 (part-number
            // bit) and bits 11 to 13 (compensation 2).
            byte[] data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;


            if (!_chipExtend.IsAdvancedMode)
            {

                ushort regionRedGain = 0;
                // GetSecondDataFormExtend supplies bits 1 to 4 and 10 to 13. 0xC3E1 keeps bits 0,
                // 5 to 9 and 14 to 15 from the stored word. The two masks cover all 16 bits
                // without overlap.
                regionRedGain = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                regionRedGain = (ushort)(regionRedGain | (_chipExtend.RedRegValueConfigSecond & 0XC3E1));

                data[3] = (byte)(regionRedGain);
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                regionRedGain = (ushort)(regionRedGain | (_chipExtend.GreenRegValueConfigSecond & 0XC3E1));

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                regionRedGain = (ushort)(regionRedGain | (_chipExtend.BlueRegValueConfigSecond & 0XC3E1));

                data[7] = (byte)(regionRedGain);
                data[8] = (byte)(regionRedGain >> 8);

                // GetSecondDataFormExtend has no VRed case in its switches, so this word receives
                // only bit 10 from it; the other bits come from VRedRegValueConfigSecond.
                regionRedGain = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                regionRedGain = (ushort)(regionRedGain | (_chipExtend.VRedRegValueConfigSecond & 0XC3E1));

                data[9] = (byte)(regionRedGain);
                data[10] = (byte)(regionRedGain >> 8);
            }
            else  //暂时假设只有高级模式，且不再区分RGB，值相同
            {
                data[1] = 0xFF;
                data[2] = 0XFF;

                // The subtraction binds before & 0x1, so only the low bit of PartNumPerRef − 1 is
                // kept. For example, 2 gives 0x0400, while 1 and 3 both give 0.
                ushort regionRedGain = (ushort)((PartNumPerRef - 1 & 0x1) << 10);

                // 0xFBFF clears bit 10 of the stored word, so in advanced mode only the
                // part-number bit is replaced.
                data[3] = (byte)((_chipExtend.RedRegValueConfigSecond & 0XFBFF) | regionRedGain);
                data[4] = (byte)(((_chipExtend.RedRegValueConfigSecond & 0XFBFF) | regionRedGain) >> 8);

                data[5] = (byte)((_chipExtend.GreenRegValueConfigSecond & 0XFBFF) | regionRedGain);
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigSecond & 0XFBFF) | regionRedGain) >> 8);

                data[7] = (byte)((_chipExtend.BlueRegValueConfigSecond & 0XFBFF) | regionRedGain);
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigSecond & 0XFBFF) | regionRedGain) >> 8);

                data[9] = (byte)((_chipExtend.VRedRegValueConfigSecond & 0XFBFF) | regionRedGain);
                data[10] = (byte)(((_chipExtend.VRedRegValueConfigSecond & 0XFBFF) | regionRedGain) >> 8);
            }

            #region HighMode
            // The advanced flag is again forced into bit 0 of byte 9 after both branches.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE));
            }
            #endregion
            return data;
        }

        /// <summary>
        /// 获取芯片掩码。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Builds exactly the same bytes as ToBytesSecondReg in both modes, so the OR in
            // UpdateScanBoardSendData returns the data block unchanged.
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;


            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regionRedGain = 0;
                regionRedGain = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                regionRedGain = (ushort)(regionRedGain | (_chipExtend.RedRegValueConfigSecond & 0XC3E1));

                data[3] = (byte)(regionRedGain);
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                regionRedGain = (ushort)(regionRedGain | (_chipExtend.GreenRegValueConfigSecond & 0XC3E1));

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                regionRedGain = (ushort)(regionRedGain | (_chipExtend.BlueRegValueConfigSecond & 0XC3E1));

                data[7] = (byte)(regionRedGain);
                data[8] = (byte)(regionRedGain >> 8);

                regionRedGain = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                regionRedGain = (ushort)(regionRedGain | (_chipExtend.VRedRegValueConfigSecond & 0XC3E1));

                data[9] = (byte)(regionRedGain);
                data[10] = (byte)(regionRedGain >> 8);
            }
            else  //暂时假设只有高级模式，且不再区分RGB，值相同
            {
                data[1] = 0xFF;
                data[2] = 0XFF;

                // Same part-number bit as ToBytesSecondReg: the low bit of PartNumPerRef − 1,
                // shifted into bit 10.
                ushort regionRedGain = (ushort)(((PartNumPerRef - 1) & 0x1) << 10);
                data[3] = (byte)((_chipExtend.RedRegValueConfigSecond & 0XFBFF) | regionRedGain);
                data[4] = (byte)(((_chipExtend.RedRegValueConfigSecond & 0XFBFF) | regionRedGain) >> 8);

                data[5] = (byte)((_chipExtend.GreenRegValueConfigSecond & 0XFBFF) | regionRedGain);
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigSecond & 0XFBFF) | regionRedGain) >> 8);

                data[7] = (byte)((_chipExtend.BlueRegValueConfigSecond & 0XFBFF) | regionRedGain);
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigSecond & 0XFBFF) | regionRedGain) >> 8);

                data[9] = (byte)((_chipExtend.VRedRegValueConfigSecond & 0XFBFF) | regionRedGain);
                data[10] = (byte)(((_chipExtend.VRedRegValueConfigSecond & 0XFBFF) | regionRedGain) >> 8);
            }

            #region HighMode
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE));
            }
            #endregion
            return true;
        }

        /// <summary>
        ///     从芯片数据读取第二寄存器数据。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns>是否成功</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // The same null, length and chip-type checks as FromBytes guard this parse, and a
            // failure returns false with no state changed.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
                return false;

            int colorType = data[0];

            if (!ChipTypeHelper.IsDefined(colorType))
                return false;

            ChipType colorTypeValue = ChipTypeHelper.Parse(colorType.ToString());

            if (colorTypeValue != _configChipType)
                return false;

            ushort tempRedGain = 0;
            ushort tempGreenGain = 0;
            ushort tempBlueGain = 0;
            ushort tempVRedGain = 0;

            tempRedGain = (ushort)((data[4] << 8) + data[3]);
            tempGreenGain = (ushort)((data[6] << 8) + data[5]);
            tempBlueGain = (ushort)((data[8] << 8) + data[7]);
            tempVRedGain = (ushort)((data[10] << 8) + data[9]);

            #region HighMode
            // The advanced flag is read again from this register's VRed word. In
            // UpdateInfoByScanBoardData this parse runs after FromBytes, so this value is the one
            // that remains.
            if ((byte)(tempVRedGain & 0x01) == 1)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            #endregion
            // Bit 10 becomes a part count of 1 or 2. A PartNumPerRef of 3 was written with the bit
            // clear, so it reads back as 1.
            PartNumPerRef = (byte)(((tempRedGain >> 10) & 0X1) + 1);

            // The raw words are stored for the advanced-mode writers and as the base that the
            // normal-mode writer merges with via 0xC3E1.
            _chipExtend.RedRegValueConfigSecond = tempRedGain;
            _chipExtend.GreenRegValueConfigSecond = tempGreenGain;
            _chipExtend.BlueRegValueConfigSecond = tempBlueGain;
            _chipExtend.VRedRegValueConfigSecond = tempVRedGain;


            byte[] extendData = GetExtendFormSecondData(data);

            
            // Bits 1 to 4 give a value from 0 to 15; the shift binds before the mask. For example,
            // a word of 0x0C16 gives (0x060B & 0x0F) = 11.
            _chipExtend.RedProperty.LowAshColorCastCompensation = (byte)(tempRedGain >> 1 & 0x0F);
            _chipExtend.GreenProperty.LowAshColorCastCompensation = (byte)(tempGreenGain >> 1 & 0x0F);
            _chipExtend.BlueProperty.LowAshColorCastCompensation = (byte)(tempBlueGain >> 1 & 0x0F);

            // Bits 11 to 13 give a value from 0 to 7. For 0x0C16, 0x0C16 >> 11 = 1.
            _chipExtend.RedProperty.AdvancedRLowAshColorCastCompensation2 = (byte)(tempRedGain >> 11 & 0x07);

                _chipExtend.GreenProperty.AdvancedRLowAshColorCastCompensation2 = (byte)(tempGreenGain >> 11 & 0x07);

                _chipExtend.BlueProperty.AdvancedRLowAshColorCastCompensation2 = (byte)(tempBlueGain >> 11 & 0x07);
           

            return true;
        }

        /// <summary>
        /// 转换为芯片数据。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirdReg()
        {
            // Third-register words hold FirstSweepBiasElimination in bits 0 to 4,
            // CrossCouplingOptimization in bits 5 to 9 and TextGhostElimination in bits 10 to 14.
            // Bit 15 is carried over from the stored word.
            byte[] data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;

            if(!_chipExtend.IsAdvancedMode)  
            {
                ushort regionRedGain = 0;
                // GetThridDataFormExtend has no VRed case and returns 0 for it. In normal mode the
                // VRed word is therefore zero, and HighMode then clears its bit 0.
                regionRedGain = GetThridDataFormExtend(_chipExtend, ColorType.Red);

                data[3] = (byte)(regionRedGain);
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetThridDataFormExtend(_chipExtend, ColorType.Green);

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetThridDataFormExtend(_chipExtend, ColorType.Blue);

                data[7] = (byte)(regionRedGain);
                data[8] = (byte)(regionRedGain >> 8);

                regionRedGain = GetThridDataFormExtend(_chipExtend, ColorType.VRed);

                data[9] = (byte)(regionRedGain);
                data[10] = (byte)(regionRedGain >> 8);
            }
            else
            {
                // Advanced mode sends the four stored words unchanged, apart from the flag bit
                // applied next.
                data[3] = (byte)(_chipExtend.RedRegValueConfigThird);
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);

                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);

                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);

                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }

            #region HighMode
            // Like the first two registers, this block carries the advanced flag in bit 0 of byte
            // 9.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE));
            }
            #endregion

            return data;
        }

        /// <summary>
        /// 获取芯片掩码。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Produces the same block as ToBytesThirdReg in both modes, so the OR in
            // UpdateScanBoardSendData leaves the data as it is.
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regionRedGain = 0;
                regionRedGain = GetThridDataFormExtend(_chipExtend, ColorType.Red);

                data[3] = (byte)(regionRedGain);
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetThridDataFormExtend(_chipExtend, ColorType.Green);

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetThridDataFormExtend(_chipExtend, ColorType.Blue);

                data[7] = (byte)(regionRedGain);
                data[8] = (byte)(regionRedGain >> 8);

                regionRedGain = GetThridDataFormExtend(_chipExtend, ColorType.VRed);

                data[9] = (byte)(regionRedGain);
                data[10] = (byte)(regionRedGain >> 8);
            }
            else  //暂时假设只有高级模式，且不再区分RGB，值相同
            {
                data[1] = 0xFF;
                data[2] = 0XFF;

                data[3] = (byte)(_chipExtend.RedRegValueConfigThird);
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);

                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);

                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);

                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }
            #region HighMode
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE));
            }
            #endregion

            return true;
        }

        /// <summary>
        ///     从芯片数据读取第三寄存器数据。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns>是否成功</returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            // The third-register parse does not read the advanced flag; only FromBytes and
            // FromBytesSecondReg do.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
                return false;

            int colorType = data[0];

            if (!ChipTypeHelper.IsDefined(colorType))
                return false;

            ChipType colorTypeValue = ChipTypeHelper.Parse(colorType.ToString());

            if (colorTypeValue != _configChipType)
                return false;

            ushort tempRedGain = 0;
            ushort tempGreenGain = 0;
            ushort tempBlueGain = 0;
            ushort tempVRedGain = 0;

            tempRedGain = (ushort)((data[4] << 8) + data[3]);
            tempGreenGain = (ushort)((data[6] << 8) + data[5]);
            tempBlueGain = (ushort)((data[8] << 8) + data[7]);
            tempVRedGain = (ushort)((data[10] << 8) + data[9]);

            

            // Bits 0 to 4 of each colour word. For example, a word of 0x1C43 gives 3.
            _chipExtend.RedProperty.FirstSweepBiasElimination = (byte)(tempRedGain & 0x1F);                                 //0-4 red
            _chipExtend.GreenProperty.FirstSweepBiasElimination = (byte)(tempGreenGain & 0x1F);
            _chipExtend.BlueProperty.FirstSweepBiasElimination = (byte)(tempBlueGain & 0x1F);
           

            
            // Bits 5 to 9. For 0x1C43, (0x1C43 & 0x03E0) >> 5 = 0x40 >> 5 = 2.
            _chipExtend.RedProperty.CrossCouplingOptimization = (byte)( ( tempRedGain & 0x3E0 ) >> 5 );       //5-9 red
            _chipExtend.GreenProperty.CrossCouplingOptimization = (byte)( ( tempGreenGain & 0x3E0 ) >> 5 );
            _chipExtend.BlueProperty.CrossCouplingOptimization = (byte)( ( tempBlueGain & 0x3E0 ) >> 5 );

            // Bits 10 to 14. For 0x1C43, (0x1C43 & 0x7C00) >> 10 = 0x1C00 >> 10 = 7. Bit 15
            // survives only in the raw word stored below.
            _chipExtend.RedProperty.TextGhostElimination = (byte)((tempRedGain & 0x7C00) >> 10);         //10-14 red
            _chipExtend.GreenProperty.TextGhostElimination = (byte)((tempGreenGain & 0x7C00) >> 10);
            _chipExtend.BlueProperty.TextGhostElimination = (byte)((tempBlueGain & 0x7C00) >> 10);

            // The raw words become the base for GetThridDataFormExtend, which replaces only the
            // three 5-bit fields and so keeps bit 15.
            _chipExtend.RedRegValueConfigThird = tempRedGain;
            _chipExtend.GreenRegValueConfigThird = tempGreenGain;
            _chipExtend.BlueRegValueConfigThird = tempBlueGain;
            _chipExtend.VRedRegValueConfigThird = tempVRedGain;

            return true;
        }

        /// <summary>
        /// 转换为芯片数据。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFourReg()
        {
            // Only three colour words are written, at bytes 3 to 8, and there is no HighMode step.
            // With the 11-byte length set by the parameterised constructor, bytes 9 and 10 stay
            // zero.
            byte[] data = new byte[DATA_LEN_FOUR_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regionRedGain = 0;

                // Normal mode merges FirstSweepElimination (bits 10 to 14), compensation 1 (bits 5
                // to 9) and compensation 3 (bits 0 to 4) into the stored word.
                regionRedGain = GetFourDataFormExtend(_chipExtend, ColorType.Red);

                data[3] = (byte)(regionRedGain);
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetFourDataFormExtend(_chipExtend, ColorType.Green);

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetFourDataFormExtend(_chipExtend, ColorType.Blue);

                data[7] = (byte)(regionRedGain);
                data[8] = (byte)(regionRedGain >> 8);
            }
            else  //暂时假设只有高级模式，且不再区分RGB，值相同
            {
                // Advanced mode sends the stored red, green and blue words unchanged.
                data[1] = 0xFF;
                data[2] = 0XFF;

                data[3] = (byte)(_chipExtend.RedRegValueConfigFour);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFour >> 8);

                data[5] = (byte)(_chipExtend.GreenRegValueConfigFour);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFour >> 8);

                data[7] = (byte)(_chipExtend.BlueRegValueConfigFour);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFour >> 8);
            }
            return data;
        }

        /// <summary>
        /// 获取芯片掩码。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns></returns>
        public override bool GetMaskFourReg(out byte[] data)
        {
            // Identical to ToBytesFourReg in both modes, so ORing the two returns the data block
            // unchanged.
            data = null;

            data = new byte[DATA_LEN_FOUR_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regionRedGain = 0;

                regionRedGain = GetFourDataFormExtend(_chipExtend, ColorType.Red);

                data[3] = (byte)(regionRedGain);
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetFourDataFormExtend(_chipExtend, ColorType.Green);

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetFourDataFormExtend(_chipExtend, ColorType.Blue);

                data[7] = (byte)(regionRedGain);
                data[8] = (byte)(regionRedGain >> 8);
            }
            else  //暂时假设只有高级模式，且不再区分RGB，值相同
            {
                data[1] = 0xFF;
                data[2] = 0XFF;

                data[3] = (byte)(_chipExtend.RedRegValueConfigFour);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFour >> 8);

                data[5] = (byte)(_chipExtend.GreenRegValueConfigFour);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFour >> 8);

                data[7] = (byte)(_chipExtend.BlueRegValueConfigFour);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFour >> 8);
            }

            return true;
        }

        /// <summary>
        ///     从芯片数据读取第四寄存器数据。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns>是否成功</returns>
        public override bool FromBytesFourReg(byte[] data)
        {
            // The length check uses DATA_LEN_FOUR_REG, which is 9 or 11 depending on the
            // constructor used. UpdateInfoByScanBoardData passes a block of that length.
            if (data == null || data.Length != DATA_LEN_FOUR_REG)
                return false;

            int colorType = data[0];

            if (!ChipTypeHelper.IsDefined(colorType))
                return false;

            ChipType colorTypeValue = ChipTypeHelper.Parse(colorType.ToString());

            if (colorTypeValue != _configChipType)
                return false;

            ushort tempRedGain = 0;
            ushort tempGreenGain = 0;
            ushort tempBlueGain = 0;
            ushort tempVRedGain = 0;

            // The fourth register carries no VRed word, so tempVRedGain stays 0 and
            // VRedRegValueConfigFour is set to zero.
            tempRedGain = (ushort)((data[4] << 8) + data[3]);
            tempGreenGain = (ushort)((data[6] << 8) + data[5]);
            tempBlueGain = (ushort)((data[8] << 8) + data[7]);

            _chipExtend.RedRegValueConfigFour = tempRedGain;
            _chipExtend.GreenRegValueConfigFour = tempGreenGain;
            _chipExtend.BlueRegValueConfigFour = tempBlueGain;
            _chipExtend.VRedRegValueConfigFour = tempVRedGain;

            // Bits 10 to 14; the shift binds before the mask. For example, a word of 0x2C41 gives
            // 0x0B = 11.
            _chipExtend.RedProperty.FirstSweepElimination = (byte)(tempRedGain >> 10 & 0x1F);
            _chipExtend.GreenProperty.FirstSweepElimination = (byte)(tempGreenGain >> 10 & 0x1F);
            _chipExtend.BlueProperty.FirstSweepElimination = (byte)(tempBlueGain >> 10 & 0x1F);

            // Bits 5 to 9. For 0x2C41, (0x2C41 >> 5) & 0x1F = 0x162 & 0x1F = 2.
            _chipExtend.RedProperty.AdvancedRLowAshColorCastCompensation1 = (byte)(tempRedGain >> 5 & 0X1F);
            _chipExtend.GreenProperty.AdvancedRLowAshColorCastCompensation1 = (byte)(tempGreenGain >> 5 & 0X1F);
            _chipExtend.BlueProperty.AdvancedRLowAshColorCastCompensation1 = (byte)(tempBlueGain >> 5 & 0X1F);

            // Bits 0 to 4. For 0x2C41 this gives 1. The three fields together leave only bit 15 to
            // the raw word.
            _chipExtend.RedProperty.AdvancedRLowAshColorCastCompensation3 = (byte)((tempRedGain) & 0x1f);
            _chipExtend.GreenProperty.AdvancedRLowAshColorCastCompensation3 = (byte)((tempGreenGain) & 0x1f);
            _chipExtend.BlueProperty.AdvancedRLowAshColorCastCompensation3 = (byte)((tempBlueGain) & 0x1f);

            return true;
        }

        /// <summary>
        /// 转换为芯片数据。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFiveReg()
        {
            // Fifth-register words hold UnderEliminateGhost in bits 0 to 4 and
            // DislodgeBadPointsGrade minus one in bits 5 to 7. The remaining bits come from the
            // stored word.
            byte[] data = new byte[DATA_LEN_FIVE_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regionRedGain = 0;

                regionRedGain = GetFiveDataFormExtend(_chipExtend, ColorType.Red);

                data[3] = (byte)(regionRedGain);
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetFiveDataFormExtend(_chipExtend, ColorType.Green);

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetFiveDataFormExtend(_chipExtend, ColorType.Blue);

                data[7] = (byte)(regionRedGain);
                data[8] = (byte)(regionRedGain >> 8);
            }
            else  
            {
                // Advanced mode sends the stored words unchanged. Only three colour words are
                // written, and there is no advanced-flag byte.
                data[1] = 0xFF;
                data[2] = 0XFF;

                data[3] = (byte)(_chipExtend.RedRegValueConfigFive);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFive >> 8);

                data[5] = (byte)(_chipExtend.GreenRegValueConfigFive);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFive >> 8);

                data[7] = (byte)(_chipExtend.BlueRegValueConfigFive);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFive >> 8);
            }
            return data;
        }
       
        /// <summary>
        /// 获取芯片掩码。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns></returns>
        public override bool GetMaskFiveReg(out byte[] data)
        {
            // The body equals ToBytesFiveReg, but this mask uses header bytes 0xE1 and 0x21
            // instead of 0xFF. UpdateScanBoardSendData copies from index 3, so the header never
            // reaches the scan-board buffer.
            data = null;

            data = new byte[DATA_LEN_FIVE_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xE1;
            data[2] = 0X21;

            if(!_chipExtend.IsAdvancedMode)
            {
                ushort regionRedGain = 0;

                regionRedGain = GetFiveDataFormExtend(_chipExtend, ColorType.Red);

                data[3] = (byte)(regionRedGain);
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetFiveDataFormExtend(_chipExtend, ColorType.Green);

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetFiveDataFormExtend(_chipExtend, ColorType.Blue);

                data[7] = (byte)(regionRedGain);
                data[8] = (byte)(regionRedGain >> 8);
            }
            else  //暂时假设只有高级模式，且不再区分RGB，值相同
            {
                data[1] = 0xE1;
                data[2] = 0X21;

                data[3] = (byte)(_chipExtend.RedRegValueConfigFive);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFive >> 8);

                data[5] = (byte)(_chipExtend.GreenRegValueConfigFive);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFive >> 8);

                data[7] = (byte)(_chipExtend.BlueRegValueConfigFive);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFive >> 8);
            }
            return true;
        }

       
       
        /// <summary>
        ///     从芯片数据读取第五寄存器数据。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns>是否成功</returns>
        public override bool FromBytesFiveReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_FIVE_REG)
                return false;

            int colorType = data[0];

            if (!ChipTypeHelper.IsDefined(colorType))
                return false;

            ChipType colorTypeValue = ChipTypeHelper.Parse(colorType.ToString());

            if (colorTypeValue != _configChipType)
                return false;

            ushort tempRedGain = 0;
            ushort tempGreenGain = 0;
            ushort tempBlueGain = 0;
            ushort tempVRedGain = 0;

            tempRedGain = (ushort)((data[4] << 8) + data[3]);
            tempGreenGain = (ushort)((data[6] << 8) + data[5]);
            tempBlueGain = (ushort)((data[8] << 8) + data[7]);

            // As with register four, there is no VRed word, and VRedRegValueConfigFive is set to
            // zero.
            _chipExtend.RedRegValueConfigFive = tempRedGain;
            _chipExtend.GreenRegValueConfigFive = tempGreenGain;
            _chipExtend.BlueRegValueConfigFive = tempBlueGain;
            _chipExtend.VRedRegValueConfigFive = tempVRedGain;

            // Bits 0 to 4 give a value from 0 to 31.
            _chipExtend.RedProperty.UnderEliminateGhost = (byte)(tempRedGain & 0x1F);
            _chipExtend.GreenProperty.UnderEliminateGhost = (byte)(tempGreenGain & 0x1F);
            _chipExtend.BlueProperty.UnderEliminateGhost = (byte)(tempBlueGain & 0x1F);

            // Bits 5 to 7 hold the grade minus one, so one is added back. For example, 0x40 gives
            // (2 + 1) & 7 = 3. A stored 7 gives (7 + 1) & 7 = 0, so only stored values 0 to 6 map
            // to grades 1 to 7.
            _chipExtend.RedProperty.DislodgeBadPointsGrade = (byte)(((tempRedGain >> 5) + 1) & 0x7);
            _chipExtend.GreenProperty.DislodgeBadPointsGrade = (byte)(((tempGreenGain >> 5) + 1) & 0x7);
            _chipExtend.BlueProperty.DislodgeBadPointsGrade = (byte)(((tempBlueGain >> 5) + 1) & 0x7);

            return true;
        }

        /// <summary>
        /// 转换为芯片数据。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSixReg()
        {
            // Sixth-register words hold GradientCompensation in bits 1 and 2 and
            // GradientCompensationOne in bits 3 to 6. Bit 0 and bits 7 to 15 are kept from the
            // stored word.
            byte[] data = new byte[DATA_LEN_SIX_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regionRedGain = 0;

                regionRedGain = GetSixDataFormExtend(_chipExtend, ColorType.Red);

                data[3] = (byte)(regionRedGain);
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetSixDataFormExtend(_chipExtend, ColorType.Green);

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetSixDataFormExtend(_chipExtend, ColorType.Blue);

                data[7] = (byte)(regionRedGain);
                data[8] = (byte)(regionRedGain >> 8);
            }
            else  //暂时假设只有高级模式，且不再区分RGB，值相同
            {
                // Advanced mode sends the stored words unchanged, again without a VRed word or a
                // flag byte.
                data[3] = (byte)(_chipExtend.RedRegValueConfigSix);
                data[4] = (byte)(_chipExtend.RedRegValueConfigSix >> 8);

                data[5] = (byte)(_chipExtend.GreenRegValueConfigSix);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSix >> 8);

                data[7] = (byte)(_chipExtend.BlueRegValueConfigSix);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSix >> 8);
            }
            return data;
        }

        /// <summary>
        /// 获取芯片掩码。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns></returns>
        public override bool GetMaskSixReg(out byte[] data)
        {
            // Identical to ToBytesSixReg, so the OR in UpdateScanBoardSendData changes nothing.
            data = null;

            data = new byte[DATA_LEN_SIX_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regionRedGain = 0;

                regionRedGain = GetSixDataFormExtend(_chipExtend, ColorType.Red);

                data[3] = (byte)(regionRedGain );
                data[4] = (byte)(regionRedGain >> 8);

                regionRedGain = GetSixDataFormExtend(_chipExtend, ColorType.Green);

                data[5] = (byte)(regionRedGain);
                data[6] = (byte)(regionRedGain >> 8);

                regionRedGain = GetSixDataFormExtend(_chipExtend, ColorType.Blue);

                data[7] = (byte)(regionRedGain );
                data[8] = (byte)(regionRedGain >> 8);
            }
            else  //暂时假设只有高级模式，且不再区分RGB，值相同
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigSix);
                data[4] = (byte)(_chipExtend.RedRegValueConfigSix >> 8);

                data[5] = (byte)(_chipExtend.GreenRegValueConfigSix);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSix >> 8);

                data[7] = (byte)(_chipExtend.BlueRegValueConfigSix);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSix >> 8);
            }
            return true;
        }

        /// <summary>
        ///     从芯片数据读取第六寄存器数据。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns>是否成功</returns>
        public override bool FromBytesSixReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_SIX_REG)
                return false;

            int colorType = data[0];

            if (!ChipTypeHelper.IsDefined(colorType))
                return false;

            ChipType colorTypeValue = ChipTypeHelper.Parse(colorType.ToString());
            if (colorTypeValue != _configChipType)
                return false;

            ushort tempRedGain = 0;
            ushort tempGreenGain = 0;
            ushort tempBlueGain = 0;
            ushort tempVRedGain = 0;

            tempRedGain = (ushort)((data[4] << 8) + data[3]);
            tempGreenGain = (ushort)((data[6] << 8) + data[5]);
            tempBlueGain = (ushort)((data[8] << 8) + data[7]);

            // The raw words become the base that GetSixDataFormExtend patches, so bits outside 1
            // to 6 are kept on the next write.
            _chipExtend.RedRegValueConfigSix = tempRedGain;
            _chipExtend.GreenRegValueConfigSix = tempGreenGain;
            _chipExtend.BlueRegValueConfigSix = tempBlueGain;
            _chipExtend.VRedRegValueConfigSix = tempVRedGain;

            // Bits 1 and 2 give 0 to 3. For example, a word of 0x35 gives (0x35 & 0x6) >> 1 = 2.
            _chipExtend.RedProperty.GradientCompensation = (byte)((tempRedGain & 0x6) >> 1);
            _chipExtend.GreenProperty.GradientCompensation = (byte)((tempGreenGain & 0x6 )>> 1);
            _chipExtend.BlueProperty.GradientCompensation = (byte)((tempBlueGain & 0x6) >> 1);
            // Bits 3 to 6 give 0 to 15. For 0x35, (0x35 & 0x78) >> 3 = 0x30 >> 3 = 6.
            _chipExtend.RedProperty.GradientCompensationOne = (byte)((tempRedGain & 0x78) >> 3);
            _chipExtend.GreenProperty.GradientCompensationOne = (byte)((tempGreenGain & 0x78) >> 3);
            _chipExtend.BlueProperty.GradientCompensationOne = (byte)((tempBlueGain & 0x78) >> 3);

            return true;
        }

        /// <summary>
        /// 转换为芯片数据。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSpecialReg()
        {
            // Sends the stored red, green and blue words with no per-field assembly in either
            // mode. Byte 9 gets only the advanced flag in bit 0, and byte 10 stays zero. Both
            // constructors set the length to 11, which covers index 10.
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0XFF;

            data[3] = (byte)(_chipExtend.RedRegValueConfigSpecial);
            data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);

            data[5] = (byte)(_chipExtend.GreenRegValueConfigSpecial);
            data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);

            data[7] = (byte)(_chipExtend.BlueRegValueConfigSpecial);
            data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);

            #region HighMode
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE));
            }
            #endregion
            return data;
        }

        /// <summary>
        /// 获取芯片掩码。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns></returns>
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            // The mask is the data block itself, so ORing the two in a caller reproduces the data
            // unchanged.
            data = ToBytesSpecialReg();

            return true;
        }

        /// <summary>
        ///     从芯片数据读取特殊寄存器数据。
        /// </summary>
        /// <param name="data">芯片数据</param>
        /// <returns>是否成功</returns>
        public override bool FromBytesSpecialReg(byte[] data)
        {
            // The same guard checks as the other parsers apply, here against DATA_LEN_SPECIAL_REG.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
                return false;

            int colorType = data[0];

            if (!ChipTypeHelper.IsDefined(colorType))
                return false;

            ChipType colorTypeValue = ChipTypeHelper.Parse(colorType.ToString());

            if (colorTypeValue != _configChipType)
                return false;

            ushort tempRedGain = 0;
            ushort tempGreenGain = 0;
            ushort tempBlueGain = 0;
            ushort tempVRedGain = 0;

            tempRedGain = (ushort)((data[4] << 8) + data[3]);
            tempGreenGain = (ushort)((data[6] << 8) + data[5]);
            tempBlueGain = (ushort)((data[8] << 8) + data[7]);
            tempVRedGain = (ushort)((data[10] << 8) + data[9]);

            // The raw words are kept whole, with no fields decoded, for ToBytesSpecialReg to send
            // back.
            _chipExtend.RedRegValueConfigSpecial = tempRedGain;
            _chipExtend.GreenRegValueConfigSpecial = tempGreenGain;
            _chipExtend.BlueRegValueConfigSpecial = tempBlueGain;
            _chipExtend.VRedRegValueConfigThird = tempVRedGain;
            return true;
        }

        /// <summary>
        ///从第一寄存器获取低灰横纹消除属性
        /// </summary>
        /// <param name="data"></param>
        /// <param name="boolarray"></param>
        private void GetExtendFromFirstData(byte[] data ,out bool[] boolarray)
        {
            // Reads bit 14 of the red, green and blue words (bytes 3 to 8); the data array must
            // hold at least 9 bytes. The caller's array is replaced by a new six-element one in
            // which only indices 3 to 5 are set, for red, green and blue; indices 0 to 2 stay
            // false.
            bool tempBoolRedCompensation = true;
            bool tempBoolGreenCompensation = true;
            bool tempBoolBuleCompensation = true;

            ushort tempFirstRedGain = 0;
            ushort tempFirstGreenGain = 0;
            ushort tempFirstBlueGain = 0;

            tempFirstRedGain = (ushort)((data[4] << 8) + data[3]);
            tempFirstGreenGain = (ushort)((data[6] << 8) + data[5]);
            tempFirstBlueGain = (ushort)((data[8] << 8) + data[7]);

            if ((tempFirstRedGain & 0x4000) == 0)
            {
                tempBoolRedCompensation = false;
            }
            else
                    tempBoolRedCompensation = true;

            if ((tempFirstGreenGain & 0x4000) == 0)
            {
                tempBoolGreenCompensation = false;
            }
            else
                tempBoolGreenCompensation = true;

            if ((tempFirstBlueGain & 0x4000) == 0)
            {
                tempBoolBuleCompensation = false;
            }
            else
                tempBoolBuleCompensation = true;

            // Because the out parameter is assigned a new array, any values the caller put in its
            // own array are discarded.
            boolarray = new bool[6];
            boolarray[3] = tempBoolRedCompensation;
            boolarray[4] = tempBoolGreenCompensation;
            boolarray[5] = tempBoolBuleCompensation;

        }

        /// <summary>
        ///从相关属性获取第一寄存器数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetDataFromExtend(Chip5253BRGBExtendPropety extend, ColorType colorType)
        {

            // Builds the normal-mode mask word for the first register. It sets the scan type, bit
            // 13, bit 6 and, per colour, bits 14 and 15, and leaves gain bits 0 to 5 at zero. For
            // example, scan type 16 with FailureLEDElimination and GCLK on gives 0x2F40 before the
            // colour step.
            ushort tempReg = 0x0000;
            ushort tempScanType = (ushort)((ushort)_scanType-1);
            // Scan type goes into bits 8-12 as _scanType − 1, matching ToBytes.
            tempReg = (ushort)((tempReg & 0xE0FF) | (tempScanType << 8));

            if (extend.FailureLEDElimination)
                tempReg = (ushort)(0x2000 | tempReg);
            else
                tempReg = (ushort)(0xDFFF & tempReg);

            if (extend.EnGCLKMutiRate)
                tempReg = (ushort)(0x0040 | tempReg);
            else
                tempReg = (ushort)(0xFFBF & tempReg);//GCLK匹配分组倍数刷新

            switch (colorType)
            {
                case ColorType.Red:
                    // Bit 15 is the per-colour LowAshEnhanceUniformity flag. FromBytes reads it
                    // only from the red word and applies it to all three colours.
                    if (extend.RedProperty.LowAshEnhanceUniformity)
                        tempReg = (ushort)(0x8000 | tempReg);
                    else
                        tempReg = (ushort)(0x7FFF & tempReg);
                    if (extend.RedProperty.GrayHorizontalStripesEliminateLow)
                        tempReg = (ushort)(0x4000 | tempReg);
                    else
                        tempReg = (ushort)(0xBFFF & tempReg);
                    break;
                case ColorType.Green:
                    if (extend.GreenProperty.LowAshEnhanceUniformity)
                        tempReg = (ushort)(0x8000 | tempReg);
                    else
                        tempReg = (ushort)(0x7FFF & tempReg);
                    if (extend.GreenProperty.GrayHorizontalStripesEliminateLow)
                        tempReg = (ushort)(0x4000 | tempReg);
                    else
                        tempReg = (ushort)(0xBFFF & tempReg);
                    break;
                case ColorType.Blue:
                    if (extend.BlueProperty.LowAshEnhanceUniformity)
                        tempReg = (ushort)(0x8000 | tempReg);
                    else
                        tempReg = (ushort)(0x7FFF & tempReg);
                    if (extend.BlueProperty.GrayHorizontalStripesEliminateLow)
                        tempReg = (ushort)(0x4000 | tempReg);
                    else
                        tempReg = (ushort)(0xBFFF & tempReg);
                    break;
                case ColorType.VRed:

                    // For VRed, advanced mode sets bit 0 and keeps the rest. Otherwise & 0x00FE
                    // clears the whole high byte and bit 0: the 0x2F40 example becomes 0x0040.
                    if (extend.IsAdvancedMode)
                        tempReg = (ushort)(0x0001 | tempReg);
                    else
                        tempReg = (ushort)(0x00FE & tempReg);
                    break;
            }

            return tempReg;
        }

        /// <summary>
        ///从相关属性获取第二寄存器数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetSecondDataFormExtend(Chip5253BRGBExtendPropety extend, ColorType colorType)
        {
            // The second-register word is built in order: the part-number bit, then bits 1 to 4,
            // then bits 11 to 13. Each field is cleared before it is filled. The VRed colour gets
            // only the part-number bit.
            ushort tempReg = 0x0000;

            // The subtraction binds before & 0x1. For example, PartNumPerRef 2 gives 0x0400, and 1
            // or 3 gives 0.
            tempReg = (ushort)(((ushort)(PartNumPerRef - 1 & 0x1)) << 10);
            tempReg = (ushort)(tempReg & 0XFFE1);

            switch (colorType)
            {
                case ColorType.Red:
                    // The value is shifted into bits 1 to 4 and masked with 0x1E, so only its low
                    // 4 bits are used. For example, 11 gives 0x16.
                    tempReg = (ushort)(tempReg | (ushort)(extend.RedProperty.LowAshColorCastCompensation << 1 & 0x1E));
                    break;
                case ColorType.Green:
                    tempReg = (ushort)(tempReg | (ushort)(extend.GreenProperty.LowAshColorCastCompensation << 1 & 0x1E));
                    break;
                case ColorType.Blue:
                    tempReg = (ushort)(tempReg | (ushort)(extend.BlueProperty.LowAshColorCastCompensation << 1 & 0x1E));
                    break;
            }

            // 0xC7FF clears bits 11 to 13 before compensation 2 is ORed in.
            tempReg =(ushort)(tempReg & 0XC7FF);
            switch (colorType)
            {
                case ColorType.Red:
                    // This value is not masked, so it is expected to be 0 to 7 to stay in bits 11
                    // to 13. For example, 1 gives 0x0800, and with the two values above the word
                    // is 0x0C16, which FromBytesSecondReg decodes back to 11, part count 2 and 1.
                    tempReg = (ushort)(tempReg | (ushort)(extend.RedProperty.AdvancedRLowAshColorCastCompensation2 << 11));
                    break;
                case ColorType.Green:
                    tempReg = (ushort)(tempReg | (ushort)(extend.GreenProperty.AdvancedRLowAshColorCastCompensation2 << 11));
                    break;
                case ColorType.Blue:
                    tempReg = (ushort)(tempReg | (ushort)(extend.BlueProperty.AdvancedRLowAshColorCastCompensation2 << 11));
                    break;
            }

            return tempReg;
        }

        /// <summary>
        /// 从芯片数据获取扩展属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] GetExtendFormSecondData(byte[] data)
        {
            // Returns a six-element array starting all at 1. Indices 0 to 2 are overwritten with
            // bits 1 to 4 of the red, green and blue words, and indices 3 to 5 keep the value 1.
            // The data array must hold at least 11 bytes.
            byte[] ret = new byte[6];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = 1;
            }

            ushort data2RedReg, data2GreenReg, data2BlueReg, data2VRedReg;
            data2RedReg = 0x0;
            data2GreenReg = 0x0;
            data2BlueReg = 0x0;
            data2VRedReg = 0x0;

            data2RedReg = (ushort)((data[4] << 8) + data[3]);
            data2GreenReg = (ushort)((data[6] << 8) + data[5]);
            data2BlueReg = (ushort)((data[8] << 8) + data[7]);
            data2VRedReg = (ushort)((data[10] << 8) + data[9]);   //尚未使用


            ret[0] = (byte)((data2RedReg & 0x001E) >> 1);                  //1-4位
            ret[1] = (byte)((data2GreenReg & 0x001E) >> 1);
            ret[2] = (byte)((data2BlueReg & 0x001E) >> 1);
            
            return ret;
        }

        /// <summary>
        ///从相关属性获取第三寄存器数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetThridDataFormExtend(Chip5253BRGBExtendPropety extend, ColorType colorType)
        {
            // Starts each colour from its stored third-register word so that bit 15 is kept. Then
            // it replaces bits 0 to 4, 5 to 9 and 10 to 14 from the properties. Any other colour,
            // including VRed, returns 0.
            ushort tempReg = 0x0000;
            switch (colorType)
            {
                case ColorType.Red:
                    tempReg = _chipExtend.RedRegValueConfigThird;
                    // Each field is cleared by its mask before the property is ORed in. The values
                    // are not masked, so each is expected to be 0 to 31. For example, a stored
                    // 0x8000 with 3, 2 and 7 gives 0x8000 | 0x03 | 0x40 | 0x1C00 = 0x9C43.
                    tempReg = (ushort)((tempReg & 0xFFE0) | extend.RedProperty.FirstSweepBiasElimination);
                    tempReg = (ushort)((tempReg & 0XFC1F) | extend.RedProperty.CrossCouplingOptimization << 5);
                    tempReg = (ushort)((tempReg & 0X83FF) | extend.RedProperty.TextGhostElimination << 10);
                    break;
                case ColorType.Green:
                    tempReg = _chipExtend.GreenRegValueConfigThird;
                    tempReg = (ushort)((tempReg & 0xFFE0) | extend.GreenProperty.FirstSweepBiasElimination);
                    tempReg = (ushort)((tempReg & 0XFC1F) | extend.GreenProperty.CrossCouplingOptimization << 5);
                    tempReg = (ushort)((tempReg & 0X83FF) | extend.GreenProperty.TextGhostElimination << 10);
                    break;
                case ColorType.Blue:
                    tempReg = _chipExtend.BlueRegValueConfigThird;
                    tempReg = (ushort)((tempReg & 0xFFE0) | extend.BlueProperty.FirstSweepBiasElimination);
                    tempReg = (ushort)((tempReg & 0XFC1F) | extend.BlueProperty.CrossCouplingOptimization << 5);
                    tempReg = (ushort)((tempReg & 0X83FF) | extend.BlueProperty.TextGhostElimination << 10);
                    break;
            }
            return tempReg;
        }

        /// <summary>
        ///从相关属性获取第四寄存器数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetFourDataFormExtend(Chip5253BRGBExtendPropety extend, ColorType colorType)
        {
            // The 0x7FFF start value is returned only for a colour without a case. The register
            // writers call this method only for red, green and blue.
            ushort tempReg = 0x7FFF;
            switch (colorType)
            {
                case ColorType.Red:
                    tempReg = _chipExtend.RedRegValueConfigFour;
                    // 0x83FF keeps bit 15 and bits 0 to 9, and then FirstSweepElimination fills
                    // bits 10 to 14. The value is expected to be 0 to 31.
                    tempReg = (ushort)((tempReg & 0X83FF) | extend.RedProperty.FirstSweepElimination << 10);
                    break;
                case ColorType.Green:
                    tempReg = _chipExtend.GreenRegValueConfigFour;
                    tempReg = (ushort)((tempReg & 0X83FF) | extend.GreenProperty.FirstSweepElimination << 10);
                    break;
                case ColorType.Blue:
                    tempReg = _chipExtend.BlueRegValueConfigFour;
                    tempReg = (ushort)((tempReg & 0X83FF) | extend.BlueProperty.FirstSweepElimination << 10);
                    break;
            }
            switch (colorType)
            {
                case ColorType.Red:
                    // 0xFC1F clears bits 5 to 9 for compensation 1. For example, a stored 0x8000
                    // with FirstSweepElimination 11, compensation 1 of 2 and compensation 3 of 1
                    // gives 0xAC41.
                    tempReg = (ushort)((tempReg & 0XFC1F) | extend.RedProperty.AdvancedRLowAshColorCastCompensation1 << 5);
                    break;
                case ColorType.Green:
                    tempReg = (ushort)((tempReg & 0XFC1F) | extend.GreenProperty.AdvancedRLowAshColorCastCompensation1 << 5);
                    break;
                case ColorType.Blue:
                    tempReg = (ushort)((tempReg & 0XFC1F) | extend.BlueProperty.AdvancedRLowAshColorCastCompensation1 << 5);
                    break;
            }
            switch (colorType)
            {
                case ColorType.Red:
                    // 0xFFE0 clears bits 0 to 4 for compensation 3, the last of the three fields
                    // in this word.
                    tempReg = (ushort)((tempReg & 0XFFE0) | extend.RedProperty.AdvancedRLowAshColorCastCompensation3);
                    break;
                case ColorType.Green:
                    tempReg = (ushort)((tempReg & 0XFFE0) | extend.GreenProperty.AdvancedRLowAshColorCastCompensation3);
                    break;
                case ColorType.Blue:
                    tempReg = (ushort)((tempReg & 0XFFE0) | extend.BlueProperty.AdvancedRLowAshColorCastCompensation3);
                    break;
            }

            return tempReg;
        }

        /// <summary>
        ///从相关属性获取第五寄存器数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetFiveDataFormExtend(Chip5253BRGBExtendPropety extend, ColorType colorType)
        {
             // Starts from the stored fifth-register word and replaces bits 0 to 4 with
             // UnderEliminateGhost, which is expected to be 0 to 31. Any colour without a case
             // keeps 0x001F before the grade step.
             ushort tempReg = 0x001F;
            switch (colorType)
            {
                case ColorType.Red:
                    tempReg = _chipExtend.RedRegValueConfigFive;
                    tempReg = (ushort)((tempReg & 0xFFE0) | extend.RedProperty.UnderEliminateGhost);
                    break;
                case ColorType.Green:
                    tempReg = _chipExtend.GreenRegValueConfigFive;
                    tempReg = (ushort)((tempReg & 0xFFE0) | extend.GreenProperty.UnderEliminateGhost);
                    break;
                case ColorType.Blue:
                    tempReg = _chipExtend.BlueRegValueConfigFive;
                    tempReg = (ushort)((tempReg & 0xFFE0) | extend.BlueProperty.UnderEliminateGhost);
                    break;
            }
            // 0xFF1F clears bits 5 to 7 before the grade is written.
            tempReg = (ushort)(tempReg & 0XFF1F);
            switch (colorType)
            {
                case ColorType.Red:
                    // The grade is stored minus one and masked to bits 5 to 7. For example, grade
                    // 3 gives 2 << 5 = 0x40. Grade 0 gives −32 & 0xE0 = 0xE0, which
                    // FromBytesFiveReg reads back as 0.
                    tempReg = (ushort)(tempReg | ((extend.RedProperty.DislodgeBadPointsGrade - 1) << 5 & 0xE0));
                    break;
                case ColorType.Green:
                    tempReg = (ushort)(tempReg | ((extend.GreenProperty.DislodgeBadPointsGrade - 1) << 5 & 0xE0));
                    break;
                case ColorType.Blue:
                    tempReg = (ushort)(tempReg | ((extend.BlueProperty.DislodgeBadPointsGrade - 1) << 5 & 0xE0));
                    break;

            }
          return tempReg;
        }
        /// <summary>
        ///从相关属性获取第六寄存器数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetSixDataFormExtend(Chip5253BRGBExtendPropety extend, ColorType colorType)
        {

            // Uses an int while merging and casts back at the end. 0xFFF9 clears bits 1 and 2, and
            // 0xFF87 clears bits 3 to 6. The properties are masked to 2 and 4 bits first, so no
            // other bits change. For example, a stored 0 with values 2 and 6 gives 0x34.
            int tempReg = 0x0000;
            switch (colorType)
            {
                case ColorType.Red:
                    tempReg = _chipExtend.RedRegValueConfigSix;
                    tempReg = (ushort)((tempReg & 0xfff9) | (extend.RedProperty.GradientCompensation & 0x3) << 1);
                    tempReg = (ushort)((tempReg & 0xff87) | (extend.RedProperty.GradientCompensationOne & 0xf) << 3);
                    break;
                case ColorType.Green:
                    tempReg = _chipExtend.GreenRegValueConfigSix;
                    tempReg = (ushort)((tempReg & 0xfff9) | (extend.GreenProperty.GradientCompensation & 0x3) << 1);
                    tempReg = (ushort)((tempReg & 0xff87) | (extend.GreenProperty.GradientCompensationOne & 0xf) << 3);
                    break;
                case ColorType.Blue:
                    tempReg = _chipExtend.BlueRegValueConfigSix;
                    tempReg = (ushort)((tempReg & 0xfff9) | (extend.BlueProperty.GradientCompensation & 0x3) << 1);
                    tempReg = (ushort)((tempReg & 0xff87) | (extend.BlueProperty.GradientCompensationOne & 0xf) << 3);
                    break;
            }
            return (ushort)tempReg;
        }

        /// <summary>
        /// 从芯片数据获取扩展属性
        /// </summary>
        /// <param name="data"></param>
        /// <param name="rUnderEliminateGhostingEnhancedMode"></param>
        /// <param name="gUnderEliminateGhostingEnhancedMode"></param>
        /// <param name="bUnderEliminateGhostingEnhancedMode"></param>
        /// <returns></returns>
        private byte[] GetExtendFormSixData(byte[] data, out bool rUnderEliminateGhostingEnhancedMode, out bool gUnderEliminateGhostingEnhancedMode, out bool bUnderEliminateGhostingEnhancedMode)
        {

            // Reads the red, green and blue words from bytes 3 to 8. It returns the low 4 bits of
            // each at indices 0 to 2 and bits 8 to 11 at indices 3 to 5. Each out flag is set from
            // bit 15 of its colour's word.
            int tempBoostRegReg = 0;
            int tempGreenGamMatReg = 0;
            int tempBlueGammaMat = 0;

            rUnderEliminateGhostingEnhancedMode = false;
            gUnderEliminateGhostingEnhancedMode = false;
            bUnderEliminateGhostingEnhancedMode = false;

            tempBoostRegReg = data[3];
            tempBoostRegReg += data[4] << 8;

            tempGreenGamMatReg = data[5];
            tempGreenGamMatReg += data[6] << 8;

            tempBlueGammaMat = data[7];
            tempBlueGammaMat += data[8] << 8;

            byte[] ret = new byte[6];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = 1;
            }


            ret[0] = (byte)((tempBoostRegReg ) & 0xf);
            ret[1] = (byte)((tempGreenGamMatReg ) & 0xf);
            ret[2] = (byte)(( tempBlueGammaMat ) & 0xf);

            ret[3] = (byte)((tempBoostRegReg >>8) & 0xf);
            ret[4] = (byte)((tempGreenGamMatReg >> 8) & 0xf);
            ret[5] = (byte)((tempBlueGammaMat >> 8) & 0xf);

            if ((tempBoostRegReg & 0x8000) == 0)
            {
                rUnderEliminateGhostingEnhancedMode = false;
            }
            else
                rUnderEliminateGhostingEnhancedMode = true;

            if ((tempGreenGamMatReg & 0x8000) == 0)
            {
                gUnderEliminateGhostingEnhancedMode = false;
            }
            else
                gUnderEliminateGhostingEnhancedMode = true;

            if ((tempBlueGammaMat & 0x8000) == 0)
            {
                bUnderEliminateGhostingEnhancedMode = false;
            }
            else
                bUnderEliminateGhostingEnhancedMode = true;


            return ret;
        }

        /// <summary>
        ///从相关属性获取第七寄存器数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetSevenDataFormExtend(Chip5253BRGBExtendPropety extend, ColorType colorType)
        {
            ushort tempReg = 0x0000;

            return tempReg;
        }

        /// <summary>
        /// Neither array argument is read. The part count is set from the inherited MutiRate
        /// through MutiRateToPartNum, so codes 0 to 3 give 1 to 4 and anything larger gives 1. The
        /// method always returns true.
        /// </summary>
        public override bool FormMultiParseData(byte[] firstReg,byte[] secondReg)
        {
            PartNumPerRef = MutiRateToPartNum(MutiRate);
            return true;
        }

        /// <summary>
        ///     设置芯片类型。
        /// </summary>
        public override void SetConfigChipType()
        {
            // This value becomes byte 0 of every block written here, and every FromBytes method
            // rejects a block whose byte 0 differs from it.
            _configChipType = ChipType.Chip_MBI5253B;
        }

        /// <summary>
        /// 更新扫描板发送数据
        /// </summary>
        /// <param name="data"></param>
        public void UpdateScanBoardSendData(ref byte[] data)
        {
            //第一寄存器
            byte[] RegereceData = this.ToBytes();
            // GetMask runs after ToBytes, and in normal mode it also copies red's
            // LowAshEnhanceUniformity to green and blue. That flag is the source of bit 15 in all
            // three words once they are ORed.
            byte[] RegMask = null;
            this.GetMask(out RegMask);

            // The OR keeps every bit set in either block. The gain bits come from ToBytes, bit 15
            // from the mask, and the header becomes 0xFF, 0xFF.
            RegereceData = MakeToBytesAndMask(RegereceData, RegMask);

            byte[] Regsecond = this.ToBytesSecondReg();
            byte[] RegMaskSecond = null;
            this.GetMaskSecondReg(out RegMaskSecond);

            Regsecond = MakeToBytesAndMask(Regsecond, RegMaskSecond);

            byte[] RegThird = this.ToBytesThirdReg();
            byte[] RegMaskThird = null;
            this.GetMaskThirdReg(out RegMaskThird);

            RegThird = MakeToBytesAndMask(RegThird, RegMaskThird);

            // The 3-byte header of each block is dropped and only the colour words are copied. The
            // first register goes to offset 141, the second to 234 and the third to 113, 8 bytes
            // each. data must hold at least 356 bytes.
            Array.Copy(RegereceData, 3, data, 141, RegereceData.Length - 3);
            Array.Copy(Regsecond, 3, data, 234, Regsecond.Length - 3);
            Array.Copy(RegThird, 3, data, 113, RegThird.Length - 3);
            //其他寄存器
            byte[] RegFour = this.ToBytesFourReg();
            byte[] RegFourMask = null;
            this.GetMaskFourReg(out RegFourMask);
            RegFour = MakeToBytesAndMask(RegFour, RegFourMask);

            byte[] Regfive = this.ToBytesFiveReg();
            byte[] RegfiveMask = null;
            this.GetMaskFiveReg(out RegfiveMask);

            Regfive = MakeToBytesAndMask(Regfive, RegfiveMask);

            byte[] Regsix = this.ToBytesSixReg();
            byte[] Regsixmask = null;
            this.GetMaskSixReg(out Regsixmask);
            Regsix = MakeToBytesAndMask(Regsix, Regsixmask);

            // Registers four to six copy their three words, 6 bytes each, to 338, 344 and 350
            // whatever the register length. Those ranges sit back to back without overlap, and
            // the last one ends at index 355.
            Array.Copy(RegFour, 3, data, 338, 6);
            Array.Copy(Regfive, 3, data, 344, 6);
            Array.Copy(Regsix, 3, data, 350, 6);
        }

        /// <summary>
        /// 根据扫描板数据更新属性内容
        /// </summary>
        /// <param name="data"></param>
        public void UpdateInfoByScanBoardData(byte[] data)
        {
            //第一寄存器
            byte[] RegereceData = new byte[11];
            // Each block is rebuilt in the order FromBytes, second, third, then four to six. None
            // of the boolean results are checked, so a failed parse leaves its fields as they
            // were, or partly updated in FromBytes. These 11-byte buffers pass the length checks
            // only while DATA_LEN_THIRD_REG is 11.
            RegereceData[0] = (byte)_configChipType;
            // Only the 8 word bytes are copied into a fresh 11-byte buffer. Byte 0 carries this
            // config's chip type, which the parse checks; bytes 1 to 2 stay zero.
            Array.Copy(data, 141, RegereceData, 3, 8);
            this.FromBytes(RegereceData);

            byte[] Regsecond = new byte[11];
            Regsecond[0] = (byte)_configChipType;
            Array.Copy(data, 234, Regsecond, 3, 8);
            // This parse runs after FromBytes and re-reads the advanced flag from the same byte
            // position, so its result replaces the one FromBytes set.
            this.FromBytesSecondReg(Regsecond);

            byte[] RegThird = new byte[11];
            RegThird[0] = (byte)_configChipType;
            Array.Copy(data, 113, RegThird, 3, 8);
            // The third-register parse decodes its three 5-bit fields per colour and keeps the raw
            // words. It does not touch the advanced flag.
            this.FromBytesThirdReg(RegThird);
            //其他寄存器
           

            byte[] RegFour = new byte[DATA_LEN_FOUR_REG];
            RegFour[0] = (byte)_configChipType;
            // Registers four to six are rebuilt as blocks of their DATA_LEN, so they parse with
            // either constructor.
            Array.Copy(data, 338, RegFour, 3, 6);
            // Registers four to six parse only their red, green and blue words and set each VRed
            // stored value to zero.
            this.FromBytesFourReg(RegFour);

            byte[] Regfive = new byte[DATA_LEN_FIVE_REG];
            Regfive[0] = (byte)_configChipType;
            Array.Copy(data, 344, Regfive, 3, 6);
            this.FromBytesFiveReg(Regfive);

            byte[] Regsix = new byte[DATA_LEN_SIX_REG];
            Regsix[0] = (byte)_configChipType;
            Array.Copy(data, 350, Regsix, 3, 6);
            this.FromBytesSixReg(Regsix);
        }

        /// <summary>
        /// 使寄存器数组数据与掩码操作
        /// </summary>
        /// <param name="groupData"></param>
        /// <param name="groupMask"></param>
        /// <returns></returns>
        private byte[] MakeToBytesAndMask(byte[] groupData, byte[] groupMask)
        {
            // The result is as long as groupData, so groupMask must be at least that long or the
            // indexing fails. Each output byte is the OR of the two inputs; for example, 0x3F |
            // 0xFF = 0xFF.
            int length = groupData.Length;
            byte[] ret = new byte[length];

            for (int i = 0; i < length; i++)
            {
                ret[i] = (byte)(groupData[i] | groupMask[i]);
            }

            return ret;
        }

        /// <summary>
        /// 获得芯片寄存器数据。
        /// </summary>
        /// <returns>芯片寄存器数据</returns>
        public override byte[] GetCurrentGainReg()
        {
            // Returns a freshly built first-register block, without its mask applied.
            return ToBytes();
        }

        /// <summary>
        ///     颜色类型。
        /// </summary>
        protected enum ColorType
        {
            /// <summary>
            /// The values give the order of the four words in a block: red at bytes 3 and 4, green
            /// at 5 and 6, blue at 7 and 8, and VRed at 9 and 10. Registers four to six use only
            /// the first three.
            /// </summary>
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3,
        }
    }
}
