/*
 * Converts MBI5051-B chip settings to and from register frames. In each frame, byte 0 is the chip
 * type and bytes 3 to 10 hold four little-endian 16-bit words for red, green, blue and VRed. The
 * ToBytes and GetMask families build the first, second and third register frames, and the
 * FromBytes family parses them back. In advanced mode the stored raw words are sent as they are.
 * Otherwise the words are packed from the gains, the scan type (ds), the multi-line rate derived
 * from PartNumPerRef, and the per-color elimination settings held in _chipExtend. Order matters
 * when parsing: FromBytes must run before FromBytesSecondReg, because EliminateAfterLow takes bit
 * 3 from the first register and bits 0 to 2 from the second. The multi-line rate is also split
 * across both registers.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Overrides the MBI5052 register builders and parsers for MBI5051-B. ds, the gains,
    /// PartNumPerRef, the flags and the frame-length constants are inherited from the base class.
    /// </summary>
    public class ChipMBI5051BRegistorConifg : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// 获取芯片扩展属性
        /// </summary>
        public Chip5051BRGBVExtendPropey ChipExtend
        {
            // Returns the live internal instance, so edits made through the getter change what
            // every builder emits afterwards.
            get { return _chipExtend; }
            set
            {
                // Copies into the existing instance instead of replacing the reference, so
                // _chipExtend keeps the same identity for the object's lifetime.
                value.CopyTo(_chipExtend);
            }
        }

        #region Field
        /// <summary>
        /// Created by the field initializer, so it exists before either constructor body runs and
        /// before the setter copies into it. Every builder and parser reads or writes it.
        /// </summary>
        private Chip5051BRGBVExtendPropey _chipExtend = new Chip5051BRGBVExtendPropey();
        #endregion

        /// <summary>
        /// 构建MBI5051-B 需要下发的参数数据
        /// </summary>
        /// <param name="scanType">扫描类型 枚举： ScanType</param>
        /// <param name="partNumPerRef">多行解析</param>
        /// <param name="isClearGhost">是否开启鬼影消除</param>
        /// <param name="extend">扩展属性</param>
        public ChipMBI5051BRegistorConifg(ScanType scanType, int partNumPerRef, bool isClearGhost, Chip5051BRGBVExtendPropey extend)
        {
            // ds is encoded as ds - 1 in bits 8 to 12 of the first-register words by
            // GetDataFromExtend and restored by FromBytes.
            ds = scanType;
            _isUseSecondRegistor = true;
            _isMultiParseData = true;
            _isUseThirdRegistor = true;
            _isUseThreshold = true;
            // GetThresholdByte later writes this grade as (value - 1) & 3.
            _threshold = ThresholdType.Grade3;
            _thresholdGradeCount = 4;
            // Turned into the 0 to 7 multi-line rate code each time first- or second-register
            // words are packed.
            PartNumPerRef = partNumPerRef;
            _isClearGhost = isClearGhost;
            // The caller's values are copied into this object's own instance, so later changes to
            // extend are not seen by this object.
            extend.CopyTo(_chipExtend);
        }

        /// <summary>
        /// 构建MBI5051-B 矩阵点寄存器
        /// </summary>
        public ChipMBI5051BRegistorConifg()
        {
            // Other settings stay at the base defaults until a parser, a property or ChipExtend
            // fills them.
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }

        #region 转换

        //多行解析
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Maps a part count n in 2..8 to code n - 1. Any value of 1 or less, including 0 or
            // negatives, gives 0, and anything above 8 saturates at 7, so 10 gives 7.
            byte mutiRate = 0;
            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else if (partNumPerRef <= 2)
            {
                mutiRate = 1;
            }
            else if (partNumPerRef <= 3)
            {
                mutiRate = 2;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = 3;
            }
            else if (partNumPerRef <= 5)
            {
                mutiRate = 4;
            }
            else if (partNumPerRef <= 6)
            {
                mutiRate = 5;
            }
            else if (partNumPerRef <= 7)
            {
                mutiRate = 6;
            }
            else if (partNumPerRef <= 8)
            {
                mutiRate = 7;
            }
            else
            {
                mutiRate = 7;
            }

            return mutiRate;
        }

        //多行解析
        private int MutiRateToPartNum(byte mutiRate)
        {
            // Inverse of PartNumToMutiRate: code c gives c + 1, and codes above 7 give 8. A round
            // trip therefore turns 10 into 8 and 0 into 1.
            int mutiNum = 1;

            switch (mutiRate)
            {
                case 0:
                    {
                        mutiNum = 1;
                        break;
                    }
                case 1:
                    {
                        mutiNum = 2;
                        break;
                    }
                case 2:
                    {
                        mutiNum = 3;
                        break;
                    }
                case 3:
                    {
                        mutiNum = 4;
                        break;
                    }
                case 4:
                    {
                        mutiNum = 5;
                        break;
                    }
                case 5:
                    {
                        mutiNum = 6;
                        break;
                    }
                case 6:
                    {
                        mutiNum = 7;
                        break;
                    }
                case 7:
                    {
                        mutiNum = 8;
                        break;
                    }
                default:
                    {
                        mutiNum = 8;
                        break;
                    }
            }

            return mutiNum;
        }
        #endregion

        #region 单双三行切换 第一行寄存器-亮度

        /// <summary>
        /// 获取下发数据
        /// </summary>
        public override byte[] ToBytes()
        {
            // First register frame. In normal mode only bits 0 to 5 of each word carry data here
            // (the gain codes); GetMask supplies bits 6 to 15 of the same words.
            byte[] byts = new byte[DATA_LEN_THIRD_REG];
            byts[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                byts[1] = (byte)63;//UNUSE
                byts[2] = (byte)0;//UNUSE
                ushort tmpHex = 0;

                // Gains keep only their top six bits. For example, RedGain 203 becomes 203 >> 2 =
                // 50 (0x32), so byte 3 = 0x32 and byte 4 = 0. FromBytes restores 50 << 2 = 200, so
                // the two lowest bits are lost.
                byte tmpR = (byte)(RedGain >> 2);
                byte tmpG = (byte)(GreenGain >> 2);
                byte tmpB = (byte)(BlueGain >> 2);
                byte tmpVR = (byte)(VRedGain >> 2);
                tmpHex = (ushort)(tmpR & 0x3F);
                byts[3] = (byte)tmpHex;
                byts[4] = (byte)(tmpHex >> 8);

                // The red word has only bits 0 to 5 set, so the 0xFFC0 carry-over adds nothing and
                // every high byte in this branch is 0.
                tmpHex = (ushort)((tmpG & 0x3F) | (tmpHex & 0xFFC0));
                byts[5] = (byte)tmpHex;
                byts[6] = (byte)(tmpHex >> 8);

                tmpHex = (ushort)((tmpB & 0x3F) | (tmpHex & 0xFFC0));
                byts[7] = (byte)tmpHex;
                byts[8] = (byte)(tmpHex >> 8);

                tmpHex = (ushort)(((tmpVR & 0x3F) | (tmpHex & 0xFFC0))); //VRED有效需指定，指定区间 
                byts[9] = (byte)(tmpHex & 1);
                byts[10] = (byte)(tmpHex >> 8);
            }
            else
            {
                // Advanced mode resends the raw first-register words last captured by FromBytes or
                // copied in through ChipExtend.
                byts[1] = 0xFF;//UNUSE
                byts[2] = 0xFF;//UNUSE
                byts[3] = (byte)_chipExtend.RedRegValueConfigFirst;
                byts[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);

                byts[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
                byts[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);

                byts[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
                byts[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);

                byts[9] = (byte)(_chipExtend.VRedRegValueConfigFirst & 1);
                byts[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);
            }
            // Bit 0 of byte 9, the low bit of the VRed word, is overwritten in both branches, so
            // it always equals IsAdvancedMode.
            if (_chipExtend.IsAdvancedMode)
            {
                byts[9] = (byte)((byts[9] & 0xfe) | 0x01);//精准模式使能
            }
            else
            {
                byts[9] = (byte)(byts[9] & 0xfe);//精准模式使能
            }
            return byts;
        }

        /// <summary>
        /// 通过设备读到的数据，按寄存器顺序的数据，构建该器件寄存器对象
        /// </summary>
        /// <param name="data">数据不包括 protocol状态</param>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null or wrong-length frames, and frames whose byte 0 is not the chip type
            // configured by SetConfigChipType. Nothing is changed in these cases.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            ChipType chip = ChipTypeHelper.Parse(chipType.ToString());
            if (chip != _configChipType)
            {
                return false;
            }

            ushort tmpValue4 = 0;
            ushort tmpValue5 = 0;
            ushort tmpValue6 = 0;
            ushort tmpValue9 = 0;
            // Little-endian words: byte 3 is the low byte and byte 4 the high byte, so 0x32 and
            // 0x42 give 0x4232.
            tmpValue4 = (ushort)((data[4] << 8) + data[3]);
            tmpValue5 = (ushort)((data[6] << 8) + data[5]);
            tmpValue6 = (ushort)((data[8] << 8) + data[7]);
            tmpValue9 = (ushort)((data[10] << 8) + data[9]);
            // The raw words are kept so that advanced-mode builders can send them back unchanged.
            _chipExtend.RedRegValueConfigFirst = tmpValue4;
            _chipExtend.GreenRegValueConfigFirst = tmpValue5;
            _chipExtend.BlueRegValueConfigFirst = tmpValue6;
            _chipExtend.VRedRegValueConfigFirst = tmpValue9;


            // Bit 15 becomes the value 8 (0x8000 >> 12). The assignment clears bits 0 to 2, which
            // FromBytesSecondReg fills in later while keeping this 8.
            _chipExtend.RedProperty.EliminateAfterLow = (byte)((tmpValue4 & 0x8000) >> 12);
            _chipExtend.GreenProperty.EliminateAfterLow = (byte)((tmpValue5 & 0x8000) >> 12);
            _chipExtend.BlueProperty.EliminateAfterLow = (byte)((tmpValue6 & 0x8000) >> 12);
            _chipExtend.VRedProperty.EliminateAfterLow = (byte)((tmpValue9 & 0x8000) >> 12);

            //扫描类型
            int tmpHex = 0;
            // The scan type is stored minus one in bits 8 to 12. For 0x4232, (0x4232 & 0x1F00) >>
            // 8 = 2, giving ScanType value 3. An undefined value returns false, but the raw words
            // and EliminateAfterLow above have already been updated.
            tmpHex = (tmpValue4 & 0x1F00) >> 8;
            if (!Enum.IsDefined(typeof(ScanType), tmpHex + 1))
            {
                return false;
            }
            ds = (ScanType)Enum.Parse(typeof(ScanType), (tmpHex + 1).ToString());

            //鬼影消除
            if ((tmpValue4 & 0x8000) == 0 &&
                (tmpValue5 & 0x8000) == 0 &&
                (tmpValue6 & 0x8000) == 0)
            {
                _isClearGhost = false;
            }
            else
            {
                _isClearGhost = true;
            }

            byte tmpHex2 = 0;

            // The low six bits of each word are the gain codes that ToBytes wrote; shifting left
            // by 2 restores the gain scale.
            tmpHex2 = (byte)(tmpValue4 & 0x3F);
            byte tmpR = tmpHex2;

            tmpHex2 = (byte)(tmpValue5 & 0x3F);
            byte tmpG = tmpHex2;

            tmpHex2 = (byte)(tmpValue6 & 0x3F);
            byte tmpB = tmpHex2;

            tmpHex2 = (byte)(tmpValue9 & 0x3F);
            byte tmpVR = tmpHex2;

            RedGain = (byte)(tmpR << 2);
            GreenGain = (byte)(tmpG << 2);
            BlueGain = (byte)(tmpB << 2);
            VRedGain = (byte)(tmpVR << 2);
            return true;
        }

        /// <summary>
        /// 获取芯片掩码数据
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            // Returns false with data left null when ds is Undefined or ordered after AS32Scan.
            data = null;
            if (ds == ScanType.Undefined)
            {
                return false;
            }
            if (ds > ScanType.AS32Scan)
            {
                return false;
            }

            ushort tmpHex = 0;
            ushort tmpHex2 = 0;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            // In normal mode each word comes from GetDataFromExtend and fills bits 6 to 15. Bytes
            // 1 and 2 are fixed at 0xC0 and 0xFF here, but 0xFF and 0xFF in advanced mode.
            if (!_chipExtend.IsAdvancedMode)
            {
                data[1] = 0xC0;//UNUSE
                data[2] = 0xFF;//UNUSE

                tmpHex = GetDataFromExtend(_chipExtend.RedProperty);
                tmpHex2 = tmpHex;
                data[3] = (byte)(tmpHex2 & 0xFF);
                data[4] = (byte)((tmpHex2 >> 8) & 0xFF);


                tmpHex = GetDataFromExtend(_chipExtend.GreenProperty);
                tmpHex2 = tmpHex;
                data[5] = (byte)(tmpHex2 & 0xFF);
                data[6] = (byte)((tmpHex2 >> 8) & 0xFF);


                tmpHex = GetDataFromExtend(_chipExtend.BlueProperty);
                tmpHex2 = tmpHex;
                data[7] = (byte)(tmpHex2 & 0xFF);
                data[8] = (byte)((tmpHex2 >> 8) & 0xFF);

                tmpHex = GetDataFromExtend(_chipExtend.VRedProperty);
                tmpHex2 = tmpHex;
                data[9] = (byte)(tmpHex2 & 0xFF);
                data[10] = (byte)((tmpHex2 >> 8) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;//UNUSE
                data[2] = 0xFF;//UNUSE

                data[3] = (byte)_chipExtend.RedRegValueConfigFirst;
                data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);

                data[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);

                data[9] = (byte)_chipExtend.VRedRegValueConfigFirst;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);
            }

            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);//精准模式使能
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);//精准模式使能
            }

            return true;
        }

        /// <summary>
        /// Always sets bit 14, puts ds - 1 from bit 8 upward, puts rate-code bits 1 and 2 into bits
        /// 6 and 7, and sets bit 15 when EliminateAfterLow is above 7. For example, ds 3,
        /// PartNumPerRef 4 (code 3) and EliminateAfterLow 9 give 0x4000 | 0x0200 | 0x40 | 0x8000 =
        /// 0xC240.
        /// </summary>
        private ushort GetDataFromExtend(Chip5051BExtendPropey extendProprety)
        {
            ushort data = 0x4000;

            ushort tmpHex = (ushort)((ushort)ds - 1);
            data = (ushort)(data | ((tmpHex) << 8));

            int mutiRate = PartNumToMutiRate(PartNumPerRef);//多行平率
            // Rate-code bit 0 is not stored here; GetSecondDataFormExtend places it in bit 10 of
            // the second-register word.
            data = (ushort)(data | ((mutiRate & 0x06) << 5));

            if (extendProprety.EliminateAfterLow > 7)
            {
                data = (ushort)(0x8000 | data);
            }

            return data;
        }
        #endregion

        #region 单双三行切换 第二行寄存器-配置信息

        /// <summary>
        /// 第二个寄存器
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Second register frame. Bytes 1 and 2 are always 0xFF. Normal mode packs each word
            // with GetSecondDataFormExtend, and advanced mode sends the raw Second words.
            byte[] byts = new byte[DATA_LEN_THIRD_REG];
            byts[0] = (byte)_configChipType;
            byts[1] = 0xFF;//UNUSE
            byts[2] = 0xFF;//UNUSE

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort tmpHex = 0;
                tmpHex = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                byts[3] = (byte)tmpHex;
                byts[4] = (byte)(tmpHex >> 8);

                tmpHex = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                byts[5] = (byte)tmpHex;
                byts[6] = (byte)(tmpHex >> 8);

                tmpHex = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                byts[7] = (byte)tmpHex;
                byts[8] = (byte)(tmpHex >> 8);

                tmpHex = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                byts[9] = (byte)tmpHex;
                byts[10] = (byte)(tmpHex >> 8);
            }
            else
            {
                byts[3] = (byte)_chipExtend.RedRegValueConfigSecond;
                byts[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);

                byts[5] = (byte)_chipExtend.GreenRegValueConfigSecond;
                byts[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);

                byts[7] = (byte)_chipExtend.BlueRegValueConfigSecond;
                byts[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);

                byts[9] = (byte)_chipExtend.VRedRegValueConfigSecond;
                byts[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }

            // GetSecondDataFormExtend never sets bit 0, so the precision flag does not collide
            // with packed data.
            if (_chipExtend.IsAdvancedMode)
            {
                byts[9] = (byte)((byts[9] & 0xfe) | 0x01);//精准模式使能
            }
            else
            {
                byts[9] = (byte)(byts[9] & 0xfe);//精准模式使能
            }
            return byts;
        }

        /// <summary>
        /// Builds the same frame as ToBytesSecondReg and always returns true.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;//UNUSE
            data[2] = 0xFF;//UNUSE

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort tmpHex = 0;
                tmpHex = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)tmpHex;
                data[4] = (byte)(tmpHex >> 8);

                tmpHex = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)tmpHex;
                data[6] = (byte)(tmpHex >> 8);

                tmpHex = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)tmpHex;
                data[8] = (byte)(tmpHex >> 8);

                tmpHex = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)tmpHex;
                data[10] = (byte)(tmpHex >> 8);
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigSecond;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);

                data[5] = (byte)_chipExtend.GreenRegValueConfigSecond;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);

                data[7] = (byte)_chipExtend.BlueRegValueConfigSecond;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);

                data[9] = (byte)_chipExtend.VRedRegValueConfigSecond;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }

            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);//精准模式使能
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);//精准模式使能
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the 0 to 7 value from bits 12 and 13 (value bits 0 and 1) and bit 4 (value bit
        /// 2), reversing GetSecondDataFormExtend. For example, 0x2010 gives 6, and all other bits
        /// are ignored.
        /// </summary>
        private byte GetEliminateAfterLow(ushort data)
        {
            if ((data & 0x3010) == 0x3010)
            {
                return 7;
            }
            if ((data & 0x3010) == 0x2010)
            {
                return 6;
            }
            if ((data & 0x3010) == 0x1010)
            {
                return 5;
            }
            if ((data & 0x3010) == 0x10)
            {
                return 4;
            }
            if ((data & 0x3010) == 0x3000)
            {
                return 3;
            }
            if ((data & 0x3010) == 0x2000)
            {
                return 2;
            }
            if ((data & 0x3010) == 0x1000)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Applies the same length and chip-type checks as FromBytes before touching any state.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            ChipType chip = ChipTypeHelper.Parse(chipType.ToString());
            if (chip != _configChipType)
            {
                return false;
            }

            ushort tmpValue4 = 0;
            ushort tmpValue5 = 0;
            ushort tmpValue6 = 0;
            ushort tmpValue9 = 0;
            tmpValue4 = (ushort)((data[4] << 8) + data[3]);
            tmpValue5 = (ushort)((data[6] << 8) + data[5]);
            tmpValue6 = (ushort)((data[8] << 8) + data[7]);
            tmpValue9 = (ushort)((data[10] << 8) + data[9]);
            _chipExtend.RedRegValueConfigSecond = tmpValue4;
            _chipExtend.GreenRegValueConfigSecond = tmpValue5;
            _chipExtend.BlueRegValueConfigSecond = tmpValue6;
            _chipExtend.VRedRegValueConfigSecond = tmpValue9;

            // Keeps bit 3 (the 8) set by FromBytes and ORs in bits 0 to 2. For example, a previous
            // 8 combined with a word containing 0x2010 gives 14.
            _chipExtend.RedProperty.EliminateAfterLow = (byte)((_chipExtend.RedProperty.EliminateAfterLow & 0x8) | GetEliminateAfterLow(tmpValue4));
            _chipExtend.GreenProperty.EliminateAfterLow = (byte)((_chipExtend.GreenProperty.EliminateAfterLow & 0x8) | GetEliminateAfterLow(tmpValue5));
            _chipExtend.BlueProperty.EliminateAfterLow = (byte)((_chipExtend.BlueProperty.EliminateAfterLow & 0x8) | GetEliminateAfterLow(tmpValue6));
            _chipExtend.VRedProperty.EliminateAfterLow = (byte)((_chipExtend.VRedProperty.EliminateAfterLow & 0x8) | GetEliminateAfterLow(tmpValue9));


            // Read from bit 11 of the red word only, although the builder writes the same flag
            // into all four words.
            if ((byte)((tmpValue4 >> 11) & 1) == 0)
            {
                _chipExtend.FailureLEDElimination = false;
            }
            else
            {
                _chipExtend.FailureLEDElimination = true;
            }

            // Bits 1 to 3 of each word give a value from 0 to 7.
            _chipExtend.RedProperty.FirstSweepElimination = (byte)((tmpValue4 & 0xE) >> 1);
            _chipExtend.BlueProperty.FirstSweepElimination = (byte)((tmpValue6 & 0xE) >> 1);
            _chipExtend.GreenProperty.FirstSweepElimination = (byte)((tmpValue5 & 0xE) >> 1);
            _chipExtend.VRedProperty.FirstSweepElimination = (byte)((tmpValue9 & 0xE) >> 1);

            // Advanced mode is decided here, from bit 0 of the second register's VRed word;
            // FromBytes never reads it.
            if ((byte)(tmpValue9 & 1) == 1)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }

            return true;
        }

        /// <summary>
        /// Word layout: bits 1 to 3 hold FirstSweepElimination, bit 4 holds EliminateAfterLow bit
        /// 2, bit 10 holds rate-code bit 0, bit 11 holds FailureLEDElimination, and bits 12 and 13
        /// hold EliminateAfterLow bits 0 and 1. For example, code 3, failure off, EliminateAfterLow
        /// 6 and FirstSweep 5 give 0x400 | 0x2000 | 0x10 | 0xA = 0x241A.
        /// </summary>
        private ushort GetSecondDataFormExtend(Chip5051BRGBVExtendPropey extend, ColorType colorType)
        {
            ushort data = 0;
            int mutiRate = PartNumToMutiRate(PartNumPerRef);//多行平率
            data = (ushort)((mutiRate & 1) << 10);
            if (extend.FailureLEDElimination)
            {
                data = (ushort)(0x800 | data);
            }

            if (colorType == ColorType.Red)
            {
                data = (ushort)(((extend.RedProperty.EliminateAfterLow & 3) << 12) | data);
                data = (ushort)(((extend.RedProperty.EliminateAfterLow & 4) << 2) | data);
                // The & 14 keeps three bits of FirstSweepElimination, so 9 becomes 18 & 14 = 2,
                // which reads back as 1.
                data = (ushort)(((extend.RedProperty.FirstSweepElimination << 1) & 14) | data);
            }
            else if (colorType == ColorType.Blue)
            {
                data = (ushort)(((extend.BlueProperty.EliminateAfterLow & 3) << 12) | data);
                data = (ushort)(((extend.BlueProperty.EliminateAfterLow & 4) << 2) | data);
                data = (ushort)(((extend.BlueProperty.FirstSweepElimination << 1) & 14) | data);
            }
            else if (colorType == ColorType.Green)
            {
                data = (ushort)(((extend.GreenProperty.EliminateAfterLow & 3) << 12) | data);
                data = (ushort)(((extend.GreenProperty.EliminateAfterLow & 4) << 2) | data);
                data = (ushort)(((extend.GreenProperty.FirstSweepElimination << 1) & 14) | data);
            }
            else if (colorType == ColorType.VRed)
            {
                data = (ushort)(((extend.VRedProperty.EliminateAfterLow & 3) << 12) | data);
                data = (ushort)(((extend.VRedProperty.EliminateAfterLow & 4) << 2) | data);
                data = (ushort)(((extend.VRedProperty.FirstSweepElimination << 1) & 14) | data);
            }
            return data;
        }
        #endregion

        #region 单双三行切换 第三行寄存器

        /// <summary>
        /// 第三个寄存器
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirdReg()
        {
            // Third register frame. Advanced mode writes zero words, and normal mode writes the
            // stored raw Third words. No precision-mode bit is applied to byte 9 here.
            byte[] byts = new byte[DATA_LEN_THIRD_REG];
            byts[0] = (byte)_configChipType;

            byts[1] = 0xFF;//UNUSE
            byts[2] = 0xFF;//UNUSE
            if (_chipExtend.IsAdvancedMode)
            {
                ushort tmpHex = 0;
                byts[3] = (byte)tmpHex;
                byts[4] = (byte)(tmpHex >> 8);

                byts[5] = (byte)tmpHex;
                byts[6] = (byte)(tmpHex >> 8);

                byts[7] = (byte)tmpHex;
                byts[8] = (byte)(tmpHex >> 8);

                byts[9] = (byte)tmpHex;
                byts[10] = (byte)(tmpHex >> 8);
            }
            else
            {
                byts[3] = (byte)_chipExtend.RedRegValueConfigThird;
                byts[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);

                byts[5] = (byte)_chipExtend.GreenRegValueConfigThird;
                byts[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);

                byts[7] = (byte)_chipExtend.BlueRegValueConfigThird;
                byts[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);

                byts[9] = (byte)_chipExtend.VRedRegValueConfigThird;
                byts[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }
            return byts;
        }

        /// <summary>
        /// 获取芯片掩码数据
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Normal mode writes zero words and advanced mode writes the raw Third words; bit 0 of
            // byte 9 is then set to IsAdvancedMode. Always returns true.
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;//UNUSE
            data[2] = 0xFF;//UNUSE

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort tmpHex = 0;
                data[3] = (byte)tmpHex;
                data[4] = (byte)(tmpHex >> 8);

                data[5] = (byte)tmpHex;
                data[6] = (byte)(tmpHex >> 8);

                data[7] = (byte)tmpHex;
                data[8] = (byte)(tmpHex >> 8);

                data[9] = (byte)tmpHex;
                data[10] = (byte)(tmpHex >> 8);
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigThird;
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);

                data[5] = (byte)_chipExtend.GreenRegValueConfigThird;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);

                data[7] = (byte)_chipExtend.BlueRegValueConfigThird;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);

                data[9] = (byte)_chipExtend.VRedRegValueConfigThird;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }

            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);//精准模式使能
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);//精准模式使能
            }

            return true;
        }

        /// <summary>
        /// After the usual checks, stores the four raw words only; no decoded setting changes.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            ChipType chip = ChipTypeHelper.Parse(chipType.ToString());
            if (chip != _configChipType)
            {
                return false;
            }

            ushort tmpValue4 = 0;
            ushort tmpValue5 = 0;
            ushort tmpValue6 = 0;
            ushort tmpValue9 = 0;
            tmpValue4 = (ushort)((data[4] << 8) + data[3]);
            tmpValue5 = (ushort)((data[6] << 8) + data[5]);
            tmpValue6 = (ushort)((data[8] << 8) + data[7]);
            tmpValue9 = (ushort)((data[10] << 8) + data[9]);
            _chipExtend.RedRegValueConfigThird = tmpValue4;
            _chipExtend.GreenRegValueConfigThird = tmpValue5;
            _chipExtend.BlueRegValueConfigThird = tmpValue6;
            _chipExtend.VRedRegValueConfigThird = tmpValue9;

            return true;
        }

        /// <summary>
        /// Parses the first register and then the second, so EliminateAfterLow ends with bit 3 from
        /// the first and bits 0 to 2 from the second. On a failure it returns false at that point,
        /// and any fields already applied stay changed.
        /// </summary>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            if (!FromBytes(firstReg))
            {
                return false;
            }

            if (!FromBytesSecondReg(secondReg))
            {
                return false;
            }
            // Rebuilds the 0 to 7 multi-line rate code. Bits 1 and 2 come from bits 6 and 7 of the
            // first register's red low byte, and bit 0 comes from bit 10 of the second register's
            // red word.
            byte tmpHex = (byte)(((firstReg[3] >> 5) & 0x06) | ((secondReg[4] >> 2) & 0x01));
            // For example, firstReg[3] = 0x72 gives (0x72 >> 5) & 6 = 2, and secondReg[4] = 0x24
            // gives (0x24 >> 2) & 1 = 1. That makes code 3, so PartNumPerRef becomes 4.
            PartNumPerRef = MutiRateToPartNum(tmpHex);
            return true;
        }

        /// <summary>
        /// Parses firstReg as the second register and secondReg as the third. The gains, ds and
        /// PartNumPerRef are left untouched, and EliminateAfterLow bit 3 keeps its earlier value.
        /// </summary>
        public override bool FormMultiParseDataPer(byte[] firstReg, byte[] secondReg)
        {
            if (!FromBytesSecondReg(firstReg))
            {
                return false;
            }

            if (!FromBytesThirdReg(secondReg))
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // This value is written into byte 0 of every frame, and every parser rejects frames
            // that do not match it.
            _configChipType = ChipType.Chip_MBI5051B;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            // The array length is DATA_LEN_SECOND_REG, but indices up to 10 are written. Byte 2 is
            // 3, bytes 4, 6, 8 and 10 each get (_threshold - 1) & 3, and the odd bytes from 3
            // onward are 0.
            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0;
            data[2] = 3;
            data[3] = 0;
            data[4] = (byte)(((byte)_threshold - 1) & 3);
            data[5] = 0;
            data[6] = data[4];
            data[7] = 0;
            data[8] = data[4];
            data[9] = 0;
            data[10] = data[4];
            return true;
        }

        public override byte[] GetCurrentGainReg()
        {
            // The gain register is simply the first register frame, so advanced mode returns the
            // raw words here too.
            return ToBytes();
        }

        /// <summary>
        /// Hides the base class's ColorType. A value outside these four leaves
        /// GetSecondDataFormExtend with only the rate and failure-LED bits.
        /// </summary>
        protected new enum ColorType
        {
            Red = 0,
            Green,
            Blue,
            VRed
        }
    }
}
