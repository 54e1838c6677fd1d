/*
 * Converts SM16158 settings to and from two register images, each with the chip type in byte 0 and
 * four little-endian 16-bit channel words (red, green, blue, VRed). In normal mode the first
 * register is split: ToBytes writes the gains, and GetMask (through GetDataFromExtend) writes
 * scan, MutiRate and per-colour low-ash fields. The second register, from GetMaskSecondReg through
 * GetSecondDataFormExtend, carries ghost clear, open detection, low-ash pits, dim interval and dim
 * compensation. In advanced mode the raw words held in ExtendProperty are sent unchanged.
 * FromBytes and FromBytesSecondReg keep those raw words, decode the fields and each reset
 * IsAdvancedMode, so whichever runs last decides the mode.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16158RegistorConfig : ChipRegistorConfigBase
    {
        #region  Const Define
        /// <summary>
        /// Selects which channel's fields the two word builders read; VRed falls back to the red
        /// settings in both.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        };
        #endregion
        /// <summary>
        /// The setter copies from the given object into the held instance with CopyTo instead of
        /// replacing the reference, so the getter keeps returning the same object.
        /// </summary>
        public ChipSM16158ExtendProperty ExtendProperty
        {
            get { return this._extendProperty; }
            set { value.CopyTo(this._extendProperty); }
        }
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }
        /// <summary>
        /// The stored count is not rounded: setting 3 stores 3 but encodes as code 2, which decodes
        /// back as 4.
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set 
            {
                this._partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(this._partNumPerRef);
            }
        }
        /// <summary>
        /// FromBytes sets this, which rounds _partNumPerRef to 1, 2, 4 or 8.
        /// </summary>
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set 
            {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
            set { _refNumPerVs = value; }
        }

        /// <summary>
        /// Created once and never reassigned; the constructor and the ExtendProperty setter copy
        /// into it.
        /// </summary>
        private ChipSM16158ExtendProperty _extendProperty = new ChipSM16158ExtendProperty();
        protected ScanType _scanType = (ScanType)255;
        private int _partNumPerRef = 0;
        protected byte _mutiRate = 0;
        private int _refNumPerVs = 0;
        /// <summary>
        /// The only constructor here that turns on the second-register and multi-parse flags. It
        /// assigns through PartNumPerRef so the MutiRate code is set, and copies the extend
        /// settings into the held instance rather than keeping the caller's object.
        /// </summary>
        public ChipSM16158RegistorConfig(ScanType scanType, int partNumPerRef, int refNumPerVs, bool isClearGhost, ChipSM16158ExtendProperty extend)
            : base()
        {
            this._isUseSecondRegistor = true;
            this._isMultiParseData = true;
            this._scanType = scanType;
            PartNumPerRef = partNumPerRef;
            this._isClearGhost = isClearGhost;
            this._refNumPerVs = refNumPerVs;

            this._isSupportGhostClear = true;
            extend.CopyTo(this._extendProperty);
        }

        /// <summary>
        /// Leaves the scan type at 255, so GetMask returns false until it is set. It also does not
        /// set the second-register or multi-parse flags.
        /// </summary>
        public ChipSM16158RegistorConfig() : base()
        {
            this._isSupportGhostClear = true;
        }

        /// <summary>
        /// All four codes are used, with inclusive upper limits: 1 or less gives 0, 2 gives 1, 3–4
        /// gives 2, and 5 or more gives 3.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiByte = 0;
            if (partNumPerRef <= 1)
            {
                mutiByte = 0;
            }
            else if (partNumPerRef <= 2)
            {
                mutiByte = 1;
            }
            else if (partNumPerRef <= 4)
            {
                mutiByte = 2;
            }
            else
            {
                mutiByte = 3;
            }
            return mutiByte;
        }

        /// <summary>
        /// Any code above 2 decodes to 8; since FromBytes reads a 2-bit field, 3 is the only such
        /// code it can pass.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int parNum = 1;
            switch (mutiRate)
            {
                case 0: parNum = 1; break;
                case 1: parNum = 2; break;
                case 2: parNum = 4; break;
                default: parNum = 8; break;
            }
            return parNum;
        }

        /// <summary>
        /// In normal mode the four words hold only the six-bit gain (gain &gt;&gt; 2), with every
        /// upper bit zero, because GetMask writes the scan, MutiRate and low-ash fields. In
        /// advanced mode the first-register raw words from ExtendProperty are copied as they stand,
        /// and bytes 1–2 become 0xFF 0xFF.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN]; data[0] = (byte)this._configChipType;

            if (!this._extendProperty.IsAdvancedMode)
            {
                data[1] = 0x3F;
                data[2] = 0x00;

                UInt16 regValue = 0;
                byte rTemp = (byte)(RedGain >> 2);
                byte gTemp = (byte)(GreenGain >> 2);
                byte bTemp = (byte)(BlueGain >> 2);
                byte virailTemp = (byte)(VRedGain >> 2);

                // regValue starts as the red gain alone, so the later & 0xFFC0 steps keep zero
                // upper bits and each word is just its own gain; for example, RedGain 100 gives
                // 0x0019.
                regValue = (UInt16)(rTemp & 0x3F);
                data[3] = (byte)regValue;
                data[4] = (byte)(regValue >> 8);

                regValue = (UInt16)((regValue & (0xFFC0)) | (gTemp & 0x3F));
                data[5] = (byte)regValue;
                data[6] = (byte)(regValue >> 8);

                regValue = (UInt16)((regValue & (0xFFC0)) | (bTemp & 0x3F));
                data[7] = (byte)regValue;
                data[8] = (byte)(regValue >> 8);

                regValue = (UInt16)((regValue & (0xFFC0)) | (virailTemp & 0x3F));
                data[9] = (byte)regValue;
                data[10] = (byte)(regValue >> 8);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                data[3] = (byte)this.ExtendProperty.RedRegValueConfigFirst; ;
                data[4] = (byte)(this.ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)this.ExtendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(this.ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)this.ExtendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(this.ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)this.ExtendProperty.VRedRegValueConfigFirst;
                data[10] = (byte)(this.ExtendProperty.VRedRegValueConfigFirst >> 8);
            }

            return data;
        }

        /// <summary>
        /// The scan check happens before anything is stored, so a false return leaves all settings
        /// untouched. After it, the raw words are kept and every field is decoded from them.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN) return false;

            int chipTypePos = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypePos)) return false;
            ChipType chipType = ChipTypeHelper.Parse(chipTypePos.ToString());
            if (chipType != this._configChipType) return false;

            UInt16 r = 0;
            UInt16 g = 0;
            UInt16 b = 0;
            UInt16 vr = 0;

            r = (UInt16)((data[4] << 8) + data[3]);
            g = (UInt16)((data[6] << 8) + data[5]);
            b = (UInt16)((data[8] << 8) + data[7]);
            vr = (UInt16)((data[10] << 8) + data[9]);

            // The scan type comes from bits 8–11 of the red word, plus one.
            int dTemp = (r >> 8) & 0xf;
            if (!Enum.IsDefined(typeof(ScanType), dTemp + 1)) return false;
            this.ExtendProperty.RedRegValueConfigFirst = r;
            this.ExtendProperty.GreenRegValueConfigFirst = g;
            this.ExtendProperty.BlueRegValueConfigFirst = b;
            this.ExtendProperty.VRedRegValueConfigFirst = vr;
            // 0x9000 covers bits 15 and 12, which no normal-mode field occupies, so any word with
            // either bit set marks the image as advanced. Example: 0x2705 has neither, and decodes
            // as scan 8, MutiRate 1, red low-ash 0 and RedGain 20.
            if (!((r & 0x9000) == 0 && (g & 0x9000) == 0 && (b & 0x9000) == 0 && (vr & 0x9000) == 0))
            {
                this.ExtendProperty.IsAdvancedMode = true;
            }
            else
            {
                this.ExtendProperty.IsAdvancedMode = false;
            }

            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (dTemp + 1).ToString());

            // In this layout bits 13–14 carry MutiRate, while bits 6–7 hold the per-colour low-ash
            // value.
            MutiRate = (byte)((r >> 13) & 0x3);
            // VRed has no low-ash value of its own; GetDataFromExtend reuses the red one for it.
            ExtendProperty.RLowAshImprovement = (byte)((r >> 6) & 0x3);
            ExtendProperty.GLowAshImprovement = (byte)((g >> 6) & 0x3);
            ExtendProperty.BLowAshImprovement = (byte)((b >> 6) & 0x3);

            byte rBrightnessTemp = (byte)(r & 0x3f);
            byte gBrightnessTemp = (byte)(g & 0x3f);
            byte bBrightnessTemp = (byte)(b & 0x3f);
            byte vrBrightnessTemp = (byte)(vr & 0x3f);
            // Gains are decoded from every word in either mode, as multiples of four.
            RedGain = (byte)(rBrightnessTemp << 2);
            GreenGain = (byte)(gBrightnessTemp << 2);
            BlueGain = (byte)(bBrightnessTemp << 2);
            VRedGain = (byte)(vrBrightnessTemp << 2);
            return true;
        }

        /// <summary>
        /// The scan-type check runs before the mode test, so even advanced mode needs a ScanType
        /// from 1 to 16; otherwise data is null.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if ((int)_scanType == 255) return false;
            if ((int)_scanType > 16) return false;         //scan16
            UInt16 maskTemp = 0;
            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            if (!this.ExtendProperty.IsAdvancedMode)
            {
                // Read little-endian, 0xFFC0 selects the upper fields; the low six gain bits
                // belong to ToBytes.
                data[1] = 0xC0;
                data[2] = 0xFF;

                // Each channel gets its own word because the low-ash value differs per colour; the
                // scan and MutiRate bits are the same in all four.
                maskTemp = GetDataFromExtend(this.ExtendProperty, ColorType.Red);
                data[3] = (byte)(maskTemp & 0xff);
                data[4] = (byte)((maskTemp >> 8) & 0xff);

                maskTemp = GetDataFromExtend(this.ExtendProperty, ColorType.Green);
                data[5] = (byte)(maskTemp & 0xff);
                data[6] = (byte)((maskTemp >> 8) & 0xff);

                maskTemp = GetDataFromExtend(this.ExtendProperty, ColorType.Blue);
                data[7] = (byte)(maskTemp & 0xff);
                data[8] = (byte)((maskTemp >> 8) & 0xff);

                maskTemp = GetDataFromExtend(this.ExtendProperty, ColorType.VRed);
                data[9] = (byte)(maskTemp & 0xff);
                data[10] = (byte)((maskTemp >> 8) & 0xff);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                // Advanced mode sends the same raw first-register words as ToBytes, with all
                // sixteen bits selected.
                data[3] = (byte)this.ExtendProperty.RedRegValueConfigFirst; ;
                data[4] = (byte)(this.ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)this.ExtendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(this.ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)this.ExtendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(this.ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)this.ExtendProperty.VRedRegValueConfigFirst;
                data[10] = (byte)(this.ExtendProperty.VRedRegValueConfigFirst >> 8);
            }
            return true;
        }

        /// <summary>
        /// Only the chip-type byte is filled; the remaining DATA_LEN_SECOND_REG bytes stay zero.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)this._configChipType;
            return data;
        }
        /// <summary>
        /// Has no scan-type check, so it always returns true. Normal mode builds each word with
        /// GetSecondDataFormExtend, and advanced mode sends the stored second-register raw words;
        /// both write 0xFF 0xFF in bytes 1–2.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;

            if (!this.ExtendProperty.IsAdvancedMode)
            {
                data[1] = 0xFF;
                data[2] = 0xFF;

                UInt16 maskTemp = 0;

                maskTemp = GetSecondDataFormExtend(_extendProperty, ColorType.Red);
                data[3] = (byte)(maskTemp & 0xff);
                data[4] = (byte)((maskTemp >> 8) & 0xff);

                maskTemp = GetSecondDataFormExtend(_extendProperty, ColorType.Green);
                data[5] = (byte)(maskTemp & 0xff);
                data[6] = (byte)((maskTemp >> 8) & 0xff);

                maskTemp = GetSecondDataFormExtend(_extendProperty, ColorType.Blue);
                data[7] = (byte)(maskTemp & 0xff);
                data[8] = (byte)((maskTemp >> 8) & 0xff);

                maskTemp = GetSecondDataFormExtend(_extendProperty, ColorType.VRed);
                data[9] = (byte)(maskTemp & 0xff);
                data[10] = (byte)((maskTemp >> 8) & 0xff);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                data[3] = (byte)this.ExtendProperty.RedRegValueConfigSecond; ;
                data[4] = (byte)(this.ExtendProperty.RedRegValueConfigSecond >> 8);
                data[5] = (byte)this.ExtendProperty.GreenRegValueConfigSecond;
                data[6] = (byte)(this.ExtendProperty.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)this.ExtendProperty.BlueRegValueConfigSecond;
                data[8] = (byte)(this.ExtendProperty.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)this.ExtendProperty.VRedRegValueConfigSecond;
                data[10] = (byte)(this.ExtendProperty.VRedRegValueConfigSecond >> 8);
            }
            return true;
        }

        /// <summary>
        /// Stores the raw words and then decodes them; no field is written before the length and
        /// chip-type checks pass.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_SECOND_REG) return false;

            int chipTypePos = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypePos)) return false;
            ChipType chipType = ChipTypeHelper.Parse(chipTypePos.ToString());
            if (chipType != this._configChipType) return false;

            UInt16 r = 0;
            UInt16 g = 0;
            UInt16 b = 0;
            UInt16 vr = 0;

            r = (UInt16)((data[4] << 8) + data[3]);
            g = (UInt16)((data[6] << 8) + data[5]);
            b = (UInt16)((data[8] << 8) + data[7]);
            vr = (UInt16)((data[10] << 8) + data[9]);

            this.ExtendProperty.RedRegValueConfigSecond = r;
            this.ExtendProperty.GreenRegValueConfigSecond = g;
            this.ExtendProperty.BlueRegValueConfigSecond = b;
            this.ExtendProperty.VRedRegValueConfigSecond = vr;
            // GetSecondDataFormExtend always sets bit 15, so the image counts as normal only when
            // all four words have it. This overwrites the mode FromBytes chose, so the later of
            // the two calls wins.
            if (! ( ((UInt16)(r & 0x8000) == 0x8000) && ((UInt16)(g & 0x8000) == 0x8000) &&
                ((UInt16)(b & 0x8000) == 0x8000) && ((UInt16)(vr & 0x8000) == 0x8000) ))
            {
                this.ExtendProperty.IsAdvancedMode = true;
            }
            else
            {
                this.ExtendProperty.IsAdvancedMode = false;
            }

            // Ghost clear (bit 14) and open detection (bit 5) are taken from the red word only.
            if ((r & 0x4000) != 0)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            // Open detection and REnableOpenInspection both read bit 5 of the red word, so they
            // always decode equal.
            if ((r & 0x20) != 0)
            {
                ExtendProperty.OpenDetection = true;
            }
            else
            {
                ExtendProperty.OpenDetection = false;
            }
            ExtendProperty.RLowAshPitsImprove = (byte)((r >> 12) & 0x3);
            ExtendProperty.GLowAshPitsImprove = (byte)((g >> 12) & 0x3);
            ExtendProperty.BLowAshPitsImprove = (byte)((b >> 12) & 0x3);

            // Per-colour layout: bits 0–2 hold dim compensation, bits 3–4 dim interval, bit 5 open
            // inspection and bits 12–13 low-ash pits. The VRed word is kept only as a raw value.
            ExtendProperty.RDimCompensation = (byte)((r) & 0x7);
            ExtendProperty.GDimCompensation = (byte)((g) & 0x7);
            ExtendProperty.BDimCompensation = (byte)((b) & 0x7);
            ExtendProperty.RDimInterval = (byte)((r >> 3) & 0x3);
            ExtendProperty.GDimInterval = (byte)((g >> 3) & 0x3);
            ExtendProperty.BDimInterval = (byte)((b >> 3) & 0x3);
           
            ExtendProperty.REnableOpenInspection = GetEnableOpenInspection(r);
            ExtendProperty.GEnableOpenInspection = GetEnableOpenInspection(g);
            ExtendProperty.BEnableOpenInspection = GetEnableOpenInspection(b);
            return true;
        }

        /// <summary>
        /// True when bit 5 (0x20) is set.
        /// </summary>
        private bool GetEnableOpenInspection(UInt16 data)
        {
            if ((data & 0x20) == 0x20)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when bits 9 and 10 (0x600) are both clear.
        /// </summary>
        private bool GetLowAshBrightnessImprovement(UInt16 data)
        {
            if ((data & 0x600) == 0)
            {
                return true;
            }
            return false;
        }

        #region MyRegion
        /// <summary>
        /// This chip has no threshold bytes; callers get null and false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }
        #endregion

        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_SM16158;
        }

        /// <summary>
        /// Builds a normal-mode first-register word: ScanType minus 1 in bits 8–11, the colour's
        /// low-ash value in bits 6–7 and MutiRate in bits 13–14, leaving the gain bits zero.
        /// Example: ScanType 8, green low-ash 1 and MutiRate 2 give 0x0700 | 0x40 | 0x4000 =
        /// 0x4740. Low-ash values above 3 are not masked and would spill into the scan bits.
        /// </summary>
        private UInt16 GetDataFromExtend(ChipSM16158ExtendProperty extend, ColorType colorType)
        {
            UInt16 regValue = 0;
            UInt16 scanTypeTemp = (UInt16)((UInt16)((int)_scanType - 1) & 0xf);
            regValue = (UInt16)(scanTypeTemp << 8);
            if (colorType == ColorType.Green)
            {
                regValue = (UInt16)(regValue | (extend.GLowAshImprovement << 6));
            }
            else if (colorType == ColorType.Blue)
            {
                regValue = (UInt16)(regValue | (extend.BLowAshImprovement << 6));
            }
            else
            {
                regValue = (UInt16)(regValue | (extend.RLowAshImprovement << 6));
            }
            regValue = (UInt16)(regValue | (MutiRate << 13));
            return regValue;
        }

        /// <summary>
        /// Every word starts with bit 15 set, which FromBytesSecondReg uses to recognise normal
        /// mode. Example: ghost on, red pits 2, inspection on, interval 1 and compensation 5 give
        /// 0x8000 | 0x4000 | 0x2000 | 0x20 | 0x08 | 5 = 0xE02D. Fields are ORed unmasked, so
        /// compensation must stay within 0–7 and interval and pits within 0–3.
        /// </summary>
        private UInt16 GetSecondDataFormExtend(ChipSM16158ExtendProperty extend, ColorType colorType)
        {
            UInt16 value = 0x8000;

            if (this._isClearGhost)
            {
                value |= 0x4000;
            }

            // OpenDetection sets bit 5 in all four words, the same bit each colour's
            // open-inspection flag sets, so on decode every EnableOpenInspection flag reads true.
            if (extend.OpenDetection)
            {
                value |= 0x20;
            }
            if (colorType == ColorType.Red || colorType == ColorType.VRed)
            {
                value = (UInt16)(value | (extend.RLowAshPitsImprove << 12));
                if (extend.REnableOpenInspection)
                {
                    value |= 0x20;
                }
                value = (UInt16)(value | (extend.RDimInterval << 3));
                value |= extend.RDimCompensation;
            }
            else if (colorType == ColorType.Green)
            {
                value = (UInt16)(value | (extend.GLowAshPitsImprove << 12));
                if (extend.GEnableOpenInspection)
                {
                    value |= 0x20;
                }
                value = (UInt16)(value | (extend.GDimInterval << 3));
                value |= extend.GDimCompensation;
            }
            else if (colorType == ColorType.Blue)
            {
                value = (UInt16)(value | (extend.BLowAshPitsImprove << 12));
                if (extend.BEnableOpenInspection)
                {
                    value |= 0x20;
                }
                value = (UInt16)(value | (extend.BDimInterval << 3));
                value |= extend.BDimCompensation;
            }
            return value;
        }
    }
}
