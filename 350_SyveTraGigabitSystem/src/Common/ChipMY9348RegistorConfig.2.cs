/*
 * Packs and unpacks three MY9348 register images as byte arrays, each with four colour channels
 * (red, green, blue, VRed): the chip type in byte 0, two flag bytes in bytes 1–2, and four
 * little-endian 16-bit words in bytes 3–10. When ChipExtend.IsAdvancedMode is clear, the ToBytes*
 * and GetMask* methods assemble each word bit by bit from the gains, scan type, multiplex rate and
 * per-colour fields of ChipExtend. Otherwise they copy its stored RegValueConfigFirst/Second/Third
 * words. The FromBytes* methods check length and chip type, then decode the same bit positions
 * back into those properties. PartNumPerRef and MutiRate keep each other in step through their
 * setters.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9348的芯片寄存器配置
    /// </summary>
    public class ChipMY9348RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// Selects which 16-bit word a packing helper builds; the helpers fill the VRed word from
        /// RedProperty, because ChipExtend holds separate properties only for red, green and blue.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }
        #region 属性  

        /// <summary>
        /// The setter copies into this instance and never replaces it, so the object created here
        /// is the one every serializer and parser reads and writes for the whole lifetime of the
        /// config.
        /// </summary>
        private Chip9348RGBVExtendPropey _chipExtend = new Chip9348RGBVExtendPropey();
        /// <summary>
        /// 扩展后的芯片寄存器配置
        /// </summary>
        public Chip9348RGBVExtendPropey ChipExtend
        {
            get { return _chipExtend; }
            set {
                // Copies the incoming values into the existing _chipExtend instead of storing the
                // caller's reference.
                value.CopyTo(_chipExtend);
            }
        }
        /// <summary>
        /// Sentinel for "no scan type yet". GetMask refuses to build a mask while this value
        /// remains, because the scan type is packed into bits 10–14 of each word.
        /// </summary>
        private ScanType _scanType = (ScanType)byte.MaxValue;

        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        public byte _graySelect = 0;
        /// <summary>
        /// 灰度选择
        /// </summary>
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }

        private int _partNumPerRef = 0;
        /// <summary>
        /// 每刷的最大片数
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            // Setting the part count also recomputes _mutiRate. It stores the raw count, so 3
            // stays 3 here even though the rate becomes 2, which stands for 4.
            set 
            { 
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }
        protected byte _mutiRate = 0;
        /// <summary>
        /// Two-bit multiplex rate. Its setter rewrites _partNumPerRef as 1 &lt;&lt; rate, so
        /// FromBytes, which sets this property, leaves PartNumPerRef at 1, 2, 4 or 8.
        /// </summary>
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set
            {
                _mutiRate = value;
                _partNumPerRef=MutiRateToPartNum(_mutiRate);
            }
        }
        #endregion

        #region 构造函数
        public ChipMY9348RegistorConfig()
        {
            // The default constructor turns on the special, second and third registers and sets
            // the special register length to 9 bytes.
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 9;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }
        /// <summary>
        /// Sets PartNumPerRef and ChipExtend through their properties, so the rate is derived and
        /// the extension values are copied into the existing instance.
        /// </summary>
        public ChipMY9348RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef,
            bool isClearGhost, Chip9348RGBVExtendPropey redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            PartNumPerRef = partNumPerRef;
            GraySelect = graySelect;
            ChipExtend = redExtend;
            // Sets this class's own _scanType, which is the field the packers and GetMask read.
            _scanType = scanType;
        }
        /// <summary>
        /// Maps a part count to the smallest power-of-two exponent that covers it: 1 or less gives
        /// 0, 2 gives 1, 3–4 give 2, and 5–8 give 3. Anything above 8 falls through to 0.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef) 
        {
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
        /// Reverses PartNumToMutiRate: rate r gives 1 &lt;&lt; r, so 3 gives 8. Rates above 7 give
        /// 1, which keeps the shift within int range.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate) 
        {
            int partNumPerRef = 1;
            if (mutiRate <= 7)
            {
                partNumPerRef = 1 << mutiRate;
            }
           
            return partNumPerRef;
        }
        #endregion

        #region   对外方法

        /// <summary>
        /// 得到数据
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Builds the first register. Bytes 3–10 hold the R, G, B and VRed words in
            // little-endian order, low byte first.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)ConfigChipType; //芯片类型，只在这有系统芯片类型，配置文件和芯片配置文件芯片类型不同
            // Simple mode writes only the gains into bits 0–5. Advanced mode sends the
            // first-register words stored in ChipExtend unchanged.
            if (!_chipExtend.IsAdvancedMode)
            {
                // GetMask writes the bitwise complement of this pair (0xC0, 0xFF).
                data[1] = 0x3F;//0x3F
                data[2] = 0x00;

                ushort tempDoubul = 0;
                // Gains are 8-bit values stored as 6 bits, so the two low bits are dropped. For
                // example, RedGain 0xAB becomes 0x2A here, and FromBytes restores it as 0xA8.
                byte tempRedGain = (byte)(RedGain >> 2);
                byte tempGreenGain = (byte)(GreenGain >> 2);
                byte tempBlueGain = (byte)(BlueGain >> 2);
                byte tempVRedGain = (byte)(VRedGain >> 2);

                // tempDoubul starts at 0 and only its low six bits are ever set, so every high
                // byte written in this branch is 0.
                tempDoubul = (ushort)((tempRedGain & 0x3F) | (tempDoubul & 0xffC0));
                data[3] = (byte)(tempDoubul);
                data[4] = (byte)(tempDoubul >> 8);

                tempDoubul = (ushort)((tempGreenGain & 0x3F) | (tempDoubul & 0xffC0));
                data[5] = (byte)(tempDoubul);
                data[6] = (byte)(tempDoubul >> 8);

                tempDoubul = (ushort)((tempBlueGain & 0x3F) | (tempDoubul & 0xffC0));
                data[7] = (byte)(tempDoubul);
                data[8] = (byte)(tempDoubul >> 8);

                tempDoubul = (ushort)((tempVRedGain & 0x3F) | (tempDoubul & 0xffC0));
                data[9] = (byte)(tempDoubul);
                data[10] = (byte)(tempDoubul >> 8);
            }
            else
            {
                // Advanced mode marks both flag bytes as 0xFF.
                data[1] = (byte)(0xff); ;
                data[2] = (byte)(0xff);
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
        /// 从数据流中解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // The required length here is DATA_LEN, not DATA_LEN_THIRD_REG as in the other two
            // parsers.
            if ((data == null) || (data.Length != DATA_LEN))
            {
                return false;
            }

            int paraByte = Convert.ToInt32(data[0]);
            // Byte 0 must be a defined chip type and must equal this config's ConfigChipType, so
            // an image built for another chip is rejected.
            if (!ChipTypeHelper.IsDefined(paraByte))
            {
                return false;
            }
            ChipType configType = ChipTypeHelper.Parse(paraByte.ToString());
            if (configType != ConfigChipType)
            {
                return false;
            }
            ushort temp1 = 0;
            ushort temp2 = 0;
            ushort temp3 = 0;
            ushort temp4 = 0;
            // Rebuilds each 16-bit word from its little-endian pair. For example, bytes 0x80, 0x3E
            // give 0x3E80.
            temp1 = (ushort)(data[4] << 8 | data[3]);
            temp2 = (ushort)(data[6] << 8 | data[5]);
            temp3 = (ushort)(data[8] << 8 | data[7]);
            temp4 = (ushort)(data[10] << 8 | data[9]);
            // Bits 0–5 of each word hold the 6-bit gain written by ToBytes.
            byte parmByte1 = (byte)(temp1 & 0x3F);    //R
            byte parmByte2 = (byte)(temp2 & 0x3F);    //G
            byte parmByte3 = (byte)(temp3 & 0x3F);    //B
            byte parmByte4 = (byte)(temp4 & 0x3F);    //V
            int scanNum = 0;
            // Bits 10–14 of the red word store the scan type minus one. For 0x3E80 that gives 15,
            // so the scan type value is 16. Only the red word is read for scan type and rate.
            scanNum = (temp1 >> 10) & 0x1F;//扫描方式
            // An undefined scan value makes the method return false. Nothing has been assigned
            // before this point.
            if (!System.Enum.IsDefined(typeof(ScanType), scanNum + 1))
            {
                return false;
            }
            _scanType = (ScanType)System.Enum.Parse(typeof(ScanType), (scanNum + 1).ToString());
            // Bits 8–9 give the rate. For 0x3E80 that is 2, which sets PartNumPerRef to 4 through
            // the MutiRate setter.
            MutiRate = (byte)((temp1 >> 8) & 0x03);
            // Shifting back left by 2 restores the gain scale, with the two low bits left at zero.
            RedGain = (byte)(parmByte1 << 2);
            GreenGain = (byte)(parmByte2 << 2);
            BlueGain = (byte)(parmByte3 << 2);
            VRedGain = (byte)(parmByte4 << 2);
            // Bit 7 is CurrentSet1 and bit 6 is CurrentSet2, for red, green and blue. The VRed
            // word contributes only its gain.
            _chipExtend.RedProperty.CurrentSet1 = (byte)((temp1 >> 7) & 0x01);
            _chipExtend.GreenProperty.CurrentSet1 = (byte)((temp2 >> 7) & 0x01);
            _chipExtend.BlueProperty.CurrentSet1 = (byte)((temp3 >> 7) & 0x01);

            _chipExtend.RedProperty.CurrentSet2 = (byte)((temp1 >> 6) & 0x01);
            _chipExtend.GreenProperty.CurrentSet2 = (byte)((temp2 >> 6) & 0x01);
            _chipExtend.BlueProperty.CurrentSet2 = (byte)((temp3 >> 6) & 0x01);
            return true;
        }

        /// <summary>
        /// 得到数据掩模
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>true:成功,false:失败</returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if (_scanType == (ScanType)byte.MaxValue)
            {
                return false;
            }
            if ((int)_scanType > 32)
            {
                return false;
            }
            ushort paramByte1 = 0;
           
            // On success, data is a new DATA_LEN_THIRD_REG array laid out like ToBytes.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)ConfigChipType; //芯片类型，只在这有系统芯片类型，配置文件和芯片配置文件芯片类型不同
            if (!_chipExtend.IsAdvancedMode)
            {
                // The flag pair is the complement of the pair ToBytes writes in simple mode.
                data[1] = 0xC0;
                data[2] = 0xFF;

                // Each word carries the scan type, the rate and the colour's current bits in bits
                // 6–14. GetDataFromExtend has a worked example.
                paramByte1 = GetDataFromExtend(_chipExtend, ColorType.Red);

                data[3] = (byte)(paramByte1 & 0xff);
                data[4] = (byte)((paramByte1 >> 8) & 0xff);

                paramByte1 = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(paramByte1 & 0xff);
                data[6] = (byte)((paramByte1 >> 8) & 0xff);

                paramByte1 = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(paramByte1 & 0xff);
                data[8] = (byte)((paramByte1 >> 8) & 0xff);

                paramByte1 = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(paramByte1 & 0xff);
                data[10] = (byte)((paramByte1 >> 8) & 0xff);
            }
            else
            {
                data[1] = (byte)(0xff); ;
                data[2] = (byte)(0xff);
                // The rate is recomputed from PartNumPerRef rather than read from _mutiRate.
                int mutiRate = PartNumToMutiRate(PartNumPerRef);
                // Only bit 1 of the rate is kept and moved to bit 6 of the low byte. PartNumPerRef
                // 4 gives rate 2, so 0x40; PartNumPerRef 2 gives rate 1, so 0.
                byte parameTempByte = (byte)( (mutiRate & 0x2) << 5); //redmutiRate

                // OR-ing sets bit 6 of the stored low byte and never clears it.
                data[3] = (byte)((byte)(_chipExtend.RedRegValueConfigFirst) | parameTempByte);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)((byte)(_chipExtend.GreenRegValueConfigFirst) | parameTempByte);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)((byte)(_chipExtend.BlueRegValueConfigFirst) | parameTempByte);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)((byte)(_chipExtend.VRedRegValueConfigFirst) | parameTempByte);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);
            }
            return true;
        }
        /// <summary>
        /// Builds the second register, with both flag bytes fixed at 0xFF in both modes.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)ConfigChipType; //芯片类型
            data[1] = 0xFF;
            data[2] = 0xFF;
            // Simple mode packs compensation, grayscale and current fields through
            // GetSecondDataFormExtend. Advanced mode copies the RegValueConfigSecond words.
            if (!_chipExtend.IsAdvancedMode)//根据不同的扩展模式构建不同期数据
            {
                ushort tempDoubul = 0;
                tempDoubul = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(tempDoubul);
                data[4] = (byte)(tempDoubul >> 8);

                tempDoubul = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(tempDoubul);
                data[6] = (byte)(tempDoubul >> 8);

                tempDoubul = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(tempDoubul);
                data[8] = (byte)(tempDoubul >> 8);

                tempDoubul = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(tempDoubul);
                data[10] = (byte)(tempDoubul >> 8);
            }
            else
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigSecond);
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSecond);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSecond);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSecond);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }
            return data;
        }
        /// <summary>
        /// Produces exactly the same bytes as ToBytesSecondReg and always returns true. There is no
        /// scan-type check here.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)ConfigChipType; //芯片类型
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)//根据不同的扩展模式构建不同期数据
            {
                ushort tempDoubul = 0;
                tempDoubul = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(tempDoubul);
                data[4] = (byte)(tempDoubul >> 8);

                tempDoubul = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(tempDoubul);
                data[6] = (byte)(tempDoubul >> 8);

                tempDoubul = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(tempDoubul);
                data[8] = (byte)(tempDoubul >> 8);

                tempDoubul = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(tempDoubul);
                data[10] = (byte)(tempDoubul >> 8);
            }
            else
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigSecond);
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSecond);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSecond);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSecond);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }
            return true;
        }
        /// <summary>
        /// Decodes the second register for red, green and blue only. Bytes 9–10 (VRed) are ignored,
        /// and the VRed stored word is left as it was.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            int paraByte = Convert.ToInt32(data[0]);
            if (!ChipTypeHelper.IsDefined(paraByte))
            {
                return false;
            }
            ChipType configType = ChipTypeHelper.Parse(paraByte.ToString());
            if (configType != ConfigChipType)
            {
                return false;
            }
            ushort temp1 = 0;
            ushort temp2 = 0;
            ushort temp3 = 0;
            // Each word is also kept whole in RegValueConfigSecond, so a later advanced-mode
            // ToBytesSecondReg resends it unchanged.
            temp1 = (ushort)(data[4] << 8 | data[3]);
            temp2 = (ushort)(data[6] << 8 | data[5]);
            temp3 = (ushort)(data[8] << 8 | data[7]);
            _chipExtend.RedRegValueConfigSecond = temp1;
            _chipExtend.GreenRegValueConfigSecond = temp2;
            _chipExtend.BlueRegValueConfigSecond = temp3;
            // Field layout: bits 12–15 LowGrayscaleCompensation, 8–11 FirstScanCompensation, 6–7
            // CompensationMode, 0–2 CurrentSet3. For example, 0x359C gives 3, 5, 2 and 4.
            _chipExtend.RedProperty.LowGrayscaleCompensation = (byte)((temp1 >> 12) & 0x0F);
            _chipExtend.GreenProperty.LowGrayscaleCompensation = (byte)((temp2 >> 12) & 0x0F);
            _chipExtend.BlueProperty.LowGrayscaleCompensation = (byte)((temp3 >> 12) & 0x0F);
            _chipExtend.RedProperty.FirstScanCompensation = (byte)((temp1 >> 8) & 0x0F);
            _chipExtend.GreenProperty.FirstScanCompensation = (byte)((temp2 >> 8) & 0x0F);
            _chipExtend.BlueProperty.FirstScanCompensation = (byte)((temp3 >> 8) & 0x0F);
            _chipExtend.RedProperty.CompensationMode = (byte)((temp1 >> 6) & 0x03);
            _chipExtend.GreenProperty.CompensationMode = (byte)((temp2 >> 6) & 0x03);
            _chipExtend.BlueProperty.CompensationMode = (byte)((temp3 >> 6) & 0x03);
            _chipExtend.RedProperty.CurrentSet3 = (byte)(temp1 & 0x07);
            _chipExtend.GreenProperty.CurrentSet3 = (byte)(temp2 & 0x07);
            _chipExtend.BlueProperty.CurrentSet3 = (byte)(temp3 & 0x07);
            // The shared GrayscaleSelect (bits 4–5) and DummyGclkEn (bit 3) come from the red word
            // only. For 0x359C they are 1 and true.
            _chipExtend.GrayscaleSelect = (byte)((temp1 >> 4) & 0x03);
            _chipExtend.DummyGclkEn = (((temp1 >> 3) & 0x01) > 0 ? true : false);
            return true;
        }
        /// <summary>
        /// Builds the third register, using GetThirdDataFormExtend in simple mode or the stored
        /// RegValueConfigThird words in advanced mode.
        /// </summary>
        public override byte[] ToBytesThirdReg()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)ConfigChipType; //芯片类型
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)//根据不同的扩展模式构建不同期数据
            {
                ushort tempDoubul = 0;
                tempDoubul = GetThirdDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(tempDoubul);
                data[4] = (byte)(tempDoubul >> 8);

                tempDoubul = GetThirdDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(tempDoubul);
                data[6] = (byte)(tempDoubul >> 8);

                tempDoubul = GetThirdDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(tempDoubul);
                data[8] = (byte)(tempDoubul >> 8);

                tempDoubul = GetThirdDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(tempDoubul);
                data[10] = (byte)(tempDoubul >> 8);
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
            return data;
        }

        /// <summary>
        /// Produces exactly the same bytes as ToBytesThirdReg and always returns true.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)ConfigChipType; //芯片类型
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)//根据不同的扩展模式构建不同期数据
            {
                ushort tempDoubul = 0;
                tempDoubul = GetThirdDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(tempDoubul);
                data[4] = (byte)(tempDoubul >> 8);

                tempDoubul = GetThirdDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(tempDoubul);
                data[6] = (byte)(tempDoubul >> 8);

                tempDoubul = GetThirdDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(tempDoubul);
                data[8] = (byte)(tempDoubul >> 8);

                tempDoubul = GetThirdDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(tempDoubul);
                data[10] = (byte)(tempDoubul >> 8);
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
        /// <summary>
        /// Decodes the third register for red, green and blue. Bytes 9–10 are ignored, and the
        /// shared fields come from the red word.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            int paraByte = Convert.ToInt32(data[0]);
            if (!ChipTypeHelper.IsDefined(paraByte))
            {
                return false;
            }
            ChipType configType = ChipTypeHelper.Parse(paraByte.ToString());
            if (configType != ConfigChipType)
            {
                return false;
            }
            ushort temp1 = 0;
            ushort temp2 = 0;
            ushort temp3 = 0;
            temp1 = (ushort)(data[4] << 8 | data[3]);
            temp2 = (ushort)(data[6] << 8 | data[5]);
            temp3 = (ushort)(data[8] << 8 | data[7]);
            // Each raw word is stored in RegValueConfigThird before its fields are split out.
            _chipExtend.RedRegValueConfigThird = temp1;
            _chipExtend.GreenRegValueConfigThird = temp2;
            _chipExtend.BlueRegValueConfigThird = temp3;
            // Bits 4–7 are NextGhostAbatement and bits 2–3 are Adjustment. For example, 0x2797
            // gives 9 and 1.
            _chipExtend.RedProperty.NextGhostAbatement = (byte)((temp1 >> 4) & 0x0F);
            _chipExtend.GreenProperty.NextGhostAbatement = (byte)((temp2 >> 4) & 0x0F);
            _chipExtend.BlueProperty.NextGhostAbatement = (byte)((temp3 >> 4) & 0x0F);
            _chipExtend.RedProperty.Adjustment = (byte)((temp1 >> 2) & 0x03);
            _chipExtend.GreenProperty.Adjustment = (byte)((temp2 >> 2) & 0x03);
            _chipExtend.BlueProperty.Adjustment = (byte)((temp3 >> 2) & 0x03);
            // The red word's top nibbles hold the shared LastGhostAbatement1 (bits 12–15) and
            // LastGhostAbatement2 (bits 8–11). For 0x2797 these are 2 and 7.
            _chipExtend.LastGhostAbatement1 = (byte)((temp1 >> 12) & 0x0F);
            _chipExtend.LastGhostAbatement2 = (byte)((temp1 >> 8) & 0x0F);
            // The flag reads true only when both bits 0 and 1 are set, which matches the 0x03
            // written by GetThirdDataFormExtend.
            _chipExtend.FailureLEDElimination = (((temp1 & 0x03) == 0x03) ? true : false);
            return true;
        }
        /// <summary>
        /// 从扩展属性中生成需要的属性值
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private ushort GetDataFromExtend(Chip9348RGBVExtendPropey extend, ColorType colorType)
        {
            ushort data = 0; ;
            if (colorType == ColorType.Red)
            {
                // The scan type is stored minus one, so values 1–32 fit in five bits (0–31).
                // FromBytes adds the one back.
                ushort scantypetemp = (ushort)((ushort)_scanType - 1);
                data = (ushort)(scantypetemp << 10);

                byte muti = PartNumToMutiRate(PartNumPerRef);

                data = (ushort)(data | (muti << 8));
                data = (ushort)(data | (extend.RedProperty.CurrentSet1 << 7));
                data = (ushort)(data | (extend.RedProperty.CurrentSet2 << 6));
            }
            else if (colorType == ColorType.VRed)
            {
                ushort scantypetemp = (ushort)((ushort)_scanType - 1);
                data = (ushort)(data | (scantypetemp << 10));

                byte muti = PartNumToMutiRate(PartNumPerRef);

                data = (ushort)(data | (muti << 8));
                // The VRed word uses RedProperty's current bits, so it always matches the red
                // word.
                data = (ushort)(data | (extend.RedProperty.CurrentSet1 << 7));
                data = (ushort)(data | (extend.RedProperty.CurrentSet2 << 6));
            }
            else if (colorType == ColorType.Green)
            {
                ushort scantypetemp = (ushort)((ushort)_scanType - 1);
                data = (ushort)(data | (scantypetemp << 10));

                byte muti = PartNumToMutiRate(PartNumPerRef);

                data = (ushort)(data | (muti << 8));
                data = (ushort)(data | (extend.GreenProperty.CurrentSet1 << 7));
                data = (ushort)(data | (extend.GreenProperty.CurrentSet2 << 6));
            }
            else if (colorType == ColorType.Blue)
            {
                ushort scantypetemp = (ushort)((ushort)_scanType - 1);
                data = (ushort)(data | (scantypetemp << 10));

                byte muti = PartNumToMutiRate(PartNumPerRef);

                data = (ushort)(data | (muti << 8));
                data = (ushort)(data | (extend.BlueProperty.CurrentSet1 << 7));
                data = (ushort)(data | (extend.BlueProperty.CurrentSet2 << 6));
            }
            return data;
        }
        /// <summary>
        /// Builds one simple-mode second-register word. For example, LowGrayscaleCompensation 3,
        /// FirstScanCompensation 5, CompensationMode 2, CurrentSet3 4, GrayscaleSelect 1 and
        /// DummyGclkEn true give 0x359C.
        /// </summary>
        private ushort GetSecondDataFormExtend(Chip9348RGBVExtendPropey extend, ColorType colorType)
        {
            ushort data = 0; ;
            if (colorType == ColorType.Red)
            {
                // Nothing is masked, so each value must fit its field width (4, 4, 2 and 3 bits)
                // or it spills into the neighbouring field.
                data = (ushort)(extend.RedProperty.LowGrayscaleCompensation << 12);
                data = (ushort)(data | (extend.RedProperty.FirstScanCompensation << 8));
                data = (ushort)(data | (extend.RedProperty.CompensationMode << 6));
                data |= extend.RedProperty.CurrentSet3;
            }
            else if (colorType == ColorType.VRed)
            {
                // The VRed word is built from RedProperty.
                data = (ushort)(data | (extend.RedProperty.LowGrayscaleCompensation << 12));
                data = (ushort)(data | (extend.RedProperty.FirstScanCompensation << 8));
                data = (ushort)(data | (extend.RedProperty.CompensationMode << 6));
                data |= extend.RedProperty.CurrentSet3;
            }
            else if (colorType == ColorType.Green)
            {
                data = (ushort)(data | (extend.GreenProperty.LowGrayscaleCompensation << 12));
                data = (ushort)(data | (extend.GreenProperty.FirstScanCompensation << 8));
                data = (ushort)(data | (extend.GreenProperty.CompensationMode << 6));
                data |= extend.GreenProperty.CurrentSet3;
            }
            else
            {
                data = (ushort)(data | (extend.BlueProperty.LowGrayscaleCompensation << 12));
                data = (ushort)(data | (extend.BlueProperty.FirstScanCompensation << 8));
                data = (ushort)(data | (extend.BlueProperty.CompensationMode << 6));
                data |= extend.BlueProperty.CurrentSet3;
            }

            // GrayscaleSelect and DummyGclkEn are shared by all colours and are OR-ed into every
            // word, whichever branch ran.
            byte dummyGclkEnBit = 0;
            if (extend.DummyGclkEn)
            {
                dummyGclkEnBit = 0x01;
            }
            data = (ushort)(data | (extend.GrayscaleSelect << 4));
            data = (ushort)(data | (dummyGclkEnBit << 3));

            return data;
        }
        /// <summary>
        /// Builds one simple-mode third-register word: NextGhostAbatement &lt;&lt; 4 and Adjustment
        /// &lt;&lt; 2 per colour, plus the shared LastGhostAbatement1 &lt;&lt; 12,
        /// LastGhostAbatement2 &lt;&lt; 8, and 0x03 when FailureLEDElimination is set. For example,
        /// 9, 1, 2, 7 and true give 0x2797.
        /// </summary>
        private ushort GetThirdDataFormExtend(Chip9348RGBVExtendPropey extend, ColorType colorType)
        {
            ushort data = 0; ;
            if (colorType == ColorType.Red)
            {
                data = (ushort)((ushort)(extend.RedProperty.NextGhostAbatement << 4));
                data = (ushort)(data | (extend.RedProperty.Adjustment << 2));
            }
            else if (colorType == ColorType.VRed)
            {
                // The VRed word is built from RedProperty.
                data = (ushort)(data | (extend.RedProperty.NextGhostAbatement << 4));
                data = (ushort)(data | (extend.RedProperty.Adjustment << 2));
            }
            else if (colorType == ColorType.Green)
            {
                data = (ushort)(data | (extend.GreenProperty.NextGhostAbatement << 4));
                data = (ushort)(data | (extend.GreenProperty.Adjustment << 2));
            }
            else
            {
                data = (ushort)(data | (extend.BlueProperty.NextGhostAbatement << 4));
                data = (ushort)(data | (extend.BlueProperty.Adjustment << 2));
            }

            // The shared abatement nibbles go into every colour word, not only red, while
            // FromBytesThirdReg reads them back from red alone.
            data = (ushort)(data | (extend.LastGhostAbatement1 << 12));
            data = (ushort)(data | (extend.LastGhostAbatement2 << 8));

            byte failureLEDElimitationBit = 0x00;
            if (extend.FailureLEDElimination)
            {
                failureLEDElimitationBit = 0x03;
            }
            data |= failureLEDElimitationBit;

            return data;
        }
        #endregion


        #region 设置芯片类型
        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // The value set here is the chip type that every serializer writes into byte 0 and
            // every parser requires to match.
            _configChipType = ChipType.Chip_MY9348;
        }
        #endregion
    }
}
