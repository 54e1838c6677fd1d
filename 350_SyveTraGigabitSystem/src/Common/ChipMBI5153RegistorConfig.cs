/*
 * Converts MBI5153 settings for red, green, blue and VRed to and from three register frames, and
 * decodes them back. Every frame holds the chip type in byte 0, two header bytes, then four
 * little-endian 16-bit words for red, green, blue and VRed. ToBytes and GetMask build the first
 * register, ToBytesSecondReg and GetMaskSecondReg the second, and GetMaskThirdReg the third.
 * FromBytes, FromBytesSecondReg and FromBytesThirdReg unpack the words into four owned
 * Chip5153ExtendProperty objects, the gains, the clear-ghost flag, ee and the advanced-mode flags.
 * Some fields span registers, so FromBytes must run before FromBytesSecondReg, as
 * FormMultiParseData does. The red extend's IsAdvancedMode chooses between sending stored raw
 * words and packing fields.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The base constructor receives the scan type, parts per ref and clear-ghost flag; this class
    /// replaces the first, second and third register encoding and decoding with its own word
    /// layouts.
    /// </summary>
    public class ChipMBI5153RegistorConfig : ChipMBI5052RegistorConfig
    {
        #region Constants and Fields

        /// <summary>
        /// The four extend instances are created here and never reassigned; setters and the
        /// constructor load values into these same objects, so references returned by the getters
        /// stay live after any set.
        /// </summary>
        private Chip5153ExtendProperty _redChip5153Extend = new Chip5153ExtendProperty();

        private Chip5153ExtendProperty _greenChip5153Extend = new Chip5153ExtendProperty();

        private Chip5153ExtendProperty _blueChip5153Extend = new Chip5153ExtendProperty();

        private Chip5153ExtendProperty _vRedChip5153Extend = new Chip5153ExtendProperty();

        /// <summary>
        /// Read only by GetMaskSecondReg, where it sets bit 11 of every colour word in the second
        /// register.
        /// </summary>
        public bool _isStarSwipPoint;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Only the threshold settings are set here: threshold on, Grade1, four grades.
        /// </summary>
        public ChipMBI5153RegistorConfig()
        {
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
        }

        /// <summary>
        /// Marks the second and third registers and multi-register parsing as used; every extend
        /// argument must be non-null, because CopyTo is called on each of them.
        /// </summary>
        public ChipMBI5153RegistorConfig(ScanType scanType, bool isStarSwipPoint, int partNumPerRef, bool isClearGhost,
                                         Chip5153ExtendProperty redExtend, Chip5153ExtendProperty greenExtend,
                                         Chip5153ExtendProperty blueExtend, Chip5153ExtendProperty vRedExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isMultiParseData = true;
            _isUseThirdRegistor = true;
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;

            IsStarSwipPoint = isStarSwipPoint;

            // Each setter calls the argument's CopyTo with the owned instance instead of storing
            // the argument reference.
            RedChip5153Extend = redExtend;
            GreenChip5153Extend = greenExtend;
            BlueChip5153Extend = blueExtend;
            VRedChip5153Extend = vRedExtend;

            redExtend.CopyTo(_redChip5153Extend);
            greenExtend.CopyTo(_greenChip5153Extend);
            blueExtend.CopyTo(_blueChip5153Extend);
            vRedExtend.CopyTo(_vRedChip5153Extend);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The getter returns the owned instance, so edits through it change the settings directly;
        /// the setter throws NullReferenceException for a null value.
        /// </summary>
        public Chip5153ExtendProperty RedChip5153Extend
        {
            get
            {
                return _redChip5153Extend;
            }
            set
            {
                value.CopyTo(_redChip5153Extend);
            }
        }

        public Chip5153ExtendProperty GreenChip5153Extend
        {
            get
            {
                return _greenChip5153Extend;
            }
            set
            {
                value.CopyTo(_greenChip5153Extend);
            }
        }

        public Chip5153ExtendProperty BlueChip5153Extend
        {
            get
            {
                return _blueChip5153Extend;
            }
            set
            {
                value.CopyTo(_blueChip5153Extend);
            }
        }

        public Chip5153ExtendProperty VRedChip5153Extend
        {
            get
            {
                return _vRedChip5153Extend;
            }
            set
            {
                value.CopyTo(_vRedChip5153Extend);
            }
        }

        public bool IsStarSwipPoint
        {
            get
            {
                return _isStarSwipPoint;
            }
            set
            {
                _isStarSwipPoint = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Maps parts per ref to a two-bit rate: 1 or less gives 0, 2 gives 1, 3 gives 2, 4 gives
        /// 3, and anything above 4 matches no branch and gives 0. Bit 1 of the rate goes to bit 6
        /// of first-register words and bit 0 to bit 10 of second-register words.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte retData = 0;

            if (partNumPerRef <= 1)
            {
                retData = 0;
            }
            else if (partNumPerRef <= 2)
            {
                retData = 1;
            }
            else if (partNumPerRef <= 3)
            {
                retData = 2;
            }
            else if (partNumPerRef <= 4)
            {
                retData = 3;
            }

            return retData;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate: rates 0 to 2 give 1 to 3 parts and every other rate gives
        /// 4. For example, 3 parts gives rate 2, which reads back as 3.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int retData = 1;

            switch (mutiRate)
            {
                case 0:
                    retData = 1;
                    break;
                case 1:
                    retData = 2;
                    break;
                case 2:
                    retData = 3;
                    break;
                default:
                    retData = 4;
                    break;
            }

            return retData;
        }


        /// <summary>
        /// In normal mode only the gains are sent. Each 8-bit gain is shifted right by 2 to fit a
        /// 6-bit field, so RedGain 203 becomes 50 (0x32); FromBytes multiplies by 4 and restores
        /// 200, which loses the two low bits.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] bData = new byte[DATA_LEN_THIRD_REG];
            // The chip type in byte 0 is what lets FromBytes reject frames that belong to another
            // chip.
            bData[0] = (Byte)_configChipType;
            // Only the red extend's advanced flag is checked, and it decides the layout for all
            // four colours.
            if (RedChip5153Extend.IsAdvancedMode == false)
            {
                // Read as a little-endian word, bytes 1 and 2 give 0x003F, which covers the six
                // gain bits written below; GetMask writes the complement 0xFFC0.
                bData[1] = 0x3F;
                bData[2] = 0x00;

                ushort data = 0;
                byte rRed = (byte)(RedGain >> 2);
                byte rGreen = (byte)(GreenGain >> 2);
                byte rBlue = (byte)(BlueGain >> 2);
                byte rvRed = (byte)(VRedGain >> 2);

                data = (ushort)(rRed & 0x3F);
                bData[3] = (byte)(data);
                bData[4] = (byte)(data >> 8);

                // The previous word held only bits 0 to 5, so data & 0xFFC0 contributes nothing
                // and each word carries just its own gain.
                data = (ushort)((rGreen & 0x3F) | (data & 0xFFC0));
                bData[5] = (byte)(data);
                bData[6] = (byte)(data >> 8);

                data = (ushort)((rBlue & 0x3F) | (data & 0xFFC0));
                bData[7] = (byte)(data);
                bData[8] = (byte)(data >> 8);

                data = (ushort)((rvRed & 0x3F) | (data & 0xFFC0));
                // Byte 9 is the mode flag that FromBytes reads as bit 0 of the VRed word: 0 here
                // for normal mode, 1 for advanced mode.
                bData[9] = 0;
                bData[10] = (byte)(data >> 8);
            }
            else
            {
                // Advanced mode sends the stored raw first-register words unchanged, apart from
                // the clear-ghost bit applied afterwards.
                bData[1] = 0xFF;
                bData[2] = 0xFF;
                bData[3] = (byte)RedChip5153Extend.RedRegValueConfigFirst;
                bData[4] = (byte)(RedChip5153Extend.RedRegValueConfigFirst >> 8);
                bData[5] = (byte)GreenChip5153Extend.GreenRegValueConfigFirst;
                bData[6] = (byte)(GreenChip5153Extend.GreenRegValueConfigFirst >> 8);
                bData[7] = (byte)BlueChip5153Extend.BlueRegValueConfigFirst;
                bData[8] = (byte)(BlueChip5153Extend.BlueRegValueConfigFirst >> 8);
                bData[9] = 1;
                bData[10] = (byte)(VRedChip5153Extend.VRedRegValueConfigFirst >> 8);
            }

            // 根据是否是清除地电模式，设置第四，六，八字节的值
            if (_isClearGhost)
            {
                // Bit 7 of each high byte is bit 15 of the red, green and blue words; the VRed
                // high byte is left as written above.
                bData[4] = (byte)(bData[4] | 0x80);
                bData[6] = (byte)(bData[6] | 0x80);
                bData[8] = (byte)(bData[8] | 0x80);
            }
            else
            {
                bData[4] = (byte)(bData[4] & 0x7F);
                bData[6] = (byte)(bData[6] & 0x7F);
                bData[8] = (byte)(bData[8] & 0x7F);
            }

            return bData;
        }

        /// <summary>
        /// Returns false for a null or wrongly sized frame, a chip-type mismatch or an undefined
        /// scan value. When the scan check fails, the raw words and advanced flags have already
        /// been stored, while clear-ghost, the per-field values and the gains keep their old
        /// values.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int chipType = data[0];

            // The byte must be a defined ChipType and also equal this instance's type, so a frame
            // for another chip changes nothing.
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType)
            {
                return false;
            }

            ushort dataRed = 0;
            ushort dataGreen = 0;
            ushort dataBlue = 0;
            ushort dataVRed = 0;
            // Low byte first: data[3] = 0x32 and data[4] = 0x81 give 0x8132.
            dataRed = (ushort)((data[4] << 8) + data[3]);
            dataGreen = (ushort)((data[6] << 8) + data[5]);
            dataBlue = (ushort)((data[8] << 8) + data[7]);
            dataVRed = (ushort)((data[10] << 8) + data[9]);

            RedChip5153Extend.RedRegValueConfigFirst = dataRed;
            GreenChip5153Extend.GreenRegValueConfigFirst = dataGreen;
            BlueChip5153Extend.BlueRegValueConfigFirst = dataBlue;
            VRedChip5153Extend.VRedRegValueConfigFirst = dataVRed;

            // 由dataVRed的bit0来决定当前是普通模式还是高级模式
            if ((dataVRed & 0x1) == 0x1)
            {
                // 高级模式
                RedChip5153Extend.IsAdvancedMode = true;
                GreenChip5153Extend.IsAdvancedMode = true;
                BlueChip5153Extend.IsAdvancedMode = true;
                VRedChip5153Extend.IsAdvancedMode = true;
            }
            else
            {
                // 普通模式
                RedChip5153Extend.IsAdvancedMode = false;
                GreenChip5153Extend.IsAdvancedMode = false;
                BlueChip5153Extend.IsAdvancedMode = false;
                VRedChip5153Extend.IsAdvancedMode = false;
            }

            int scanType = 0;
            // Bits 8 to 12 of the red word hold the scan value minus 1, as GetDataFromExtend and
            // GetMask write it. For example, a field of 4 must be a defined ScanType value 5
            // before it is stored in ee.
            scanType = ((dataRed >> 8) & 0x1F);

            if (!Enum.IsDefined(typeof(ScanType), (scanType + 1)))
            {
                return false;
            }
            else
            {
                ee = (ScanType)Enum.Parse(typeof(ScanType), (scanType + 1).ToString());
            }

            // Clear-ghost is true if bit 15 is set in any of red, green or blue; VRed's bit 15 is
            // ignored.
            if (((dataRed & 0x8000) == 0x00) && ((dataGreen & 0x8000) == 0x00) && ((dataBlue & 0x8000) == 0x00))
            {
                _isClearGhost = false;
            }
            else
            {
                _isClearGhost = true;
            }

            // Only bit 3 of EliminateAfterLow comes from here: bit 15 shifted right by 12 gives 0
            // or 8. FromBytesSecondReg later fills bits 0 to 2 and remaps the result, so it must
            // run after this method.
            _redChip5153Extend.EliminateAfterLow = (byte)((dataRed & 0x8000) >> 12);
            _greenChip5153Extend.EliminateAfterLow = (byte)((dataGreen & 0x8000) >> 12);
            _blueChip5153Extend.EliminateAfterLow = (byte)((dataBlue & 0x8000) >> 12);
            _vRedChip5153Extend.EliminateAfterLow = (byte)((dataVRed & 0x8000) >> 12);

            // Bit 13 of each word; VRed takes it from the red word.
            _redChip5153Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataRed);
            _greenChip5153Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataGreen);
            _blueChip5153Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataBlue);
            //以前红灰消除和VRed灰度补偿一正一反，且红灰消除是EnhanceModeOne相反，后来红灰和VRed分开了，统一用红灰消除的方式
            _vRedChip5153Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataRed);

            // Red's and VRed's flags are read inverted from bit 14, the others directly. GetDataFromExtend
            // always sets bit 14 for green and blue, so they read back true.
            _redChip5153Extend.GrayHorizontalStripesEliminate = !GetLowGrayCompensate1En(dataRed);
            _greenChip5153Extend.GrayHorizontalStripesEliminate = GetLowGrayCompensate1En(dataGreen);
            _blueChip5153Extend.GrayHorizontalStripesEliminate = GetLowGrayCompensate1En(dataBlue);
            _vRedChip5153Extend.GrayHorizontalStripesEliminate = !GetLowGrayCompensate1En(dataVRed);

            // The gains are bits 0 to 5 of each word. bData, rData, gData and vData hold the red,
            // green, blue and VRed fields in that order, and each is multiplied by 4 to give back
            // an 8-bit gain.
            byte bData = 0;
            bData = (byte)(dataRed & 0x3F);
            byte rData = 0;
            rData = (byte)(dataGreen & 0x3F);
            byte gData = 0;
            gData = (byte)(dataBlue & 0x3F);
            byte vData = 0;
            vData = (byte)(dataVRed & 0x3F);

            RedGain = (byte)((byte)bData << 2);
            GreenGain = (byte)((byte)rData << 2);
            BlueGain = (byte)((byte)gData << 2);
            VRedGain = (byte)((byte)vData << 2);

            return true;
        }

        /// <summary>
        /// Returns false with data still null when ee is ScanTypeNull0 or is above ScanTypeSpecial;
        /// both checks run before the frame is allocated.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if (ee == ScanType.ScanTypeNull0)
            {
                return false;
            }

            if (ee > ScanType.ScanTypeSpecial)
            {
                return false;
            }

            ushort dataTemp = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (RedChip5153Extend.IsAdvancedMode == false)
            {
                // Normal mode: bytes 1 and 2 form 0xFFC0, the complement of ToBytes' 0x003F, and
                // the words come from GetDataFromExtend with bits 0 to 5 left zero.
                data[1] = 0xC0;
                data[2] = 0xFF;

                dataTemp = GetDataFromExtend(_redChip5153Extend, ColorType.Red);
                data[3] = (byte)(dataTemp & 0xFF);
                data[4] = (byte)((dataTemp >> 8) & 0xFF);

                dataTemp = GetDataFromExtend(_greenChip5153Extend, ColorType.Green);
                data[5] = (byte)(dataTemp & 0xFF);
                data[6] = (byte)((dataTemp >> 8) & 0xFF);

                dataTemp = GetDataFromExtend(_blueChip5153Extend, ColorType.Blue);
                data[7] = (byte)(dataTemp & 0xFF);
                data[8] = (byte)((dataTemp >> 8) & 0xFF);

                dataTemp = GetDataFromExtend(_vRedChip5153Extend, ColorType.VRed);
                // A zero byte 9 marks normal mode, and only the high byte of the VRed word is
                // sent.
                data[9] = 0;
                data[10] = (byte)((dataTemp >> 8) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;

                // Bit 1 of the rate is moved to bit 6 of the low byte, so rate 2 (3 parts) gives
                // 0x40, which FormMultiParseData reads back.
                byte bData = (byte)((PartNumToMutiRate(PartNumPerRef) & 2) << 5);
                // ee minus 1 is ORed into each high byte, which places it in bits 8 to 12 of the
                // word. For example, a value of 5 ORs in 4.
                byte dataScanSelet = (byte)((byte)ee - 1);

                data[3] = (byte)((byte)(RedChip5153Extend.RedRegValueConfigFirst) | bData);
                data[4] = (byte)((RedChip5153Extend.RedRegValueConfigFirst >> 8) | dataScanSelet);
                data[5] = (byte)((byte)(GreenChip5153Extend.GreenRegValueConfigFirst) | bData);
                data[6] = (byte)((GreenChip5153Extend.GreenRegValueConfigFirst >> 8) | dataScanSelet);
                data[7] = (byte)((byte)(BlueChip5153Extend.BlueRegValueConfigFirst) | bData);
                data[8] = (byte)((BlueChip5153Extend.BlueRegValueConfigFirst >> 8) | dataScanSelet);
                data[9] = 1;
                data[10] = (byte)(VRedChip5153Extend.VRedRegValueConfigFirst >> 8);
            }

            // 根据是否是清除地电模式，设置第四，六，八字节的值
            if (_isClearGhost)
            {
                data[4] = (byte)(data[4] | 0x80);
                data[6] = (byte)(data[6] | 0x80);
                data[8] = (byte)(data[8] | 0x80);
            }
            else
            {
                data[4] = (byte)(data[4] & 0x7F);
                data[6] = (byte)(data[6] & 0x7F);
                data[8] = (byte)(data[8] & 0x7F);
            }

            return true;
        }

        /// <summary>
        /// Every word is always built from extend fields by GetSecondDataFormExtend, whatever the
        /// advanced flag is, and the star-swipe bit is not added here.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] bData = new byte[DATA_LEN_THIRD_REG];
            bData[0] = (Byte)_configChipType;
            // As a little-endian word this is 0x0300, the bits 8 and 9 where
            // GetSecondDataFormExtend places the threshold grade.
            bData[1] = 0x00;
            bData[2] = 0x03;

            ushort data = 0;

            data = GetSecondDataFormExtend(_redChip5153Extend, ColorType.Red);
            bData[3] = (byte)data;
            bData[4] = (byte)(data >> 8);

            data = GetSecondDataFormExtend(_greenChip5153Extend, ColorType.Green);
            bData[5] = (byte)(data);
            bData[6] = (byte)(data >> 8);

            data = GetSecondDataFormExtend(_blueChip5153Extend, ColorType.Blue);
            bData[7] = (byte)data;
            bData[8] = (byte)(data >> 8);

            data = GetSecondDataFormExtend(_vRedChip5153Extend, ColorType.VRed);
            bData[9] = (byte)(data);
            bData[10] = (byte)(data >> 8);

            return bData;
        }

        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            if (!RedChip5153Extend.IsAdvancedMode)
            {
                ushort dataTemp = 0;

                dataTemp = GetSecondDataFormExtend(_redChip5153Extend, ColorType.Red);
                data[3] = (byte)dataTemp;
                data[4] = (byte)(dataTemp >> 8);

                dataTemp = GetSecondDataFormExtend(_greenChip5153Extend, ColorType.Green);
                data[5] = (byte)dataTemp;
                data[6] = (byte)(dataTemp >> 8);

                dataTemp = GetSecondDataFormExtend(_blueChip5153Extend, ColorType.Blue);
                data[7] = (byte)dataTemp;
                data[8] = (byte)(dataTemp >> 8);

                dataTemp = GetSecondDataFormExtend(_vRedChip5153Extend, ColorType.VRed);
                data[9] = (byte)dataTemp;
                data[10] = (byte)(dataTemp >> 8);
            }
            else
            {
                // Bit 0 of the rate goes to bit 2 of each high byte, which is bit 10 of the word.
                // For example, 2 parts gives rate 1 and ORs in 0x04, the bit FormMultiParseData
                // reads.
                byte muitl = (byte)((PartNumToMutiRate(PartNumPerRef) & 1) << 2);

                data[3] = (byte)RedChip5153Extend.RedRegValueConfigSecond;
                data[4] = (byte)((byte)(RedChip5153Extend.RedRegValueConfigSecond >> 8) | muitl);
                data[5] = (byte)GreenChip5153Extend.GreenRegValueConfigSecond;
                data[6] = (byte)((byte)(GreenChip5153Extend.GreenRegValueConfigSecond >> 8) | muitl);
                data[7] = (byte)BlueChip5153Extend.BlueRegValueConfigSecond;
                data[8] = (byte)((byte)(BlueChip5153Extend.BlueRegValueConfigSecond >> 8) | muitl);
                data[9] = (byte)VRedChip5153Extend.VRedRegValueConfigSecond;
                data[10] = (byte)((byte)(VRedChip5153Extend.VRedRegValueConfigSecond >> 8) | muitl);
            }

            // 高字节的bit3先清零
            data[4] = (byte)(data[4] & 0xF7);
            data[6] = (byte)(data[6] & 0xF7);
            data[8] = (byte)(data[8] & 0xF7);
            data[10] = (byte)(data[10] & 0xF7);

            // Bit 11 is cleared in both modes first, so a stored raw word cannot carry it; it is
            // then set for all four colours only when IsStarSwipPoint is true.
            if (IsStarSwipPoint)
            {
                data[4] = (byte)((data[4] & 0xF7) | 0x08);
                data[6] = (byte)((data[6] & 0xF7) | 0x08);
                data[8] = (byte)((data[8] & 0xF7) | 0x08);
                data[10] = (byte)((data[10] & 0xF7) | 0x08);
            }


            return true;
        }

        /// <summary>
        /// Applies the same frame checks as FromBytes but does not read the mode bit. It expects
        /// FromBytes to have already set bit 3 of EliminateAfterLow.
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

            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType)
            {
                return false;
            }

            ushort dataRed = 0;
            ushort dataGreen = 0;
            ushort dataBlue = 0;
            ushort dataVRed = 0;
            dataRed = (ushort)((data[4] << 8) + data[3]);
            dataGreen = (ushort)((data[6] << 8) + data[5]);
            dataBlue = (ushort)((data[8] << 8) + data[7]);
            dataVRed = (ushort)((data[10] << 8) + data[9]);

            RedChip5153Extend.RedRegValueConfigSecond = dataRed;
            GreenChip5153Extend.GreenRegValueConfigSecond = dataGreen;
            BlueChip5153Extend.BlueRegValueConfigSecond = dataBlue;
            VRedChip5153Extend.VRedRegValueConfigSecond = dataVRed;

            // !! data[10]的bit0不用解析,在第一个寄存器里面已经判断好了

            //之前5153红色灰消除会有两个值，和5052不兼容，那时候红灰的消除取低3位，现在1. 左右灰消除的值对应着红色灰消除里的低3位。2. 绿蓝的灰消除值都是另外的位数，需要调整顺序。
            int tmp = GetEliminateAfterLow(dataRed);
            // Bit 3 from the first register is combined with the 0 to 7 pattern value from
            // GetEliminateAfterLow.
            _redChip5153Extend.EliminateAfterLow = (byte)((_redChip5153Extend.EliminateAfterLow & 0x08) | (tmp & 0x07));

            tmp = GetEliminateAfterLow(dataGreen);
            _greenChip5153Extend.EliminateAfterLow = (byte)((_greenChip5153Extend.EliminateAfterLow & 0x08) | (tmp & 0x07));

            tmp = GetEliminateAfterLow(dataBlue);
            _blueChip5153Extend.EliminateAfterLow = (byte)((_blueChip5153Extend.EliminateAfterLow & 0x08) | (tmp & 0x07));

            // The remap reverses GetSecondDataFormExtend. Setting 1 writes 0x3010, which reads as
            // 7 and gives 8|7 = 15, then 16 - 15 = 1; likewise 3 gives 13 → 3, 2 gives 14 → 2 and
            // 4 gives 12 → 4. Bit 3 with no pattern gives 8, which becomes 5, and without bit 3
            // the value stays between 0 and 7.
            if (_redChip5153Extend.EliminateAfterLow == 8)
            {
                _redChip5153Extend.EliminateAfterLow = 5;
            }
            else if (_redChip5153Extend.EliminateAfterLow > 8)
            {
                _redChip5153Extend.EliminateAfterLow = (byte)(16 - _redChip5153Extend.EliminateAfterLow);
            }
            if (_greenChip5153Extend.EliminateAfterLow == 8)
            {
                _greenChip5153Extend.EliminateAfterLow = 5;
            }
            else if (_greenChip5153Extend.EliminateAfterLow > 8)
            {
                _greenChip5153Extend.EliminateAfterLow = (byte)(16 - _greenChip5153Extend.EliminateAfterLow);
            }
            if (_blueChip5153Extend.EliminateAfterLow == 8)
            {
                _blueChip5153Extend.EliminateAfterLow = 5;
            }
            else if (_blueChip5153Extend.EliminateAfterLow > 8)
            {
                _blueChip5153Extend.EliminateAfterLow = (byte)(16 - _blueChip5153Extend.EliminateAfterLow);
            }
            //以前红灰消除和VRed灰度补偿一正一反，且红灰消除是EnhanceModeOne相反，后来红灰和VRed分开了，统一用红灰消除的方式
            _vRedChip5153Extend.EliminateAfterLow = _redChip5153Extend.EliminateAfterLow;

            //低亮度场消州

            _redChip5153Extend.LowAshColorCompensationTwo = (byte)((_redChip5153Extend.LowAshColorCompensationTwo & 0x08) | ((dataRed >> 5) & 0x07));
            _greenChip5153Extend.LowAshColorCompensationTwo = (byte)((_greenChip5153Extend.LowAshColorCompensationTwo & 0x08) | ((dataGreen >> 5) & 0x07));
            _blueChip5153Extend.LowAshColorCompensationTwo = (byte)((_blueChip5153Extend.LowAshColorCompensationTwo & 0x08) | ((dataBlue >> 5) & 0x07));
            _vRedChip5153Extend.LowAshColorCompensationTwo = (byte)((_vRedChip5153Extend.LowAshColorCompensationTwo & 0x08) | ((dataVRed >> 5) & 0x07));

            // Bit 15 is EnhancedModeOne.
            _redChip5153Extend.EnhancedModeOne = GetEnhancedModeOne(dataRed);
            _greenChip5153Extend.EnhancedModeOne = GetEnhancedModeOne(dataGreen);
            _blueChip5153Extend.EnhancedModeOne = GetEnhancedModeOne(dataBlue);
            _vRedChip5153Extend.EnhancedModeOne = GetEnhancedModeOne(dataVRed);

            // Bits 1 to 3 are FirstSweepEliminationSecond.
            _redChip5153Extend.FirstSweepEliminationSecond = (byte)((dataRed >> 1) & 0x07);
            _greenChip5153Extend.FirstSweepEliminationSecond = (byte)((dataGreen >> 1) & 0x07);
            _blueChip5153Extend.FirstSweepEliminationSecond = (byte)((dataBlue >> 1) & 0x07);
            _vRedChip5153Extend.FirstSweepEliminationSecond = (byte)((dataVRed >> 1) & 0x07);

            // Bits 8 and 9 are read as SwapErrorPoint.
            _redChip5153Extend.SwapErrorPoint = (byte)((dataRed >> 8) & 0x03);
            _greenChip5153Extend.SwapErrorPoint = (byte)((dataGreen >> 8) & 0x03);
            _blueChip5153Extend.SwapErrorPoint = (byte)((dataBlue >> 8) & 0x03);
            _vRedChip5153Extend.SwapErrorPoint = (byte)((dataVRed >> 8) & 0x03);

            // SlowOpen is true when bit 14 is clear.
            _redChip5153Extend.SlowOpen = GetSlowOpen(dataRed);
            _greenChip5153Extend.SlowOpen = GetSlowOpen(dataGreen);
            _blueChip5153Extend.SlowOpen = GetSlowOpen(dataBlue);
            _vRedChip5153Extend.SlowOpen = GetSlowOpen(dataVRed);

            return true;
        }

        /// <summary>
        /// This method builds no third-register value frame; third-register bytes come only from
        /// GetMaskThirdReg.
        /// </summary>
        public override byte[] ToBytesThirdReg()
        {
            return null;
        }

        /// <summary>
        /// Always returns true. Normal mode packs each word with GetThirdDataFormExtend and
        /// advanced mode sends the stored raw third words; no clear-ghost, scan or rate bits are
        /// added.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!RedChip5153Extend.IsAdvancedMode)
            {
                ushort dataTemp = 0;

                dataTemp = GetThirdDataFormExtend(_redChip5153Extend);
                data[3] = (byte)dataTemp;
                data[4] = (byte)(dataTemp >> 8);

                dataTemp = GetThirdDataFormExtend(_greenChip5153Extend);
                data[5] = (byte)dataTemp;
                data[6] = (byte)(dataTemp >> 8);

                dataTemp = GetThirdDataFormExtend(_blueChip5153Extend);
                data[7] = (byte)dataTemp;
                data[8] = (byte)(dataTemp >> 8);

                dataTemp = GetThirdDataFormExtend(_vRedChip5153Extend);
                data[9] = (byte)dataTemp;
                data[10] = (byte)(dataTemp >> 8);
            }
            else
            {
                data[3] = (byte)RedChip5153Extend.RedRegValueConfigThird;
                data[4] = (byte)(RedChip5153Extend.RedRegValueConfigThird >> 8);
                data[5] = (byte)GreenChip5153Extend.GreenRegValueConfigThird;
                data[6] = (byte)(GreenChip5153Extend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)BlueChip5153Extend.BlueRegValueConfigThird;
                data[8] = (byte)(BlueChip5153Extend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)VRedChip5153Extend.VRedRegValueConfigThird;
                data[10] = (byte)(VRedChip5153Extend.VRedRegValueConfigThird >> 8);
            }


            return true;
        }

        /// <summary>
        /// Applies the same frame checks as the other readers, then stores the raw third words and
        /// unpacks the fields that GetThirdDataFormExtend packs.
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

            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType)
            {
                return false;
            }

            ushort dataRed = 0;
            ushort dataGreen = 0;
            ushort dataBlue = 0;
            ushort dataVRed = 0;
            dataRed = (ushort)((data[4] << 8) + data[3]);
            dataGreen = (ushort)((data[6] << 8) + data[5]);
            dataBlue = (ushort)((data[8] << 8) + data[7]);
            dataVRed = (ushort)((data[10] << 8) + data[9]);

            RedChip5153Extend.RedRegValueConfigThird = dataRed;
            GreenChip5153Extend.GreenRegValueConfigThird = dataGreen;
            BlueChip5153Extend.BlueRegValueConfigThird = dataBlue;
            VRedChip5153Extend.VRedRegValueConfigThird = dataVRed;

            // The top four bits, 12 to 15, are FirstSweepEliminationMaster.
            _redChip5153Extend.FirstSweepEliminationMaster = (byte)(dataRed >> 12);
            _greenChip5153Extend.FirstSweepEliminationMaster = (byte)(dataGreen >> 12);
            _blueChip5153Extend.FirstSweepEliminationMaster = (byte)(dataBlue >> 12);
            _vRedChip5153Extend.FirstSweepEliminationMaster = (byte)(dataVRed >> 12);

            // Bit 7 of the word becomes bit 3 of LowAshColorCompensationTwo, so 0x0080 gives 0x08;
            // the low three bits that FromBytesSecondReg filled are kept.
            _redChip5153Extend.LowAshColorCompensationTwo = (byte)((_redChip5153Extend.LowAshColorCompensationTwo & 0x07) | ((dataRed >> 4) & 0x08));
            _greenChip5153Extend.LowAshColorCompensationTwo = (byte)((_greenChip5153Extend.LowAshColorCompensationTwo & 0x07) | ((dataGreen >> 4) & 0x08));
            _blueChip5153Extend.LowAshColorCompensationTwo = (byte)((_blueChip5153Extend.LowAshColorCompensationTwo & 0x07) | ((dataBlue >> 4) & 0x08));
            _vRedChip5153Extend.LowAshColorCompensationTwo = (byte)((_vRedChip5153Extend.LowAshColorCompensationTwo & 0x07) | ((dataVRed >> 4) & 0x08));


            // Bits 8 and 9 are LowAshColorCompensationOne.
            _redChip5153Extend.LowAshColorCompensationOne = (byte)((dataRed >> 8) & 0x03);
            _greenChip5153Extend.LowAshColorCompensationOne = (byte)((dataGreen >> 8) & 0x03);
            _blueChip5153Extend.LowAshColorCompensationOne = (byte)((dataBlue >> 8) & 0x03);
            _vRedChip5153Extend.LowAshColorCompensationOne = (byte)((dataVRed >> 8) & 0x03);

            // Bit 5 and bit 1 are read inverted, because the writer sets them when the matching
            // flag is false.
            _redChip5153Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataRed);
            _greenChip5153Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataGreen);
            _blueChip5153Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataBlue);
            _vRedChip5153Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataVRed);

            _redChip5153Extend.FirstSweepEliminationMedium = GetFirstSweepEliminationMedium(dataRed);
            _greenChip5153Extend.FirstSweepEliminationMedium = GetFirstSweepEliminationMedium(dataGreen);
            _blueChip5153Extend.FirstSweepEliminationMedium = GetFirstSweepEliminationMedium(dataBlue);
            _vRedChip5153Extend.FirstSweepEliminationMedium = GetFirstSweepEliminationMedium(dataVRed);
            return true;
        }

        /// <summary>
        /// Decodes the first frame and then the second, an order EliminateAfterLow needs, then
        /// rebuilds PartNumPerRef from bit 6 of the first red word and bit 10 of the second. For
        /// example, first word 0x0040 and second word with bit 10 clear give ((0x40 &gt;&gt; 5)
        /// &amp; 2) | 0 = 2, which means 3 parts.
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
            ushort data2 = 0;
            ushort data = (ushort)((firstReg[4] << 8) + firstReg[3]);
            data2 = (ushort)((secondReg[4] << 8) + secondReg[3]);
            byte MutilGroup = (byte)(((data >> 5) & 0x02) | ((data2 >> 10) & 0x01));
            PartNumPerRef = MutiRateToPartNum(MutilGroup);

            return true;
        }

        /// <summary>
        /// Despite the parameter names, the first argument is parsed as a second-register frame and
        /// the second as a third-register frame; PartNumPerRef is left unchanged.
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

        /// <summary>
        /// No threshold frame is produced: data stays null and the result is false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        #endregion

        #region Config Chip Type

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5153;
        }
        #endregion
        #region Others

        /// <summary>
        /// Builds a normal-mode first-register word: bits 8 to 12 hold ee minus 1, bit 6 holds rate
        /// bit 1, bit 14 the stripe rule, bit 13 uniformity and bit 15 a nonzero EliminateAfterLow.
        /// For example, ee of 3, 3 parts, a red extend with stripes off, uniformity on and
        /// EliminateAfterLow 2 gives 0x0200|0x0040|0x4000|0x2000|0x8000 = 0xE240. GetMask then
        /// overwrites bit 15 of red, green and blue with the clear-ghost setting.
        /// </summary>
        private UInt16 GetDataFromExtend(Chip5153ExtendProperty extend, ColorType colorType)
        {
            UInt16 data = 0;

            data = (UInt16)(((byte)ee - 1) << 8);
            int multi = PartNumToMutiRate(PartNumPerRef);
            data = (ushort)(data | ((multi & 0x02) << 5));

            // Red and VRed set bit 14 only when the stripe flag is off, while green and blue
            // always set it; FromBytes reverses this with inverted reads for red and VRed.
            if (colorType == ColorType.Red || colorType == ColorType.VRed)
            {
                if (!extend.GrayHorizontalStripesEliminate)
                {
                    data |= 0x4000;
                }
            }
            else
            {
                if (colorType == ColorType.Blue || colorType == ColorType.Green)
                {
                    data |= 0x4000;
                }
            }

            if (extend.LowAshEnhanceUniformity)
            {
                data |= 0x2000;
            }

            if (extend.EliminateAfterLow > 0)
            {
                data |= 0x8000;
            }

            return data;
        }

        /// <summary>
        /// Packs the second-register word: grade in bits 8 and 9, rate bit 0 in bit 10, the
        /// elimination pattern in bits 4, 12 and 13, FirstSweepEliminationSecond in bits 1 to 3,
        /// the low bits of LowAshColorCompensationTwo in bits 5 to 7, SwapErrorPoint from bit 8,
        /// EnhancedModeOne in bit 15 and bit 14 when slow open is off.
        /// </summary>
        private UInt16 GetSecondDataFormExtend(Chip5153ExtendProperty extend, ColorType colorType)
        {
            ushort data = 0;
            int grade = 0;

            // Grade1 to Grade4 map to 0 to 3, and any other value maps to 0.
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    {
                        grade = 0;
                        break;
                    }
                case ThresholdType.Grade2:
                    {
                        grade = 1;
                        break;
                    }
                case ThresholdType.Grade3:
                    {
                        grade = 2;
                        break;
                    }
                case ThresholdType.Grade4:
                    {
                        grade = 3;
                        break;
                    }
                default:
                    {
                        grade = 0;
                        break;
                    }
            }

            //高灰级数控制
            data = (ushort)(grade << 8);

            int multi = PartNumToMutiRate(PartNumPerRef);
            data = (ushort)(data | ((multi & 0x01) << 10));

            // GlitchSetupL为1时，红灰和VRed消除为3，蓝绿为7
            // GlitchSetupL为2时，红灰和VRed消除为5，蓝绿为6
            // GlitchSetupL为3时，红灰和VRed消除为2，蓝绿为5
            // GlitchSetupL为4时，红灰和VRed消除为4，蓝绿为4
            if (extend.EliminateAfterLow == 1)
            {
                // An EliminateAfterLow outside 1 to 4, including 0, adds no pattern bits, and
                // GetEliminateAfterLow then reads it back as 0.
                data |= 0x3010;
            }
            else if (extend.EliminateAfterLow == 3)
            {
                data |= 0x2010;
            }
            else if (extend.EliminateAfterLow == 2)
            {
                data |= 0x3000;
            }
            else if (extend.EliminateAfterLow == 4)
            {
                data |= 0x2000;
            }

            data = (ushort)(data | ((extend.FirstSweepEliminationSecond & 0x07) << 1));
            data = (ushort)(data | ((extend.LowAshColorCompensationTwo & 0x07) << 5));

            // SwapErrorPoint is ORed from bit 8 into the same bits 8 and 9 that hold the grade.
            data = (ushort)(data | (extend.SwapErrorPoint << 8));

            if (extend.EnhancedModeOne)
            {
                data |= 0x8000;
            }

            if (!extend.SlowOpen)
            {
                data |= 0x4000;
            }

            return data;
        }

        /// <summary>
        /// Packs the third-register word with bit 0 always set, FirstSweepEliminationMaster in bits
        /// 12 to 15, LowAshColorCompensationOne from bit 8 and bit 3 of LowAshColorCompensationTwo
        /// in bit 7. Bits 5 and 1 are set when their flags are false, which matches
        /// GetEnhancedModeTwo and GetFirstSweepEliminationMedium.
        /// </summary>
        private UInt16 GetThirdDataFormExtend(Chip5153ExtendProperty extend)
        {
            UInt16 data = 0x0001;
            data = (UInt16)(data | (extend.FirstSweepEliminationMaster << 12));
            data = (UInt16)(data | (extend.LowAshColorCompensationOne << 8));
            data = (UInt16)(data | ((extend.LowAshColorCompensationTwo & 0x08) << 4));

            if (!extend.EnhancedModeTwo)
            {
                data |= 0x0020;
            }

            if (!extend.FirstSweepEliminationMedium)
            {
                data |= 0x0002;
            }

            return data;
        }

        /// <summary>
        /// Returns false when bit 5 is set, the reverse of GetThirdDataFormExtend.
        /// </summary>
        private bool GetEnhancedModeTwo(UInt16 data)
        {
            if ((data & 0x20) == 0x20)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false when bit 1 is set, the reverse of GetThirdDataFormExtend.
        /// </summary>
        private bool GetFirstSweepEliminationMedium(UInt16 data)
        {
            if ((data & 0x02) == 0x02)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when bit 14 is set; FromBytes negates the result for red and VRed.
        /// </summary>
        protected virtual bool GetLowGrayCompensate1En(UInt16 dataRed)
        {
            if ((dataRed & 0x4000) != 0x00)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when bit 13 is set.
        /// </summary>
        private bool GetLowAshEnhanceUniformity(UInt16 data)
        {
            if ((data & 0x2000) != 0x00)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when bit 15 is set.
        /// </summary>
        private bool GetEnhancedModeOne(UInt16 data)
        {
            if ((data & 0x8000) != 0x00)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 慢开大小
        /// </summary>
        /// <param name="data">慢开数据</param>
        /// <returns></returns>
        private bool GetSlowOpen(UInt16 data)
        {
            // This matches GetSecondDataFormExtend, which sets 0x4000 only when SlowOpen is false.
            if ((data & 0x4000) == 0x4000)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 取得红色灰消除的值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte GetEliminateAfterLow(UInt16 data)
        {
            // GlitchSetupL为1时，红灰和VRed消除为3，蓝绿为7
            // GlitchSetupL为2时，红灰和VRed消除为5，蓝绿为6
            // GlitchSetupL为3时，红灰和VRed消除为2，蓝绿为5
            // GlitchSetupL为4时，红灰和VRed消除为4，蓝绿为4
            if ((data & 0x3010) == 0x3010)
            {
                // Patterns are tested from most bits to fewest, because 0x2000 is contained in
                // every other pattern and 0x2010 and 0x3000 are both inside 0x3010; testing 0x2000
                // first would return 4 for every pattern.
                return 7;
            }

            if ((data & 0x2010) == 0x2010)
            {
                return 5;
            }

            if ((data & 0x3000) == 0x3000)
            {
                return 6;
            }

            if ((data & 0x2000) == 0x2000)
            {
                return 4;
            }

            return 0;
        }

        /// <summary>
        /// True only when bit 15 is clear.
        /// </summary>
        protected virtual bool GetLowGrayCompensate2En(UInt16 dataRed)
        {
            if ((dataRed & 0x8000) != 0x00)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Bits 1 to 3 are returned as a FirstLineCompensationType, or Closed when that value is
        /// not defined in the enum.
        /// </summary>
        private FirstLineCompensationType GetFirstLineCompensation(UInt16 dataRed)
        {
            FirstLineCompensationType retData = FirstLineCompensationType.Closed;
            int iFirstLineCompensation = ((dataRed >> 1) & 0x07);

            if (Enum.IsDefined(typeof(FirstLineCompensationType), iFirstLineCompensation))
            {
                retData = (FirstLineCompensationType)Enum.Parse(typeof(FirstLineCompensationType), iFirstLineCompensation.ToString());
            }

            return retData;
        }

        /// <summary>
        /// The gain register uses the first-register layout from ToBytes, including the mode byte
        /// and the clear-ghost bits.
        /// </summary>
        public override byte[] GetCurrentGainReg()
        {
            return ToBytes();
        }
        /// <summary>
        /// Chooses the bit-14 rule in GetDataFromExtend, with one value for each of the four colour
        /// words.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }

        #endregion
    }
}
