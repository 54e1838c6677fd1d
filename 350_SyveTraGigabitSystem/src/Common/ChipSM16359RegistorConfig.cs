/*
 * Encodes and decodes SM16359 settings as four register groups, each exchanged as a buffer: byte 0
 * is the chip type, bytes 1–2 hold a 16-bit value written low byte first, and bytes 3–10 hold four
 * little-endian 16-bit words for red, green, blue and virtual red. The GetMask methods and ToBytes
 * build outgoing buffers, and the FromBytes methods parse incoming ones into
 * ChipSM16359RGBVExtendProperty and the base-class gains. RedProperty.IsAdvancedMode splits each
 * encoder into two paths. When it is off, fields are packed from individual properties into the
 * stored words. When it is on, the stored words are sent as they are, except that the first group
 * still gets the scan type and multi-rate. Bit 0 of the virtual red word carries that mode in both
 * directions. Parsing accepts only buffers whose chip byte matches _configChipType, which
 * SetConfigChipType sets.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM16359芯片寄存器配置类
    /// </summary>
    public class ChipSM16359RegistorConfig:ChipRegistorConfigBase
    {

        /// <summary>
        /// SM16359芯片配置扩展属性
        /// </summary>
        public ChipSM16359RGBVExtendProperty ExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                // Replaces the held instance outright, with no copy step.
                _extendProperty = value;
            }
        }
   
        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 是否为点刷新，只对点刷新屏适用
        /// </summary>
        public bool IsStarSwipPoint
        {
            get { return _isStarSwipPoint; }
            set { _isStarSwipPoint = value; }
        }

        /// <summary>
        /// 每组的灯珠个数
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set 
            { 
                _partNumPerRef = value;
                // Keeps the rate in step with the count; for example, setting 6 stores rate 3.
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        /// <summary>
        /// 组内倍扫描速率
        /// </summary>
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set 
            { 
                _mutiRate = value;
                // This is the inverse update: rate 3 stores a count of 8, and any rate above 3
                // stores 2.
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// SM16359配置扩展属性
        /// </summary>
        private ChipSM16359RGBVExtendProperty _extendProperty = new ChipSM16359RGBVExtendProperty();

        /// <summary>
        /// Invalid marks an unset scan type. With it, ToBytes returns null in advanced mode and
        /// GetMask returns false.
        /// </summary>
        protected ScanType _scanType = ScanType.Invalid;
        public bool _isStarSwipPoint = false;
        /// <summary>
        /// Both start at zero. The encoders recompute the rate from PartNumPerRef rather than
        /// reading _mutiRate.
        /// </summary>
        private int _partNumPerRef = 0;
        protected byte _mutiRate = 0;
        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipSM16359RegistorConfig()
        {
            // Registers two to four are all in use for this chip, so every group has its own mask
            // and parse method.
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseFourRegistor = true;

        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="scanType"></param>
        /// <param name="_isStarSwipPoint"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="isClearGhost"></param>
        /// <param name="extendProperty"></param>
        public ChipSM16359RegistorConfig(ScanType scanType, bool _isStarSwipPoint, int partNumPerRef, bool isClearGhost, ChipSM16359RGBVExtendProperty extendProperty)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseFourRegistor = true;
            // The point-refresh flag follows the _isStarSwipPoint parameter.
            IsStarSwipPoint = _isStarSwipPoint;
            _extendProperty = extendProperty;
            _scanType = scanType;
            // Assigning the field bypasses the PartNumPerRef setter, so _mutiRate is not updated
            // here. The encoders derive the rate from PartNumPerRef anyway.
            _partNumPerRef = partNumPerRef;
        }

        /// <summary>
        /// 根据灯珠数算出倍扫描
        /// </summary>
        /// <param name="partNumPerRef"></param>
        /// <returns></returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 2;
            // Maps a lamp count to a 2-bit rate: 2 or fewer (including zero and negatives) gives
            // 1, 3–4 gives 2, 5–8 gives 3, and more than 8 gives 0. The initial 2 is always
            // overwritten.
            if (partNumPerRef <= 2)
            {
                mutiRate = 1;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = 2;
            }
            else if (partNumPerRef <= 8)
            {
                mutiRate = 3;
            }
            else
            {
                mutiRate = 0;
            }
            return mutiRate;
        }
        /// <summary>
        /// 根据倍扫描算出灯珠数
        /// </summary>
        /// <param name="mutiRate"></param>
        /// <returns></returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 2;
            switch (mutiRate)
            {
                // Rate 0 maps back to 16. Any count above 8, such as 12, therefore encodes as 0
                // and decodes as 16. Rates 1–3 give 2, 4 and 8, so rates 0–3 survive a round trip
                // through both methods unchanged.
                case 0:
                    partNumPerRef = 16;
                    break;
                case 1:
                    partNumPerRef = 2;
                    break;
                case 2:
                    partNumPerRef = 4;
                    break;
                case 3:
                    partNumPerRef = 8;
                    break;
                default:
                    partNumPerRef = 2;
                    break;
            }
            return partNumPerRef;

        }
        /// <summary>
        /// 转字节
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // The chip byte comes from _configChipType, so SetConfigChipType must already have
            // run. Indices up to 10 are written, so DATA_LEN_THIRD_REG must be at least 11.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)this._configChipType;
            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                // In normal mode only the gains are sent, and bytes 1–2 read back as 0x003F, the
                // six bits the gains occupy.
                data[1] = 0x3F;
                data[2] = 0x00;
                ushort regValue = 0;
                // Masking keeps each gain within 0–63, so 70 is sent as 6, and the word's high
                // byte is always zero.
                regValue = (ushort)(RedGain & 0x3F);
                data[3] = (byte)(regValue);
                data[4] = (byte)(regValue >> 8);
                regValue =  (ushort)(GreenGain & 0x3F);
                data[5] = (byte)(regValue);
                data[6] = (byte)(regValue >> 8);
                regValue = (ushort)(BlueGain & 0x3F);
                data[7] = (byte)(regValue);
                data[8] = (byte)(regValue >> 8);
                // A zero virtual red word leaves bit 0 clear, so FromBytes reads this buffer back
                // as normal mode.
                data[9] = 0x00;
                data[10] = 0x00;
            }
            else
            {
                ushort regValue = 0;
                //第一组数据掩模
                data[1] = 0xFF;
                data[2] = 0xFF;
                //第一组数据
                //组扫描方式
                if (this._scanType == ScanType.Invalid)
                {
                    // Callers get null instead of a buffer when no scan type has been set.
                    return null;
                }
                int mutiRateSet = PartNumToMutiRate(PartNumPerRef);
                // The rate goes into bits 13–14 and the scan type minus one into bits 7–12. For
                // example, a ScanType with numeric value 15 and four lamps per group give 0x4000 |
                // 0x0700 = 0x4700.
                regValue = (ushort)(mutiRateSet << 13);
                //扫描方式
                ushort scanType = (ushort)((ushort)(this._scanType - 1));
                regValue = (ushort)((regValue & 0xE07F) | (scanType << 7));
                // The mask 0x807F keeps bit 15 (shadows) and bits 0–6 (gain) from the stored word.
                // This call also writes the merged word back into each color's
                // RegValueConfigFirst.
                _extendProperty.RedProperty.RegValueConfigFirst = (ushort)((_extendProperty.RedProperty.RegValueConfigFirst & 0x807F) | regValue);
                data[3] = (byte)(_extendProperty.RedProperty.RegValueConfigFirst);
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigFirst >> 8);
                _extendProperty.GreenProperty.RegValueConfigFirst = (ushort)((_extendProperty.GreenProperty.RegValueConfigFirst & 0x807F) | regValue);
                data[5] = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst);
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst >> 8);
                _extendProperty.BlueProperty.RegValueConfigFirst = (ushort)((_extendProperty.BlueProperty.RegValueConfigFirst & 0x807F) | regValue);
                data[7] = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst);
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst >> 8);
                // Setting 0x01 in the virtual red low byte is what FromBytes reads back as
                // advanced mode.
                data[9] = 0x01;
                data[10] = 0x00;
            }

            return data;

        }
        /// <summary>
        /// 字节转换为对象 注意：外部确保数据的合法性
        /// </summary>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Validation rejects a null buffer, a wrong length, an undefined chip byte, and a chip
            // type other than _configChipType.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = (int)data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            // The byte is turned into a ChipType by parsing its decimal string, so the value
            // checked by IsDefined is the value compared.
            ChipType configChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort dataRegR = 0;
            ushort dataRegG = 0;
            ushort dataRegB = 0;
            ushort dataRegVR = 0;

            // Each word is assembled low byte first. For example, data[3] = 0x05 and data[4] =
            // 0x47 give 0x4705.
            dataRegR = (ushort)((data[4] << 8) + data[3]);
            dataRegG = (ushort)((data[6] << 8) + data[5]);
            dataRegB = (ushort)((data[8] << 8) + data[7]);
            dataRegVR = (ushort)((data[10] << 8) + data[9]);
            // The raw words are stored before any field check. A false return for a bad scan type
            // therefore still leaves the new words in place, but the gains and flags are not
            // updated.
            _extendProperty.RedProperty.RegValueConfigFirst = dataRegR;
            _extendProperty.GreenProperty.RegValueConfigFirst = dataRegG;
            _extendProperty.BlueProperty.RegValueConfigFirst = dataRegB;
            _extendProperty.VRedProperty.RegValueConfigFirst = dataRegVR;
            
            //解析数据
            //Bxxx_xxx扫描方式
            int tempValue = 0;
            // Bits 7–12 hold the scan type minus one. From 0x4705 this yields 14, and adding one
            // restores 15, the inverse of the encoder's subtraction.
            tempValue = (dataRegR >> 7) & 0x3F;
            if (!Enum.IsDefined(typeof(ScanType), tempValue + 1))
            {
                return false;
            }
            // The lines that follow take the rate from bits 13–14, so it can only be 0–3. Setting
            // MutiRate and then PartNumPerRef leaves both consistent; 0x4705 gives rate 2 and four
            // lamps.
            this._scanType = (ScanType)Enum.Parse(typeof(ScanType), (tempValue + 1).ToString());
            //组扫描方式
            this.MutiRate = (byte)((dataRegR >> 13) & 0x03);
            //组内
            this.PartNumPerRef = MutiRateToPartNum(this.MutiRate);
            //解析驱动电流值
            byte redGain = 0;
            // Each gain is the low six bits of its own word, including virtual red, so 0x4705
            // gives a red gain of 5.
            byte greenGain = 0;
            byte blueGain = 0;
            byte vRedGain = 0;
            redGain = (byte)(dataRegR & 0x003F);
            greenGain = (byte)(dataRegG & 0x003F);
            blueGain = (byte)(dataRegB & 0x003F);
            vRedGain = (byte)(dataRegVR & 0x003F);
            RedGain = redGain;
            GreenGain = greenGain;
            BlueGain = blueGain;
            VRedGain = vRedGain;
            // The shadow flag is read from red bit 15 only and copied to green and blue. Virtual
            // red keeps its previous flag.
            _extendProperty.RedProperty.IsShadowsEnable = GetIsShadowsEnable(dataRegR);
            _extendProperty.GreenProperty.IsShadowsEnable = _extendProperty.RedProperty.IsShadowsEnable;
            _extendProperty.BlueProperty.IsShadowsEnable = _extendProperty.RedProperty.IsShadowsEnable;

            // Bit 0 of the virtual red word is the mode flag that ToBytes and GetMask set with
            // 0x01.
            if ((dataRegVR & 0x0001) != 0)
            {
                _extendProperty.RedProperty.IsAdvancedMode = true;
                _extendProperty.GreenProperty.IsAdvancedMode = true;
                _extendProperty.BlueProperty.IsAdvancedMode = true;
            }
            else
            {
                _extendProperty.RedProperty.IsAdvancedMode = false;
                _extendProperty.GreenProperty.IsAdvancedMode = false;
                _extendProperty.BlueProperty.IsAdvancedMode = false;
            }
            return true;

        }
        /// <summary>
        /// 获取掩码
        /// </summary>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // On any refusal data stays null and the method returns false.
            data = null;
            if (this._scanType==ScanType.Invalid)
            {
                return false;
            }
            //扫描方式小于等于64
            if (this._scanType > ScanType.scanType64)
            {
                return false;
            }

            ushort regValue = 0;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)this._configChipType;
            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                // Read as a word, 0xFFC0 covers every bit except the six gain bits, the complement
                // of ToBytes' 0x003F. Green and blue take red's shadow flag before packing.
                data[1] = 0xC0;
                data[2] = 0xFF;
                _extendProperty.GreenProperty.IsShadowsEnable = _extendProperty.RedProperty.IsShadowsEnable;
                _extendProperty.BlueProperty.IsShadowsEnable = _extendProperty.RedProperty.IsShadowsEnable;
                // Each color is packed from its own stored first word, so the gain bits sent come
                // from the last parsed word, not from RedGain.
                regValue = GetDataFromExtend(_extendProperty.RedProperty);
                data[3] = (byte)(regValue);
                data[4] = (byte)(regValue >> 8);
                regValue= GetDataFromExtend(_extendProperty.GreenProperty);
                data[5] = (byte)(regValue);
                data[6] = (byte)(regValue >> 8);
                regValue= GetDataFromExtend(_extendProperty.BlueProperty);
                data[7] = (byte)(regValue);
                data[8] = (byte)(regValue >> 8);
                data[9] = 0x00;
                data[10] = 0x00;
            }
            else
            {
                //第一组数据掩模
                data[1] = 0xFF;
                data[2] = 0xFF;
                //组扫描方式
                int mutiRateSet=PartNumToMutiRate(PartNumPerRef);
                regValue = (ushort)(mutiRateSet << 13);
                //扫描方式
                ushort scanType = (ushort)((ushort)(this._scanType - 1));
                regValue = (ushort)((regValue & 0xE07F) | (scanType << 7));
                _extendProperty.RedProperty.RegValueConfigFirst = (ushort)((_extendProperty.RedProperty.RegValueConfigFirst & 0x807F) | regValue);
                data[3] = (byte)(_extendProperty.RedProperty.RegValueConfigFirst);
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigFirst >> 8);
                _extendProperty.GreenProperty.RegValueConfigFirst = (ushort)((_extendProperty.GreenProperty.RegValueConfigFirst & 0x807F) | regValue);
                data[5] = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst);
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst >> 8);
                _extendProperty.BlueProperty.RegValueConfigFirst = (ushort)((_extendProperty.BlueProperty.RegValueConfigFirst & 0x807F) | regValue);
                data[7] = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst);
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst >> 8);
                data[9] = 0x01;
                data[10] = 0x00;
              
                
            }

            return true;

        }
        /// <summary>
        /// 转第二组寄存器数据
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {

            byte[] data = null;
            return data;
        }
        /// <summary>
        /// 获取掩码
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            //第二组数据掩模
            data = null;
            // A buffer is always produced, with 0xFFFF in bytes 1–2, and the method always returns
            // true.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)this._configChipType;
            //第二组数据掩模
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                //开路使能
                ushort regValue = 0;
                // Green and blue take red's open-test flag before packing.
                _extendProperty.BlueProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
                _extendProperty.GreenProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
                regValue = GetSecondDataFormExtend(_extendProperty.RedProperty);
                data[3] = (byte)(regValue);
                data[4] = (byte)(regValue >> 8);
                regValue = GetSecondDataFormExtend(_extendProperty.GreenProperty);
                data[5] = (byte)(regValue);
                data[6] = (byte)(regValue >> 8);
                regValue = GetSecondDataFormExtend(_extendProperty.BlueProperty);
                data[7] = (byte)(regValue);
                data[8] = (byte)(regValue >> 8);
                // In normal mode the virtual red word is packed from RedProperty. In advanced mode
                // it comes from VRedProperty's stored word.
                regValue = GetSecondDataFormExtend(_extendProperty.RedProperty);
                data[9] = (byte)(regValue);
                data[10] = (byte)(regValue >> 8);
            }
            else
            {
                //第二组数据
                //开路使能
                data[3] = (byte)(_extendProperty.RedProperty.RegValueConfigSecond);
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigSecond >> 8);
                //绿色开路配置
                data[5] = (byte)(_extendProperty.GreenProperty.RegValueConfigSecond);
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigSecond >> 8);
                //蓝色开路配置
                data[7] = (byte)(_extendProperty.BlueProperty.RegValueConfigSecond);
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigSecond >> 8);
                //虚拟红色开路配置
                data[9] = (byte)(_extendProperty.VRedProperty.RegValueConfigSecond);
                data[10] = (byte)(_extendProperty.VRedProperty.RegValueConfigSecond >> 8);
            }
            return true;

        }
        /// <summary>
        /// 第二组字节转换为对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // The checks are the same as in FromBytes, and a mismatch returns false before any
            // field is touched.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = (int)data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort dataRegR = 0;
            ushort dataRegG = 0;
            ushort dataRegB = 0;
            ushort dataRegVR = 0;

            dataRegR = (ushort)((data[4] << 8) + data[3]);
            dataRegG = (ushort)((data[6] << 8) + data[5]);
            dataRegB = (ushort)((data[8] << 8) + data[7]);
            dataRegVR = (ushort)((data[10] << 8) + data[9]);
            // The raw words are kept so that a later advanced-mode GetMaskSecondReg resends them
            // unchanged.
            _extendProperty.RedProperty.RegValueConfigSecond = dataRegR;
            _extendProperty.GreenProperty.RegValueConfigSecond = dataRegG;
            _extendProperty.BlueProperty.RegValueConfigSecond = dataRegB;
            _extendProperty.VRedProperty.RegValueConfigSecond = dataRegVR;
            //解析数据
            //开路使能
            _extendProperty.RedProperty.IsOpenTest = GetIsOpenTest(dataRegR);
            _extendProperty.GreenProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
            _extendProperty.BlueProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
            _extendProperty.VRedProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
            byte openTestVoltageGrade = 0;
            openTestVoltageGrade = (byte)((dataRegR >> 4) & 0x03);
            // The voltage grade sits in bits 4–5 of the red word and is copied to green and blue
            // only.
            _extendProperty.RedProperty.OpenTestVoltageGrade = (byte)((dataRegR >> 4) & 0x03);
            _extendProperty.GreenProperty.OpenTestVoltageGrade = _extendProperty.RedProperty.OpenTestVoltageGrade;
            _extendProperty.BlueProperty.OpenTestVoltageGrade = _extendProperty.RedProperty.OpenTestVoltageGrade;
            // Bits 12–14 of each word are read per channel; for example, 0x5824 gives 5.
            _extendProperty.RedProperty.LowAshCompensationOne = (byte)((dataRegR & 0x7000) >> 12);
            _extendProperty.GreenProperty.LowAshCompensationOne =(byte)((dataRegG & 0x7000) >> 12);
            _extendProperty.BlueProperty.LowAshCompensationOne =(byte)((dataRegB & 0x7000) >> 12);
            _extendProperty.VRedProperty.LowAshCompensationOne =(byte)((dataRegVR & 0x7000) >> 12);
            // Bits 2–3 of each word; 0x5824 gives 1.
            _extendProperty.RedProperty.BlankingMode =(byte)((dataRegR & 0x000C) >> 2);
            _extendProperty.GreenProperty.BlankingMode =(byte)((dataRegG & 0x000C) >> 2);
            _extendProperty.BlueProperty.BlankingMode =(byte)((dataRegB & 0x000C) >> 2);
            _extendProperty.VRedProperty.BlankingMode =(byte)((dataRegVR & 0x000C) >> 2);
            return true;
        }
        /// <summary>
        ///转第三组寄存器数据 
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirdReg()
        {
            byte[] data = null;
            return data;
        }
        
        /// <summary>
        /// 获取掩码
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
           
            //第三组数据掩模
            data = null;
            // Like group two, this always allocates a buffer, writes 0xFFFF into bytes 1–2 and
            // returns true.
            data = new byte[DATA_LEN_THIRD_REG];
            //第三组数据掩模
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                ushort regValue = 0;
                // Green and blue take red's energy-saving flag, while virtual red keeps its own.
                _extendProperty.GreenProperty.IsEnergySaving = _extendProperty.RedProperty.IsEnergySaving;
                _extendProperty.BlueProperty.IsEnergySaving = _extendProperty.RedProperty.IsEnergySaving;
                regValue = GetThirdDataFormExtend(_extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)(regValue);
                data[4] = (byte)(regValue >> 8);
                regValue = GetThirdDataFormExtend(_extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)(regValue);
                data[6] = (byte)(regValue >> 8);
                regValue = GetThirdDataFormExtend(_extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)(regValue);
                data[8] = (byte)(regValue >> 8);
                regValue = GetThirdDataFormExtend(_extendProperty.VRedProperty, ColorType.VRed);
                data[9] = (byte)(regValue);
                data[10] = (byte)(regValue >> 8);
            }
            else
            {
                // In advanced mode the stored third words are sent unchanged.
                data[3] = (byte)(_extendProperty.RedProperty.RegValueConfigThird);
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigThird >> 8);
                data[5] = (byte)(_extendProperty.GreenProperty.RegValueConfigThird);
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigThird >> 8);
                data[7] = (byte)(_extendProperty.BlueProperty.RegValueConfigThird);
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigThird >> 8);
                data[9] = (byte)(_extendProperty.VRedProperty.RegValueConfigThird);
                data[10] = (byte)(_extendProperty.VRedProperty.RegValueConfigThird >> 8);
            }

            return true;

        }
        /// <summary>
        /// 第三组字节转换为对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = (int)data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort dataRegR = 0;
            ushort dataRegG = 0;
            ushort dataRegB = 0;
            ushort dataRegVR = 0;

            dataRegR = (ushort)((data[4] << 8) + data[3]);
            dataRegG = (ushort)((data[6] << 8) + data[5]);
            dataRegB = (ushort)((data[8] << 8) + data[7]);
            dataRegVR = (ushort)((data[10] << 8) + data[9]);
            _extendProperty.RedProperty.RegValueConfigThird = dataRegR;
            _extendProperty.GreenProperty.RegValueConfigThird = dataRegG;
            _extendProperty.BlueProperty.RegValueConfigThird = dataRegB;
            _extendProperty.VRedProperty.RegValueConfigThird = dataRegVR;
            //解析数据
            _extendProperty.RedProperty.IsEnergySaving = GetEnergySaving(dataRegR);
            // Bits 12–14 give the first shadow voltage and bits 4–6 the second, per channel. For
            // example, 0x3050 gives 3 and 5.
            _extendProperty.RedProperty.ShadowVoltageOne =(byte)((dataRegR & 0x7000) >> 12);
            _extendProperty.GreenProperty.ShadowVoltageOne =(byte)((dataRegG & 0x7000) >> 12);
            _extendProperty.BlueProperty.ShadowVoltageOne =(byte)((dataRegB & 0x7000) >> 12);
            _extendProperty.VRedProperty.ShadowVoltageOne =(byte)((dataRegVR & 0x7000) >> 12);
            _extendProperty.RedProperty.ShadowVoltageTwo =(byte)((dataRegR & 0x0070) >> 4);
            _extendProperty.GreenProperty.ShadowVoltageTwo = (byte)((dataRegG & 0x0070) >> 4);
            _extendProperty.BlueProperty.ShadowVoltageTwo = (byte)((dataRegB & 0x0070) >> 4);
            _extendProperty.VRedProperty.ShadowVoltageTwo = (byte)((dataRegVR & 0x0070) >> 4);
            // The PWM mode is bit 3 of the red word and is shared with green and blue.
            _extendProperty.RedProperty.PWMModle = (byte)((dataRegR & 0x0008) >> 3);
            _extendProperty.GreenProperty.PWMModle = _extendProperty.RedProperty.PWMModle;
            _extendProperty.BlueProperty.PWMModle = _extendProperty.RedProperty.PWMModle;
            return true;

        }
        /// <summary>
        ///转第四组寄存器数据 
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFourReg()
        {
            byte[] data = null;
            return data;
        }
        
        /// <summary>
        /// 获取掩码
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskFourReg(out byte[] data)
        {
            //第四组数据掩模
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            //掩模
            //第四组数据掩模
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                ushort regValue = 0;
                // Every channel, virtual red included, is packed from its own stored fourth word.
                regValue = GetFourthDataFormExtend(_extendProperty.RedProperty);
                data[3] = (byte)(regValue);
                data[4] = (byte)(regValue >> 8);
                regValue = GetFourthDataFormExtend(_extendProperty.GreenProperty);
                data[5] = (byte)(regValue);
                data[6] = (byte)(regValue >> 8);
                regValue = GetFourthDataFormExtend(_extendProperty.BlueProperty);
                data[7] = (byte)(regValue);
                data[8] = (byte)(regValue >> 8);
                regValue = GetFourthDataFormExtend(_extendProperty.VRedProperty);
                data[9] = (byte)(regValue);
                data[10] = (byte)(regValue >> 8);
            }
            else
            {
                //第四组数据
                data[3] = (byte)(_extendProperty.RedProperty.RegValueConfigForth);
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigForth >> 8);
                data[5] = (byte)(_extendProperty.GreenProperty.RegValueConfigForth);
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigForth >> 8);
                data[7] = (byte)(_extendProperty.BlueProperty.RegValueConfigForth);
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigForth >> 8);
                data[9] = (byte)(_extendProperty.VRedProperty.RegValueConfigForth);
                data[10] = (byte)(_extendProperty.VRedProperty.RegValueConfigForth >> 8);
            }

            return true;

        }
        /// <summary>
        /// 第四组字节转换为对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFourReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = (int)data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort dataRegR = 0;
            ushort dataRegG = 0;
            ushort dataRegB = 0;
            ushort dataRegVR = 0;

            dataRegR = (ushort)((data[4] << 8) + data[3]);
            dataRegG = (ushort)((data[6] << 8) + data[5]);
            dataRegB = (ushort)((data[8] << 8) + data[7]);
            dataRegVR = (ushort)((data[10] << 8) + data[9]);
            _extendProperty.RedProperty.RegValueConfigForth = dataRegR;
            _extendProperty.GreenProperty.RegValueConfigForth = dataRegG;
            _extendProperty.BlueProperty.RegValueConfigForth = dataRegB;
            _extendProperty.VRedProperty.RegValueConfigForth = dataRegVR;
            //解析数据
            _extendProperty.RedProperty.LowAshCompensationTwo =(byte)((dataRegR & 0xE000) >> 13);
            _extendProperty.GreenProperty.LowAshCompensationTwo =(byte)((dataRegG & 0xE000) >> 13);
            _extendProperty.BlueProperty.LowAshCompensationTwo =(byte)((dataRegB & 0xE000) >> 13);
            _extendProperty.VRedProperty.LowAshCompensationTwo =(byte)((dataRegVR & 0xE000) >> 13);
            return true;

        }
        /// <summary>
        /// 获取编码或解码后芯片类信息
        /// </summary>
        /// <param name="firstReg"></param>
        /// <param name="secondReg"></param>
        /// <returns></returns>
        public override  bool FormMultiParseData(byte[] firstReg, byte[] secondReg )
        {
            return true;
  
        }
        public override bool FormMultiParseDataPer( byte[] firstReg, byte[] secondReg)
        {
            return true;
        }
        

        /// <summary>
        /// 获取阈值二进制数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // Always reports no threshold data: data is null and the result is false.
            data = null;
            return false;

        }
        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes methods compare incoming chip bytes against this value, and the encoders
            // write it into byte 0.
            _configChipType = ChipType.Chip_SM16359;
        }
        /// <summary>
        /// 从扩展字段中获取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private ushort GetDataFromExtend(ChipSM16359ExtendProperty extend)
        {
            // Starts from the stored first word and rewrites bits 7–15 while keeping bits 0–6.
            // With a stored 0x0005, scan value 15, four lamps and shadows on, the result is 0x8000
            // | 0x4000 | 0x0700 | 0x0005 = 0xC705.
            ushort regValue = extend.RegValueConfigFirst;
            //扫描方式
            ushort scanType =(ushort)((ushort)(this._scanType-1));
            regValue = (ushort)((regValue & 0xE07F) | (scanType << 7));
            //组扫描方式
            int mutiRateSet = PartNumToMutiRate(PartNumPerRef);
            // Masking with 0x9FFF clears bits 13–14 so that an old rate cannot mix with the new
            // one.
            regValue = (ushort)((regValue & 0x9FFF) | (ushort)(mutiRateSet << 13));
            if (extend.IsShadowsEnable)
            {
                regValue = (ushort)((regValue & 0x7FFF) | 0x8000);
            }
            else
            {
                regValue &=0x7FFF;
            }
            return regValue;
        }
        /// <summary>
        /// 从扩展字段中获取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private ushort GetSecondDataFormExtend(ChipSM16359ExtendProperty extend)
        {
            // Rewrites bit 11 (open test), bits 4–5 (voltage grade), bits 12–14 (low-gray
            // compensation one) and bits 2–3 (blanking). On a zero word, open test on with grade
            // 2, compensation 5 and blanking 1 gives 0x0800 | 0x0020 | 0x5000 | 0x0004 = 0x5824.
            ushort regValue = extend.RegValueConfigSecond;
            //开路使能
            if (extend.IsOpenTest)
            {
                regValue = (ushort)((regValue & 0xF7FF) | 0x0800);
            }
            else
            {
                regValue &= 0xF7FF;
            }
            //开路电压
            regValue = (ushort)((regValue & 0xFFCF) | ((extend.OpenTestVoltageGrade & 0x03) << 4));
            //低灰补偿
            ushort lowAshCompensationOne = (ushort)((extend.LowAshCompensationOne & 0x07 )<< 12);
            regValue = (ushort)((regValue & 0x8FFF) | lowAshCompensationOne);
            //消隐模式
            regValue = (ushort)((regValue & 0xFFF3) | ((extend.BlankingMode & 0x03) << 2));
            return regValue;
        }
        /// <summary>
        /// 从扩展字段中获取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        private ushort GetThirdDataFormExtend(ChipSM16359ExtendProperty extend, ColorType color)
        {
            // Rewrites bit 15 (energy saving), bits 12–14 and 4–6 (the two shadow voltages) and
            // bit 3 (PWM) on top of the stored third word, keeping every other bit.
            ushort regValue = extend.RegValueConfigThird;
            if (extend.IsEnergySaving)
            {
                regValue = (ushort)((regValue & 0x7FFF) | 0x8000);
            }
            else
            {
                regValue &= 0x7FFF;
            }
            regValue = (ushort)((regValue & 0x8FFF) | (ushort)(extend.ShadowVoltageOne << 12));
            regValue = (ushort)((regValue & 0xFF8F) | (ushort)(extend.ShadowVoltageTwo << 4));
            regValue = (ushort)((regValue & 0xFFF7) | ((extend.PWMModle & 0x01) << 3));
            return regValue;
        }
        /// <summary>
        /// 从扩展字段中获取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private ushort GetFourthDataFormExtend(ChipSM16359ExtendProperty extend)
        {
            ushort regValue = extend.RegValueConfigForth;
            // Only bits 13–15 are replaced. Bits 0–12 of the stored fourth word pass through
            // unchanged.
            regValue = (ushort)((regValue & 0x1FFF) | (ushort)(extend.LowAshCompensationTwo << 13));

            return regValue;
        }
        //解析数据方法
        private bool GetIsShadowsEnable(ushort data)
        {
            // Bit 15 of a first-group word, the same bit GetDataFromExtend sets.
            if ((data & 0x8000) == 0x8000)
            {
                return true;
            }
            return false;
        }
        private bool GetEnergySaving(ushort data)
        {
            // Bit 15 of a third-group word, set by GetThirdDataFormExtend.
            if ((data & 0x8000) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private bool GetIsOpenTest(ushort data)
        {
            // Bit 11 of a second-group word, set by GetSecondDataFormExtend.
            if ((data & 0x0800) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Names the four channel words in buffer order: red, green, blue and virtual red.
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
