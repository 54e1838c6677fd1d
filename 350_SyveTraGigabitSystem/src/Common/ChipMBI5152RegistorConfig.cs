/*
 * Packs per-color chip register settings into fixed-length byte payloads and unpacks them back,
 * for a first register and a second register. Each payload carries the chip type in byte 0, two
 * header bytes, then four 16-bit words stored low byte first in bytes 3-10, in the order red,
 * green, blue, VRed. Encoding reads the four extend objects and the base-class gain, scan and
 * ghost fields, and decoding writes them back. The advanced-mode flag is taken from the red extend
 * on encode, stored in bit 0 of byte 9, and copied to all four extends on decode.
 * FormMultiParseData decodes the first register and then the second, so the second payload's bit 0
 * decides the final mode.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Represents a MBI5152 registor configuration.
    /// </summary>
    public class ChipMBI5152RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// Gets or sets the red color chip5152 extend.
        /// </summary>
        /// <value>
        /// The red color chip5152 extend.
        /// </value>
        public Chip5152ExtendProperty RedChip5152Extend
        {
            // Returns the instance created when this object was built. Changes made through the
            // returned reference therefore change this configuration directly.
            get
            {
                return _redChip5152Extend;
            }
            set
            {
                // The field itself is never reassigned. The incoming object's CopyTo is given the
                // owned instance, and the caller's reference is not stored.
                value.CopyTo(_redChip5152Extend);
            }
        }

        /// <summary>
        /// Gets or sets the green color chip5152 extend.
        /// </summary>
        /// <value>
        /// The green color chip5152 extend.
        /// </value>
        public Chip5152ExtendProperty GreenChip5152Extend
        {
            get
            {
                return _greenChip5152Extend;
            }
            set
            {
                value.CopyTo(_greenChip5152Extend);
            }
        }

        /// <summary>
        /// Gets or sets the blue color chip5152 extend.
        /// </summary>
        /// <value>
        /// The blue color chip5152 extend.
        /// </value>
        public Chip5152ExtendProperty BlueChip5152Extend
        {
            get
            {
                return _blueChip5152Extend;
            }
            set
            {
                value.CopyTo(_blueChip5152Extend);
            }
        }

        /// <summary>
        /// Gets or sets the VRED color chip5152 extend.
        /// </summary>
        /// <value>
        /// The VRED color chip5152 extend.
        /// </value>
        public Chip5152ExtendProperty VRedChip5152Extend
        {
            get
            {
                return _vRedChip5152Extend;
            }
            set
            {
                value.CopyTo(_vRedChip5152Extend);
            }
        }

        /// <summary>
        /// One extend object per color, created here and kept for the object's lifetime. Every
        /// encode and decode method below reads or writes these same four instances.
        /// </summary>
        private Chip5152ExtendProperty _redChip5152Extend = new Chip5152ExtendProperty();
        private Chip5152ExtendProperty _greenChip5152Extend = new Chip5152ExtendProperty();
        private Chip5152ExtendProperty _blueChip5152Extend = new Chip5152ExtendProperty();
        private Chip5152ExtendProperty _vRedChip5152Extend = new Chip5152ExtendProperty();

        #region Constructor Methods

        /// <summary>
        /// Used only by GetSecondDataFormExtend to choose the base word. Red and VRed both fall
        /// through to its default value.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green,
            Blue,
            VRed
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChipMBI5152RegistorConfig"/> class.
        /// </summary>
        public ChipMBI5152RegistorConfig()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChipMBI5152RegistorConfig"/> class.
        /// </summary>
        /// <param name="scanType">Type of the scan.</param>
        /// <param name="partNumPerRef">The part num per reference.</param>
        /// <param name="isClearGhost">
        /// if set to <c>true</c> [is clear ghost].
        /// </param>
        /// <param name="redExtend">The red extend.</param>
        /// <param name="greenExtend">The green extend.</param>
        /// <param name="blueExtend">The blue extend.</param>
        /// <param name="vRedExtend">The v red extend.</param>
        public ChipMBI5152RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost,
                                        Chip5152ExtendProperty redExtend, Chip5152ExtendProperty greenExtend,
                                        Chip5152ExtendProperty blueExtend, Chip5152ExtendProperty vRedExtend)
            :
            base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isMultiParseData = true;
            // Each setter passes the owned field to the argument's CopyTo. The four arguments act
            // only as sources and are not kept.
            RedChip5152Extend = redExtend;
            GreenChip5152Extend = greenExtend;
            BlueChip5152Extend = blueExtend;
            VRedChip5152Extend = vRedExtend;

            redExtend.CopyTo(_redChip5152Extend);
            greenExtend.CopyTo(_greenChip5152Extend);
            blueExtend.CopyTo(_blueChip5152Extend);
            vRedExtend.CopyTo(_vRedChip5152Extend);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Convert current regisotor array value to the byte array value
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // The buffer is DATA_LEN bytes long and starts zeroed. Byte 0 always carries the chip
            // type that FromBytes later checks.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            // Only the red extend's flag chooses the layout. The other three extends'
            // IsAdvancedMode values are ignored when encoding.
            if (RedChip5152Extend.IsAdvancedMode == false)
            {
                data[1] = 0x3F;
                data[2] = 0x00;

                ushort register = 0;
                // Each 8-bit gain is reduced to 6 bits by dropping its two low bits. For example,
                // a RedGain of 201 gives 50 (0x32), which FromBytes turns back into 200.
                byte dataR = (byte)(RedGain >> 2);
                byte dataG = (byte)(GreenGain >> 2);
                byte dataB = (byte)(BlueGain >> 2);
                byte dataVR = (byte)(VRedGain >> 2);

                // The red word holds only the 6-bit gain, so its bits 6-15 are zero.
                register = (ushort)(dataR & 0x3F);

                data[3] = (byte)register;
                data[4] = (byte)(register >> 8);

                // Bits 6-15 are taken from the previous word. Because the red word has none set,
                // green, blue and VRed each end up holding just their own 6-bit gain.
                register = (ushort)((dataG & 0x3F) | (register & 0xFFC0));
                data[5] = (byte)register;
                data[6] = (byte)(register >> 8);

                register = (ushort)((dataB & 0x3F) | (register & 0xFFC0));
                data[7] = (byte)register;
                data[8] = (byte)(register >> 8);

                register = (ushort)((dataVR & 0x3F) | (register & 0xFFC0));
                data[9] = (byte)register;
                data[10] = (byte)(register >> 8);
            }
            else
            {
                // In advanced mode, the raw first-register words saved by FromBytes are written
                // back unchanged, and the gains are not used.
                data[1] = 0xFF;
                data[2] = 0xFF;

                data[3] = (byte)(RedChip5152Extend.RedRegValueConfigFirst);
                data[4] = (byte)(RedChip5152Extend.RedRegValueConfigFirst >> 8);

                data[5] = (byte)(GreenChip5152Extend.GreenRegValueConfigFirst);
                data[6] = (byte)(GreenChip5152Extend.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)(BlueChip5152Extend.BlueRegValueConfigFirst);
                data[8] = (byte)(BlueChip5152Extend.BlueRegValueConfigFirst >> 8);

                data[9] = (byte)(VRedChip5152Extend.VRedRegValueConfigFirst);
                data[10] = (byte)(VRedChip5152Extend.VRedRegValueConfigFirst >> 8);
            }

            // Bit 0 of byte 9, the low bit of the VRed word, carries the advanced flag that
            // FromBytes reads back. In normal mode this clears the VRed gain's lowest bit: a
            // VRedGain of 4 gives 1, which is written as 0.
            if (RedChip5152Extend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (byte)(0xFE)) | 1);		//last bit setted.
            }
            else
            {
                data[9] = (byte)(data[9] & (byte)0xFE);		//last bit cleared
            }

            return data;
        }

        /// <summary>
        /// Convert from byte array Value to current registor 
        /// </summary>
        /// <param name="data"> Byte array value</param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // A null array or a wrong length is rejected before any state is touched.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipType = data[0];
            // The chip type byte must be a defined type and must also equal this object's
            // configured type.
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType)
            {
                return false;
            }

            ushort registorValueR = 0;
            ushort registorValueG = 0;
            ushort registorValueB = 0;
            ushort registorValueVR = 0;
            // Each word is rebuilt low byte first. For example, data[3] = 0x32 and data[4] = 0x05
            // give 0x0532.
            registorValueR = (ushort)((data[4] << 8) + data[3]);
            registorValueG = (ushort)((data[6] << 8) + data[5]);
            registorValueB = (ushort)((data[8] << 8) + data[7]);
            registorValueVR = (ushort)((data[10] << 8) + data[9]);

            // The raw words are stored whatever the mode, so a later advanced-mode ToBytes or
            // GetMask can send them back as they came.
            RedChip5152Extend.RedRegValueConfigFirst = registorValueR;
            GreenChip5152Extend.GreenRegValueConfigFirst = registorValueG;
            BlueChip5152Extend.BlueRegValueConfigFirst = registorValueB;
            VRedChip5152Extend.VRedRegValueConfigFirst = registorValueVR;

            // The VRed word's bit 0 sets advanced mode on all four extends at once.
            if ((byte)(registorValueVR & 0x01) == 1)
            {
                RedChip5152Extend.IsAdvancedMode = true;
                GreenChip5152Extend.IsAdvancedMode = true;
                BlueChip5152Extend.IsAdvancedMode = true;
                VRedChip5152Extend.IsAdvancedMode = true;
            }
            else
            {
                RedChip5152Extend.IsAdvancedMode = false;
                GreenChip5152Extend.IsAdvancedMode = false;
                BlueChip5152Extend.IsAdvancedMode = false;
                VRedChip5152Extend.IsAdvancedMode = false;
            }

            int iScanType = 0;
            // The scan type comes from bits 8-11 of the red word, plus one. For example, 0x0532
            // gives 5, which maps to ScanType value 6.
            iScanType = ((registorValueR >> 8) & 0x0f);

            // Returning false here leaves the raw words and the advanced flags already changed by
            // the steps above.
            if (!Enum.IsDefined(typeof(ScanType), iScanType + 1))
            {
                return false;
            }

            ee = (ScanType)Enum.Parse(typeof(ScanType), (iScanType + 1).ToString());


            // Bits 6-7 of the red word go to MutiRate. For example, 0x05F2 >> 6 is 0x17, and 0x17
            // & 3 is 3.
            MutiRate = (byte)((registorValueR >> 6) & 0x03);

            // Bit 15 of the red word sets the shared _isClearGhost field, which GetDataFromExtend
            // writes into every color's word.
            if ((registorValueR & 0x8000) != 0)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            // Bit 14 of each color's own word gives that color's low-gray compensation 1 flag.
            _redChip5152Extend.LowGrayCompensate1En = GetLowGrayCompensate1En(registorValueR);
            _greenChip5152Extend.LowGrayCompensate1En = GetLowGrayCompensate1En(registorValueG);
            _blueChip5152Extend.LowGrayCompensate1En = GetLowGrayCompensate1En(registorValueB);
            _vRedChip5152Extend.LowGrayCompensate1En = GetLowGrayCompensate1En(registorValueVR);

            byte redValue = (byte)(registorValueR & 0x3F);
            byte greenValue = (byte)(registorValueG & 0x3F);
            byte blueValue = (byte)(registorValueB & 0x3F);
            byte vRedValue = (byte)(registorValueVR & 0x3F);

            // The 6-bit field is scaled back to 8 bits. For example, 0x32 becomes 0xC8 (200), so
            // the two low bits of the original gain are always zero after decoding.
            RedGain = (byte)(redValue << 2);
            GreenGain = (byte)(greenValue << 2);
            BlueGain = (byte)(blueValue << 2);
            VRedGain = (byte)(vRedValue << 2);

            return true;
        }

        /// <summary>
        /// Gets the mask.
        /// </summary>
        /// <param name="data">The mask value.</param>
        /// <returns>
        /// True or False
        /// </returns>
        public override bool GetMask(out byte[] data)
        {
            // The array is allocated before the checks, so the out parameter is set even when
            // false is returned.
            data = new byte[DATA_LEN];

            if (ee == ScanType.ScanUnKnow)
            {
                return false;
            }

            // GetDataFromExtend places ee - 1 in bits 8-11. A value of 16 gives 15 (0x0F00), the
            // largest that fits in those four bits.
            if ((int)ee > 16)
            {
                return false;
            }

            ushort registorValue = 0;

            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            if (RedChip5152Extend.IsAdvancedMode == false)
            {
                // Read low byte first, these header bytes give 0xFFC0. That is the same set of
                // bits (6-15) that GetDataFromExtend fills, whereas ToBytes writes 0x003F here.
                data[1] = 0xC0;
                data[2] = 0xFF;

                // The mask words hold scan type, rate and flag bits, not the gains that ToBytes
                // packs.
                registorValue = GetDataFromExtend(_redChip5152Extend);
                data[3] = (byte)(registorValue & 0xFF);
                data[4] = (byte)((registorValue >> 8) & 0xFF);

                registorValue = GetDataFromExtend(_greenChip5152Extend);
                data[5] = (byte)(registorValue & 0xFF);
                data[6] = (byte)((registorValue >> 8) & 0xFF);

                registorValue = GetDataFromExtend(_blueChip5152Extend);
                data[7] = (byte)(registorValue & 0xFF);
                data[8] = (byte)((registorValue >> 8) & 0xFF);

                registorValue = GetDataFromExtend(_vRedChip5152Extend);
                data[9] = (byte)(registorValue & 0xFF);
                data[10] = (byte)((registorValue >> 8) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;

                data[3] = (byte)(RedChip5152Extend.RedRegValueConfigFirst);
                data[4] = (byte)(RedChip5152Extend.RedRegValueConfigFirst >> 8);

                data[5] = (byte)(GreenChip5152Extend.GreenRegValueConfigFirst);
                data[6] = (byte)(GreenChip5152Extend.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)(BlueChip5152Extend.BlueRegValueConfigFirst);
                data[8] = (byte)(BlueChip5152Extend.BlueRegValueConfigFirst >> 8);

                data[9] = (byte)(VRedChip5152Extend.VRedRegValueConfigFirst);
                data[10] = (byte)(VRedChip5152Extend.VRedRegValueConfigFirst >> 8);
            }

            // The same bit 0 of byte 9 rule as in ToBytes applies here. The first-register mask
            // always succeeds once the scan-type checks pass.
            if (RedChip5152Extend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (byte)0xFE) | 1);		//最后一位置位
            }
            else
            {
                data[9] = (byte)(data[9] & (byte)0xFE);		//最后一位清零
            }

            return true;
        }

        /// <summary>
        /// Convert current second regisotor array value to the byte array value
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Only the chip type is filled in. The remaining DATA_LEN_SECOND_REG - 1 bytes stay
            // zero.
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;

            return data;
        }

        /// <summary>
        /// Gets the second mask.
        /// </summary>
        /// <param name="data">The mask value.</param>
        /// <returns>
        /// True or False
        /// </returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            // In normal mode, each word is rebuilt from that color's extend fields. In advanced
            // mode, the raw second-register words saved by FromBytesSecondReg are sent back
            // instead.
            if (RedChip5152Extend.IsAdvancedMode == false)
            {
                data[1] = 0xFF;
                data[2] = 0xFF;

                ushort registerValue = 0;

                // The color argument chooses the base word. Red and VRed share the same base,
                // while green and blue get their own.
                registerValue = GetSecondDataFormExtend(_redChip5152Extend, ColorType.Red);

                data[3] = (byte)(registerValue);
                data[4] = (byte)(registerValue >> 8);

                registerValue = GetSecondDataFormExtend(_greenChip5152Extend, ColorType.Green);

                data[5] = (byte)(registerValue);
                data[6] = (byte)(registerValue >> 8);

                registerValue = GetSecondDataFormExtend(_blueChip5152Extend, ColorType.Blue);

                data[7] = (byte)(registerValue);
                data[8] = (byte)(registerValue >> 8);

                registerValue = GetSecondDataFormExtend(_vRedChip5152Extend, ColorType.VRed);

                data[9] = (byte)(registerValue);
                data[10] = (byte)(registerValue >> 8);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;

                data[3] = (byte)(RedChip5152Extend.RedRegValueConfigSecond);
                data[4] = (byte)(RedChip5152Extend.RedRegValueConfigSecond >> 8);

                data[5] = (byte)(GreenChip5152Extend.GreenRegValueConfigSecond);
                data[6] = (byte)(GreenChip5152Extend.GreenRegValueConfigSecond >> 8);

                data[7] = (byte)(BlueChip5152Extend.BlueRegValueConfigSecond);
                data[8] = (byte)(BlueChip5152Extend.BlueRegValueConfigSecond >> 8);

                data[9] = (byte)(VRedChip5152Extend.VRedRegValueConfigSecond);
                data[10] = (byte)(VRedChip5152Extend.VRedRegValueConfigSecond >> 8);
            }

            // Bit 0 of byte 9 is also the VRed low-gray compensation 2 bit. In normal mode it is
            // cleared here, so decoding this word reports that compensation as enabled for VRed.
            if (RedChip5152Extend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (byte)0xFE) | 1);		//set last bit 置位
            }
            else
            {
                data[9] = (byte)(data[9] & (byte)0xFE);		//clear last bit 清零
            }

            return true;
        }

        /// <summary>
        /// Convert from second byte array Value to current registor 
        /// </summary>
        /// <param name="data"> Byte array value</param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // The length is checked against DATA_LEN_SECOND_REG, not DATA_LEN. Chip type is
            // validated in the same way as in FromBytes.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType)
            {
                return false;
            }

            ushort registorValueR = 0;
            ushort registorValueG = 0;
            ushort registorValueB = 0;
            ushort registorValueVR = 0;
            registorValueR = (ushort)((data[4] << 8) + data[3]);
            registorValueG = (ushort)((data[6] << 8) + data[5]);
            registorValueB = (ushort)((data[8] << 8) + data[7]);
            registorValueVR = (ushort)((data[10] << 8) + data[9]);

            RedChip5152Extend.RedRegValueConfigSecond = registorValueR;
            GreenChip5152Extend.GreenRegValueConfigSecond = registorValueG;
            BlueChip5152Extend.BlueRegValueConfigSecond = registorValueB;
            VRedChip5152Extend.VRedRegValueConfigSecond = registorValueVR;


            // This overwrites the advanced flags set by FromBytes. When both registers are
            // decoded, the second register's VRed bit 0 wins.
            if ((byte)(registorValueVR & 0x01) == 1)
            {
                RedChip5152Extend.IsAdvancedMode = true;
                GreenChip5152Extend.IsAdvancedMode = true;
                BlueChip5152Extend.IsAdvancedMode = true;
                VRedChip5152Extend.IsAdvancedMode = true;
            }
            else
            {
                RedChip5152Extend.IsAdvancedMode = false;
                GreenChip5152Extend.IsAdvancedMode = false;
                BlueChip5152Extend.IsAdvancedMode = false;
                VRedChip5152Extend.IsAdvancedMode = false;
            }

            // Bit 0 is read inverted, so a clear bit means enabled. For VRed, the same bit also
            // drives the advanced flag above, so advanced mode and enabled compensation 2 exclude
            // each other.
            _redChip5152Extend.LowGrayCompensate2En = GetLowGrayCompensate2En(registorValueR);
            _greenChip5152Extend.LowGrayCompensate2En = GetLowGrayCompensate2En(registorValueG);
            _blueChip5152Extend.LowGrayCompensate2En = GetLowGrayCompensate2En(registorValueB);
            _vRedChip5152Extend.LowGrayCompensate2En = GetLowGrayCompensate2En(registorValueVR);

            // Bits 1-3 hold first-line compensation. Values outside the enum fall back to Closed.
            _redChip5152Extend.FirstLineCompensation = GetFirstLineCompensation(registorValueR);
            _greenChip5152Extend.FirstLineCompensation = GetFirstLineCompensation(registorValueG);
            _blueChip5152Extend.FirstLineCompensation = GetFirstLineCompensation(registorValueB);
            _vRedChip5152Extend.FirstLineCompensation = GetFirstLineCompensation(registorValueVR);

            // Bit 4 of each word is stored per color, matching the bit that
            // GetSecondDataFormExtend replaces.
            _redChip5152Extend.EliminationGhost = (byte)((registorValueR >> 4) & 0x01);
            _greenChip5152Extend.EliminationGhost = (byte)((registorValueG >> 4) & 0x01);
            _blueChip5152Extend.EliminationGhost = (byte)((registorValueB >> 4) & 0x01);
            _vRedChip5152Extend.EliminationGhost = (byte)((registorValueVR >> 4) & 0x01);

            return true;
        }

        /// <summary>
        /// 根据两个寄存器b2b字节数组的数据解析出芯片信息.
        /// </summary>
        /// <param name="firstReg"></param>
        /// <param name="secondReg"></param>
        /// <returns> bool </returns>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            // The first register is decoded first, and a failure stops before the second is read.
            // A failed first decode may already have changed stored raw words and flags.
            if (!FromBytes(firstReg))
            {
                return false;
            }

            if (!FromBytesSecondReg(secondReg))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the threshold byte.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip supplies no threshold payload, so callers always get null and false.
            data = null;
            return false;
        }
        #endregion Public Methods

        #region Privar/Protected Method

        /// <summary>
        /// Sets the type of the config chip.
        /// </summary>
        public override void SetConfigChipType()
        {
            // The type set here is written to byte 0 by every encoder and compared against by both
            // decoders.
            _configChipType = ChipType.Chip_MBI5152;
        }

        /// <summary>
        /// Gets the low gray compensate1 en.
        /// </summary>
        /// <param name="dataRed">The data red.</param>
        /// <returns>
        /// True or false
        /// </returns>
        protected virtual bool GetLowGrayCompensate1En(ushort dataRed)
        {
            // Bit 14 marks low-gray compensation 1. This is the bit GetDataFromExtend sets when
            // the flag is true.
            if ((dataRed & 0x4000) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the low gray compensate2 en.
        /// </summary>
        /// <param name="dataRed">The data red.</param>
        /// <returns>
        /// True or false
        /// </returns>
        protected virtual bool GetLowGrayCompensate2En(ushort dataRed)
        {
            // The bit is inverted: a set bit 0 means disabled. This mirrors
            // GetSecondDataFormExtend, which sets bit 0 only when the flag is false.
            if ((dataRed & 0x0001) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the data from extend.
        /// </summary>
        /// <param name="extend">The extend.</param>
        /// <returns>
        /// Register value
        /// </returns>
        private ushort GetDataFromExtend(Chip5152ExtendProperty extend)
        {
            ushort dataRed = 0;

            // The layout is scan type minus one in bits 8-11, rate in bits 6-7, compensation 1 in
            // bit 14 and clear-ghost in bit 15. For example, ee = 6, Rate = 2 and compensation 1
            // on give 0x0500 | 0x0080 | 0x4000 = 0x4580.
            dataRed = (ushort)((ushort)(ee - 1) << 8);	//0-15 (ScanType - 1)
            // Rate is ORed in without a mask, so only values 0-3 stay inside bits 6-7. On decode,
            // FromBytes stores these bits in MutiRate rather than in the extend.
            dataRed = (ushort)(dataRed | (extend.Rate << 6));	//0-3 (Rate)

            if (extend.LowGrayCompensate1En)
            {
                dataRed |= 0x4000;						//0-1 (LowGrayCompensate1En)
            }
            // The clear-ghost bit comes from the single shared field, so all four colors get the
            // same bit 15.
            if (_isClearGhost)
            {
                dataRed |= 0x8000;						//0-1 (ClearGhost)
            }

            return dataRed;
        }

        /// <summary>
        /// 将扩展属性中的二级寄存器值转化为寄存器对应的值.
        /// </summary>
        /// <param name="extend">The extend.</param>
        /// <param name="colorType">Type of the color.</param>
        /// <returns></returns>
        protected virtual ushort GetSecondDataFormExtend(Chip5152ExtendProperty extend, ColorType colorType)
        {
            // The base word for red and VRed is 0xC410. Green and blue replace it below, and bits
            // 0-4 are then adjusted from the extend.
            ushort data = 0xC410;

            //set Green value.
            if (ColorType.Green == colorType)
            {
                data = 0xE410;
            }
            else if (ColorType.Blue == colorType)
            {
                data = 0xF410;
            }

            int firstLineCompensation = (int)extend.FirstLineCompensation;
            // Only the low three bits of the enum value are kept, so the field occupies bits 1-3
            // and cannot reach bit 4.
            firstLineCompensation &= (int)(0x07);
            data = (ushort)(data | (firstLineCompensation << 1));	//0-15 (first Line Compensation)

            if (!extend.LowGrayCompensate2En)
            {
                data |= 0x0001;						//0-1 (LowGrayCompensate2En)
            }

            // & binds tighter than |, so bit 4 is cleared first and then set from
            // EliminationGhost. For example, blue with compensation 3, compensation 2 on and ghost
            // 0 goes 0xF410 to 0xF416 to 0xF406.
            data = (ushort)((data) & (ushort)(0xFFEF) | ((extend.EliminationGhost & 0x01) << 4));

            return data;
        }

        /// <summary>
        ///获取一级下降时间默认值
        /// </summary>
        /// <param name="dataRed">The data red.</param>
        /// <returns>
        /// FirstLineCompensationType 
        /// </returns>
        private FirstLineCompensationType GetFirstLineCompensation(ushort dataRed)
        {
            FirstLineCompensationType firstLineCompensation = FirstLineCompensationType.Closed; //default value

            // Three bits give 0-7. Any value that is not a defined FirstLineCompensationType keeps
            // the Closed default.
            int firstLineCompenTmp = (int)(dataRed >> 1) & 0x07;
            if (Enum.IsDefined(typeof(FirstLineCompensationType), firstLineCompenTmp))
            {
                firstLineCompensation = (FirstLineCompensationType)Enum.Parse(typeof(FirstLineCompensationType), firstLineCompenTmp.ToString());
            }

            return firstLineCompensation;
        }

        #endregion Privar/Protected Method
    }
}
