/*
 * Encodes and decodes the MBI5053 register image in the same shape as the MBI5052: byte 0 holds
 * the configured chip type, bytes 1–2 a fixed pair, and bytes 3–10 four little-endian words for
 * red, green, blue and VRed. Here the scan field is five bits wide (bits 8–12), which admits
 * ScanType values 1 through 32. ToBytes writes gains into the low six bits under shared scan,
 * MutiRate and ghost-clear bits; GetMask writes only those shared bits, and FromBytes reverses the
 * packing. PartNumPerRef and the private MutiRate keep the part count and its 2-bit code in step.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5053RegistorConfig : ChipRegistorConfigBase
    {
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }
        /// <summary>
        /// Recomputes _mutiRate on every set, but the part count itself is stored unrounded, so 3
        /// stays 3 here although it encodes as code 0x3.
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set { _partNumPerRef = value;
            _mutiRate = PartNumToMutiRate(this._partNumPerRef);
            }
        }
        /// <summary>
        /// Private setter used by FromBytes; it rounds _partNumPerRef to 1, 2 or 4 from the decoded
        /// code.
        /// </summary>
        private byte MutiRate
        {
            get { return _mutiRate; }
            set {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// 255 is the not-yet-set marker that GetMask rejects.
        /// </summary>
        private ScanType _scanType = (ScanType)255;
        private int _partNumPerRef = 0;
        private byte _mutiRate = 0;
        /// <summary>
        /// Assigns PartNumPerRef through its setter so the MutiRate code is ready before ToBytes or
        /// GetMask runs.
        /// </summary>
        public ChipMBI5053RegistorConfig(ScanType scanType,int partNumPerRef, bool isClearGhost)
            : base()
        {
            _isUseThreshold = false;
            PartNumPerRef = partNumPerRef;
            this._isClearGhost = isClearGhost;
            this._scanType = scanType;
            this._isSupportGhostClear = true;
        }

        /// <summary>
        /// The scan type stays 255 until assigned, so GetMask fails on an instance built this way.
        /// </summary>
        public ChipMBI5053RegistorConfig() : base()
        {
            _isUseThreshold = false;
            this._isSupportGhostClear = true;
        }

        /// <summary>
        /// Codes: 1 or less gives 0, 2 gives 0x2, and anything above 2 gives 0x3. Code 1 is never
        /// produced.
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
                mutiByte = 0x2;
            }
            else
            {
                mutiByte = 0x3;
            }
            return mutiByte;
        }

        /// <summary>
        /// Unknown codes, including 1, decode to 4, the same as 0x3.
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
        /// Example with ScanType 32, MutiRate 0, ghost off and all gains 252: 31 &lt;&lt; 8 =
        /// 0x1F00 and the gain field is 63 = 0x3F, so each word is 0x1F3F, stored low byte first.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            data[1] = 0x3F;
            data[2] = 0x00;

            UInt16 regValue = 0;
            // Masking with 0x1F keeps five bits, so bits 13–14 stay clear and bit 15 stays free
            // for ghost clear. An unset 255 is not rejected and encodes as 254 & 0x1F = 0x1E.
            int tempScanType = ((int)_scanType - 1) & 0x1f;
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
            byte rTemp = (byte)(RedGain >> 2);
            byte gTemp = (byte)(GreenGain >> 2);
            byte bTemp = (byte)(BlueGain >> 2);
            byte virailTemp = (byte)(VRedGain >> 2);

            // Each channel word keeps the upper fields and swaps in its own six-bit gain, losing
            // the two lowest gain bits.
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
        /// Nothing is assigned until the length, chip-type and scan-type checks have passed, so a
        /// rejected image leaves every field as it was.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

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

            int dTemp = 0;
            // The scan field is read from the red word with the same five-bit width that ToBytes
            // writes, then shifted back up by one to match ScanType.
            dTemp = (r >> 8) & 0x1f;
            if (!Enum.IsDefined(typeof(ScanType), dTemp + 1))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (dTemp + 1).ToString());

            // Assigning through the property updates PartNumPerRef too.
            this.MutiRate = (byte)((r >> 6) & 0x3);
            byte isClearGhostTemp = (byte)((r >> 15) & 0x1);
            if (isClearGhostTemp == 0x1)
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
            // Gains decode as six-bit values times four, so at most 252.
            this.RedGain = (byte)(rBrightnessTemp << 2);
            this.GreenGain = (byte)(gBrightnessTemp << 2);
            this.BlueGain = (byte)(bBrightnessTemp << 2);
            this.VRedGain = (byte)(vrBrightnessTemp << 2);
             
            return true;
        }

        /// <summary>
        /// The five-bit field limits ScanType to 32; on false, data is null. The mask word carries
        /// only scan, MutiRate and ghost bits and is repeated for all four channels.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if ((int)_scanType == 255) return false;
            if ((int)_scanType > 32) return false;

            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            // Read little-endian, this pair is 0xFFC0, the complement of the 0x003F that ToBytes
            // writes.
            data[1] = 0xC0;
            data[2] = 0xFF;

            UInt16 maskTemp = 0;
            UInt16 scanTypeTemp = (UInt16)((UInt16)((int)_scanType - 1) & 0x1f);
            maskTemp = (UInt16)(scanTypeTemp << 8);
            maskTemp = (UInt16)(maskTemp | (_mutiRate << 6));
            if (this._isClearGhost)
            {
                maskTemp |= 0x8000;
            }
            else
            {
                maskTemp &= 0x7FFF;
            }

            data[3] = (byte)(maskTemp & 0xff);
            data[4] = (byte)((maskTemp >> 8) & 0xff);
            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        /// <summary>
        /// This chip has no threshold data; callers get null and false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_MBI5053;
        }
    }
}
