/*
 * Converts the SUM2033 chip's settings to and from four 11-byte register frames. Each frame holds
 * the chip type in byte 0 and two header bytes, then four little-endian 16-bit words for red,
 * green, blue and VRed at bytes 3–4, 5–6, 7–8 and 9–10. The first frame packs gain, scan type and
 * rate code. The other three come from a ChipSUM2033ExtendProperty that this object owns, which
 * the FromBytes* methods fill with decoded fields and raw words. IsAdvancedMode chooses between
 * rebuilding words from properties and sending stored raw words, and bit 0 of byte 9 carries that
 * flag in the first and third frames.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2033芯片寄存器点阵配置类
    /// </summary>
    public class ChipSUM2033RegistorConfig:ChipRegistorConfigBase
    {
        /// <summary>
        /// 获取或设置扫描方式
        /// </summary>
        public ScanType ScanType
        {
            set
            {
                this._scanType = value;
            }
            get
            {
                return _scanType;
            }
        }

        /// <summary>
        /// 0xFF is the "not set" value: GetMask returns false while the scan type still holds it,
        /// and the constructor and FromBytes replace it.
        /// </summary>
        private ScanType _scanType = (ScanType)0xFF;

        /// <summary>
        /// 获取或设置，每参考扫描倍率，存储每倍扫描上的芯片级联个数
        /// </summary>
        public int PartNumPerRef
        {
            set
            {
                // The count is kept exactly as given while the rate code is derived from it. A
                // count of 3 stays 3 here but becomes rate 2, which reads back as 4 after a
                // FromBytes round trip.
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
            get
            {
                return _partNumPerRef;
            }
        }

        /// <summary>
        /// Starts at 0, which PartNumToMutiRate would also map to rate code 0, matching _mutiRate's
        /// initial value.
        /// </summary>
        private int _partNumPerRef = 0x0000;

        /// <summary>
        /// 倍率
        /// </summary>
        private byte MutiRate
        {
            // Only FromBytes uses this setter. It keeps the count in step with a rate code read
            // from a frame, e.g. code 3 sets PartNumPerRef to 8.
            set
            {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
            get
            {
                return _mutiRate;
            }
        }

        /// <summary>
        /// Two-bit rate code, 0–3, that every first-register word places at bits 11–12.
        /// </summary>
        private byte _mutiRate = 0x00;

        /// <summary>
        /// SUM2033芯片扩展属性
        /// </summary>
        public ChipSUM2033ExtendProperty ExtendProperty
        {
            set
            {
                // The incoming object's values are copied into the existing _extendProperty; the
                // setter never stores the caller's reference.
                value.CopyTo(this._extendProperty);
            }
            get
            {
                return this._extendProperty;
            }
        }

        /// <summary>
        /// SUM2033芯片扩展属性
        /// </summary>
        protected ChipSUM2033ExtendProperty _extendProperty = new ChipSUM2033ExtendProperty();

        /// <summary>
        /// 带参构造
        /// </summary>
        public ChipSUM2033RegistorConfig(ScanType scanType, int partNumPerRef, ChipSUM2033ExtendProperty extendProperty)
        {
            // Marks the second, third and fourth register groups as in use. PartNumPerRef goes
            // through its property so the rate code is computed, while the scan type is stored
            // directly.
            _isUseSecondRegistor = true;
            this.PartNumPerRef = partNumPerRef;
            this._scanType = scanType;
            _isUseThirdRegistor = true;
            _isUseFourRegistor = true;
            this.ExtendProperty = extendProperty;
        }

        /// <summary>
        /// Rounds a chip count up to the next of 1, 2, 4 or 8 and returns its code: 0 or 1 gives 0,
        /// 2 gives 1, 3 or 4 gives 2, and 5 or more gives 3. Zero and negative counts give code 0.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mtiRate = 0x00;
            if (partNumPerRef <= 1)
            {
                mtiRate = 0;
            }
            else if (partNumPerRef <= 2)
            {
                mtiRate = 1;
            }
            else if (partNumPerRef <= 4)
            {
                mtiRate = 2;
            }
            else
            {
                mtiRate = 3;
            }
            return mtiRate;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate for codes 0–3, giving 1, 2, 4 or 8 chips.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNum = 1;
            switch (mutiRate)
            {
                case 0:
                    partNum = 1;
                    break;
                case 1:
                    partNum = 2;
                    break;
                case 2:
                    partNum = 4;
                    break;
                case 3:
                    partNum = 8;
                    break;
                // Codes above 3 keep the initial count of 1. FromBytes masks the code with 0x03,
                // so it never passes one.
                default:
                    break;
            }

            return partNum;
        }
        /// <summary>
        /// 获取芯片配置字节
        /// </summary>
        /// <returns>包含芯片配置的字节数组</returns>
        public override byte[] ToBytes()
        {
            // Frame layout: byte 0 is the chip type, bytes 1–2 a header that depends on the mode,
            // and bytes 3–10 the red, green, blue and VRed words, low byte first. Each word holds
            // the gain in bits 0–5, the scan index in bits 6–10 and the rate code in bits 11–12.
            byte[] data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            // Standard mode builds the words from the properties alone, so bits 13–15 stay zero.
            if (!_extendProperty.IsAdvancedMode)
            {
                data[1] = 0x3F;
                data[2] = 0x00;

                ushort firstRegValue = 0x0000;
                // ScanType values are 1-based in the frame: scan type 3 becomes index 2. The 0x1F
                // mask keeps the index within the five bits 6–10.
                int scanTypeIndex = (int)_scanType - 1;
                scanTypeIndex = scanTypeIndex & 0x1F;
                firstRegValue = (ushort)(scanTypeIndex << 6);
                // The rate code lands in bits 11–12. The scan and rate bits are identical in all
                // four words.
                firstRegValue = (ushort)(firstRegValue | (this._mutiRate << 11));

                // Gains are sent as 6-bit values and their two low bits are dropped, so gain 200
                // becomes 50 (0x32), and 201 also becomes 50.
                byte redGainData = (byte)(RedGain >> 2);
                byte greenGainData = (byte)(GreenGain >> 2);
                byte blueGainData = (byte)(BlueGain >> 2);
                byte vRedGainData = (byte)(VRedGain >> 2);

                //设置红色寄存器的值
                firstRegValue = (ushort)((redGainData & 0x003F) | firstRegValue);
                // Worked example: scan type 3, rate 2 and red gain 200 give 0x0080 | 0x1000 | 0x32
                // = 0x10B2, so byte 3 is 0xB2 and byte 4 is 0x10.
                data[3] = (byte)firstRegValue;//低字节
                data[4] = (byte)(firstRegValue >> 8);//高字节
                //设置绿色寄存器的值
                firstRegValue = (ushort)((greenGainData & 0x003F) | (firstRegValue & 0xFFC0));
                data[5] = (byte)firstRegValue;//低字节
                data[6] = (byte)(firstRegValue >> 8);//高字节
                //设置蓝色寄存器的值
                firstRegValue = (ushort)((blueGainData & 0x003F) | (firstRegValue & 0xFFC0));
                data[7] = (byte)firstRegValue;//低字节
                data[8] = (byte)(firstRegValue >> 8);//高字节
                //充红色寄存器的值
                firstRegValue = (ushort)((vRedGainData & 0x003F) | (firstRegValue & 0xFFC0));
                data[9] = (byte)firstRegValue;//低字节
                data[10] = (byte)(firstRegValue >> 8);//高字节
            }
            else
            {
                // Advanced mode rebuilds each word from its stored first-register value. It keeps
                // bits 13–15 (0xE000) and replaces the gain, scan and rate fields.
                data[1] = 0xFF;
                data[2] = 0xFF;
                byte redGainData = (byte)(RedGain >> 2);
                byte greenGainData = (byte)(GreenGain >> 2);
                byte blueGainData = (byte)(BlueGain >> 2);
                byte vRedGainData = (byte)(VRedGain >> 2);

                // The four rebuilt words are written back into _extendProperty before they are
                // split into bytes, so this call changes the object's state.
                int scanTypeIndex = (int)_scanType - 1;
                scanTypeIndex = scanTypeIndex & 0x1F;

                //设置红色寄存器的值
                _extendProperty.RedRegValueConfigFirst = (ushort)((_extendProperty.RedRegValueConfigFirst & 0xE000) | redGainData | ((byte)scanTypeIndex << 6) | (this._mutiRate << 11));//设置红色寄存器的值
                _extendProperty.GreenRegValueConfigFirst = (ushort)((_extendProperty.GreenRegValueConfigFirst  & 0xE000) | greenGainData | ((byte)scanTypeIndex << 6) | (this._mutiRate << 11));//设置绿色寄存器的值
                _extendProperty.BlueRegValueConfigFirst = (ushort)((_extendProperty.BlueRegValueConfigFirst  & 0xE000) | blueGainData | ((byte)scanTypeIndex << 6) | (this._mutiRate << 11));//设置蓝色寄存器的值
                _extendProperty.VRedRegValueConfigFirst = (ushort)((_extendProperty.VRedRegValueConfigFirst & 0xE000) | vRedGainData | ((byte)scanTypeIndex << 6) | (this._mutiRate << 11));//设置充红寄存器的值

                // Bytes come from the values just written back, low byte first.
                data[3] = (byte)_extendProperty.RedRegValueConfigFirst;
                data[4] = (byte)(_extendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)_extendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(_extendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)_extendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(_extendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)_extendProperty.VRedRegValueConfigFirst;
                data[10] = (byte)(_extendProperty.VRedRegValueConfigFirst >> 8);
            }

            //判断是否开启新的扩展模式
            if (_extendProperty.IsAdvancedMode)
            {
                // The mode flag sits in bit 0 of byte 9, the low bit of the VRed word, so in both
                // modes it overrides the lowest bit of the VRed gain field.
                data[9] |= 0x01;//拓展模式
            }
            else
            {
                data[9] &= 0xFE;//标准模式
            }
            return data;
        }

        /// <summary>
        /// 从芯片配置字节数组中读取各属性
        /// </summary>
        /// <param name="data">包含芯片配置的字节数组</param>
        /// <returns>true表示读取成功,false表示读取失败</returns>
        public override bool FromBytes(byte[] data)
        {
            // Every check runs before any field is assigned, so a false return leaves the object
            // unchanged. The length must equal DATA_LEN, and byte 0 must be a defined chip type
            // that matches the one this configuration holds.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            // The byte is converted to a ChipType by parsing its decimal text, then compared with
            // _configChipType.
            ChipType CfgChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (CfgChipType != _configChipType)
            {
                return false;
            }

            ushort regRedConfigData = 0;
            ushort regGreenConfigData = 0;
            ushort regBlueConfigData = 0;
            ushort regVRedConfigData = 0;

            // Words are assembled little-endian, matching how ToBytes splits them: bytes 0xB2 and
            // 0x10 give 0x10B2.
            regRedConfigData = (ushort)((data[4] << 8) + (data[3]));
            regGreenConfigData = (ushort)((data[6] << 8) + (data[5]));
            regBlueConfigData = (ushort)((data[8] << 8) + (data[7]));
            regVRedConfigData = (ushort)((data[10] << 8) + (data[9]));

            //提取扫描类型
            int indexScanType = 0;
            // Scan type and rate are taken from the red word only; the copies of those bits in the
            // other words are ignored.
            indexScanType = (regRedConfigData >> 6) & 0x1F;//读取扫描方式
            // The index in the frame is 0-based, so index 2 is checked as ScanType 3. An index
            // with no defined ScanType rejects the frame.
            if (!Enum.IsDefined(typeof(ScanType), indexScanType + 1))
            {
                return false;
            }

            // Next, the rate code in bits 11–12 goes through the MutiRate property, which also
            // resets PartNumPerRef (code 2 gives 4).
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (indexScanType + 1).ToString());//保存扫描方式
            //提取倍率
            this.MutiRate = (byte)((regRedConfigData >> 11) & 0x03); 

            //提取增益
            byte redGainData = (byte)(regRedConfigData & 0x3F);
            // Each gain is the low six bits of its own word. For VRed those bits include bit 0,
            // the mode flag, so in advanced mode the recovered VRed gain has bit 2 set.
            byte greenGainData = (byte)(regGreenConfigData & 0x3F);
            byte blueGainData = (byte)(regBlueConfigData & 0x3F);
            byte vRedGainData = (byte)(regVRedConfigData & 0x3F);

            // The raw words are kept so that advanced-mode ToBytes and GetMask can reuse their
            // bits 13–15, which no property holds.
            _extendProperty.RedRegValueConfigFirst = regRedConfigData;
            _extendProperty.GreenRegValueConfigFirst = regGreenConfigData;
            _extendProperty.BlueRegValueConfigFirst = regBlueConfigData;
            _extendProperty.VRedRegValueConfigFirst = regVRedConfigData;

            //判断是方式为扩展
            if ((byte)(regVRedConfigData & 0x01) == 1)
            {
                // The mode is read from bit 0 of the VRed word, the same bit that ToBytes sets.
                _extendProperty.IsAdvancedMode = true;//扩展模式
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;//标准模式
            }
            // Shifting back by 2 restores the gain scale: 50 becomes 200, so a gain sent as 201
            // reads back as 200.
            RedGain = (byte)(redGainData << 2);//保存红色增益
            GreenGain = (byte)(greenGainData << 2);//保存绿色增益
            BlueGain = (byte)(blueGainData << 2);//保存蓝色增益
            VRedGain = (byte)(vRedGainData << 2);//保存充红增益
            return true;
        }

        /// <summary>
        /// 获取有本配置支持的属性的掩码
        /// </summary>
        /// <param name="data">属性掩码</param>
        /// <returns>true表示获取成功,false表示获取失败</returns>
        public override bool GetMask(out byte[] data)
        {
            // data stays null on every false return.
            data = null;

            // Fails while the scan type still holds its 0xFF "not set" value, or when it is above
            // 32, the largest value whose 0-based index fits the five scan bits.
            if (_scanType == (ScanType)0xFF)
            {
                return false;
            }
            if ((int)_scanType > 32)
            {
                return false;
            }

            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            if (!_extendProperty.IsAdvancedMode)
            {
                // In standard mode each word carries only the scan index, the rate code and bits
                // 13–15 of the stored first-register word. The gain bits 0–5 stay zero, and the
                // header is 0xC0, 0xFF.
                data[1] = 0xC0;
                data[2] = 0xFF;

                ushort regConfigData = 0;
                // Example: scan type 3, rate 2 and stored word 0xE000 give 0x0080 | 0x1000 |
                // 0xE000 = 0xF080.
                regConfigData = GetExtendDataFromFirstReg(_extendProperty.RedRegValueConfigFirst);
                data[3] = (byte)(regConfigData & 0xFF);//低字节
                data[4] = (byte)((regConfigData >> 8) & 0xFF);//高字节

                regConfigData = GetExtendDataFromFirstReg(_extendProperty.GreenRegValueConfigFirst);
                data[5] = (byte)(regConfigData & 0xFF);//低字节
                data[6] = (byte)((regConfigData >> 8) & 0xFF);//高字节

                regConfigData = GetExtendDataFromFirstReg(_extendProperty.BlueRegValueConfigFirst);
                data[7] = (byte)(regConfigData & 0xFF);//低字节
                data[8] = (byte)((regConfigData >> 8) & 0xFF);//高字节

                regConfigData = GetExtendDataFromFirstReg(_extendProperty.VRedRegValueConfigFirst);
                data[9] = (byte)(regConfigData & 0xFF);//低字节
                data[10] = (byte)((regConfigData >> 8) & 0xFF);//高字节
            }
            else
            {
                // Advanced mode builds the same words as ToBytes does and also stores them back
                // into _extendProperty.
                data[1] = 0xFF;
                data[2] = 0xFF;

                byte redGainData = (byte)(RedGain >> 2);
                byte greenGainData = (byte)(GreenGain >> 2);
                byte blueGainData = (byte)(BlueGain >> 2);
                byte vRedGainData = (byte)(VRedGain >> 2);

                int scanTypeIndex = (int)_scanType - 1;
                scanTypeIndex = scanTypeIndex & 0x1F;

                //设置红色寄存器的值
                _extendProperty.RedRegValueConfigFirst = (ushort)((_extendProperty.RedRegValueConfigFirst & 0xE000) | redGainData | ((byte)scanTypeIndex << 6) | (this._mutiRate << 11));//设置红色寄存器的值
                _extendProperty.GreenRegValueConfigFirst = (ushort)((_extendProperty.GreenRegValueConfigFirst & 0xE000)| greenGainData | ((byte)scanTypeIndex << 6) | (this._mutiRate << 11));//设置绿色寄存器的值
                _extendProperty.BlueRegValueConfigFirst = (ushort)((_extendProperty.BlueRegValueConfigFirst & 0xE000)| blueGainData | ((byte)scanTypeIndex << 6) | (this._mutiRate << 11));//设置蓝色寄存器的值
                _extendProperty.VRedRegValueConfigFirst = (ushort)((_extendProperty.VRedRegValueConfigFirst & 0xE000) | vRedGainData | ((byte)scanTypeIndex << 6) | (this._mutiRate << 11));//设置充红寄存器的值

                data[3] = (byte)_extendProperty.RedRegValueConfigFirst;
                data[4] = (byte)(_extendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)_extendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(_extendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)_extendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(_extendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)_extendProperty.VRedRegValueConfigFirst;
                data[10] = (byte)(_extendProperty.VRedRegValueConfigFirst >> 8);
            }

          
            //判断是否开启新的扩展模式
            if (_extendProperty.IsAdvancedMode)
            {
                // Standard-mode mask words already have bit 0 clear, so this step changes byte 9
                // only in advanced mode, where it forces bit 0 on.
                data[9] |= 0x01;//拓展模式
            }
            else
            {
                data[9] &= 0xFE;//标准模式
            }

            return true;
        }
        /// <summary>
        /// Builds a mask word with the scan index at bits 6–10, the rate at bits 11–12 and bits
        /// 13–15 from the given stored word; bits 0–5 are zero. The scan index is not masked here;
        /// GetMask rejects scan types above 32 before calling this.
        /// </summary>
        private ushort GetExtendDataFromFirstReg(ushort RegValueConfig)
        {
            ushort DataExtend;
            ushort scanType = (ushort)((ushort)_scanType - 1);
            DataExtend = (ushort)(scanType << 6);
            DataExtend = (ushort)(DataExtend | (this._mutiRate << 11));
            // & binds tighter than |, so only the 0xE000 bits of RegValueConfig are ORed in.
            DataExtend = (ushort)(DataExtend | RegValueConfig & 0xE000);
            return DataExtend;
        }
        /// <summary>
        /// 获取第二寄存器配置字节
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Standard mode rebuilds each word from the per-colour properties, while advanced mode
            // sends the stored raw second-register words. The header is 0xFF, 0xFF in both modes,
            // and the mode bit in byte 9 is not touched here.
            byte[] data = new byte[DATA_LEN_SECOND_REG];

            data[0] = (byte)_configChipType;

            if (!_extendProperty.IsAdvancedMode)
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                //获取配置寄存器值
                ushort regValueOther = GetSeconedCofgRgData(LEDColorType.Red, this._extendProperty);
                data[3] = (byte)regValueOther;
                data[4] = (byte)(regValueOther >> 8);
                //获取配置寄存器值
                regValueOther = GetSeconedCofgRgData(LEDColorType.Green, this._extendProperty);
                data[5] = (byte)regValueOther;
                data[6] = (byte)(regValueOther >> 8);
                //获取配置寄存器值
                regValueOther = GetSeconedCofgRgData(LEDColorType.Blue, this._extendProperty);
                data[7] = (byte)regValueOther;
                data[8] = (byte)(regValueOther >> 8);
                //获取配置寄存器值
                regValueOther = GetSeconedCofgRgData(LEDColorType.VRed, this._extendProperty);
                // The VRed word is built from the red properties and the red raw word, so bytes
                // 9–10 repeat bytes 3–4.
                data[9] = (byte)regValueOther;
                data[10] = (byte)(regValueOther >> 8);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;

                data[3] = (byte)_extendProperty.RedRegValueConfigSecond;
                data[4] = (byte)(_extendProperty.RedRegValueConfigSecond >> 8);
                data[5] = (byte)_extendProperty.GreenRegValueConfigSecond;
                data[6] = (byte)(_extendProperty.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)_extendProperty.BlueRegValueConfigSecond;
                data[8] = (byte)(_extendProperty.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)_extendProperty.VRedRegValueConfigSecond;
                data[10] = (byte)(_extendProperty.VRedRegValueConfigSecond >> 8);
            }
            return data;
        }

        /// <summary>
        /// 从芯片第二寄存器配置字节数组中读取各属性
        /// </summary>
        /// <param name="data">包含芯片配置的字节数组</param>
        /// <returns>true表示读取成功,false表示读取失败</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // As in FromBytes, every check comes before any assignment, so a false return changes
            // nothing.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            ChipType CfgChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (CfgChipType != _configChipType)
            {
                return false;
            }

            ushort regRedConfigData = 0;
            ushort regGreenConfigData = 0;
            ushort regBlueConfigData = 0;

            // Word layout: bits 13–15 and bit 8 hold the vanishing rating, bits 9–11 and bit 5 the
            // compensation level, bits 7 and 1 the compensation mode, bit 6 protection, bit 0 work
            // mode, and bits 0, 2, 3 and 12 (0x100D) the reserved value. Bytes 9–10 are not read.
            regRedConfigData = (ushort)((data[4] << 8) + (data[3]));
            regGreenConfigData = (ushort)((data[6] << 8) + (data[5]));
            regBlueConfigData = (ushort)((data[8] << 8) + (data[7]));

            //消隐级数
            _extendProperty.RedVanishingRating = (byte)(((regRedConfigData >> 12) & 0x0E) | ((regRedConfigData >> 8) & 0x01));
            // The vanishing rating takes bits 13–15 as its bits 1–3 and bit 8 as its bit 0: word
            // 0x4100 gives 4 | 1 = 5. VRed takes the red value.
            _extendProperty.GreenVanishingRating = (byte)(((regGreenConfigData >> 12) & 0x0E) | ((regGreenConfigData >> 8) & 0x01));
            _extendProperty.BlueVanishingRating = (byte)(((regBlueConfigData >> 12) & 0x0E) | ((regBlueConfigData >> 8) & 0x01));
            _extendProperty.VRedVanishingRating = (byte)(((regRedConfigData >> 12) & 0x0E) | ((regRedConfigData >> 8) & 0x01));
            //提取补偿时长
            _extendProperty.RedProperty.CompensationLevel =(byte)(((regRedConfigData >> 8) & 0x0E) | (regRedConfigData >> 5) & 0x01);
            // Compensation level puts bits 9–11 at its bits 1–3 and bit 5 at bit 0, e.g. 0x0E20
            // gives 0x0E | 1 = 15.
            _extendProperty.GreenProperty.CompensationLevel = (byte)(((regGreenConfigData >> 8) & 0x0E) | ((regGreenConfigData >> 5) & 0x01));
            _extendProperty.BlueProperty.CompensationLevel =(byte)(((regBlueConfigData >> 8) & 0x0E) | (regBlueConfigData >> 5) & 0x01);
            _extendProperty.VRedProperty.CompensationLevel =(byte)(((regRedConfigData >> 8) & 0x0E) | (regRedConfigData >> 5) & 0x01);

            //提取补偿模式
            _extendProperty.RedProperty.CompensationMode = (byte)(((regRedConfigData >> 6) & 0x02) | ((regRedConfigData >> 1) & 0x01));
            // Compensation mode moves bit 7 to its bit 1 and bit 1 to its bit 0, so 0x0082 gives
            // 3.
            _extendProperty.GreenProperty.CompensationMode = (byte)(((regGreenConfigData >> 6) & 0x02) | ((regGreenConfigData >> 1) & 0x01));
            _extendProperty.BlueProperty.CompensationMode = (byte)(((regBlueConfigData >> 6) & 0x02) | ((regBlueConfigData >> 1) & 0x01));
            _extendProperty.VRedProperty.CompensationMode = (byte)(((regRedConfigData >> 6) & 0x02) | ((regRedConfigData >> 1) & 0x01));

            //保护功能使能
            _extendProperty.RedProperty.OpenCircuitProtection = ((data[3] & 0x40) == 0x40) ? true : false;
            // Protection and work mode are single bits of each word's low byte, bit 6 and bit 0,
            // read from bytes 3, 5 and 7; VRed reuses byte 3.
            _extendProperty.GreenProperty.OpenCircuitProtection = ((data[5] & 0x40) == 0x40) ? true : false; ;
            _extendProperty.BlueProperty.OpenCircuitProtection = ((data[7] & 0x40) == 0x40) ? true : false; ;
            _extendProperty.VRedProperty.OpenCircuitProtection = ((data[3] & 0x40) == 0x40) ? true : false; ;

            //工作模式
            _extendProperty.RedProperty.CurrentWork = ((data[3] & 0x01) == 0x01) ? true : false;
            // Bit 0 also falls inside the 0x100D reserved mask read next, so it is stored both as
            // CurrentWork and in SystemRetainsSecond.
            _extendProperty.GreenProperty.CurrentWork = ((data[5] & 0x01) == 0x01) ? true : false;
            _extendProperty.BlueProperty.CurrentWork = ((data[7] & 0x01) == 0x01) ? true : false;
            _extendProperty.VRedProperty.CurrentWork = ((data[3] & 0x01) == 0x01) ? true : false;

            //系统保留或预留
            _extendProperty.RedProperty.SystemRetainsSecond = regRedConfigData & 0x100D;
            // SystemRetainsSecond keeps bits 0, 2, 3 and 12, which GetSeconedCofgRgData ORs back
            // into the rebuilt word.
            _extendProperty.GreenProperty.SystemRetainsSecond = regGreenConfigData & 0x100D;
            _extendProperty.BlueProperty.SystemRetainsSecond = regBlueConfigData & 0x100D;
            _extendProperty.VRedProperty.SystemRetainsSecond = regRedConfigData & 0x100D;

            //添加到扩展属性中
            _extendProperty.RedRegValueConfigSecond = regRedConfigData;
            // The raw words are kept for advanced-mode ToBytesSecondReg and for
            // GetSeconedCofgRgData; the VRed raw word is a copy of red's.
            _extendProperty.GreenRegValueConfigSecond = regGreenConfigData;
            _extendProperty.BlueRegValueConfigSecond = regBlueConfigData;
            _extendProperty.VRedRegValueConfigSecond = regRedConfigData;
            return true;
        }

        /// <summary>
        /// 获取芯片第二寄存器配置字节掩码
        /// </summary>
        /// <param name="data">芯片配置掩码</param>
        /// <returns>true表示获取成功,false表示获取失败</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // The mask is the whole second-register frame from ToBytesSecondReg, so this call
            // never fails.
            data = null;
            data = ToBytesSecondReg();
            return true;
        }

        /// <summary>
        /// 获取芯片第三寄存器配置字节数组
        /// </summary>
        /// <returns>芯片配置字节数组</returns>
        public override byte[] ToBytesThirdReg()
        {
            // Word layout: bits 14–15 constant settings, 12–13 current sync, 7 open-circuit check,
            // 6 and 0–1 vanishing mode, 2 GCLK frequency, and bits 3–5 and 8–11 (0xF38) reserved.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (false == _extendProperty.IsAdvancedMode)
            {
                data[1] = 0xFF;
                data[2] = 0xFF;

                ushort regValueThird = 0x0000;
                regValueThird = GetThirdCofgRgData(LEDColorType.Red, this._extendProperty);
                data[3] = (byte)regValueThird;
                data[4] = (byte)(regValueThird >> 8);

                regValueThird = GetThirdCofgRgData(LEDColorType.Green, this._extendProperty);
                data[5] = (byte)regValueThird;
                data[6] = (byte)(regValueThird >> 8);

                regValueThird = GetThirdCofgRgData(LEDColorType.Blue, this._extendProperty);
                data[7] = (byte)regValueThird;
                data[8] = (byte)(regValueThird >> 8);

                // The VRed word uses the red properties, so it matches red except where the
                // double-rate step or the mode-bit step below changes one of them.
                regValueThird = GetThirdCofgRgData(LEDColorType.VRed, this._extendProperty);
                data[9] = (byte)regValueThird;
                data[10] = (byte)(regValueThird >> 8);

                //工作模式
                if (_extendProperty.IsDoubleRate)
                {
                    // IsDoubleRate sets or clears bit 2 of the red, green and blue low bytes, the
                    // same bit as GCLKFrequency. In standard mode it therefore decides that bit
                    // for those three colours, while the VRed word keeps its GCLK bit.
                    data[3] |= 0x04;
                    data[5] |= 0x04;
                    data[7] |= 0x04;
                    
                }
                else
                {
                    data[3] &= 0xFB;
                    data[5] &= 0xFB;
                    data[7] &= 0xFB;
                }
            }
            else
            {
                // Advanced mode sends the stored raw third-register words, changed only by the
                // mode bit set below.
                data[1] = 0xFF;
                data[2] = 0xFF;

                //添加到扩展属性中
                data[3] = (byte)_extendProperty.RedRegValueConfigThird;
                data[4] = (byte)(_extendProperty.RedRegValueConfigThird >> 8);
                data[5] = (byte)_extendProperty.GreenRegValueConfigThird;
                data[6] = (byte)(_extendProperty.GreenRegValueConfigThird >> 8);
                data[7] = (byte)_extendProperty.BlueRegValueConfigThird;
                data[8] = (byte)(_extendProperty.BlueRegValueConfigThird >> 8);
                data[9] = (byte)_extendProperty.VRedRegValueConfigThird;
                data[10] = (byte)(_extendProperty.VRedRegValueConfigThird >> 8);
            }

            //判断是否开启新的扩展模式
            if (_extendProperty.IsAdvancedMode)
            {
                // Bit 0 of byte 9 is also VRed's vanishing-mode bit 0, and the mode flag replaces
                // it in both modes.
                data[9] |= 0x01;//拓展模式
            }
            else
            {
                data[9] &= 0xFE;//标准模式
            }
            return data;
        }


        /// <summary>
        /// 获取芯片第三寄存器配置字节掩码
        /// </summary>
        /// <param name="data">芯片配置掩码</param>
        /// <returns>true表示获取成功,false表示获取失败</returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // The mask is the whole third-register frame from ToBytesThirdReg, so this call always
            // succeeds.
            data = null;
            data = ToBytesThirdReg();
            return true;
        }

        /// <summary>
        /// 从芯片第三寄存器配置字节数组中读取各属性
        /// </summary>
        /// <param name="data">包含芯片配置的字节数组</param>
        /// <returns>true表示读取成功,false表示读取失败</returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            // Rejects null, wrong-length or wrong-chip frames before any field is assigned.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            ChipType CfgChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (CfgChipType != _configChipType)
            {
                return false;
            }

            ushort regRedConfigData = 0;
            ushort regGreenConfigData = 0;
            ushort regBlueConfigData = 0;
            ushort regVredConfigData = 0;

            // Words are little-endian. Bytes 9–10 are used only for the mode flag, and every VRed
            // field is decoded from the red word.
            regRedConfigData = (ushort)((data[4] << 8) + (data[3]));
            regGreenConfigData = (ushort)((data[6] << 8) + (data[5]));
            regBlueConfigData = (ushort)((data[8] << 8) + (data[7]));
            regVredConfigData = (ushort)((data[10] << 8) + (data[9]));

            //判断是否为扩展模式
            if ((byte)(regVredConfigData & 0x01) == 1)
            {
                // FromBytes also sets IsAdvancedMode, so the mode reflects whichever of the two
                // readers ran last.
                _extendProperty.IsAdvancedMode = true;//扩展模式
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;//标准模式
            }

            //消隐模式
            _extendProperty.RedProperty.VanishingMode = (byte)(((regRedConfigData >> 4) & 0x04) | (regRedConfigData & 0x03));
            // Vanishing mode takes bit 6 as its bit 2 and bits 0–1 as its bits 0–1: word 0x0041
            // gives 4 | 1 = 5.
            _extendProperty.GreenProperty.VanishingMode = (byte)(((regGreenConfigData >> 4) & 0x04) | (regGreenConfigData & 0x03));
            _extendProperty.BlueProperty.VanishingMode = (byte)(((regBlueConfigData >> 4) & 0x04) | (regBlueConfigData & 0x03));
            _extendProperty.VRedProperty.VanishingMode = (byte)(((regRedConfigData >> 4) & 0x04) | (regRedConfigData & 0x03));

            //常态设置
            _extendProperty.RedProperty.ConstantSettings = (byte)((regRedConfigData >> 14) & 0x03);
            // Constant settings and current sync are two-bit fields at bits 14–15 and 12–13. Each
            // decodes to 0–3, the width GetThirdCofgRgData shifts back into place.
            _extendProperty.GreenProperty.ConstantSettings = (byte)((regGreenConfigData >> 14) & 0x03);
            _extendProperty.BlueProperty.ConstantSettings = (byte)((regBlueConfigData >> 14) & 0x03);
            _extendProperty.VRedProperty.ConstantSettings = (byte)((regRedConfigData >> 14) & 0x03);
            //电流同步
            _extendProperty.RedProperty.CurrentSynchronou = (byte)((regRedConfigData >> 12) & 0x03);
            _extendProperty.GreenProperty.CurrentSynchronou = (byte)((regGreenConfigData >> 12) & 0x03);
            _extendProperty.BlueProperty.CurrentSynchronou = (byte)((regBlueConfigData >> 12) & 0x03);
            _extendProperty.VRedProperty.CurrentSynchronou = (byte)((regRedConfigData >> 12) & 0x03);
            //开短路检测
            _extendProperty.RedProperty.OpenCircuitCheck = (byte)((regRedConfigData >> 7) & 0x01);
            // Open-circuit check is bit 7 and GCLK frequency is bit 2, each a single bit.
            _extendProperty.GreenProperty.OpenCircuitCheck = (byte)((regGreenConfigData >> 7) & 0x01);
            _extendProperty.BlueProperty.OpenCircuitCheck = (byte)((regBlueConfigData >> 7) & 0x01);
            _extendProperty.VRedProperty.OpenCircuitCheck = (byte)((regRedConfigData >> 7) & 0x01);

            //GCLK频率
            _extendProperty.RedProperty.GCLKFrequency = (byte)((regRedConfigData >> 2) & 0x01);
            _extendProperty.GreenProperty.GCLKFrequency = (byte)((regGreenConfigData >> 2) & 0x01);
            _extendProperty.BlueProperty.GCLKFrequency = (byte)((regBlueConfigData >> 2) & 0x01);
            _extendProperty.VRedProperty.GCLKFrequency = (byte)((regRedConfigData >> 2) & 0x01);

            //系统保留或预留
            _extendProperty.RedProperty.SystemRetainsThird = regRedConfigData & 0xF38;
            // SystemRetainsThird keeps bits 3–5 and 8–11 for GetThirdCofgRgData to OR back in.
            _extendProperty.GreenProperty.SystemRetainsThird = regGreenConfigData & 0xF38;
            _extendProperty.BlueProperty.SystemRetainsThird = regBlueConfigData & 0xF38;
            _extendProperty.VRedProperty.SystemRetainsThird = regRedConfigData & 0xF38;

            //保存配置寄存器值
            _extendProperty.RedRegValueConfigThird = regRedConfigData;
            // Raw words are kept for advanced mode and for the reserved bits; the VRed raw word
            // copies red's.
            _extendProperty.GreenRegValueConfigThird = regGreenConfigData;
            _extendProperty.BlueRegValueConfigThird = regBlueConfigData;
            _extendProperty.VRedRegValueConfigThird = regRedConfigData;

            // Double rate is read from bit 2 of byte 3, the same bit decoded above as red's
            // GCLKFrequency.
            if ((data[3] & 0x04) == 0x00)
            {
                _extendProperty.IsDoubleRate = false;
            }
            else
            {
                _extendProperty.IsDoubleRate = true;
            }
            return true;
        }

        /// <summary>
        /// 获取第二寄存器某种颜色的配置数据
        /// </summary>
        /// <param name="colorType">颜色类型</param>
        /// <param name="extend">配置结构体</param>
        /// <returns>配置数据</returns>
        private ushort GetSeconedCofgRgData(LEDColorType colorType, ChipSUM2033ExtendProperty extend)
        {
            // Starts from the property's reserved bits, ORs each field into its slot, and finally
            // ORs in the 0x100D bits of the stored raw word. Example: vanishing rating 5,
            // compensation level 15, mode 3, protection and work on give 0x4000 | 0x0E00 | 0x0100
            // | 0x0080 | 0x0040 | 0x0020 | 0x0002 | 0x0001 = 0x4FE3.
            ushort regConfig = 0x00;
            // VRed shares the red branch, and any colour other than Red, VRed or Green falls into
            // the blue branch.
            if (colorType == LEDColorType.Red|| colorType== LEDColorType.VRed)
            {
                //保留位设置
                regConfig = (ushort)extend.RedProperty.SystemRetainsSecond;
                //消隐时长
                regConfig = (ushort)(regConfig | ((extend.RedVanishingRating & 0x0E) << 12));
                //补偿时长
                regConfig = (ushort)(regConfig | ((extend.RedProperty.CompensationLevel & 0x0E) << 8));
                //消隐级数
                regConfig = (ushort)(regConfig | ((extend.RedVanishingRating & 0x01) << 8));
                //补偿模式
                regConfig = (ushort)(regConfig | ((extend.RedProperty.CompensationMode & 0x02) << 6));
                //保护使能
                if (extend.RedProperty.OpenCircuitProtection)
                {
                    // 0x40 is bit 6, the bit FromBytesSecondReg reads back from the low byte.
                    regConfig |= 0x40;
                }
                //补偿时长
                regConfig = (ushort)(regConfig | ((extend.RedProperty.CompensationLevel & 0x01) << 5));
                //补偿模式
                regConfig = (ushort)(regConfig | ((extend.RedProperty.CompensationMode & 0x01) << 1));
                //工作模式
                if (extend.RedProperty.CurrentWork)
                {
                    regConfig |= 0x01;
                }

                // The raw word's bits 0, 2, 3 and 12 are ORed in last, so a bit set there stays
                // set whatever the matching property holds.
                regConfig = (ushort)(regConfig | extend.RedRegValueConfigSecond & 0x100D);
            }
            else if (colorType == LEDColorType.Green)
            {
                //保留位设置
                regConfig = (ushort)(regConfig | extend.GreenProperty.SystemRetainsSecond);
                //消隐时长
                regConfig = (ushort)(regConfig | ((extend.GreenVanishingRating & 0x0E) << 12));
                //补偿时长
                regConfig = (ushort)(regConfig | ((extend.GreenProperty.CompensationLevel & 0x0E) << 8));
                //消隐级数
                regConfig = (ushort)(regConfig | ((extend.GreenVanishingRating & 0x01) << 8));
                //补偿模式
                regConfig = (ushort)(regConfig | ((extend.GreenProperty.CompensationMode & 0x02) << 6));
                //保护使能
                if (extend.GreenProperty.OpenCircuitProtection)
                {
                    regConfig |= 0x40;
                }
                //补偿时长
                regConfig = (ushort)(regConfig | ((extend.GreenProperty.CompensationLevel & 0x01) << 5));
                //补偿模式
                regConfig = (ushort)(regConfig | ((extend.GreenProperty.CompensationMode & 0x01) << 1));
                //工作模式
                if (extend.GreenProperty.CurrentWork)
                {
                    regConfig |= 0x01;
                }

                regConfig = (ushort)(regConfig | extend.GreenRegValueConfigSecond & 0x100D);
            }
            else
            {
                //保留位设置
                regConfig = (ushort)(regConfig | extend.BlueProperty.SystemRetainsSecond);
                //消隐时长
                regConfig = (ushort)(regConfig | ((extend.BlueVanishingRating & 0x0E) << 12));
                //补偿时长
                regConfig = (ushort)(regConfig | ((extend.BlueProperty.CompensationLevel & 0x0E) << 8));
                //消隐级数
                regConfig = (ushort)(regConfig | ((extend.BlueVanishingRating & 0x01) << 8));
                //补偿模式
                regConfig = (ushort)(regConfig | ((extend.BlueProperty.CompensationMode & 0x02) << 6));
                //保护使能
                if (extend.BlueProperty.OpenCircuitProtection)
                {
                    regConfig |= 0x40;
                }
                //补偿时长
                regConfig = (ushort)(regConfig | ((extend.BlueProperty.CompensationLevel & 0x01) << 5));
                //补偿模式
                regConfig = (ushort)(regConfig | ((extend.BlueProperty.CompensationMode & 0x01) << 1));
                //工作模式
                if (extend.BlueProperty.CurrentWork)
                {
                    regConfig |= 0x01;
                }

                regConfig = (ushort)(regConfig | extend.BlueRegValueConfigSecond & 0x100D);
            }

            return regConfig;
        }

        /// <summary>
        /// 获取第三寄存器某种颜色的配置数据
        /// </summary>
        /// <param name="colorType">颜色类型</param>
        /// <param name="extend">配置结构体</param>
        /// <returns></returns>
        private ushort GetThirdCofgRgData(LEDColorType colorType, ChipSUM2033ExtendProperty extend)
        {
            // Builds one colour's third-register word from the reserved bits, each property at its
            // slot and the 0xF38 bits of the stored raw word. Only vanishing mode is masked; the
            // other fields rely on their decoded ranges. Example: constant 1, sync 2, check 1,
            // vanishing mode 5 and GCLK 1 give 0x4000 | 0x2000 | 0x0080 | 0x0040 | 0x0004 | 0x0001
            // = 0x60C5.
            ushort regConfig = 0x00;
            // As for the second register, VRed uses the red properties, and any colour other than
            // Red, VRed or Green takes the blue branch.
            if (colorType == LEDColorType.Red || colorType == LEDColorType.VRed)
            {
                //先把保留位进行复制
                regConfig = (ushort)extend.RedProperty.SystemRetainsThird;//系统保留位
                //常态设置
                regConfig = (ushort)(regConfig | extend.RedProperty.ConstantSettings << 14);
                //电流同步
                regConfig = (ushort)(regConfig | extend.RedProperty.CurrentSynchronou << 12);
                //开短路检测
                regConfig = (ushort)(regConfig | extend.RedProperty.OpenCircuitCheck << 7);
                //消隐模式
                regConfig = (ushort)(regConfig | ((extend.RedProperty.VanishingMode & 0x04) << 4));
                //GCLK频率
                regConfig = (ushort)(regConfig | ((extend.RedProperty.GCLKFrequency) << 2));
                //消隐模式
                regConfig = (ushort)(regConfig | (extend.RedProperty.VanishingMode & 0x03));
                //保留信号
                regConfig = (ushort)(regConfig | (extend.RedRegValueConfigThird & 0xF38));
            }
            else if (colorType == LEDColorType.Green)
            {
                //先把保留位进行复制
                regConfig = (ushort)(regConfig | extend.GreenProperty.SystemRetainsThird);//系统保留位
                //常态设置
                regConfig = (ushort)(regConfig | extend.GreenProperty.ConstantSettings << 14);
                //电流同步
                regConfig = (ushort)(regConfig | extend.GreenProperty.CurrentSynchronou << 12);
                //开短路检测
                regConfig = (ushort)(regConfig | extend.GreenProperty.OpenCircuitCheck << 7);
                //消隐模式
                regConfig = (ushort)(regConfig | ((extend.GreenProperty.VanishingMode & 0x04) << 4));
                //GCLK频率
                regConfig = (ushort)(regConfig | ((extend.GreenProperty.GCLKFrequency) << 2));
                //消隐模式
                regConfig = (ushort)(regConfig | (extend.GreenProperty.VanishingMode & 0x03));
                //保留信号
                regConfig = (ushort)(regConfig | (extend.GreenRegValueConfigThird & 0xF38));
            }
            else
            {
                //先把保留位进行复制
                regConfig = (ushort)(regConfig | extend.BlueProperty.SystemRetainsThird);//系统保留位
                //常态设置
                regConfig = (ushort)(regConfig | extend.BlueProperty.ConstantSettings << 14);
                //电流同步
                regConfig = (ushort)(regConfig | extend.BlueProperty.CurrentSynchronou << 12);
                //开短路检测
                regConfig = (ushort)(regConfig | extend.BlueProperty.OpenCircuitCheck << 7);
                //消隐模式
                regConfig = (ushort)(regConfig | ((extend.BlueProperty.VanishingMode & 0x04) << 4));
                //GCLK频率
                regConfig = (ushort)(regConfig | ((extend.BlueProperty.GCLKFrequency) << 2));
                //消隐模式
                regConfig = (ushort)(regConfig | (extend.BlueProperty.VanishingMode & 0x03));
                //保留信号
                regConfig = (ushort)(regConfig | (extend.BlueRegValueConfigThird & 0xF38));
            }
            return regConfig;
        }
        /// <summary>
        /// 获取芯片第四寄存器配置字节数组
        /// </summary>
        /// <returns>芯片配置字节数组</returns>
        public override byte[] ToBytesFourReg()
        {
            // Fourth frame: a fixed 0xFF, 0xFF header and the four stored raw words, with no
            // fields decoded or rebuilt. Its length is DATA_LEN_THIRD_REG.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            // A stored 0xFFFF for red, green or blue is replaced with 0x1C00 and written back into
            // the property before sending; VRed is sent as stored.
            if (_extendProperty.RedRegValueConfigFourth == 0xFFFF)
            {
                _extendProperty.RedRegValueConfigFourth = 0x1C00;
            }
            if (_extendProperty.GreenRegValueConfigFourth == 0xFFFF)
            {
                _extendProperty.GreenRegValueConfigFourth = 0x1C00;
            }
            if (_extendProperty.BlueRegValueConfigFourth == 0xFFFF)
            {
                _extendProperty.BlueRegValueConfigFourth = 0x1C00;
            }
            data[3] = (byte)_extendProperty.RedRegValueConfigFourth;
            data[4] = (byte)(_extendProperty.RedRegValueConfigFourth >> 8);
            data[5] = (byte)_extendProperty.GreenRegValueConfigFourth;
            data[6] = (byte)(_extendProperty.GreenRegValueConfigFourth >> 8);
            data[7] = (byte)_extendProperty.BlueRegValueConfigFourth;
            data[8] = (byte)(_extendProperty.BlueRegValueConfigFourth >> 8);
            data[9] = (byte)_extendProperty.VRedRegValueConfigFourth;
            data[10] = (byte)(_extendProperty.VRedRegValueConfigFourth >> 8);
            return data;
        }


        /// <summary>
        /// 获取芯片第四寄存器配置字节掩码
        /// </summary>
        /// <param name="data">芯片配置掩码</param>
        /// <returns>true表示获取成功,false表示获取失败</returns>
        public override bool GetMaskFourReg(out byte[] data)
        {
            // The mask is the whole fourth frame, so this call always succeeds; like
            // ToBytesFourReg, it may store the 0x1C00 replacements.
            data = null;
            data = ToBytesFourReg();
            return true;
        }

        /// <summary>
        /// 从芯片第四寄存器配置字节数组中读取各属性
        /// </summary>
        /// <param name="data">包含芯片配置的字节数组</param>
        /// <returns>true表示读取成功,false表示读取失败</returns>
        public override bool FromBytesFourReg(byte[] data)
        {
            // Rejects null, wrong-length or wrong-chip frames before any field is assigned.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            ChipType CfgChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (CfgChipType != _configChipType)
            {
                return false;
            }

            ushort regRedSumConfigData = 0;
            ushort regGreenSumConfigData = 0;
            ushort regBlueSumConfigData = 0;
            ushort regVRedSumConfigData = 0;

            regRedSumConfigData = (ushort)((data[4] << 8) + (data[3]));
            regGreenSumConfigData = (ushort)((data[6] << 8) + (data[5]));
            regBlueSumConfigData = (ushort)((data[8] << 8) + (data[7]));
            regVRedSumConfigData = (ushort)((data[10] << 8) + (data[9]));


            //添加到扩展属性中
            _extendProperty.RedRegValueConfigFourth = regRedSumConfigData;
            _extendProperty.GreenRegValueConfigFourth = regGreenSumConfigData;
            _extendProperty.BlueRegValueConfigFourth = regBlueSumConfigData;
            _extendProperty.VRedRegValueConfigFourth = regRedSumConfigData;
            return true;
        }

        /// <summary>
        /// 获取配置三种颜色的缇报数据
        /// </summary>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold data is produced for this chip: the call always returns false with data
            // null.
            data =  null;
            return false;
        }

        /// <summary>
        /// 辅助方法：设置配置扫描板的芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Every frame built here writes this value into byte 0, and every FromBytes* rejects
            // frames whose byte 0 differs from it.
            _configChipType = ChipType.Chip_SUM2033;
        }
        /// <summary>
        /// 颜色类型
        /// </summary>
        protected enum LEDColorType
        {
            /// <summary>
            /// Selects which properties the word helpers use. VRed maps to the red properties in
            /// both helpers.
            /// </summary>
            Red,
            Green,
            Blue,
            VRed
        }
    }
}
