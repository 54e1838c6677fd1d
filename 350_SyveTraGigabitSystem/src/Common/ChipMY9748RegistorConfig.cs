/*
 * Converts one chip type's register settings to and from fixed byte buffers, for a first, second
 * and third register set. Every buffer holds the chip type in byte 0 and two header bytes in bytes
 * 1 and 2, then four 16-bit little-endian words: red in bytes 3–4, green in 5–6, blue in 7–8 and
 * VRed in 9–10. Each builder either packs the per-colour fields of the shared extension object
 * into those words, or, when that object's IsAdvancedMode is set, sends the raw words it stores.
 * The FromBytes methods check the chip type and unpack the words back into that same object, the
 * scan type, the rate and the gains. PartNumPerRef and the rate update each other on every set,
 * and the advanced-mode flag travels in the top bit of the second-register VRed word.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9748芯片配置类
    /// </summary>
    public class ChipMY9748RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// MY9748扩展属性，一个扩展属性可以标识3组芯片寄存器配置
        /// </summary>
        public Chip9748RGBVExtendPropey ChipExtend
        {
            get 
            {
                return _chipExtend;
            }
            set 
            {
                // The incoming object is not stored. Its CopyTo is called with the existing
                // _chipExtend, so this class keeps the one instance that every encoder and decoder
                // below reads and writes.
                value.CopyTo(_chipExtend);
            }
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                return _scanType;
            }
            set 
            {
                // Not range checked here. GetMask is the only place the scan type is encoded, and
                // it returns false for 255 (the initial value) or for anything above 32.
                _scanType = value;
            }
        }

        public byte _graySelect;

        /// <summary>
        /// 灰度选择，对应r[5..4]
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
        /// Starts at 0, which PartNumToMutiRate maps to rate 0, the same as the default of
        /// _mutiRate, so the pair agrees before either setter runs.
        /// </summary>
        private int _partNumPerRef = 0;

        /// <summary>
        /// 每个刷新时间能驱动的扫描行数，与MutiRate对应
        /// </summary>
        public int PartNumPerRef
        {
            get
            {
                return _partNumPerRef;
            }
            set
            {
                // The count is kept exactly as given while the rate is derived from it. For
                // example 3 is stored as 3 with rate 2, whereas setting MutiRate to 2 would store
                // 4.
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        /// <summary>
        /// 扫描行数与倍率的关系
        /// </summary>
        protected byte _mutiRate;
        /// <summary>
        /// 扫描行数(倍率),与PartNumPerRef(每个刷新时间能驱动的扫描行数)对应
        /// </summary>
        protected byte MutiRate
        {
            get
            {
                return _mutiRate;
            }
            // Example: a rate of 2 gives 4 parts.
            set
            {
                _mutiRate = value;
                // Each setter writes the other's field directly instead of going through its
                // property, so the pair never calls itself back.
                _partNumPerRef = MutiRateToPartNum(_mutiRate);

            }
        }

        /// <summary>
        /// MY9748芯片扩展配置属性
        /// </summary>
        private Chip9748RGBVExtendPropey _chipExtend = new Chip9748RGBVExtendPropey();

        /// <summary>
        /// 扫描类型
        /// </summary>
        private ScanType _scanType = (ScanType)255;

        /// <summary>
        /// The scan type stays at 255 here, so GetMask fails until a scan type is assigned or read
        /// in by FromBytes.
        /// </summary>
        public ChipMY9748RegistorConfig()
        {
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 9;

            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }

        /// <summary>
        /// 每个刷新时间能驱动的扫描行数
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <param name="graySelect">灰度选择</param>
        /// <param name="partNumPerRef">每个刷新时间能驱动的扫描行数(分组扫描要用)</param>
        /// <param name="isClearGhost">是否抑制鬼影</param>
        /// <param name="redExtend">红色芯片扩展配置属性</param>
        public ChipMY9748RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip9748RGBVExtendPropey redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            // Goes through the property so the rate field is derived as well; the extension
            // argument likewise goes through ChipExtend's setter.
            PartNumPerRef = partNumPerRef;
            GraySelect = graySelect;
            ChipExtend = redExtend;
            _scanType = scanType;
        }

        /// <summary>
        /// 扫描行数转换为倍率
        /// </summary>
        /// <param name="partNumPerRef">每个刷新时间能驱动的扫描行数</param>
        /// <returns></returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Rounds the count up to a power of two and returns its exponent: 1 or less gives 0, 2
            // gives 1, 3–4 give 2, 5–8 give 3. Counts above 8 match no branch and also give 0, so
            // 16 yields rate 0.
            byte mutiRate = 0;
            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else if (partNumPerRef <= 2)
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
            return mutiRate;
        }

        /// <summary>
        /// 根据倍率计算每个刷新时间能驱动的行数
        /// </summary>
        /// <param name="mutiRate">扫描行数(倍率)</param>
        /// <returns></returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            // A rate of 0..3 gives 2 to the power of the rate parts. Anything larger gives 1.
            int partNumPerRef = 1;
            // FromBytes masks the rate to two bits, so rates above 3 reach this only through a
            // direct MutiRate assignment.
            if (mutiRate <= 3)
            {
                partNumPerRef = 1 << mutiRate;
            }
            return partNumPerRef;
        }

        /// <summary>
        /// 将芯片配置转化为byte[]
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // DATA_LEN_THIRD_REG must be at least 11, since indexes up to 10 are written.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                // In simple mode bytes 1–2 read as little-endian 0x003F, the six low bits the
                // gains occupy. GetMask fills the complementary 0xFFC0 bits.
                data[1] = 63;
                data[2] = 0x00;
                ushort redValue = 0;
                // Gains drop from 8 to 6 bits by losing the two low bits. For example RedGain 203
                // becomes 50 (0x32), sent as data[3]=0x32 and data[4]=0. FromBytes shifts it back,
                // so it returns as 200.
                byte newRedGain = (byte)(RedGain >> 2);
                byte newGreenGain = (byte)(GreenGain >> 2);
                byte newBlueGain = (byte)(BlueGain >> 2);
                byte newVRedGain = (byte)(VRedGain >> 2);
                redValue = (ushort)(newRedGain & 0x3F);
                data[3] = (byte)redValue;
                data[4] = (byte)(redValue >> 8);
                // redValue never holds more than its low six bits, so the 0xFFC0 part is zero and
                // every high byte in this branch is written as 0.
                redValue = (ushort)((newGreenGain & 0x3F) | (redValue & 0xFFC0));
                data[5] = (byte)redValue;
                data[6] = (byte)(redValue >> 8);
                redValue = (ushort)((newBlueGain & 0x3F) | (redValue & 0xFFC0));
                data[7] = (byte)redValue;
                data[8] = (byte)(redValue >> 8);
                redValue = (ushort)((newVRedGain & 0x3F) | (redValue & 0xFFC0));
                data[9] = (byte)redValue;
                data[10] = (byte)(redValue >> 8);
            }
            else
            {
                // In advanced mode both header bytes are 0xFF and the stored first-register words
                // go out whole, including VRedRegValueConfigFirst, which FromBytes does not fill.
                data[1] = 0xFF;
                data[2] = 0xFF;
                data[3] = (byte)(_chipExtend.RedRegValueConfigFirst);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigFirst);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigFirst);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigFirst);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);
            }
            return data;
        }

        /// <summary>
        /// 从byte[]中获得芯片配置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Every false return below happens before any field changes, so a rejected buffer
            // leaves the object as it was. The length checked is DATA_LEN, not the
            // DATA_LEN_THIRD_REG used by the builders.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int typeValue = data[0];
            if (!ChipTypeHelper.IsDefined(typeValue))
            {
                return false;
            }
            // The byte is parsed back to a ChipType through its decimal string and must equal
            // _configChipType, so a packet carrying another chip type is refused.
            if (ChipTypeHelper.Parse(typeValue.ToString()) != _configChipType)
            {
                return false;
            }
            ushort redValue = 0;
            ushort greenValue = 0;
            ushort blueValue = 0;

            // Low byte first: data[3]=0x80 and data[4]=0x1E give 0x1E80.
            redValue = (ushort)((data[4] << 8) + data[3]);
            greenValue = (ushort)((data[6] << 8) + data[5]);
            blueValue = (ushort)((data[8] << 8) + data[7]);
            ushort vRedValue = (ushort)((data[10] << 8) + data[9]);

            // Bits 0–5 of each word are the 6-bit gain.
            byte newRedGain = (byte)(redValue & 0x3F);
            byte newGreenGain = (byte)(greenValue & 0x3F);
            byte newBlueGain = (byte)(blueValue & 0x3F);
            byte newVRedGain = (byte)(vRedValue & 0x3F);

            int scanIndex = 0;
            // Bits 10–14 hold the scan type minus one, so 0–31 map to ScanType values 1–32. A
            // number with no ScanType member fails the whole read. For example 0x1E80 gives
            // (0x1E80 >> 10) & 0x1F = 7, scan type value 8, and (0x1E80 >> 8) & 3 = 2 for the
            // rate.
            scanIndex = (redValue >> 10) & 0x1F;
            if (!Enum.IsDefined(typeof(ScanType), scanIndex + 1))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanIndex + 1).ToString());
            // Goes through MutiRate, so PartNumPerRef becomes 2 to the power of the rate.
            MutiRate = (byte)(redValue >> 8 & 0x03);

            // Gains return to the 8-bit scale with their two low bits zero.
            RedGain = (byte)(newRedGain << 2);
            GreenGain = (byte)(newGreenGain << 2);
            BlueGain = (byte)(newBlueGain << 2);
            VRedGain = (byte)(newVRedGain << 2);
            // Red Set1、Set2
            _chipExtend.RedProperty.CurrentSet1 = (byte)(redValue >> 7 & 0x01);
            // Bit 7 of each word is current set 1 and bit 6 current set 2; 0x1E80 gives 1 and 0.
            // The VRed word's bits feed no current-set property.
            _chipExtend.GreenProperty.CurrentSet1 = (byte)(greenValue >> 7 & 0x01);
            _chipExtend.BlueProperty.CurrentSet1 = (byte)(blueValue >> 7 & 0x01);
            _chipExtend.RedProperty.CurrentSet2 = (byte)(redValue >> 6 & 0x01);
            _chipExtend.GreenProperty.CurrentSet2 = (byte)(greenValue >> 6 & 0x01);
            _chipExtend.BlueProperty.CurrentSet2 = (byte)(blueValue >> 6 & 0x01);
            // The full red, green and blue words are also kept as the raw first-register values
            // used in advanced mode; the VRed word only supplies VRedGain.
            _chipExtend.RedRegValueConfigFirst = redValue;
            _chipExtend.GreenRegValueConfigFirst = greenValue;
            _chipExtend.BlueRegValueConfigFirst = blueValue;
            return true;
        }

        /// <summary>
        /// 设置掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Null first, so both false returns leave data null.
            data = null;
            // 255 is the initial value, meaning no scan type has been set.
            if ((int)_scanType == 255)
            {
                return false;
            }
            // Above 32 the value minus one would not fit the five-bit field at bits 10–14.
            if (_scanType > (ScanType)32)
            {
                return false;
            }

            ushort value = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                // In simple mode bytes 1–2 read as little-endian 0xFFC0, the upper bits
                // GetDataFromExtend fills, complementing the 0x003F of ToBytes.
                data[1] = 0xC0;
                data[2] = 0xFF;
                value = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(value & 0xFF);
                data[4] = (byte)((value >> 8) & 0xFF);

                value = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(value & 0xFF);
                data[6] = (byte)((value >> 8) & 0xFF);

                value = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(value & 0xFF);
                data[8] = (byte)((value >> 8) & 0xFF);

                value = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(value & 0xFF);
                data[10] = (byte)((value >> 8) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                // Bit 1 of the rate moves to bit 6 (0x40) and is ORed into each low byte. For
                // example PartNumPerRef 4 gives rate 2 and adds 0x40, while 2 gives rate 1 and
                // adds nothing. The stored words' other bits go out unchanged.
                byte partnum = (byte)((PartNumToMutiRate(this.PartNumPerRef) & 0x02) << 5);
                data[3] = (byte)((byte)(_chipExtend.RedRegValueConfigFirst)|partnum);
                data[4] = (byte)((_chipExtend.RedRegValueConfigFirst >> 8));
                data[5] = (byte)((byte)(_chipExtend.GreenRegValueConfigFirst)|partnum);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)((byte)(_chipExtend.BlueRegValueConfigFirst)|partnum);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigFirst) >> 8);
                data[9] = (byte)((byte)(_chipExtend.VRedRegValueConfigFirst)|partnum);
                data[10] = (byte)((_chipExtend.VRedRegValueConfigFirst >> 8));
            }
            return true;
        }

        /// <summary>
        /// 将配置写入byte[]
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Both header bytes are always 0xFF for the second register.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort value = 0;
                // Simple mode packs each colour's fields; VRed takes the red fields.
                value = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)value;
                data[4] = (byte)(value >> 8);

                value = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)value;
                data[6] = (byte)(value >> 8);

                value = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)value;
                data[8] = (byte)(value >> 8);

                value = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)value;
                data[10] = (byte)(value >> 8);
            }
            else
            {
                // Advanced mode sends the stored second-register words as they are.
                data[3] = (byte)(_chipExtend.RedRegValueConfigSecond);
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSecond);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSecond);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSecond);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }
            // Bit 7 of byte 10, the top bit of the VRed word, carries the advanced-mode flag that
            // FromBytesSecondReg reads back into IsAdvancedMode. It overrides whatever that bit
            // held after packing.
            if (_chipExtend.IsAdvancedMode)
            {
                data[10] = (byte)(data[10] | 0x80);
            }
            else
            {
                data[10] = (byte)(data[10] & 0x7F);
            }
            return data;
        }

        /// <summary>
        /// 将掩码改为第二寄存器掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort value = 0;
            // Simple mode yields the same words as ToBytesSecondReg.
            if (!_chipExtend.IsAdvancedMode)
            {
                value = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(value);
                data[4] = (byte)(value >> 8);

                value = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)value;
                data[6] = (byte)(value >> 8);

                value = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)value;
                data[8] = (byte)(value >> 8);

                value = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)value;
                data[10] = (byte)(value >> 8);
            }
            else
            {
                byte gclk = 0;
                if (_chipExtend.DummyGclkEn)
                {
                    gclk = 0x01;
                }
                // Advanced mode overlays only bits 3–5: GrayscaleSelect at bits 4–5 and
                // DummyGclkEn at bit 3.
                value = (ushort)(value | _chipExtend.GrayscaleSelect << 4);
                value = (ushort)(value | gclk << 3);

                // & binds tighter than |, so each stored word has bits 3–5 cleared by 0xFFC7
                // before the overlay is ORed in. For example stored 0x1234, GrayscaleSelect 2 and
                // DummyGclkEn on give 0x1204 | 0x28 = 0x122C. The VRed word gets no overlay.
                data[3] = (byte)(_chipExtend.RedRegValueConfigSecond & 0xFFC7 | value);
                data[4] = (byte)(((_chipExtend.RedRegValueConfigSecond & 0xFFC7 | value)) >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSecond & 0xFFC7 | value);
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigSecond & 0xFFC7 | value)) >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSecond & 0xFFC7 | value);
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigSecond & 0xFFC7 | value)) >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSecond);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);

            }
            // Same mode flag in the VRed word's top bit as ToBytesSecondReg writes.
            if (_chipExtend.IsAdvancedMode)
            {
                data[10] = (byte)(data[10] | 0x80);
            }
            else
            {
                data[10] = (byte)(data[10] & 0x7F);
            }
            // Unlike GetMask, this never fails.
            return true;
        }

        /// <summary>
        /// 从Byte[]转换为对应的第二寄存器的值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Any false return happens before a field is changed.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int typeValue = data[0];
            if (!ChipTypeHelper.IsDefined(typeValue))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(typeValue.ToString()) != _configChipType)
            {
                return false;
            }
            ushort redValue = 0;
            ushort greenValue = 0;
            ushort blueValue = 0;

            redValue = (ushort)((data[4] << 8) + data[3]);
            greenValue = (ushort)((data[6] << 8) + data[5]);
            blueValue = (ushort)((data[8] << 8) + data[7]);
            // Raw words are stored for advanced mode before being split into fields.
            _chipExtend.RedRegValueConfigSecond = redValue;
            _chipExtend.GreenRegValueConfigSecond = greenValue;
            _chipExtend.BlueRegValueConfigSecond = blueValue;
            
            // Layout matching GetSecondDataFormExtend: bits 12–15 LowGrayscaleCompensation, 8–11
            // FirstScanCompensation, 6–7 CompensationMode, 4–5 GrayscaleSelect, bit 3 DummyGclkEn,
            // 0–2 CurrentSet3.
            _chipExtend.RedProperty.LowGrayscaleCompensation = (byte)((redValue >> 12) & 0x0F);
            _chipExtend.GreenProperty.LowGrayscaleCompensation = (byte)((greenValue >> 12) & 0x0F);
            _chipExtend.BlueProperty.LowGrayscaleCompensation = (byte)((blueValue >> 12) & 0x0F);

            _chipExtend.RedProperty.FirstScanCompensation = (byte)((redValue >> 8) & 0x0F);
            _chipExtend.GreenProperty.FirstScanCompensation = (byte)((greenValue >> 8) & 0x0F);
            _chipExtend.BlueProperty.FirstScanCompensation = (byte)((blueValue >> 8) & 0x0F);

            _chipExtend.RedProperty.CompensationMode = (byte)((redValue >> 6) & 0x03);
            _chipExtend.GreenProperty.CompensationMode = (byte)((greenValue >> 6) & 0x03);
            _chipExtend.BlueProperty.CompensationMode = (byte)((blueValue >> 6) & 0x03);

            _chipExtend.RedProperty.CurrentSet3 = (byte)(redValue & 0x07);
            _chipExtend.GreenProperty.CurrentSet3 = (byte)(greenValue & 0x07);
            _chipExtend.BlueProperty.CurrentSet3 = (byte)(blueValue & 0x07);

            // GrayscaleSelect and DummyGclkEn are shared by all colours and come from the red word
            // only.
            _chipExtend.GrayscaleSelect = (byte)((redValue >> 4) & 0x03);
            _chipExtend.DummyGclkEn = ((redValue >> 3) & 0x01) > 0 ? true : false;

            // Only the top bit of the VRed word is read, as the advanced-mode flag; the rest of
            // that word is not kept.
            if ((data[10] & 0x80) == 0x80)
                _chipExtend.IsAdvancedMode = true;
            else
                _chipExtend.IsAdvancedMode = false;
            return true;
        }

        public override byte[] ToBytesThirdReg()
        {
            // Same buffer layout as the other builders, but no mode flag is written, so the VRed
            // word goes out in full.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort value = 0;
                value = GetThirdDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)value;
                data[4] = (byte)(value >> 8);

                value = GetThirdDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)value;
                data[6] = (byte)(value >> 8);

                value = GetThirdDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)value;
                data[8] = (byte)(value >> 8);

                value = GetThirdDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)value;
                data[10] = (byte)(value >> 8);
            }
            else
            {
                // Advanced mode sends the stored third-register words as they are.
                data[3] = (byte)(_chipExtend.RedRegValueConfigThird);
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }
            return data;
        }

        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Produces exactly the bytes ToBytesThirdReg does and always returns true.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort value = 0;
                value = GetThirdDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(value);
                data[4] = (byte)(value >> 8);

                value = GetThirdDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)value;
                data[6] = (byte)(value >> 8);

                value = GetThirdDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)value;
                data[8] = (byte)(value >> 8);

                value = GetThirdDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)value;
                data[10] = (byte)(value >> 8);
            }
            else
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigThird);
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }
            return true;
        }

        public override bool FromBytesThirdReg(byte[] data)
        {
            // Same length and chip-type checks as FromBytesSecondReg; no field changes on a false
            // return.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int typeValue = data[0];
            if (!ChipTypeHelper.IsDefined(typeValue))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(typeValue.ToString()) != _configChipType)
            {
                return false;
            }
            ushort redValue = 0;
            ushort greenValue = 0;
            ushort blueValue = 0;

            redValue = (ushort)((data[4] << 8) + data[3]);
            greenValue = (ushort)((data[6] << 8) + data[5]);
            blueValue = (ushort)((data[8] << 8) + data[7]);
            // IsAdvancedMode is left as it was, and bytes 9–10 are not read.
            _chipExtend.RedRegValueConfigThird = redValue;
            _chipExtend.GreenRegValueConfigThird = greenValue;
            _chipExtend.BlueRegValueConfigThird = blueValue;


            // Layout matching GetThirdDataFormExtend: bits 12–15 LastGhostAbatement1, 8–11
            // LastGhostAbatement2, 4–7 NextGhostAbatement, 2–3 Adjustment, 0–1
            // FailureLEDElimination.
            _chipExtend.RedProperty.NextGhostAbatement = (byte)((redValue>>4) & 0x0F);
            _chipExtend.GreenProperty.NextGhostAbatement = (byte)((greenValue >> 4) & 0x0F);
            _chipExtend.BlueProperty.NextGhostAbatement = (byte)((blueValue >> 4) & 0x0F);

            _chipExtend.RedProperty.Adjustment = (byte)((redValue >> 2) & 0x03);
            _chipExtend.GreenProperty.Adjustment = (byte)((greenValue >> 2) & 0x03);
            _chipExtend.BlueProperty.Adjustment = (byte)((blueValue >> 2) & 0x03);

            _chipExtend.RedProperty.LastGhostAbatement1 = (byte)((redValue >> 12) & 0x0F);
            _chipExtend.GreenProperty.LastGhostAbatement1 = (byte)((greenValue >> 12) & 0x0F);
            _chipExtend.BlueProperty.LastGhostAbatement1 = (byte)((blueValue >> 12) & 0x0F);

            _chipExtend.RedProperty.LastGhostAbatement2 = (byte)((redValue >> 8) & 0x0F);
            _chipExtend.GreenProperty.LastGhostAbatement2 = (byte)((greenValue >> 8) & 0x0F);
            _chipExtend.BlueProperty.LastGhostAbatement2 = (byte)((blueValue >> 8) & 0x0F);

            _chipExtend.RedProperty.FailureLEDElimination = (byte)(redValue & 0x03);
            _chipExtend.GreenProperty.FailureLEDElimination = (byte)(greenValue & 0x03);
            _chipExtend.BlueProperty.FailureLEDElimination = (byte)(blueValue & 0x03);
            return true;
        }

        /// <summary>
        /// 从扩展属性中得到注册表的值
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetDataFromExtend(Chip9748RGBVExtendPropey extend, ColorType colorType)
        {
            // Only GetMask calls this, in simple mode. Bits 0–5 stay zero, the part ToBytes fills
            // with the gains.
            ushort data = 0;

            if(colorType == ColorType.Red)
            {
                // First-register word: scan type minus one from bit 10, kept to bits 10–14 by the
                // 0x7C00 mask. The rate goes in bits 8–9, current set 1 in bit 7 and current set 2
                // in bit 6. Example: scan type value 8, PartNumPerRef 4, set 1 on and set 2 off
                // gives 0x1C00 | 0x200 | 0x80 = 0x1E80.
                data = (ushort)((((ushort)_scanType-1) << 10) & 0x7C00);
                // The rate is recomputed from PartNumPerRef rather than read from _mutiRate; the
                // two agree because the setters keep them in step.
                byte mutiRate = PartNumToMutiRate(this.PartNumPerRef);
                data = (ushort)(data | (mutiRate << 8 & 0x300));
                // Shift binds tighter than &, and & tighter than |, so only the low bit of each
                // current set lands in bit 7 or 6.
                data = (ushort)(data | extend.RedProperty.CurrentSet1<<7 & 0x80);
                data = (ushort)(data | extend.RedProperty.CurrentSet2 << 6 & 0x40);
            }
            else if (colorType == ColorType.VRed)
            {
                // VRed builds the same word as red, reading red's current sets.
                ushort scantype = (ushort)((ushort)_scanType - 1);
                data = (ushort)(data | scantype<<10 & 0x7C00);
                byte mutiRate = PartNumToMutiRate(this.PartNumPerRef);
                data = (ushort)(data | mutiRate << 8 & 0x300);
                data = (ushort)(data | extend.RedProperty.CurrentSet1 << 7 & 0x80);
                data = (ushort)(data | extend.RedProperty.CurrentSet2 << 6 & 0x40);
            }
            else if (colorType == ColorType.Green)
            {
                ushort scantype = (ushort)((ushort)_scanType - 1);
                data = (ushort)(data | scantype << 10 & 0x7C00);
                byte mutiRate = PartNumToMutiRate(this.PartNumPerRef);
                data = (ushort)(data | mutiRate << 8 & 0x300);
                data = (ushort)(data | extend.GreenProperty.CurrentSet1 << 7 & 0x80);
                data = (ushort)(data | extend.GreenProperty.CurrentSet2 << 6 & 0x40);
            }
            else
            {
                ushort scantype = (ushort)((ushort)_scanType - 1);
                data = (ushort)(data | scantype << 10 & 0x7C00);
                byte mutiRate = PartNumToMutiRate(this.PartNumPerRef);
                data = (ushort)(data | mutiRate << 8 & 0x300);
                data = (ushort)(data | extend.BlueProperty.CurrentSet1 << 7 & 0x80);
                data = (ushort)(data | extend.BlueProperty.CurrentSet2 << 6 & 0x40);
            }
            return data;
        }

        private ushort GetSecondDataFormExtend(Chip9748RGBVExtendPropey extend,ColorType colorType)
        {
            // Packs one colour's second-register word, VRed reusing red's properties. Only
            // LowGrayscaleCompensation is masked, so the other fields must fit 4, 2 and 3 bits or
            // they spill into neighbours. Example: 3, 5, 2 and 4 with GrayscaleSelect 1 and
            // DummyGclkEn on give 0x3000|0x500|0x80|0x10|0x8|0x4 = 0x359C.
            ushort data = 0;
            if (colorType == ColorType.Red)
            {
                data = (ushort)(extend.RedProperty.LowGrayscaleCompensation << 12 & 0xF000);
                data = (ushort)(data | extend.RedProperty.FirstScanCompensation << 8);
                data = (ushort)(data | extend.RedProperty.CompensationMode << 6);
                data = (ushort)(data | extend.RedProperty.CurrentSet3);
            }
            else if (colorType == ColorType.VRed)
            {
                data = (ushort)(data | extend.RedProperty.LowGrayscaleCompensation << 12 & 0xF000);
                data = (ushort)(data | extend.RedProperty.FirstScanCompensation << 8);
                data = (ushort)(data | extend.RedProperty.CompensationMode << 6);
                data = (ushort)(data | extend.RedProperty.CurrentSet3);
            }
            else if (colorType == ColorType.Green)
            {
                data = (ushort)(data | extend.GreenProperty.LowGrayscaleCompensation << 12 & 0xF000);
                data = (ushort)(data | extend.GreenProperty.FirstScanCompensation << 8);
                data = (ushort)(data | extend.GreenProperty.CompensationMode << 6);
                data = (ushort)(data | extend.GreenProperty.CurrentSet3);
            }
            else
            {
                data = (ushort)(data | extend.BlueProperty.LowGrayscaleCompensation << 12 & 0xF000);
                data = (ushort)(data | extend.BlueProperty.FirstScanCompensation << 8);
                data = (ushort)(data | extend.BlueProperty.CompensationMode << 6);
                data = (ushort)(data | extend.BlueProperty.CurrentSet3);
            }
            // GrayscaleSelect and the gclk bit are common to every colour and are ORed in after
            // the colour branch.
            byte gclk = 0;
            if (extend.DummyGclkEn)
            {
                gclk = 0x01;
            }
            data = (ushort)(data | extend.GrayscaleSelect << 4);
            data = (ushort)(data | gclk<<3);
            return data;
        }

        private ushort GetThirdDataFormExtend(Chip9748RGBVExtendPropey extend, ColorType colorType)
        {
            // Packs one colour's third-register word, VRed reusing red's properties; only
            // LastGhostAbatement1 is masked. Example: NextGhostAbatement 6, Adjustment 1,
            // FailureLEDElimination 2, LastGhostAbatement1 10 and LastGhostAbatement2 3 give
            // 0xA000|0x300|0x60|0x4|0x2 = 0xA366.
            ushort data = 0; 
            if (colorType == ColorType.Red)
            {
                data = (ushort)(extend.RedProperty.NextGhostAbatement << 4);
                data = (ushort)(data | extend.RedProperty.Adjustment << 2);
                data = (ushort)(data | extend.RedProperty.FailureLEDElimination);
                data = (ushort)(data | extend.RedProperty.LastGhostAbatement1 << 12 & 0xF000);
                data = (ushort)(data | extend.RedProperty.LastGhostAbatement2 << 8);

            }
            else if (colorType == ColorType.VRed)
            {
                data = (ushort)(data | extend.RedProperty.NextGhostAbatement << 4);
                data = (ushort)(data | extend.RedProperty.Adjustment << 2);
                data = (ushort)(data | extend.RedProperty.FailureLEDElimination);
                data = (ushort)(data | extend.RedProperty.LastGhostAbatement1 << 12 & 0xF000);
                data = (ushort)(data | extend.RedProperty.LastGhostAbatement2 << 8);
            }
            else if (colorType == ColorType.Green)
            {
                data = (ushort)(data | extend.GreenProperty.NextGhostAbatement << 4);
                data = (ushort)(data | extend.GreenProperty.Adjustment << 2);
                data = (ushort)(data | extend.GreenProperty.FailureLEDElimination);
                data = (ushort)(data | extend.GreenProperty.LastGhostAbatement1 << 12 & 0xF000);
                data = (ushort)(data | extend.GreenProperty.LastGhostAbatement2 << 8);
            }
            else
            {
                data = (ushort)(data | extend.BlueProperty.NextGhostAbatement << 4);
                data = (ushort)(data | extend.BlueProperty.Adjustment << 2);
                data = (ushort)(data | extend.BlueProperty.FailureLEDElimination);
                data = (ushort)(data | extend.BlueProperty.LastGhostAbatement1 << 12 & 0xF000);
                data = (ushort)(data | extend.BlueProperty.LastGhostAbatement2 << 8);
            }
            return data;
        }


        public override void SetConfigChipType()
        {
            // Every builder writes this value to byte 0, and every FromBytes method rejects a
            // buffer whose byte 0 differs.
            _configChipType = ChipType.Chip_MY9748;
        }

        /// <summary>
        /// 发送数据流配置的标识
        /// </summary>
        protected enum ColorType : int
        {
            /// <summary>
            /// Red, Green and Blue pick their own property sets in the packing helpers, while VRed
            /// reuses the red set; the final else branch of each helper serves Blue.
            /// </summary>
            Red,
            Green,
            Blue,
            VRed
        }
    }
}
