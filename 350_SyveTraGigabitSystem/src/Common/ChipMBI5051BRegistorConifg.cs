/*
 * Converts the MBI5051B chip configuration to and from three register frames, and builds a
 * matching mask frame for each. Every frame starts with the chip-type byte and two further bytes.
 * Then come four 16-bit words for red, green, blue and VRed, each read back as the higher byte
 * shifted left by eight plus the lower byte. The settings are spread across the registers: the
 * scan and the top part-number bits sit in the first word, the lowest part-number bit and the
 * elimination fields in the second, grayscale uniformity at bit 10 of the third, and bit 0 of byte
 * 9 carries the advanced-mode flag. In advanced mode most builders send the raw words stored in
 * the shared _chipExtend object instead of building them from its properties. FromBytes must run
 * before FromBytesSecondReg, because the second keeps bit 3 of EliminateAfterLow, which only the
 * first sets.
 */
namespace SyveTra.GigabitSystem.Common
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml.Serialization;
    using SyveTra.GigabitSystem.ChipDataClass;

    public class ChipMBI5051BRegistorConifg : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// The getter hands out the live _chipExtend, so changes made through it reach every later
        /// ToBytes or GetMask call. The setter passes the incoming object to CopyTo with
        /// _chipExtend as the target, so the field always keeps the same instance.
        /// </summary>
        public Chip5051BRGBVExtendPropey ChipExtend
        {
            get
            {
                return _chipExtend;
            }
            set
            {
                value.CopyTo(_chipExtend);
            }
        }
        /// <summary>
        /// Shared state for every register builder and parser below: the raw per-register words,
        /// the per-color elimination properties, and the advanced-mode and failure-LED flags. It is
        /// created here, so it exists whichever constructor runs.
        /// </summary>
        private Chip5051BRGBVExtendPropey _chipExtend = new Chip5051BRGBVExtendPropey();

        /// <summary>
        /// Turns on the second and third registers, combined parsing and a threshold at Grade3 out
        /// of 4 grades. It then copies extend into the existing _chipExtend rather than keeping the
        /// caller's object.
        /// </summary>
        public ChipMBI5051BRegistorConifg(ScanType scanType,
                                                            int partNumPerRef,
                                                            bool isClearGhost,
                                                            Chip5051BRGBVExtendPropey extend)
        {
            _scanType = scanType;
            _isUseSecondRegistor = true;
            _isMultiParseData = true;
            _isUseThirdRegistor = true;
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade3;
            _thresholdGradeCount = 4;
            PartNumPerRef = partNumPerRef;
            _isClearGhost = isClearGhost;
            extend.CopyTo(_chipExtend);
        }

        /// <summary>
        /// Leaves the scan type, the part number and the extension at their defaults, disables the
        /// threshold and sets _isSupportGhostClear, which the four-argument constructor does not
        /// touch.
        /// </summary>
        public ChipMBI5051BRegistorConifg()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }

        /// <summary>
        /// Maps parts per reference to a 3-bit rate equal to the count minus one, clamped at both
        /// ends: 0 or less and 1 give 0, 4 gives 3, and 8 or more gives 7. Bits 1-2 of the rate go
        /// into the first register and bit 0 into the second.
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

        /// <summary>
        /// Inverse of PartNumToMutiRate: the rate plus one, with anything above 7 treated as 8.
        /// Because PartNumToMutiRate clamps, a part number outside 1-8 does not come back
        /// unchanged; 12 goes out as 7 and returns as 8.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int shiftTotal = 1;
            switch (mutiRate)
            {
                case 0:
                    shiftTotal = 1;
                    break;
                case 1:
                    shiftTotal = 2;
                    break;
                case 2:
                    shiftTotal = 3;
                    break;
                case 3:
                    shiftTotal = 4;
                    break;
                case 4:
                    shiftTotal = 5;
                    break;
                case 5:
                    shiftTotal = 6;
                    break;
                case 6:
                    shiftTotal = 7;
                    break;
                case 7:
                    shiftTotal = 8;
                    break;
                default:
                    shiftTotal = 8;
                    break;
            }

            return shiftTotal;
        }

        /// <summary>
        /// Builds the first-register frame: byte 0 is the chip type, bytes 1-2 a pair of fixed
        /// bytes, then the red, green, blue and VRed words at bytes 3-4, 5-6, 7-8 and 9-10.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] result = new byte[DATA_LEN_THIRD_REG];
            result[0] = (byte)_configChipType;
            if (_chipExtend.IsAdvancedMode)
            {
                byte[] byteRed = BitConverter.GetBytes(_chipExtend.RedRegValueConfigFirst);
                byte[] byteGreen = BitConverter.GetBytes(_chipExtend.GreenRegValueConfigFirst);
                byte[] byteBlue = BitConverter.GetBytes(_chipExtend.BlueRegValueConfigFirst);
                byte[] byteVRed = BitConverter.GetBytes(_chipExtend.VRedRegValueConfigFirst);

                result[1] = 0xFF;
                result[2] = 0xFF;

                result[3] = byteRed[0];
                result[4] = byteRed[1];

                result[5] = byteGreen[0];
                result[6] = byteGreen[1];

                result[7] = byteBlue[0];
                result[8] = byteBlue[1];

                result[9] = byteVRed[0];
                result[10] = byteVRed[1];
            }
            else
            {
                // Read low byte first, this pair is 0x003F, which covers exactly the six gain bits
                // written below.
                result[1] = 0x3F;
                result[2] = 0x00;
                ushort temp = 0;
                // Gains are held as 8-bit values, but only their top six bits are sent. A RedGain
                // of 0xA9 becomes 0x2A, written as bytes 0x2A, 0x00, and FromBytes restores 0xA8,
                // losing the two low bits.
                byte red = (byte)(RedGain >> 2);
                byte green = (byte)(GreenGain >> 2);
                byte blue = (byte)(BlueGain >> 2);
                byte vRed = (byte)(VRedGain >> 2);

                temp = (ushort)(red & 0x3F);
                result[3] = (byte)temp;
                result[4] = (byte)(temp >> 8);

                // temp only ever holds a six-bit value here, so the 0xFFC0 part keeps nothing and
                // every high byte is 0.
                temp = (ushort)((green & 0x3F) | (temp & 0xFFC0));
                result[5] = (byte)temp;
                result[6] = (byte)(temp >> 8);

                temp = (ushort)((blue & 0x3F) | (temp & 0xFFC0));
                result[7] = (byte)temp;
                result[8] = (byte)(temp >> 8);

                temp = (ushort)((vRed & 0x3F) | (temp & 0xFFC0));
                result[9] = (byte)temp;
                result[10] = (byte)(temp >> 8);
            }

            // Bit 0 of byte 9, the low bit of the VRed word, is forced to the advanced-mode flag
            // after the words are written, overriding whatever the VRed value had there.
            // FromBytesSecondReg reads the flag back from this bit.
            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xFE) | 0x01);
            }
            else
            {
                result[9] = (byte)(result[9] & 0xFE);
            }
            return result;
        }

        /// <summary>
        /// Parses a first-register frame into the raw words, bit 3 of each EliminateAfterLow, the
        /// scan type, the ghost-clear flag and the four gains. It returns false with state
        /// untouched on a null or wrong-length array, or on a chip-type byte that is undefined or
        /// not this chip's. A bad scan field returns false only after the words and
        /// EliminateAfterLow have already been stored.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }

            ushort red = 0;
            ushort green = 0;
            ushort blue = 0;
            ushort vRed = 0;

            // Each word is rebuilt low byte first, so bytes 0x40, 0xCF at positions 3-4 give
            // 0xCF40.
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vRed = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedRegValueConfigFirst = red;
            _chipExtend.GreenRegValueConfigFirst = green;
            _chipExtend.BlueRegValueConfigFirst = blue;
            _chipExtend.VRedRegValueConfigFirst = vRed;

            // Bit 15 becomes bit 3 (0x08) of EliminateAfterLow and the low three bits are cleared.
            // FromBytesSecondReg later fills those bits and keeps this one, so it has to run after
            // this method.
            _chipExtend.RedProperty.EliminateAfterLow = (byte)((red & 0x8000) >> 12);
            _chipExtend.GreenProperty.EliminateAfterLow = (byte)((green & 0x8000) >> 12);
            _chipExtend.BlueProperty.EliminateAfterLow = (byte)((blue & 0x8000) >> 12);
            _chipExtend.VRedProperty.EliminateAfterLow = (byte)((vRed & 0x8000) >> 12);

            int scan = 0;
            // Bits 8-12 hold the scan minus one, as GetDataFromExtend writes it. For example,
            // 0xCF40 gives 0x0F, so ScanType value 16 is chosen if it is defined.
            scan = (red & 0x1F00) >> 8;
            if (!Enum.IsDefined(typeof(ScanType), (scan + 1)))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (scan + 1).ToString());
            // Ghost clearing counts as on if bit 15 is set in any of red, green or blue; the VRed
            // word is not consulted.
            if ((red & 0x8000) == 0 && (green & 0x8000) == 0 && (blue & 0x8000) == 0)
            {
                _isClearGhost = false;
            }
            else
            {
                _isClearGhost = true;
            }

            // The low six bits are the gain field that ToBytes writes in non-advanced mode;
            // shifting left by two puts them back at the top of an 8-bit gain.
            byte RedPolarity = (byte)(red & 0x003F);
            byte GreenPolarity = (byte)(green & 0x003F);
            byte BluePolarity = (byte)(blue & 0x003F);
            byte vRedPolarity = (byte)(vRed & 0x003F);
            RedGain = (byte)(RedPolarity << 2);
            GreenGain = (byte)(GreenPolarity << 2);
            BlueGain = (byte)(BluePolarity << 2);
            VRedGain = (byte)(vRedPolarity << 2);

            return true;
        }

        /// <summary>
        /// Builds the first-register mask frame with the same layout as ToBytes. In non-advanced
        /// mode the words hold the scan, part-number and ghost settings from GetDataFromExtend
        /// rather than gains.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // The scan is written as _scanType - 1 into a 5-bit field, so 255 and anything above 32 are
            // refused before any bytes are built, and data stays null.
            if ((int)_scanType == 255)
            {
                return false;
            }
            if ((int)_scanType > 32)
            {
                return false;
            }
            ushort redRegFirst = 0x4000;
            ushort greenRegFirst = 0x4000;
            ushort blueRegFirst = 0x4000;
            ushort vRedRegFirst = 0x4000;

            byte[] dataReturn = new byte[DATA_LEN_THIRD_REG];
            dataReturn[0] = (byte)_configChipType;
            if (_chipExtend.IsAdvancedMode)
            {
                dataReturn[1] = 0xFF;
                dataReturn[2] = 0xFF;

                byte[] byteRed = BitConverter.GetBytes(_chipExtend.RedRegValueConfigFirst);
                byte[] byteGreen = BitConverter.GetBytes(_chipExtend.GreenRegValueConfigFirst);
                byte[] byteBlue = BitConverter.GetBytes(_chipExtend.BlueRegValueConfigFirst);
                byte[] byteVRed = BitConverter.GetBytes(_chipExtend.VRedRegValueConfigFirst);

                dataReturn[3] = byteRed[0];
                dataReturn[4] = byteRed[1];

                dataReturn[5] = byteGreen[0];
                dataReturn[6] = byteGreen[1];

                dataReturn[7] = byteBlue[0];
                dataReturn[8] = byteBlue[1];

                dataReturn[9] = byteVRed[0];
                dataReturn[10] = byteVRed[1];
            }
            else
            {
                // Read low byte first, this pair is 0xFFC0. It covers bits 6-15, where
                // GetDataFromExtend places its fields, and excludes the six gain bits that ToBytes
                // uses.
                dataReturn[1] = 0xC0;
                dataReturn[2] = 0xFF;

                //red 
                redRegFirst = GetDataFromExtend(_chipExtend.RedProperty);
                dataReturn[3] = (byte)(redRegFirst & 0x00FF);
                dataReturn[4] = (byte)((redRegFirst & 0xFF00) >> 8);

                //green
                greenRegFirst = GetDataFromExtend(_chipExtend.GreenProperty);
                dataReturn[5] = (byte)(greenRegFirst & 0x00FF);
                dataReturn[6] = (byte)((greenRegFirst & 0xFF00) >> 8);

                //blue
                blueRegFirst = GetDataFromExtend(_chipExtend.BlueProperty);
                dataReturn[7] = (byte)(blueRegFirst & 0x00FF);
                dataReturn[8] = (byte)((blueRegFirst & 0xFF00) >> 8);

                //vRed
                vRedRegFirst = GetDataFromExtend(_chipExtend.VRedProperty);
                dataReturn[9] = (byte)(vRedRegFirst & 0x00FF);
                dataReturn[10] = (byte)((vRedRegFirst & 0xFF00) >> 8);
            }

            // Same advanced-mode flag in bit 0 of byte 9 as in ToBytes. GetDataFromExtend never
            // sets bit 0, so in non-advanced mode this clear changes nothing.
            if (_chipExtend.IsAdvancedMode)
            {
                dataReturn[9] = (byte)((dataReturn[9] & 0xFE) | 0x01);
            }
            else
            {
                dataReturn[9] = (byte)(dataReturn[9] & 0xFE);
            }

            data = dataReturn;

            return true;
        }

        /// <summary>
        /// Builds one first-register mask word: bit 14 is always set, the scan as _scanType - 1 goes in
        /// bits 8-12, and bits 1-2 of the part-number rate go in bits 6-7. Bit 15 is set when
        /// EliminateAfterLow is above 7. Example: _scanType 16, PartNumPerRef 4 (rate 3) and
        /// EliminateAfterLow 0x0A give 0x4000 | 0x0F00 | 0x0040 | 0x8000 = 0xCF40.
        /// </summary>
        private ushort GetDataFromExtend(Chip5051BExtendPropey extendProprety)
        {
            // Bit 14 is set in every word this builds.
            ushort result = 0x4000;

            // set patNum/ghost
            //patNum
            ushort addValue = (ushort)((ushort)_scanType - 1);
            // The scan occupies bits 8-12. GetMask refuses scans above 32 so that the value minus
            // one fits in these five bits; 32 gives 0x1F00.
            result = (ushort)(result | (addValue << 8));

            int rate = PartNumToMutiRate(PartNumPerRef);
            // Only rate bits 1-2 land here, at bits 6-7. Bit 0 goes to bit 10 of the second
            // register through GetSecondDataFormExtend, and FormMultiParseData joins the three
            // back together.
            result = (ushort)(result | (((rate & 0x06) << 5)));

            // set ghost
            if (extendProprety.EliminateAfterLow > 0x07)
            {
                // Bit 3 of EliminateAfterLow maps to bit 15, the bit that FromBytes turns back
                // into 0x08; values 0-7 leave it clear.
                result = (ushort)((0x8000) | result);
            }

            return result;
        }

        /// <summary>
        /// Builds the second-register frame with bytes 1-2 always 0xFF. Advanced mode sends the
        /// stored second words; otherwise each color's word comes from GetSecondDataFormExtend. The
        /// advanced flag then goes into bit 0 of byte 9.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] result = new byte[DATA_LEN_THIRD_REG];
            result[0] = (byte)_configChipType;
            result[1] = 0xFF;
            result[2] = 0xFF;

            if (_chipExtend.IsAdvancedMode)
            {
                byte[] byteRed = BitConverter.GetBytes(_chipExtend.RedRegValueConfigSecond);
                byte[] byteGreen = BitConverter.GetBytes(_chipExtend.GreenRegValueConfigSecond);
                byte[] byteBlue = BitConverter.GetBytes(_chipExtend.BlueRegValueConfigSecond);
                byte[] byteVRed = BitConverter.GetBytes(_chipExtend.VRedRegValueConfigSecond);

                result[3] = byteRed[0];
                result[4] = byteRed[1];

                result[5] = byteGreen[0];
                result[6] = byteGreen[1];

                result[7] = byteBlue[0];
                result[8] = byteBlue[1];

                result[9] = byteVRed[0];
                result[10] = byteVRed[1];
            }
            else
            {
                ushort temp = 0;

                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                result[3] = (byte)temp;
                result[4] = (byte)(temp >> 8);

                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                result[5] = (byte)temp;
                result[6] = (byte)(temp >> 8);

                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                result[7] = (byte)temp;
                result[8] = (byte)(temp >> 8);

                temp = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                result[9] = (byte)temp;
                result[10] = (byte)(temp >> 8);
            }

            // GetSecondDataFormExtend leaves bit 0 clear, so only the advanced case changes this
            // bit, setting the flag that FromBytesSecondReg reads back into IsAdvancedMode.
            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xFE) | 0x01);
            }
            else
            {
                result[9] = (byte)(result[9] & 0xFE);
            }

            return result;
        }

        /// <summary>
        /// Produces the same bytes as ToBytesSecondReg from the same state and always returns true;
        /// only the out-parameter form differs.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            byte[] dataReturn = new byte[DATA_LEN_THIRD_REG];


            dataReturn[0] = (byte)_configChipType;
            dataReturn[1] = 0xFF;
            dataReturn[2] = 0xFF;

            if (_chipExtend.IsAdvancedMode)
            {
                byte[] byteRed = BitConverter.GetBytes(_chipExtend.RedRegValueConfigSecond);
                byte[] byteGreen = BitConverter.GetBytes(_chipExtend.GreenRegValueConfigSecond);
                byte[] byteBlue = BitConverter.GetBytes(_chipExtend.BlueRegValueConfigSecond);
                byte[] byteVRed = BitConverter.GetBytes(_chipExtend.VRedRegValueConfigSecond);

                dataReturn[3] = byteRed[0];
                dataReturn[4] = byteRed[1];

                dataReturn[5] = byteGreen[0];
                dataReturn[6] = byteGreen[1];

                dataReturn[7] = byteBlue[0];
                dataReturn[8] = byteBlue[1];

                dataReturn[9] = byteVRed[0];
                dataReturn[10] = byteVRed[1];
            }
            else
            {
                ushort temp = 0;
                //red 
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                dataReturn[3] = (byte)temp;
                dataReturn[4] = (byte)(temp >> 8);

                //green
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                dataReturn[5] = (byte)temp;
                dataReturn[6] = (byte)(temp >> 8);

                //blue
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                dataReturn[7] = (byte)temp;
                dataReturn[8] = (byte)(temp >> 8);

                //vRed
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                dataReturn[9] = (byte)temp;
                dataReturn[10] = (byte)(temp >> 8);

            }

            if (_chipExtend.IsAdvancedMode)
            {
                dataReturn[9] = (byte)((dataReturn[9] & 0xFE) | 0x01);
            }
            else
            {
                dataReturn[9] = (byte)(dataReturn[9] & 0xFE);
            }

            data = dataReturn;

            return true;
        }

        /// <summary>
        /// Decodes the three low bits of EliminateAfterLow that GetSecondDataFormExtend spreads
        /// over the word: bits 12-13 give the low two and bit 4 adds 4. Example: 0x2010 masks to
        /// 0x2010, so 2 + 4 = 6. A word with none of those bits gives 0.
        /// </summary>
        private byte GetEliminateAfterLow(ushort data)
        {
            if ((data & 0x3010) == 0x3010)
            {
                return 0x07;
            }
            if ((data & 0x3010) == 0x2010)
            {
                return 0x06;
            }
            if ((data & 0x3010) == 0x1010)
            {
                return 0x05;
            }
            if ((data & 0x3010) == 0x0010)
            {
                return 0x04;
            }
            if ((data & 0x3010) == 0x3000)
            {
                return 0x03;
            }
            if ((data & 0x3010) == 0x2000)
            {
                return 0x02;
            }
            if ((data & 0x3010) == 0x1000)
            {
                return 0x01;
            }
            return 0;

        }

        /// <summary>
        /// Selects which color's properties GetSecondDataFormExtend packs into a second-register
        /// word.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        /// <summary>
        /// Parses a second-register frame into the raw second words, the low bits of
        /// EliminateAfterLow, the failure-LED flag, the first-sweep values and the advanced-mode
        /// flag. It applies the same null, length and chip-type checks as FromBytes.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }
            ushort red = 0;
            ushort green = 0;
            ushort blue = 0;
            ushort vRed = 0;

            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vRed = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedRegValueConfigSecond = red;
            _chipExtend.GreenRegValueConfigSecond = green;
            _chipExtend.BlueRegValueConfigSecond = blue;
            _chipExtend.VRedRegValueConfigSecond = vRed;

            // The 0x08 mask keeps the bit that FromBytes set from the first register, and
            // GetEliminateAfterLow supplies bits 0-2. Parsing this register alone leaves bit 3 as
            // it was.
            _chipExtend.RedProperty.EliminateAfterLow = (byte)((_chipExtend.RedProperty.EliminateAfterLow & 0x08) | GetEliminateAfterLow(red));
            _chipExtend.GreenProperty.EliminateAfterLow = (byte)((_chipExtend.GreenProperty.EliminateAfterLow & 0x08) | GetEliminateAfterLow(green));
            _chipExtend.BlueProperty.EliminateAfterLow = (byte)((_chipExtend.BlueProperty.EliminateAfterLow & 0x08) | GetEliminateAfterLow(blue));
            _chipExtend.VRedProperty.EliminateAfterLow = (byte)((_chipExtend.VRedProperty.EliminateAfterLow & 0x08) | GetEliminateAfterLow(vRed));

            // Failure-LED elimination is read from bit 11 of the red word only, although
            // GetSecondDataFormExtend writes it into all four words.
            if (((red & 0x0800) >> 11) == 0)
            {
                _chipExtend.FailureLEDElimination = false;
            }
            else
            {
                _chipExtend.FailureLEDElimination = true;
            }

            //firstSweepElinmiate
            _chipExtend.RedProperty.FirstSweepElimination = (byte)((red & 0x000E) >> 1);
            // As for red, bits 1-3 of each word shifted down give a first-sweep value of 0-7; a
            // low byte of 0x0A gives 5.
            _chipExtend.BlueProperty.FirstSweepElimination = (byte)((blue & 0x000E) >> 1);
            _chipExtend.GreenProperty.FirstSweepElimination = (byte)((green & 0x000E) >> 1);
            _chipExtend.VRedProperty.FirstSweepElimination = (byte)((vRed & 0x000E) >> 1);

            // Bit 0 of the VRed word is the advanced-mode flag that the register builders write
            // into byte 9. Parsing this frame therefore switches IsAdvancedMode, and with it which
            // branch the next ToBytes and GetMask calls take.
            if (((byte)vRed & 0x01) == 1)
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
        /// Packs one color's second-register word: rate bit 0 at bit 10, the failure-LED flag at
        /// bit 11, EliminateAfterLow bits 0-1 at bits 12-13 and bit 2 at bit 4, and
        /// FirstSweepElimination at bits 1-3. Example: PartNumPerRef 4, failure-LED on,
        /// EliminateAfterLow 0x0A and FirstSweepElimination 5 give 0x0400 | 0x0800 | 0x2000 |
        /// 0x000A = 0x2C0A.
        /// </summary>
        private ushort GetSecondDataFormExtend(Chip5051BRGBVExtendPropey extend, ColorType colorType)
        {
            ushort result = 0x0000;

            result = (ushort)((PartNumToMutiRate(PartNumPerRef) & 0x01) << 10);

            if (extend.FailureLEDElimination)
            {
                result = (ushort)((0x1 << 11) | result);
            }

            if (colorType == ColorType.Red)
            {
                // Bit 3 of EliminateAfterLow is not packed here; GetDataFromExtend puts it at bit
                // 15 of the first register.
                result = (ushort)(((extend.RedProperty.EliminateAfterLow & 0x03) << 12) | result);
                result = (ushort)(((extend.RedProperty.EliminateAfterLow & 0x04) << 2) | result);
                // FirstSweepElimination is masked to three bits after the shift, so a value of 8
                // or more loses its higher bits.
                result = (ushort)((((extend.RedProperty.FirstSweepElimination << 1) & 0x0E) | result));
            }
            else if (colorType == ColorType.Blue)
            {
                result = (ushort)(((extend.BlueProperty.EliminateAfterLow & 0x03) << 12) | result);
                result = (ushort)(((extend.BlueProperty.EliminateAfterLow & 0x04) << 2) | result);
                result = (ushort)((((extend.BlueProperty.FirstSweepElimination << 1) & 0x0E) | result));
            }
            else if (colorType == ColorType.Green)
            {
                result = (ushort)(((extend.GreenProperty.EliminateAfterLow & 0x03) << 12) | result);
                result = (ushort)(((extend.GreenProperty.EliminateAfterLow & 0x04) << 2) | result);
                result = (ushort)((((extend.GreenProperty.FirstSweepElimination << 1) & 0x0E) | result));
            }
            else if (colorType == ColorType.VRed)
            {
                result = (ushort)(((extend.VRedProperty.EliminateAfterLow & 0x03) << 12) | result);
                result = (ushort)(((extend.VRedProperty.EliminateAfterLow & 0x04) << 2) | result);
                result = (ushort)((((extend.VRedProperty.FirstSweepElimination << 1) & 0x0E) | result));
            }

            return result;
        }

        /// <summary>
        /// Builds the third-register frame with bytes 1-2 set to 0xFF. In advanced mode every word
        /// is zero. Otherwise bit 10 of each stored red, green and blue third word is rewritten
        /// from its grayscale-uniformity flag, and the stored words are sent. Byte 9 is sent as
        /// built, with no advanced-mode bit added.
        /// </summary>
        public override byte[] ToBytesThirdReg()
        {
            byte[] result = new byte[DATA_LEN_THIRD_REG];
            result[0] = (byte)_configChipType;
            result[1] = 0xFF;
            result[2] = 0xFF;

            if (_chipExtend.IsAdvancedMode)
            {
                // All four words come from this single zero value.
                ushort redThird = 0;
                byte[] byteRed = BitConverter.GetBytes(redThird);
                byte[] byteGreen = BitConverter.GetBytes(redThird);
                byte[] byteBlue = BitConverter.GetBytes(redThird);
                byte[] byteVRed = BitConverter.GetBytes(redThird);

                result[3] = byteRed[0];
                result[4] = byteRed[1];

                result[5] = byteGreen[0];
                result[6] = byteGreen[1];

                result[7] = byteBlue[0];
                result[8] = byteBlue[1];

                result[9] = byteVRed[0];
                result[10] = byteVRed[1];
            }
            else
            {
                // This writes back into _chipExtend, so the stored third words change as a side
                // effect. An enabled flag writes 0 to bit 10 and a disabled one writes 1, the
                // inverse of what FromBytesThirdReg reads. VRed has no such flag and is sent as
                // stored.
                _chipExtend.RedRegValueConfigThird = UShortOperation.SetBitsValue(_chipExtend.RedRegValueConfigThird, 10, 10, _chipExtend.RedProperty.GrayscaleUniformitySettingEn ? (byte)0x00 : (byte)0x01);
                _chipExtend.GreenRegValueConfigThird = UShortOperation.SetBitsValue(_chipExtend.GreenRegValueConfigThird, 10, 10, _chipExtend.GreenProperty.GrayscaleUniformitySettingEn ? (byte)0x00 : (byte)0x01);
                _chipExtend.BlueRegValueConfigThird = UShortOperation.SetBitsValue(_chipExtend.BlueRegValueConfigThird, 10, 10, _chipExtend.BlueProperty.GrayscaleUniformitySettingEn ? (byte)0x00 : (byte)0x01);
                byte[] byteRed = BitConverter.GetBytes(_chipExtend.RedRegValueConfigThird);
                byte[] byteGreen = BitConverter.GetBytes(_chipExtend.GreenRegValueConfigThird);
                byte[] byteBlue = BitConverter.GetBytes(_chipExtend.BlueRegValueConfigThird);
                byte[] byteVRed = BitConverter.GetBytes(_chipExtend.VRedRegValueConfigThird);

                result[3] = byteRed[0];
                result[4] = byteRed[1];

                result[5] = byteGreen[0];
                result[6] = byteGreen[1];

                result[7] = byteBlue[0];
                result[8] = byteBlue[1];

                result[9] = byteVRed[0];
                result[10] = byteVRed[1];
            }

            return result;
        }

        /// <summary>
        /// Builds the third-register mask frame with the same bit-10 rule as ToBytesThirdReg, but
        /// on local copies, so _chipExtend is not modified. Advanced mode sends the stored third
        /// words rather than zeros, and bit 0 of byte 9 gets the advanced-mode flag.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            byte[] dataReturn = new byte[DATA_LEN_THIRD_REG];

            dataReturn[0] = (byte)_configChipType;
            dataReturn[1] = 0xFF;
            dataReturn[2] = 0xFF;

            if (_chipExtend.IsAdvancedMode)
            {
                byte[] byteRed = BitConverter.GetBytes(_chipExtend.RedRegValueConfigThird);
                byte[] byteGreen = BitConverter.GetBytes(_chipExtend.GreenRegValueConfigThird);
                byte[] byteBlue = BitConverter.GetBytes(_chipExtend.BlueRegValueConfigThird);
                byte[] byteVRed = BitConverter.GetBytes(_chipExtend.VRedRegValueConfigThird);

                dataReturn[3] = byteRed[0];
                dataReturn[4] = byteRed[1];

                dataReturn[5] = byteGreen[0];
                dataReturn[6] = byteGreen[1];

                dataReturn[7] = byteBlue[0];
                dataReturn[8] = byteBlue[1];

                dataReturn[9] = byteVRed[0];
                dataReturn[10] = byteVRed[1];
            }
            else
            {
                ushort vData = 0;

                vData = _chipExtend.RedRegValueConfigThird;
                vData = UShortOperation.SetBitsValue(vData, 10, 10, _chipExtend.RedProperty.GrayscaleUniformitySettingEn ? (byte)0x00 : (byte)0x01);

                byte[] byteRed = BitConverter.GetBytes(vData);

                vData = _chipExtend.GreenRegValueConfigThird;
                vData = UShortOperation.SetBitsValue(vData, 10, 10, _chipExtend.GreenProperty.GrayscaleUniformitySettingEn ? (byte)0x00 : (byte)0x01);

                byte[] byteGreen = BitConverter.GetBytes(vData);

                vData = _chipExtend.BlueRegValueConfigThird;
                vData = UShortOperation.SetBitsValue(vData, 10, 10, _chipExtend.BlueProperty.GrayscaleUniformitySettingEn ? (byte)0x00 : (byte)0x01);

                byte[] byteBlue = BitConverter.GetBytes(vData);

                vData = _chipExtend.VRedRegValueConfigThird;

                byte[] byteVRed = BitConverter.GetBytes(vData);

                dataReturn[3] = byteRed[0];
                dataReturn[4] = byteRed[1];

                dataReturn[5] = byteGreen[0];
                dataReturn[6] = byteGreen[1];

                dataReturn[7] = byteBlue[0];
                dataReturn[8] = byteBlue[1];

                dataReturn[9] = byteVRed[0];
                dataReturn[10] = byteVRed[1];
            }

            if (_chipExtend.IsAdvancedMode)
            {
                dataReturn[9] = (byte)((dataReturn[9] & 0xFE) | 0x01);
            }
            else
            {
                dataReturn[9] = (byte)(dataReturn[9] & 0xFE);
            }

            data = dataReturn;

            return true;
        }

        /// <summary>
        /// Parses a third-register frame after the usual null, length and chip-type checks. It
        /// stores all four raw words and marks each red, green and blue grayscale-uniformity flag
        /// enabled when bit 10 is 0. It does not read the advanced-mode bit.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }

            ushort red = 0;
            ushort green = 0;
            ushort blue = 0;
            ushort vRed = 0;

            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vRed = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedRegValueConfigThird = red;
            _chipExtend.GreenRegValueConfigThird = green;
            _chipExtend.BlueRegValueConfigThird = blue;
            _chipExtend.VRedRegValueConfigThird = vRed;

            _chipExtend.RedProperty.GrayscaleUniformitySettingEn = UShortOperation.GetBitsValue(red, 10, 10) == 0x00;
            _chipExtend.GreenProperty.GrayscaleUniformitySettingEn = UShortOperation.GetBitsValue(green, 10, 10) == 0x00;
            _chipExtend.BlueProperty.GrayscaleUniformitySettingEn = UShortOperation.GetBitsValue(blue, 10, 10) == 0x00;


            return true;
        }

        /// <summary>
        /// Parses the first and second registers in the order EliminateAfterLow needs, then
        /// rebuilds the 3-bit part-number rate that is split between them.
        /// </summary>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            bool firstRet = FromBytes(firstReg);
            if (!firstRet)
            {
                return false;
            }
            bool secondRet = FromBytesSecondReg(secondReg);
            if (!secondRet)
            {
                return false;
            }

            // partNum
            byte mutiRate = (byte)(((firstReg[3] >> 5) & 0x06) | ((secondReg[4] >> 2) & 0x01));
            // Rate bits 1-2 come from bits 6-7 of the first red word's low byte, and bit 0 from
            // bit 10 of the second red word, which is bit 2 of its high byte. Example: firstReg[3]
            // 0x40 gives 2 and secondReg[4] 0x0C gives 1, so the rate is 3 and PartNumPerRef
            // becomes 4.
            PartNumPerRef = MutiRateToPartNum(mutiRate);

            return true;
        }

        /// <summary>
        /// Parses the second and third registers: the first parameter is a second-register frame
        /// and the second a third-register frame. Without an earlier FromBytes, bit 3 of each
        /// EliminateAfterLow keeps whatever value it already had.
        /// </summary>
        public override bool FormMultiParseDataPer(byte[] firstReg, byte[] secondReg)
        {
            bool firstRet = FromBytesSecondReg(firstReg);
            if (!firstRet)
            {
                return false;
            }
            bool secondRet = FromBytesThirdReg(secondReg);
            if (!secondRet)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every builder writes _configChipType into byte 0, and every parser rejects a frame whose
        /// byte 0 differs from it.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5051B;
        }

        /// <summary>
        /// Builds a threshold frame of DATA_LEN_SECOND_REG bytes with the grade minus one, masked
        /// to two bits, in the high byte of each of the four words; an enum value of 3 gives 2.
        /// Read low byte first, bytes 1-2 form 0x0300, which covers bits 8-9, the two bits that
        /// value can occupy. It always returns true.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0x00;
            data[2] = 0x03;
            data[3] = 0x00;
            data[4] = (byte)(((byte)_threshold - 1) & 0x03);
            data[5] = 0x00;
            data[6] = data[4];
            data[7] = 0x00;
            data[8] = data[4];
            data[9] = 0x00;
            data[10] = data[4];

            return true;
        }

        /// <summary>
        /// The gain register uses the first-register layout, so this returns the same frame as
        /// ToBytes.
        /// </summary>
        public override byte[] GetCurrentGainReg()
        {
            return ToBytes();
        }
    }
}
