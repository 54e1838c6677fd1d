/*
 * Packs and unpacks two register sets for this chip, using the shared Chip9373ExtendPropety
 * instance and the inherited scan and gain settings. In the first set, each little-endian color
 * word holds the scan type minus one in bits 10-14, a rate in bits 8-9, an inverted cross flag in
 * bit 0, per-color compensation bits in bits 6, 7 and 15, and a 5-bit gain in bits 1-5. ToBytes
 * fills only the gain bits, while GetMask builds the other fields from the current settings. The
 * second set, decoded by FromBytesSecondReg and built by GetMaskSecondReg, carries gray depth, a
 * clock flag and four per-color fields. Both decoders write into _chip9373Extend, so they change
 * whatever object it references.
 */
using System;
using Nova.IO;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMY9373RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// The object that every encoder reads and both decoders write. The Chip9373Extend setter
        /// copies into it, but the full constructor replaces it with the caller's own object.
        /// </summary>
        private Chip9373ExtendPropety _chip9373Extend;
        public bool _isStarSwipPoint;

        public Chip9373ExtendPropety Chip9373Extend
        {
            get { return _chip9373Extend; }
            set
            {
                // Copies rather than assigns, so the held instance stays the same and later
                // changes to the caller's object do not reach this config.
                value.CopyTo(_chip9373Extend);
            }
        }

        public bool IsStarSwipPoint
        {
            get { return _isStarSwipPoint; }
            set { _isStarSwipPoint = value; }
        }

        /// <summary>
        /// Selects which color's fields GetDataFromExtend and GetSecondDataFromExtend pack; VRed is
        /// also the fallback branch for any other value.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        public ChipMY9373RegistorConfig() : base()
        {
            _chip9373Extend = new Chip9373ExtendPropety();
            _isStarSwipPoint = false;
            // No encoder in this class writes a threshold field, and the second register set is
            // switched on.
            _isUseThreshold = false;
            _isUseSecondRegistor = true;
        }

        public ChipMY9373RegistorConfig(ScanType scanType, bool isStarSwipPoint, int partNumPerRef, bool isClearGhost, Chip9373ExtendPropety extendPropety) : base(scanType, partNumPerRef, isClearGhost)
        {
            _chip9373Extend = new Chip9373ExtendPropety();
            // Both of these first assignments are overwritten below. _isStarSwipPoint takes the
            // argument, and _chip9373Extend becomes extendPropety itself, stored by reference, so
            // the caller and this config share one object. Unlike the parameterless constructor,
            // this one does not set _isUseThreshold.
            _isStarSwipPoint = false;
            _isUseSecondRegistor = true;
            PartNumPerRef = partNumPerRef;
            _isClearGhost = isClearGhost;
            _isStarSwipPoint = isStarSwipPoint;
            ee = scanType;
            _isSupportGhostClear = true;
            _chip9373Extend = extendPropety;
        }

        public override bool FromBytes(byte[] data)
        {
            if (null==data||data.Length!=DATA_LEN)
            {
                return false;
            }
            int temp = data[0];
            if (!ChipTypeHelper.IsDefined(temp))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(temp.ToString())!=_configChipType)
            {
                return false;
            }

            ushort tempR = 0;
            ushort tempG = 0;
            ushort tempB = 0;
            ushort tempVR = 0;

            tempR = (ushort)((data[4] << 8) + data[3]);
            tempG = (ushort)((data[6] << 8) + data[5]);
            tempB = (ushort)((data[8] << 8) + data[7]);
            tempVR = (ushort)((data[10] << 8) + data[9]);

            int charge = 0;

            // Bits 10-14 hold the scan type minus one, so a charge of 7 maps to the ScanType whose
            // value is 8. If that value is undefined, the method returns false before any field
            // has been changed.
            charge = ((tempR >> 10) & 0x1f);
            if (!Enum.IsDefined(typeof(ScanType),charge+1))
            {
                return false;
            }

            ee = (ScanType)Enum.Parse(typeof(ScanType), (charge + 1).ToString());

            // GetDataFromExtend fills these bits from PartNumPerRef, not from MutiRate.
            MutiRate = (byte)((tempR >> 8) & 0x03);

            // Bit 0 is inverted: a 0 bit means CrossEn is true. This matches GetDataFromExtend,
            // which sets the bit only when CrossEn is false.
            _chip9373Extend.CrossEn = (0 == ((byte)tempR & 0x01)) ? true : false;
            _chip9373Extend.RCurrentCompensationFirst = (byte)(((byte)(tempR >> 7)) & 0x01);
            _chip9373Extend.RCurrentCompensationSec = (byte)(((byte)(tempR >> 6)) & 0x01);
            _chip9373Extend.GCurrentCompensationFirst = (byte)(((byte)(tempG >> 7)) & 0x01);
            _chip9373Extend.GCurrentCompensationSec = (byte)(((byte)(tempG >> 6)) & 0x01);
            _chip9373Extend.BCurrentCompensationFirst = (byte)(((byte)(tempB >> 7)) & 0x01);
            _chip9373Extend.BCurrentCompensationSec = (byte)(((byte)(tempB >> 6)) & 0x01);
            _chip9373Extend.VRCurrentCompensationFirst = (byte)(((byte)(tempVR >> 7)) & 0x01);
            _chip9373Extend.VRCurrentCompensationSec = (byte)(((byte)(tempVR >> 6)) & 0x01);

            // Only red, green and blue carry a bit-15 flag; bit 15 of the VRed word is ignored.
            _chip9373Extend.RCurrentCompensationFo = (byte)(((ushort)(tempR >> 15)) & 0x01);
            _chip9373Extend.GCurrentCompensationFo = (byte)(((ushort)(tempG >> 15)) & 0x01);
            _chip9373Extend.BCurrentCompensationFo = (byte)(((ushort)(tempB >> 15)) & 0x01);

            // The gain sits in bits 1-5 and is scaled by eight, so a field value of 25 reads back
            // as a gain of 200.
            byte r_gain = (byte)((tempR & 0x3e) >> 1);
            byte g_gain = (byte)((tempG & 0x3e) >> 1);
            byte b_gain = (byte)((tempB & 0x3e) >> 1);
            byte v_gain = (byte)((tempVR & 0x3e) >> 1);

            RedGain = (byte)(r_gain << 3);
            GreenGain = (byte)(g_gain << 3);
            BlueGain = (byte)(b_gain << 3);
            VRedGain = (byte)(v_gain << 3);

            return true;
        }

        public override bool FromBytesSecondReg(byte[] data)
        {
            // Runs the same chip-type checks as FromBytes, but requires the second-register length
            // DATA_LEN_SECOND_REG.
            if (null == data || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }
            int temp = data[0];
            if (!ChipTypeHelper.IsDefined(temp))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(temp.ToString()) != _configChipType)
            {
                return false;
            }

            ushort tempR = 0;
            ushort tempG = 0;
            ushort tempB = 0;
            ushort tempVR = 0;

            tempR = (ushort)((data[4] << 8) + data[3]);
            tempG = (ushort)((data[6] << 8) + data[5]);
            tempB = (ushort)((data[8] << 8) + data[7]);
            tempVR = (ushort)((data[10] << 8) + data[9]);

            // Gray depth (bits 6-7) and the clock flag (bit 3) are read from the red word only,
            // although GetSecondDataFromExtend writes them into all four words.
            _chip9373Extend.GclkMutiRate = (1 == ((byte)(tempR >> 3) & 0x01)) ? true : false;
            _chip9373Extend.GrayDepth = (byte)((tempR >> 6) & 0x03);

            // In each color word, the third compensation sits in bits 0-1, the vanishing rating in
            // bits 4-5, the first-scan compensation in bits 8-11 and the low-gray value in bits
            // 12-15.
            _chip9373Extend.RCurrentCompensationThird = (byte)(tempR & 0x03);
            _chip9373Extend.RedVanishingRating = (byte)((tempR >> 4) & 0x03);
            _chip9373Extend.RFirstScancompensation = (byte)((tempR >> 8) & 0x0f);
            _chip9373Extend.RLowGrayValue = (byte)((tempR >> 12) & 0x0f);

            _chip9373Extend.GCurrentCompensationThird = (byte)(tempG & 0x03);
            _chip9373Extend.GreenVanishingRating = (byte)((tempG >> 4) & 0x03);
            _chip9373Extend.GFirstScancompensation = (byte)((tempG >> 8) & 0x0f);
            _chip9373Extend.GLowGrayValue = (byte)((tempG >> 12) & 0x0f);


            _chip9373Extend.BCurrentCompensationThird = (byte)(tempB & 0x03);
            _chip9373Extend.BlueVanishingRating = (byte)((tempB >> 4) & 0x03);
            _chip9373Extend.BFirstScancompensation = (byte)((tempB >> 8) & 0x0f);
            _chip9373Extend.BLowGrayValue = (byte)((tempB >> 12) & 0x0f);

            _chip9373Extend.VRCurrentCompensationThird = (byte)(tempVR & 0x03);
            _chip9373Extend.VRedVanishingRating = (byte)((tempVR >> 4) & 0x03);
            _chip9373Extend.VRFirstScancompensation = (byte)((tempVR >> 8) & 0x0f);
            _chip9373Extend.VRLowGrayValue = (byte)((tempVR >> 12) & 0x0f);
            return true;
        }

        private ushort GetDataFromExtend(Chip9373ExtendPropety extend, ColorType colorType)
        {
            ushort data = 0;

            // Mirrors the decoding in FromBytes. GetMask rejects scan types above 32, so the value
            // minus one fits the five bits 10-14.
            data = (ushort)((((ushort)ee) - 1) << 10);
            // Example: ee with value 16, PartNumPerRef 2, CrossEn true and red Sec 1, First 0, Fo
            // 1. This gives 15 << 10 = 0x3C00, then 0x3D00 with rate 1, 0x3D40 with Sec, and
            // 0xBD40 with Fo.
            int mutiRate = PartNumToMutiRate(PartNumPerRef);
            data |= (ushort)((byte)(mutiRate & 0x03) << 8);
            if (!extend.CrossEn)
            {
                data |= 0x01;
            }

            if (ColorType.Red == colorType)
            {
                data |= (ushort)((extend.RCurrentCompensationSec & 0x01) << 6);
                data |= (ushort)((extend.RCurrentCompensationFirst & 0x01) << 7);
                data |= (ushort)((extend.RCurrentCompensationFo & 0x01) << 15);
            }
            else if (ColorType.Green == colorType)
            {
                data |= (ushort)((extend.GCurrentCompensationSec & 0x01) << 6);
                data |= (ushort)((extend.GCurrentCompensationFirst & 0x01) << 7);
                data |= (ushort)((extend.GCurrentCompensationFo & 0x01) << 15);
            }
            else if (ColorType.Blue == colorType)
            {
                data |= (ushort)((extend.BCurrentCompensationSec & 0x01) << 6);
                data |= (ushort)((extend.BCurrentCompensationFirst & 0x01) << 7);
                data |= (ushort)((extend.BCurrentCompensationFo & 0x01) << 15);
            }
            else
            {
                // VRed has no bit-15 flag, so only bits 6 and 7 are added here.
                data |= (ushort)((extend.VRCurrentCompensationSec & 0x01) << 6);
                data |= (ushort)((extend.VRCurrentCompensationFirst & 0x01) << 7);
            }

            return data;
        }

        public override bool GetMask(out byte[] data)
        {
            data = null;
            // Leaves data null and returns false when the scan type is Other or above 32, since
            // such values cannot be encoded in bits 10-14.
            if (ScanType.Other == ee)
            {
                return false;
            }
            if ((int)ee > 32)
            {
                return false;
            }

            ushort temp = 0;
            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            data[1] = 0xc1;
            data[2] = 0xff;

            // These words carry the scan, rate, cross and compensation fields but never the gain
            // bits 1-5, which ToBytes supplies.
            temp = GetDataFromExtend(_chip9373Extend, ColorType.Red);
            data[3] = (byte)(temp & 0xff);
            data[4] = (byte)((temp >> 8) & 0xff);
            temp = GetDataFromExtend(_chip9373Extend, ColorType.Green);
            data[5] = (byte)(temp & 0xff);
            data[6] = (byte)((temp >> 8) & 0xff);
            temp = GetDataFromExtend(_chip9373Extend, ColorType.Blue);
            data[7] = (byte)(temp & 0xff);
            data[8] = (byte)((temp >> 8) & 0xff);
            temp = GetDataFromExtend(_chip9373Extend, ColorType.VRed);
            // The VRed word's low byte is fixed at 0; only its high byte, holding the scan and
            // rate fields, is written.
            data[9] = (byte)(0x0);
            data[10] = (byte)((temp >> 8) & 0xff);
            return true;
        }

        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Unlike GetMask, this method has no scan-type check and always returns true.
            data = null;
            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            ushort temp = 0;
            temp = GetSecondDataFromExtend(_chip9373Extend, ColorType.Red);
            data[3] = (byte)(temp & 0xff);
            data[4] = (byte)((temp >> 8) & 0xff);
            temp = GetSecondDataFromExtend(_chip9373Extend, ColorType.Green);
            data[5] = (byte)(temp & 0xff);
            data[6] = (byte)((temp >> 8) & 0xff);
            temp = GetSecondDataFromExtend(_chip9373Extend, ColorType.Blue);
            data[7] = (byte)(temp & 0xff);
            data[8] = (byte)((temp >> 8) & 0xff);
            temp = GetSecondDataFromExtend(_chip9373Extend, ColorType.VRed);
            data[9] = (byte)(0x0);
            data[10] = (byte)((temp >> 8) & 0xff);
            return true;
        }

        private ushort GetSecondDataFromExtend(Chip9373ExtendPropety extend, ColorType colorType)
        {
            ushort data = 0;

            // Gray depth (bits 6-7) and the clock flag (bit 3) go into every color word. Example:
            // GrayDepth 2, GclkMutiRate true, red third 1, vanishing 3, first-scan 5 and low-gray
            // 10 give 0x80 | 0x08 | 0x01 | 0x30 | 0x500 | 0xA000 = 0xA5B9.
            data = (ushort)((byte)(extend.GrayDepth & 0x03) << 6);
            if (extend.GclkMutiRate)
            {
                data |= 0x08;
            }

            if (ColorType.Red == colorType)
            {
                data |= (ushort)(extend.RCurrentCompensationThird & 0x07);
                data |= (ushort)((extend.RedVanishingRating & 0x03) << 4);
                data |= (ushort)((extend.RFirstScancompensation & 0x0f) << 8);
                data |= (ushort)((extend.RLowGrayValue & 0x0f) << 12);
            }
            else if (ColorType.Green == colorType)
            {
                data |= (ushort)(extend.GCurrentCompensationThird & 0x07);
                data |= (ushort)((extend.GreenVanishingRating & 0x03) << 4);
                data |= (ushort)((extend.GFirstScancompensation & 0x0f) << 8);
                data |= (ushort)((extend.GLowGrayValue & 0x0f) << 12);

            }
            else if (ColorType.Blue == colorType)
            {
                data |= (ushort)(extend.BCurrentCompensationThird & 0x07);
                data |= (ushort)((extend.BlueVanishingRating & 0x03) << 4);
                data |= (ushort)((extend.BFirstScancompensation & 0x0f) << 8);
                data |= (ushort)((extend.BLowGrayValue & 0x0f) << 12);
            }
            else
            {
                data |= (ushort)(extend.VRCurrentCompensationThird & 0x07);
                data |= (ushort)((extend.VRedVanishingRating & 0x03) << 4);
                data |= (ushort)((extend.VRFirstScancompensation & 0x0f) << 8);
                data |= (ushort)((extend.VRLowGrayValue & 0x0f) << 12);
            }

            return data;
        }

        private int MutiRateToPartNum(byte mutiRate)
        {
            // Reverses PartNumToMutiRate for rates 0-3; for example, rate 2 gives 3 parts.
            return mutiRate + 1;
        }

        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Clamps the part count into a 2-bit rate: 1 or less gives 0, 2-4 give 1-3, and
            // anything above 4 gives 3, so 7 gives 3.
            if (partNumPerRef <= 1)
            {
                return 0;
            }

            if (partNumPerRef > 4)
            {
                return 3;
            }

            return (byte)(partNumPerRef - 1);
        }

        public override void SetConfigChipType()
        {
            // Byte 0 of every buffer carries this combined value, and both decoders accept only a
            // byte that parses back to it.
            _configChipType = (ChipType.Chip_GW6202B | ChipType.Chip_MBI5037);
        }

        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x3e;
            data[2] = 0x00;

            ushort value = 0;
            // Gains are cut to five bits by dropping the low three. RedGain 200 becomes 25,
            // written as 0x32 in bits 1-5, and FromBytes turns it back into 200.
            byte r_gain = (byte)(RedGain >> 3);
            byte g_gain = (byte)(GreenGain >> 3);
            byte b_gain = (byte)(BlueGain >> 3);
            byte v_gain = (byte)(VRedGain >> 3);


            // Only the low byte of each word is ever set, so bytes 4, 6, 8 and 10 come out as 0.
            value = (ushort)((byte)(r_gain << 1) & 0x3e);
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);
            // Masking with 0xffc1 keeps any bits outside 1-5 from the previous word; these are all
            // zero, because the first word holds only its gain.
            value = (ushort)(((byte)(g_gain << 1) & 0x3e) | ((ushort)(value) & 0xffc1));
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);
            value = (ushort)(((byte)(b_gain << 1) & 0x3e) | ((ushort)(value) & 0xffc1));
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);
            value = (ushort)(((byte)(v_gain << 1) & 0x3e) | ((ushort)(value) & 0xffc1));
            // Byte 9 is fixed at 0, matching GetMask and GetMaskSecondReg.
            data[9] = (byte)0x00;
            data[10] = (byte)(value >> 8);
            return data;
        }

        public override byte[] ToBytesSecondReg()
        {
            return null;
        }
    }
}
