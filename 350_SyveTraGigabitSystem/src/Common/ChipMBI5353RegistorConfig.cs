/*
 * Converts the chip's driver settings to and from fixed byte blocks, one block per register set:
 * the first set, the second and third sets, and a special set. Every block starts with the
 * chip-type byte and two marker bytes. Then come little-endian 16-bit words in the order red,
 * green, blue, vred, or only red, green and blue for the special set. When the extend object's
 * IsAdvancedMode is false, the writers build each word from per-color properties. When it is true,
 * they emit the raw words that the matching FromBytes readers stored. The readers check the length
 * and the chip type, keep the raw words in the shared extend object, and decode fields from them.
 * Each GetMask method builds a mask block in the same layout as its data block.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 驱动芯片5353型寄存器配置相关
    /// </summary>
    public class ChipMBI5353RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// 5353芯片灰度选择，和5052不同，且放到特殊寄存器，所以单独设置
        /// 13bit 15bit    block
        /// 11 ――― 13              
        /// 10 ――― 14   
        /// 01 ――― 15  
        /// 00 ――― 16
        /// </summary>
        public byte _graySelect;

        /// <summary>
        /// 5353RGBV说明书叫做混合刷新数，
        /// </summary>
        private int _partNumPerRef;
        /// <summary>
        /// Per-color and global chip options, shared by every encoder and decoder in this class.
        /// </summary>
        public Chip5353RGBVExtendPropey ChipExtend
        {
            get { return _chipExtend;}
            // The setter passes the held instance to value.CopyTo instead of replacing the
            // reference, so _chipExtend always points to the object created with this config.
            set { value.CopyTo(_chipExtend); }
        }

        /// <summary>
        /// 选择灰度的等级
        /// 13bit 15bit    block
        /// 11 ――― 13              
        /// 10 ――― 14   
        /// 01 ――― 15  
        /// 00 ――― 16
        /// </summary>
        public byte GraySelect
        {
            get
            {
                return _graySelect;
            }
            set
            {
                // The level 13 to 16 is stored as given, with no check. It becomes a two-bit code
                // only in GetSpecialDataFormExtend and GetMaskSpecialReg, where any other value is
                // encoded as 0x03, the same as 13.
                _graySelect = value;
            }
        }

        /// <summary>
        /// 5353RGBV说明书叫做混合刷新数，
        /// 5052说明书叫做每个周期点亮的行数
        /// </summary>
        public int PartNumPerRef
        {
            get
            {
                return _partNumPerRef;
            }
            set
            {
                // The raw count is kept, and the rate is written to the field, not through
                // MutiRate, so the count is not rounded. For example, 3 stays 3 while _mutiRate
                // becomes 0x02, which MutiRateToPartNum would read back as 4.
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        #region //private func

        /// <summary>
        /// Rounds the count up to the next power-of-two bucket and returns its exponent. For
        /// example, 1 or less gives 0, 2 gives 1, 3 or 4 give 2, and 5 to 8 give 3. Anything above
        /// 8 falls through to 0, the same as 1.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0x00;
            if (partNumPerRef <= 1)
            {
                mutiRate = 0x00;
            }
            else if (partNumPerRef <= 2)
            {
                mutiRate = 0x01;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = 0x02;
            }
            else if (partNumPerRef <= 8)
            {
                mutiRate = 0x03;
            }

            return mutiRate;
        }

        /// <summary>
        /// Maps a rate r of 0..7 to 2 to the power r, so 0 gives 1 and 3 gives 8. Larger rates give 1.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 0x01;
            if (mutiRate <= 0x07)
            {
                // FromBytesSpecialReg passes only two-bit rates, so the results it produces are 1,
                // 2, 4 or 8.
                partNumPerRef = 1 << mutiRate;
            }

            return partNumPerRef;
        }
        #endregion

        /// <summary>
        /// 5353RGBV说明书叫做混合刷新数，
        /// </summary>
        protected byte MutiRate 
        {
            get
            {
                return _mutiRate;
            }
            set
            {
                // Setting the rate overwrites PartNumPerRef with the power of two, keeping the
                // pair consistent in this direction. For example, 0x02 sets 4.
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// 5353RGBV说明书叫做混合刷新数，
        /// </summary>
        protected byte _mutiRate;
        /// <summary>
        /// Created once per config and never reassigned, so decoded values always land in this one
        /// instance.
        /// </summary>
        private Chip5353RGBVExtendPropey _chipExtend = new Chip5353RGBVExtendPropey();


        /// <summary>
        /// 默认构造，必须的寄存器
        /// </summary>
        public ChipMBI5353RegistorConfig()
            : base()
        {
            // The base constructor runs first. These flags turn on the special, second and third
            // register sets in addition to the first.
            _isUseSpecialRegistor = true;
            // A special block has 9 bytes: the chip type, two marker bytes, then three 16-bit
            // words for red, green and blue.
            DATA_LEN_SPECIAL_REG = 9;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }

        /// <summary>
        /// 带参数构造
        /// </summary>
        public ChipMBI5353RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip5353RGBVExtendPropey redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseSpecialRegistor = true;
            // The count is assigned through the property so that _mutiRate is derived here as well
            // as in the base constructor.
            PartNumPerRef = partNumPerRef;
            DATA_LEN_SPECIAL_REG = 9;
            GraySelect = graySelect;
            // The caller's extend object is copied into the held instance through the ChipExtend
            // setter. The parameter name aside, it holds all four colors plus the global options.
            ChipExtend = redExtend;
        }

        /// <summary>
        /// Writes the first register set. Without advanced mode it carries the four color gains.
        /// With advanced mode it carries the stored raw first-set words.
        /// </summary>
        public override byte[] ToBytes()
        {
            // The block is sized by the base-class length. Indices 0 to 10 are written, so this
            // length must be at least 11.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            if (!_chipExtend.IsAdvancedMode)
            {
                // Marker bytes for the gain form of this block. Advanced mode and the other sets
                // use 0xff, 0xff instead.
                data[1] = 252;
                data[2] = 1;

                ushort valueTemp = 0x200;
                byte redTemp = (byte)(RedGain >> 1);
                byte greenTemp = (byte)(GreenGain >> 1);
                byte blueTemp = (byte)(BlueGain >> 1);
                byte vredTemp = (byte)(VRedGain >> 1);
                // Each gain loses its lowest bit and lands in bits 2 to 8, with bit 9 set. For
                // example, a RedGain of 0x80 gives 0x40, shifted to 0x100, ORed to 0x300, so it is
                // written as bytes 0x00 and 0x03. A gain of 0x81 encodes the same way.
                valueTemp = (ushort)(((ushort)(redTemp << 2) & 0x01fc) | valueTemp);
                data[3] = (byte)valueTemp;
                data[4] = (byte)(valueTemp >> 8);
                // Only bit 9 survives the 0xfe00 mask from the previous word, so every color word
                // is 0x200 plus its own gain bits.
                valueTemp = (ushort)(((ushort)(greenTemp << 2) & 0x01fc) | (valueTemp & 0xfe00));
                data[5] = (byte)valueTemp;
                data[6] = (byte)(valueTemp >> 8);
                valueTemp = (ushort)(((ushort)(blueTemp << 2) & 0x01fc) | (valueTemp & 0xfe00));
                data[7] = (byte)valueTemp;
                data[8] = (byte)(valueTemp >> 8);
                valueTemp = (ushort)(((ushort)(vredTemp << 2) & 0x01fc) | (valueTemp & 0xfe00));
                // Bit 0 of the vred low byte is the advanced-mode flag that FromBytes reads back,
                // so in this branch it is forced to 0 afterwards.
                data[9] = (byte)valueTemp;
                data[10] = (byte)(valueTemp >> 8);
                //bank buffered 置0
                data[9] = (byte)(data[9] & 0xfe);

            }
            else
            {
                // The raw words were stored by FromBytes. They are sent unchanged except that bit
                // 0 of the vred word is set to mark advanced mode.
                data[1] = 0xff;
                data[2] = 0xff;
                data[3] = (byte)_chipExtend.RedRegValueConfigFirst;
                data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigFirst;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);

                data[9] = (byte)(data[9] & 0xfe | 0x01);
            }



            return data;
        }

        public override bool FromBytes(byte[] data)
        {
            // Rejects null input, input of the wrong length, an unknown chip-type byte, or a block
            // for a different chip. All of these checks run before any field changes.
            if (data == null || data.Length != DATA_LEN_THIRD_REG) { return false; }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType)) { return false; }
            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType) { return false; }

            
            ushort valueRed = 0;
            ushort valueGreen = 0;
            ushort valueBlue = 0;
            ushort valueVred = 0;
            // Each word is read little-endian, low byte first, matching how the writers split it.
            valueRed = (ushort)((ushort)(data[4] << 8) + data[3]);
            valueGreen = (ushort)((ushort)(data[6] << 8) + data[5]);
            valueBlue = (ushort)((ushort)(data[8] << 8) + data[7]);
            valueVred = (ushort)((ushort)(data[10] << 8) + data[9]);
            var rowN = 0;
            // Bits 5 to 9 of the red word hold the scan count minus one. For example, bits equal
            // to 15 give ScanType 16, but only if the enum defines that value.
            rowN = (valueRed >> 5) & 0x1F;
            if (!Enum.IsDefined(typeof(ScanType), (rowN + 1)))
            {
                // Returning here leaves _scanType and the extend object unchanged, because nothing
                // has been stored yet.
                return false;
            }
            else
            {
                _scanType = (ScanType)Enum.Parse(typeof(ScanType), (rowN + 1).ToString());
            }


            
            // The raw words are kept so that advanced-mode writes in ToBytes and GetMask can send
            // them back unchanged.
            _chipExtend.RedRegValueConfigFirst = valueRed;
            _chipExtend.GreenRegValueConfigFirst = valueGreen;
            _chipExtend.BlueRegValueConfigFirst = valueBlue;
            _chipExtend.VRedRegValueConfigFirst = valueVred;

            // Bit 11 and bit 10 of each word are the two flags that GetDataFromExtend sets with
            // 0x0800 and 0x0400.
            _chipExtend.RedProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(valueRed);
            _chipExtend.GreenProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(valueGreen);
            _chipExtend.BlueProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(valueBlue);
            _chipExtend.VRedProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(valueVred);
            _chipExtend.RedProperty.LowAshImprovementThrid = GetLowAshThridExtend(valueRed);
            _chipExtend.GreenProperty.LowAshImprovementThrid = GetLowAshThridExtend(valueGreen);
            _chipExtend.BlueProperty.LowAshImprovementThrid = GetLowAshThridExtend(valueBlue);
            _chipExtend.VRedProperty.LowAshImprovementThrid = GetLowAshThridExtend(valueVred);
            // Bit 0 of the vred word is the flag that ToBytes clears or sets.
            if ((byte)(valueVred & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }


            // This undoes the gain packing in ToBytes. The word 0x0300 gives (0x300 >> 2) & 0x7f =
            // 0x40, restored to a gain of 0x80, so a decoded gain is always even.
            byte bitTempRed = (byte)((valueRed >> 2) & 0x7f);
            byte bitTempGreen = (byte)((valueGreen >> 2) & 0x7f);
            byte bitTempBlue = (byte)((valueBlue >> 2) & 0x7f);
            byte bitTempVred = (byte)((valueVred >> 2) & 0x7f);
            RedGain = (byte)(bitTempRed << 1);
            GreenGain = (byte)(bitTempGreen << 1);
            BlueGain = (byte)(bitTempBlue << 1);
            VRedGain = (byte)(bitTempVred << 1);

            return true;
        }


        /// <summary>
        /// Builds the mask block for the first set and always returns true. In the gain form, the
        /// color words hold only the fixed top bits and the two flags from GetDataFromExtend.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            ushort value = 0;

            //4 registers all 11 bytes
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                // The mask form uses the marker bytes 0x00, 0xFE, unlike the 252, 1 written by
                // ToBytes.
                data[1] = 0x00;
                data[2] = 0xFE;
                value = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(value & 0xFF);
                data[4] = (byte)(value >> 8 & 0xFF);
                value = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(value & 0xFF);
                data[6] = (byte)(value >> 8 & 0xFF);
                value = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(value & 0xFF);
                data[8] = (byte)(value >> 8 & 0xFF);
                value = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(value & 0xFF);
                data[10] = (byte)(value >> 8 & 0xFF);
                // Bit 0 of the vred word is cleared, as in ToBytes, because it marks advanced
                // mode.
                data[9] = (byte)(data[9] & 0xfe);
            }
            else
            {
                data[1] = 0xff;
                data[2] = 0xff;
                //partnum
                var sel = (byte)((PartNumToMutiRate(PartNumPerRef) & 0x02) << 5);
                // sel is 0x40 when the rate is 2 or 3, that is, when PartNumPerRef is 3 to 8. It
                // is ORed only into each low byte. For example, PartNumPerRef 4 gives rate 2, and
                // (2 & 2) << 5 = 0x40.
                data[3] = (byte)(_chipExtend.RedRegValueConfigFirst | sel);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigFirst | sel);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigFirst | sel);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigFirst | sel);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);
                // Bit 0 of the vred word is forced on, matching the advanced form written by
                // ToBytes.
                data[9] = (byte)(data[9] & 0xfe | 0x01);
            }
            return true;
        }


        /// <summary>
        /// 第二套写入的data，用于第一行实时屏时用
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Writes the second register set. In the normal form the words are built from
            // per-color properties; in advanced mode the stored raw second-set words are sent.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            //芯片类型
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort valueTemp = 0;
                // For example, DeGhostLevel 3, FirstSweepEliminateFirst 5 and EnhancedMode on give
                // 0x0300 | 0x000A | 0x0020 = 0x032A, written as bytes 0x2A and 0x03.
                valueTemp = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)valueTemp;
                data[4] = (byte)(valueTemp >> 8);
                valueTemp = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)valueTemp;
                data[6] = (byte)(valueTemp >> 8);
                valueTemp = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)valueTemp;
                data[8] = (byte)(valueTemp >> 8);
                valueTemp = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)valueTemp;
                data[10] = (byte)(valueTemp >> 8);
            }
            else
            {
                // The raw words come from FromBytesSecondReg and are sent as stored.
                data[3] = (byte)_chipExtend.RedRegValueConfigSecond;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigSecond;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSecond;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigSecond;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }
            return data;
        }


        /// <summary>
        /// 第二套写入的掩码，用于第一行实时屏时用
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Produces exactly the same bytes as ToBytesSecondReg, so the mask for this set equals
            // its data. It always returns true.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort valueTemp = 0;
                valueTemp = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)valueTemp;
                data[4] = (byte)(valueTemp >> 8);
                valueTemp = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)valueTemp;
                data[6] = (byte)(valueTemp >> 8);
                valueTemp = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)valueTemp;
                data[8] = (byte)(valueTemp >> 8);
                valueTemp = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)valueTemp;
                data[10] = (byte)(valueTemp >> 8);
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
            return true;
        }


        /// <summary>
        /// Runs the same validation as FromBytes but has no scan-type check, so after validation it
        /// always returns true.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG) { return false; }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType)) { return false; }
            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType) { return false; }

            ushort valueRed = 0;
            ushort valueGreen = 0;
            ushort valueBlue = 0;
            ushort valueVred = 0;

            valueRed = (ushort)((ushort)(data[4] << 8) + data[3]);
            valueGreen = (ushort)((ushort)(data[6] << 8) + data[5]);
            valueBlue = (ushort)((ushort)(data[8] << 8) + data[7]);
            valueVred = (ushort)((ushort)(data[10] << 8) + data[9]);

            // The raw words are kept for advanced-mode writes by ToBytesSecondReg and
            // GetMaskSecondReg.
            _chipExtend.RedRegValueConfigSecond = valueRed;
            _chipExtend.GreenRegValueConfigSecond = valueGreen;
            _chipExtend.BlueRegValueConfigSecond = valueBlue;
            _chipExtend.VRedRegValueConfigSecond = valueVred;

            // Bits 8 to 11 hold the ghost-removal level, the inverse of the << 8 in
            // GetSecondDataFormExtend.
            _chipExtend.RedProperty.DeGhostLevel = (byte)((valueRed >> 8) & 0x0f);
            _chipExtend.GreenProperty.DeGhostLevel = (byte)((valueGreen >> 8) & 0x0f);
            _chipExtend.BlueProperty.DeGhostLevel = (byte)((valueBlue >> 8) & 0x0f);
            _chipExtend.VRedProperty.DeGhostLevel = (byte)((valueVred >> 8) & 0x0f);

            // Bits 1 to 4 are read back with a four-bit mask, so only values 0 to 15 survive an
            // encode and decode round trip.
            _chipExtend.RedProperty.FirstSweepEliminateFirst = (byte)((valueRed >> 1) & 0x0f);
            _chipExtend.GreenProperty.FirstSweepEliminateFirst = (byte)((valueGreen >> 1) & 0x0f);
            _chipExtend.BlueProperty.FirstSweepEliminateFirst = (byte)((valueBlue >> 1) & 0x0f);
            _chipExtend.VRedProperty.FirstSweepEliminateFirst = (byte)((valueVred >> 1) & 0x0f);

            // Bit 5 is the enhanced-mode flag, tested by GetEnhanceMode.
            _chipExtend.RedProperty.EnhancedMode = GetEnhanceMode(valueRed);
            _chipExtend.GreenProperty.EnhancedMode = GetEnhanceMode(valueGreen);
            _chipExtend.BlueProperty.EnhancedMode = GetEnhanceMode(valueBlue);
            _chipExtend.VRedProperty.EnhancedMode = GetEnhanceMode(valueVred);

            return true;
        }


        /// <summary>
        /// 第三套写入的data，用于第一行实时屏时用
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirdReg()
        {
            // Writes the third register set. It follows the same structure as the second set, with
            // words from GetThridDataFormExtend or the stored raw third-set words.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            //芯片类型
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort valueTemp = 0;
                // For example, FirstSweepEliminateTwo 5, LowAshImprovementFirst 9,
                // LowAshImprovementTwo 2 and OpenDetectPower 1 give 0x50 | 0x09 | 0x1000 | 0x80 =
                // 0x10D9, written as bytes 0xD9 and 0x10.
                valueTemp = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)valueTemp;
                data[4] = (byte)(valueTemp >> 8);
                valueTemp = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)valueTemp;
                data[6] = (byte)(valueTemp >> 8);
                valueTemp = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)valueTemp;
                data[8] = (byte)(valueTemp >> 8);
                valueTemp = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)valueTemp;
                data[10] = (byte)(valueTemp >> 8);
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
            return data;
        }

        /// <summary>
        /// 第三套写入的掩码，用于第一行实时屏时用
        /// </summary>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Produces exactly the same bytes as ToBytesThirdReg and always returns true.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort valueTemp = 0;
                valueTemp = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)valueTemp;
                data[4] = (byte)(valueTemp >> 8);
                valueTemp = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)valueTemp;
                data[6] = (byte)(valueTemp >> 8);
                valueTemp = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)valueTemp;
                data[8] = (byte)(valueTemp >> 8);
                valueTemp = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)valueTemp;
                data[10] = (byte)(valueTemp >> 8);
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
            return true;
        }

        /// <summary>
        /// Validates the block the same way as the other readers, then stores and decodes without
        /// further checks.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG) { return false; }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType)) { return false; }
            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType) { return false; }

            ushort valueRed = 0;
            ushort valueGreen = 0;
            ushort valueBlue = 0;
            ushort valueVred = 0; 
            valueRed = (ushort)((ushort)(data[4] << 8) + data[3]);
            valueGreen = (ushort)((ushort)(data[6] << 8) + data[5]);
            valueBlue = (ushort)((ushort)(data[8] << 8) + data[7]);
            valueVred = (ushort)((ushort)(data[10] << 8) + data[9]);
            // The raw words keep bits 9, 10 and 13 to 15 as well, which no property below decodes.
            _chipExtend.RedRegValueConfigThird = valueRed;
            _chipExtend.GreenRegValueConfigThird = valueGreen;
            _chipExtend.BlueRegValueConfigThird = valueBlue;
            _chipExtend.VRedRegValueConfigThird = valueVred;

            // The fields read here mirror GetThridDataFormExtend: bits 4 to 6, bits 0 to 3, bits
            // 11 to 12 and bits 7 to 8.
            _chipExtend.RedProperty.FirstSweepEliminateTwo = (byte)((valueRed >> 4) & 0x07);
            _chipExtend.GreenProperty.FirstSweepEliminateTwo = (byte)((valueGreen >> 4) & 0x07);
            _chipExtend.BlueProperty.FirstSweepEliminateTwo = (byte)((valueBlue >> 4) & 0x07);
            _chipExtend.VRedProperty.FirstSweepEliminateTwo = (byte)((valueVred >> 4) & 0x07);

            _chipExtend.RedProperty.LowAshImprovementFirst = (byte)((valueRed) & 0x0f);
            _chipExtend.GreenProperty.LowAshImprovementFirst = (byte)((valueGreen) & 0x0f);
            _chipExtend.BlueProperty.LowAshImprovementFirst = (byte)((valueBlue) & 0x0f);
            _chipExtend.VRedProperty.LowAshImprovementFirst = (byte)((valueVred) & 0x0f);

            _chipExtend.RedProperty.LowAshImprovementTwo = (byte)((valueRed >> 11) & 0x03);
            _chipExtend.GreenProperty.LowAshImprovementTwo = (byte)((valueGreen >> 11) & 0x03);
            _chipExtend.BlueProperty.LowAshImprovementTwo = (byte)((valueBlue >> 11) & 0x03);
            _chipExtend.VRedProperty.LowAshImprovementTwo = (byte)((valueVred >> 11) & 0x03);

            _chipExtend.RedProperty.OpenDetectPower = (byte)((valueRed >> 7) & 0x03);
            _chipExtend.GreenProperty.OpenDetectPower = (byte)((valueGreen >> 7) & 0x03);
            _chipExtend.BlueProperty.OpenDetectPower = (byte)((valueBlue >> 7) & 0x03);
            _chipExtend.VRedProperty.OpenDetectPower = (byte)((valueVred >> 7) & 0x03);

            return true;
        }

        /// <summary>
        /// This chip gives no threshold block. The method always returns false with a null array.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }


        /// <summary>
        /// 获取特殊设置数据
        /// </summary>
        public override byte[] ToBytesSpecialReg()
        {
            // Writes the special register set: nine bytes with words for red, green and blue only.
            // In normal form the blue word is always 0, because GetSpecialDataFormExtend fills
            // only red and green.
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            //芯片类型
            data[0] = (byte)_configChipType;
            //0xff,0xff表示特殊的区块，不是设置TYPE的区块
            data[1] = 0xff;
            data[2] = 0xff;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort valueTemp = 0;
                //0
                valueTemp = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)valueTemp;
                data[4] = (byte)(valueTemp >> 8);
                //1
                valueTemp = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)valueTemp;
                data[6] = (byte)(valueTemp >> 8);
                //2
                valueTemp = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)valueTemp;
                data[8] = (byte)(valueTemp >> 8);
            }
            else
            {
                //0
                data[3] = (byte)_chipExtend.RedRegValueConfigSpecial;
                // In advanced mode the three raw special words stored by FromBytesSpecialReg are
                // sent as they are.
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);
                //1
                data[5] = (byte)_chipExtend.GreenRegValueConfigSpecial;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);
                //2
                data[7] = (byte)_chipExtend.BlueRegValueConfigSpecial;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);
            }
            return data;
        }

        /// <summary>
        /// 特殊寄存器的掩码Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            // Builds the special-set mask and always returns true. In normal form it matches the
            // ToBytesSpecialReg data. In advanced form it rebuilds fields in the stored raw words
            // and writes them back into the extend object, so calling it changes state.
            data = new byte[DATA_LEN_SPECIAL_REG];
            //芯片类型
            data[0] = (byte)_configChipType;
            //0xff,0xff表示特殊的区块，不是设置TYPE的区块
            data[1] = 0xff;
            data[2] = 0xff;
            ushort valueTemp = 0;
            if (!_chipExtend.IsAdvancedMode)
            {
                //0
                valueTemp = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)valueTemp;
                data[4] = (byte)(valueTemp >> 8);
                //1
                valueTemp = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)valueTemp;
                data[6] = (byte)(valueTemp >> 8);
                //2
                valueTemp = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)valueTemp;
                data[8] = (byte)(valueTemp >> 8);
            }
            else
            {
                //此处不适用之前的Bit位定义，请注意
                var colorBit = (ushort)_scanType - 1;
                // colorBit is the scan count minus one, the inverse of the rowN + 1 decoding in
                // FromBytesSpecialReg.
                byte graySelectTemp = 0x00;
                switch (GraySelect)
                {
                    case 13:
                        graySelectTemp = 0x03;
                        break;
                    case 14:
                        graySelectTemp = 0x02;
                        break;
                    case 15:
                        graySelectTemp = 0x01;
                        break;
                    case 16:
                        graySelectTemp = 0x00;
                        break;
                    default:
                        graySelectTemp = 0x03;
                        break;
                }
                byte enbleGclkMultiValue = 0x00;
                if (_chipExtend.EnableGCLKMutiplier)
                {
                    enbleGclkMultiValue = 0x01;
                }

                // For example, ScanType 16, MutiRate 3, GCLK on and GraySelect 14 give 15 << 5 | 3
                // << 10 | 1 << 4 | 2 << 12 = 0x2DF0.
                valueTemp = (ushort)((valueTemp & 0x0000) | colorBit << 5 | (ushort)(MutiRate & 0x03) << 10 | enbleGclkMultiValue << 4
                    | graySelectTemp << 12);

                // Bits 4 to 13 of the stored red word are replaced. Bits 0 to 3 and 14 to 15 are
                // kept from what FromBytesSpecialReg read.
                _chipExtend.RedRegValueConfigSpecial = (ushort)((_chipExtend.RedRegValueConfigSpecial & (0xffff & ~0x3ff0)) | valueTemp);
                data[3] = (byte)_chipExtend.RedRegValueConfigSpecial;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);
                //1
                data[5] = (byte)_chipExtend.GreenRegValueConfigSpecial;
                // The green word is sent as stored. In the blue word, only bits 5 to 9 are
                // replaced, with the same scan count.
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);
                //2
                _chipExtend.BlueRegValueConfigSpecial = (ushort)((_chipExtend.BlueRegValueConfigSpecial & (0xffff & ~0x03e0)) | (ushort)colorBit << 5);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSpecial;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);
            }
            return true;
        }

        /// <summary>
        /// 特殊寄存器的FromBytes,用于当前数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSpecialReg(byte[] data)
        {

            // Reads a nine-byte special block. The length check uses the special length, not the
            // one used for the other register sets.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG) { return false; }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType)) { return false; }
            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType) { return false; }

            ushort valueRed = 0;
            ushort valueGreen = 0;
            ushort valueBlue = 0;
            valueRed = (ushort)((ushort)(data[4] << 8) + data[3]);
            valueGreen = (ushort)((ushort)(data[6] << 8) + data[5]);
            valueBlue = (ushort)((ushort)(data[8] << 8) + data[7]);

            // The raw words and the flags below are stored before the scan-type check. A false
            // return therefore leaves them, and MutiRate, updated, and leaves only _scanType and
            // GraySelect unchanged.
            _chipExtend.RedRegValueConfigSpecial = valueRed;
            _chipExtend.GreenRegValueConfigSpecial = valueGreen;
            _chipExtend.BlueRegValueConfigSpecial = valueBlue;
            // Bit 3 is written as 0x0008 by GetSpecialDataFormExtend, and bit 4 is the GCLK
            // multiplier flag.
            _chipExtend.EnableLowImprovement = ((byte)(valueRed & 0x8) == 0x8 ? true : false);
            _chipExtend.EnableGCLKMutiplier = ((byte)((valueRed >> 4) & 0x1) == 0x1) ? true : false;
            // Bits 0 to 2 must equal 110 exactly. A value of 111 leaves uniformity off, even
            // though the encoder ORs in 0x06.
            _chipExtend.EnableLowAshUniformity = ((byte)(valueRed & 0x07) == 0x06) ? true : false;

            // Goes through the MutiRate setter, so PartNumPerRef is recomputed as well. Bits 01
            // give 2 and bits 11 give 8.
            MutiRate = (byte)((valueRed >> 10) & 0x03);

            var rowN = 0;
            // The scan count sits in bits 5 to 9, as in the first-set red word, and is offset by
            // one again.
            rowN = (valueRed >> 5) & 0x1F;
            if (!Enum.IsDefined(typeof(ScanType), (rowN + 1)))
            {
                return false;
            }
            else
            {
                _scanType = (ScanType)Enum.Parse(typeof(ScanType), (rowN + 1).ToString());
            }
            // Bits 12 to 13 are decoded with the inverse of the gray table used by the encoders.
            // For example, bits 10 give level 14.
            switch ((byte)((valueRed >> 12) & 0x03))
            {
                case 0x03:
                    this.GraySelect = 13;
                    break;
                case 0x02:
                    this.GraySelect = 14;
                    break;
                case 0x01:
                    this.GraySelect = 15;
                    break;
                case 0x00:
                    this.GraySelect = 16;
                    break;
                default:
                    this.GraySelect = 13;
                    break;
            }

            // The green special word holds bit 0, bit 5, bits 6 to 8 and bits 9 to 10. The blue
            // word is only kept raw.
            _chipExtend.EnableEnergyConserve = (((byte)(valueGreen & 0x0001)) == 0x01) ? true : false;
            _chipExtend.FailureLEDElimination = (((valueGreen >> 5) & 0x01) == 0x01) ? true : false;
            _chipExtend.GlobalCurrentGainAdjust = (byte)((valueGreen >> 6) & 0x07);
            _chipExtend.GlobalCurrentGainConst = (byte)((valueGreen >> 9) & 0x03);

            return true;
        }

        /// <summary>
        /// 第一套配置数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetDataFromExtend(Chip5353RGBVExtendPropey extend, ColorType colorType)
        {
            // Builds the first-set mask word for one color. The top two bits identify the color:
            // 01 for red and vred, 10 for green, 11 for blue. Bits 10 and 11 carry the two
            // per-color flags.
            ushort value = 0x0000;
            if (colorType == ColorType.Red)
            {
                value = 0x4000;
                if (extend.RedProperty.LowAshImprovementThrid)
                {
                    value = (ushort)(value | 0x0400);
                }
                if (extend.RedProperty.LowAshdimLineConpensentionY)
                {
                    value = (ushort)(value | 0x0800);
                }
            }
            else if (colorType == ColorType.VRed)
            {
                //没有区分开根据芯片资料说明只有红向下兼容同芯片
                value = 0x4000;
                if (extend.VRedProperty.LowAshImprovementThrid)
                {
                    value = (ushort)(value | 0x0400);
                }
                if (extend.VRedProperty.LowAshdimLineConpensentionY)
                {
                    value = (ushort)(value | 0x0800);
                }
                // Bit 0 of the vred word is the advanced flag. GetMask calls this only in normal
                // mode and clears that bit anyway.
                if (extend.IsAdvancedMode)
                {
                    value = (ushort)(value | 0x01);
                }
            }
            else if (colorType == ColorType.Green)
            {
                value = 0x8000;
                if (extend.GreenProperty.LowAshImprovementThrid)
                {
                    value = (ushort)(value | 0x0400);
                }
                if (extend.GreenProperty.LowAshdimLineConpensentionY)
                {
                    value = (ushort)(value | 0x0800);
                }
            }
            else
            {
                // Any color that is not red, vred or green is treated as blue.
                value = 0xC000;
                if (extend.BlueProperty.LowAshImprovementThrid)
                {
                    value = (ushort)(value | 0x0400);
                }
                if (extend.BlueProperty.LowAshdimLineConpensentionY)
                {
                    value = (ushort)(value | 0x0800);
                }
            }
            return value;

        }

        /// <summary>
        /// 第二套配置数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetSecondDataFormExtend(Chip5353RGBVExtendPropey extend, ColorType colorType)
        {
            // Builds a second-set word: DeGhostLevel << 8, FirstSweepEliminateFirst << 1, and bit
            // 5 for enhanced mode. The inputs are not masked, so wider values spill into
            // neighboring bits. An unknown color gives 0.
            ushort value = 0;
            if (colorType == ColorType.Red)
            {
                value = (ushort)(extend.RedProperty.DeGhostLevel << 8);
                value = (ushort)(value | ((extend.RedProperty.FirstSweepEliminateFirst) << 1));
                if (extend.RedProperty.EnhancedMode)
                {
                    value = (ushort)(value | 0x0020);
                }
            }
            else if (colorType == ColorType.Green)
            {
                value = (ushort)(value | (extend.GreenProperty.DeGhostLevel << 8));
                value = (ushort)(value | ((extend.GreenProperty.FirstSweepEliminateFirst) << 1));
                if (extend.GreenProperty.EnhancedMode)
                {
                    value = (ushort)(value | 0x0020);
                }
            }
            else if (colorType == ColorType.Blue)
            {
                value = (ushort)(value | (extend.BlueProperty.DeGhostLevel << 8));
                value = (ushort)(value | ((extend.BlueProperty.FirstSweepEliminateFirst) << 1));
                if (extend.BlueProperty.EnhancedMode)
                {
                    value = (ushort)(value | 0x0020);
                }
            }
            else if (colorType == ColorType.VRed)
            {
                value = (ushort)(value | (extend.VRedProperty.DeGhostLevel << 8));
                value = (ushort)(value | ((extend.VRedProperty.FirstSweepEliminateFirst) << 1));
                if (extend.VRedProperty.EnhancedMode)
                {
                    value = (ushort)(value | 0x0020);
                }
            }
            return value;

        }


        /// <summary>
        /// 第三套配置数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetThridDataFormExtend(Chip5353RGBVExtendPropey extend, ColorType colorType)
        {
            ushort value = 0;
            if (colorType == ColorType.Red)
            {
                // Each field is masked to its width before shifting, so an out-of-range property
                // value cannot overwrite the fields next to it.
                value = (ushort)((extend.RedProperty.FirstSweepEliminateTwo & 0x07) << 4);
                value = (ushort)(value | extend.RedProperty.LowAshImprovementFirst & 0x0f);
                value = (ushort)(value | ((extend.RedProperty.LowAshImprovementTwo & 0x03) << 11));
                value = (ushort)(value | (extend.RedProperty.OpenDetectPower & 0x03) << 7);
            }
            else if (colorType == ColorType.Green)
            {
                value = (ushort)(value | ((extend.GreenProperty.FirstSweepEliminateTwo & 0x07) << 4));
                value = (ushort)(value | extend.GreenProperty.LowAshImprovementFirst & 0x0f);
                value = (ushort)(value | ((extend.GreenProperty.LowAshImprovementTwo & 0x03) << 11));
                value = (ushort)(value | (extend.GreenProperty.OpenDetectPower & 0x03) << 7);
            }
            else if (colorType == ColorType.Blue)
            {
                value = (ushort)(value | (extend.BlueProperty.FirstSweepEliminateTwo & 0x07) << 4);
                value = (ushort)(value | extend.BlueProperty.LowAshImprovementFirst & 0x0f);
                value = (ushort)(value | ((extend.BlueProperty.LowAshImprovementTwo & 0x03) << 11));
                value = (ushort)(value | (extend.BlueProperty.OpenDetectPower & 0x03) << 7);
            }
            else
            {
                value = (ushort)(value | (extend.VRedProperty.FirstSweepEliminateTwo & 0x07) << 4);
                value = (ushort)(value | extend.VRedProperty.LowAshImprovementFirst & 0x0f);
                value = (ushort)(value | ((extend.VRedProperty.LowAshImprovementTwo & 0x03) << 11));
                value = (ushort)(value | (extend.VRedProperty.OpenDetectPower & 0x03) << 7);
            }
            return value;
        }

        /// <summary>
        /// 获取特殊数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetSpecialDataFormExtend(Chip5353RGBVExtendPropey extend, ColorType colorType)
        {
            // Builds a special-set word from the global options. Red gets all the fields below,
            // green gets its own flags and gains, and any other color gets 0.
            ushort value = 0;
            if (colorType == ColorType.Red)
            {
                if (extend.EnableLowImprovement)
                {
                    value = 0x0008;
                }
                if (extend.EnableLowAshUniformity)
                {
                    // With both flags on, the low bits become 0x0E. FromBytesSpecialReg then sees
                    // bits 0 to 2 as 110 and bit 3 as set, so both flags survive the round trip.
                    value = (ushort)(value | 0x06);
                }

                if (extend.EnableGCLKMutiplier)
                {
                    value = (ushort)(value | 0x0010);
                }
                // The scan field is not masked here. It takes five bits only when ScanType is 1 to
                // 32.
                var colorBit = (ushort)_scanType - 1;
                value = (ushort)(value | colorBit << 5);
                value = (ushort)(value | (MutiRate & 0x03) << 10);
                byte graySelectTemp = 0x00;
                switch (GraySelect)
                {
                    case 13:
                        graySelectTemp = 0x03;
                        break;
                    case 14:
                        graySelectTemp = 0x02;
                        break;
                    case 15:
                        graySelectTemp = 0x01;
                        break;
                    case 16:
                        graySelectTemp = 0x00;
                        break;
                    default:
                        graySelectTemp = 0x03;
                        break;
                }
                // The level 13 to 16 maps to codes 3 down to 0 in bits 12 to 13. For example, 15
                // gives 0x1000.
                value = (ushort)(value | graySelectTemp << 12);
            }
            else if (colorType == ColorType.Green)
            {
                // Bit 0, bit 5, bits 6 to 8 and bits 9 to 10 mirror the fields that
                // FromBytesSpecialReg reads from the green word.
                if (extend.EnableEnergyConserve)
                {
                    value = (ushort)(value | 0x0001);
                }
                if (extend.FailureLEDElimination)
                {
                    value = (ushort)(value | 0x0020);
                }
                value = (ushort)(value | (extend.GlobalCurrentGainAdjust & 0x07) << 6);
                value = (ushort)(value | (extend.GlobalCurrentGainConst & 0x03) << 9);
            }

            return value;
        }

        /// <summary>
        /// 获取增强式开关
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>

        private bool GetEnhanceMode(ushort data)
        {
            // Tests bit 5, the flag GetSecondDataFormExtend sets with 0x0020.
            if ((data & (0x0020)) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// 行补偿翻转第三配置3,10bit
        /// </summary>
        /// <param name="data"></param>
        private bool GetLowAshThridExtend(ushort data)
        {
            // Tests the 0x0400 flag that GetDataFromExtend sets.
            if ((data & 0x0400) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 行补偿翻转第一配置1,11bit
        /// </summary>
        /// <param name="data"></param>
        private bool GetLowAshdimLineYExtend(ushort data)
        {
            // Tests the 0x0800 flag that GetDataFromExtend sets.
            if ((data & 0x0800) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public override void SetConfigChipType()
        {
            // Every writer puts this value in byte 0, and every reader rejects a block whose byte
            // 0 names another chip.
            _configChipType = ChipType.Chip_MBI5353;
        }

        /// <summary>
        /// The order of words in each block comes from the order of calls in the writers, not from
        /// these numeric values.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }
    }
}
