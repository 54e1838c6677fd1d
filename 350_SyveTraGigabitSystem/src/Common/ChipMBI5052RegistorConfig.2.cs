/*
 * Packs and unpacks the MBI5052 register image: DATA_LEN bytes with the configured chip type in
 * byte 0, a fixed pair in bytes 1–2, and four little-endian 16-bit words for red, green, blue and
 * VRed in bytes 3–10. ToBytes puts each channel's gain in the low six bits of its word and the
 * shared scan-type, MutiRate and ghost-clear fields above them. GetMask emits only those shared
 * upper fields, and FromBytes decodes a received image back into them. PartNumPerRef and MutiRate
 * keep _partNumPerRef and _mutiRate in step, so whichever was set last decides both.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5052RegistorConfig : ChipRegistorConfigBase
    {
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }
        /// <summary>
        /// Setting this also recomputes _mutiRate through PartNumToMutiRate, but the part count is
        /// stored as given: setting 3 reads back 3 while the register carries code 0x3, which
        /// FromBytes later turns into 4.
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
        /// 255 marks the scan type as unset; GetMask refuses to build a mask while it holds this
        /// value.
        /// </summary>
        protected ScanType _scanType = (ScanType)255;
        private int _partNumPerRef = 0;
        /// <summary>
        /// Setting MutiRate rewrites _partNumPerRef through MutiRateToPartNum, and FromBytes
        /// assigns through this setter, so a decoded register also updates PartNumPerRef.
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
        protected byte _mutiRate = 0;
        /// <summary>
        /// Uses the PartNumPerRef setter rather than the field so that _mutiRate is derived before
        /// any encoding.
        /// </summary>
        public ChipMBI5052RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
            : base()
        {
            _isUseThreshold = false;
            PartNumPerRef = partNumPerRef;
            this._isClearGhost = isClearGhost;
            this._scanType = scanType;

            this._isSupportGhostClear = true;
        }

        /// <summary>
        /// Leaves the scan type at 255, so GetMask returns false until ScanType is assigned or
        /// FromBytes succeeds.
        /// </summary>
        public ChipMBI5052RegistorConfig() : base()
        {
            _isUseThreshold = false;
            this._isSupportGhostClear = true;
        }

        /// <summary>
        /// Maps a part count to the 2-bit MutiRate code: 1 or less (including 0 and negatives)
        /// gives 0, 2 gives 0x2, and anything larger gives 0x3. Code 1 is never produced.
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
                mutiByte = (byte)0x2;
            }
            else
            {
                mutiByte = (byte)0x3;
            }
            return mutiByte;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate: 0 gives 1, 0x2 gives 2 and 0x3 gives 4. Any other code,
        /// including 1, also gives 4.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int parNum = 1;
            switch (mutiRate)
            {
                case 0: parNum = 1; break;
                case 0x2: parNum = 2; break;
                case 0x3: parNum = 4; break;
                default: parNum = 4; break;
            }
            return parNum;
        }

        /// <summary>
        /// Word layout per channel: bits 8–11 hold ScanType minus 1, bits 6–7 MutiRate, bit 15
        /// ghost clear, and bits 0–5 the gain shifted right by two. Example: scan 8, MutiRate 0x2,
        /// ghost on and RedGain 200 give 0x0700 | 0x80 | 0x8000 | 50 = 0x87B2, stored as 0xB2,
        /// 0x87.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            // Read little-endian, bytes 1–2 give 0x003F, the six gain bits this method fills;
            // GetMask writes the complementary 0xFFC0.
            data[1] = (byte)0x3F;
            data[2] = (byte)0x00;

            UInt16 regValue = 0;
            // The unset value 255 is not rejected here and encodes as 254 & 0xF = 0xE.
            int tempScanType = ((int)_scanType - 1) & 0xf;
            regValue = (UInt16)(tempScanType << 8);
            regValue = (UInt16)(regValue | (_mutiRate << 6));
            if (this._isClearGhost)
            {
                regValue |= 0x8000;
            }
            else
            {
                regValue &= 0x7FFF;
            }
            // Dropping the two low gain bits stores gains in steps of four: 201 becomes 50, which
            // decodes back as 200.
            byte rTemp = (byte)((byte)(RedGain >> 2));
            byte gTemp = (byte)((byte)(GreenGain >> 2));
            byte bTemp = (byte)((byte)(BlueGain >> 2));
            byte virailTemp = (byte)((byte)(VRedGain >> 2));

            // Masking with 0xFFC0 keeps the shared upper fields and replaces only the low six
            // bits, so the four words differ only in their gain.
            regValue = (UInt16)((regValue & (0xFFC0)) | (rTemp & 0x3F));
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

            return data;
        }

        /// <summary>
        /// All checks run before any field is written, so a false return leaves the object
        /// unchanged. Scan type, MutiRate and ghost clear come from the red word only; the other
        /// words contribute just their gains.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN) 
            {
                return false;
            }

            int chipTypePos = data[0];
            // Byte 0 must name the same chip type this instance was configured with, so an image
            // for another chip is rejected.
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
               
            int dTemp = 0;
            dTemp = (r >> 8) & 0xf;
            // The field stores ScanType minus one, so a field of 7 needs a defined ScanType of 8,
            // or the whole decode fails.
            if (!Enum.IsDefined(typeof(ScanType), dTemp + 1))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (dTemp + 1).ToString());

            // Assigned through the property so that _partNumPerRef is recomputed; for example,
            // bits 0x3 yield 4.
            this.MutiRate = (byte)((r >> 6) & 0x3);
            byte isClearGhostTemp = (byte)((r >> 15) & 0x1);
            if (isClearGhostTemp == (byte)0x1)
            {
                this._isClearGhost = true;
            }
            else
            {
                this._isClearGhost = false;
            }

            byte rBrightnessTemp = (byte)(r & 0x3f);
            byte gBrightnessTemp = (byte)(g & 0x3f);
            byte bBrightnessTemp = (byte)(b & 0x3f);
            byte vrBrightnessTemp = (byte)(vr & 0x3f);
            // Gains come back as multiples of four, which reverses the >> 2 in ToBytes.
            this.RedGain = (byte)(rBrightnessTemp << 2);
            this.GreenGain = (byte)(gBrightnessTemp << 2);
            this.BlueGain = (byte)(bBrightnessTemp << 2);
            this.VRedGain = (byte)(vrBrightnessTemp << 2);
            return true;
        }

        /// <summary>
        /// Builds only the upper-field image. The 4-bit scan field holds ScanType 1 through 16, so
        /// larger values and the unset 255 return false with data null. The one mask word is copied
        /// into all four channel slots.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if ((int)_scanType == 255) return false;
            if ((int)_scanType > 16) return false;         //scan16

            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            data[1] = (byte)0xC0;
            data[2] = (byte)0xFF;

            UInt16 maskTemp = 0;
            UInt16 scanTypeTemp = (UInt16)((UInt16)((int)_scanType - 1) & 0xf);
            maskTemp = (UInt16)(scanTypeTemp << 8);
            maskTemp = (UInt16)((UInt16)(maskTemp) | (_mutiRate << 6));
            if (this._isClearGhost)
            {
                maskTemp |= (UInt16)0x8000;
            }
            else
            {
                maskTemp &= (UInt16)0x7FFF;
            }

            data[3] = (byte)(maskTemp & 0xff);
            data[4] = (byte)((maskTemp >> 8) & 0xff);
            data[5] = (byte)data[3];
            data[6] = (byte)data[4];
            data[7] = (byte)data[3];
            data[8] = (byte)data[4];
            data[9] = (byte)data[3];
            data[10] = (byte)data[4];
            return true;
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
            this._configChipType = ChipType.Chip_MBI5052;
        }

        /// <summary>
        /// The current gain register is the same image that ToBytes produces.
        /// </summary>
        public override byte[] GetCurrentGainReg()
        {
            return this.ToBytes();
        }
    }
}
