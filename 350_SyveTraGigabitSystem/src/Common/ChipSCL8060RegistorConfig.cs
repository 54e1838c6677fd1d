/*
 * Encodes and decodes the 17-byte extended configuration frame of a Chip_SCL8060, whose register
 * data begins at byte 9. Bytes 0–2 carry the chip type and a fixed pair, and bytes 3–8 carry a
 * further fixed command group. Bytes 9–16 hold four little-endian registers: scan, rising time and
 * red gain in the first; threshold grade and green gain in the second; current range and blue gain
 * in the third; and the first's high byte with the VRed gain in the fourth. GetMask reuses ToBytes
 * and replaces only the header bytes. This chip uses a threshold with two grades, and
 * GetThresholdByte returns a 9-byte frame.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSCL8060RegistorConfig : ChipRegistorConfigBase
    {
        public ScanType ScanType
        {
            get
            {
                return this._scanType;
            }
            set
            {
                this._scanType = value;
            }
        }

        public ChipCfgCurrentRisingTime CurrentRisingTime
        {
            get
            {
                return this._curRisingTime;
            }
            set { this._curRisingTime = value; }
        }

        public ChipCfgCurrentRange CurrentRange
        {
            get
            {
                return this._curRange;
            }
            set
            {
                this._curRange = value;
            }
        }

        /// <summary>
        /// Current range, encoded as bit 13 of the third register.
        /// </summary>
        private ChipCfgCurrentRange _curRange;

        /// <summary>
        /// Stays Unknown under the default constructor, so GetMask fails until a scan type is set.
        /// </summary>
        private ScanType _scanType = ScanType.Unknown;
        /// <summary>
        /// Rising-time choice encoded in bits 14–15 of the first register; the default
        /// CurrentRising2 is code 1.
        /// </summary>
        private ChipCfgCurrentRisingTime _curRisingTime = ChipCfgCurrentRisingTime.CurrentRising2;

        /// <summary>
        /// Sets the frame length to 17 bytes with register data from index 9 and marks the extended
        /// command form; these values must agree with the indices that ToBytes and FromBytes use.
        /// It also enables the threshold with two grades.
        /// </summary>
        public ChipSCL8060RegistorConfig(ScanType scanType, ChipCfgCurrentRisingTime curRisingTime, ChipCfgCurrentRange curRange)
        {
            this._isUseThreshold = true;
            this._scanType = scanType;
            this._curRisingTime = curRisingTime;
            this._curRange = curRange;
            this._thresholdGradeCount = 2;
            this._isExtendCfgCmd = true;

            this.DATA_LEN = 17;
            this._configDataStartIndex = 9;
        }

        /// <summary>
        /// Uses the same frame size, start index and threshold settings as the other constructor,
        /// leaving the scan type Unknown and the current range at its enum default.
        /// </summary>
        public ChipSCL8060RegistorConfig()
        {
            #region
            this._isUseThreshold = true;
            this._thresholdGradeCount = 2;
            this._isExtendCfgCmd = true;
            this.DATA_LEN = 17;
            this._configDataStartIndex = 9;
            #endregion
        }

        public override byte[] ToBytes()
        {
            byte[] bytes = new byte[DATA_LEN];
            //加锁
            bytes[0] = (byte)(this._configChipType);
            bytes[1] = 0xFC; //unlcok
            bytes[2] = 0x00; //no check

            //第一条延伸指令
            //解锁
            bytes[3] = 0xfc;
            bytes[4] = 0xc0;
            //no check
            bytes[5] = 0xfc;
            bytes[6] = 0x00;

            // Bytes 7–8 repeat bytes 1–2.
            bytes[7] = bytes[1];
            bytes[8] = bytes[2];

            ushort mask = 0x0000;

            // Subtraction binds tighter than &, so this is (scan value − 1) & 7; for example, a
            // scan value of 8 gives 7.
            int scanLine = (int)this._scanType - 1 & 0x07;
            byte rGain = (byte)(this.RedGain >> 2);//截取高位
            byte gGain = (byte)(this.GreenGain >> 2);
            byte bGain = (byte)(this.BlueGain >> 2);
            byte v = (byte)(this.VRedGain >> 2);

            #region Chip Config Reg1

            // The scan code occupies bits 8–10.
            mask = (ushort)(scanLine << 8);

            //FOWARD
            int FWD = 4;
            // 4 << 11 sets bit 13 (0x2000) of the first register.
            mask = (ushort)(mask | (FWD << 11));
            //bit 14-15
            int tCRT = 0;
            // The rising time picks a 2-bit code for bits 14–15, and an unlisted value leaves 0,
            // the same code as CurrentRising1.
            switch (this._curRisingTime)
            {
                case ChipCfgCurrentRisingTime.CurrentRising1:
                    tCRT = 0;
                    break;
                case ChipCfgCurrentRisingTime.CurrentRising2:
                    tCRT = 1;
                    break;
                case ChipCfgCurrentRisingTime.CurrentRising3:
                    tCRT = 2;
                    break;
                case ChipCfgCurrentRisingTime.CurrentRising4:
                    tCRT = 3;
                    break;
                default:
                    break;
            }

            mask = (ushort)((tCRT << 14) | mask);
            // The gain's top six bits go to bits 2–7; scan value 8, CurrentRising2 and RedGain 200
            // give 0x0700 | 0x2000 | 0x4000 | 0xC8 = 0x67C8, stored as C8 then 67.
            mask = (ushort)(((rGain & 0x3F) << 2) | mask);

            bytes[9] = (byte)(mask);
            bytes[10] = (byte)(mask >> 8);
            #endregion

            #region Chip Config Reg2

            // The second register starts from zero rather than reusing the first, so it holds only
            // its own fields.
            mask = 0x0000;
            //bit 10-11
            FWD = 12;
            // 12 << 8 sets bits 10–11 (0x0C00).
            mask = (ushort)(FWD << 8);

            // The threshold grade held by the base class goes to bits 14–15, and an unlisted grade
            // encodes as 0, like Grade1.
            int tThreshold = 0;
            //bit 14,15
            switch (this._threshold)
            {
                case ThresholdType.Grade1:
                    tThreshold = 0;
                    break;
                case ThresholdType.Grade2:
                    tThreshold = 1;
                    break;
                case ThresholdType.Grade3:
                    tThreshold = 2;
                    break;
                case ThresholdType.Grade4:
                    tThreshold = 3;
                    break;
                default:
                    break;
            }
            mask = (ushort)((tThreshold << 14) | mask);
            mask = (ushort)(((gGain & 0x3F) << 2) | mask);
            bytes[11] = (byte)(mask);
            bytes[12] = (byte)(mask >> 8);
            #endregion

            #region Chip Config Reg3

            mask = 0x0000;
            FWD = 16;
            // 16 << 8 sets bit 12 (0x1000).
            mask = (ushort)(FWD << 8);

            //bit 14, 15
            FWD = 2;
            // 2 << 14 sets bit 15 (0x8000), and bit 13 below holds the current range.
            mask = (ushort)((FWD << 14) | mask);
            int tCurRange = 0;
            // CurrentRange2 sets bit 13, while CurrentRange1 or an unlisted value leaves it clear.
            switch (this._curRange)
            {
                case ChipCfgCurrentRange.CurrentRange1:
                    tCurRange = 0;
                    break;
                case ChipCfgCurrentRange.CurrentRange2:
                    tCurRange = 1;
                    break;
                default:
                    break;
            }
            mask = (ushort)((tCurRange << 13) | mask);
            mask = (ushort)(((bGain & 0x3F) << 2) | mask);

            bytes[13] = (byte)(mask);
            bytes[14] = (byte)(mask >> 8);

            // Bytes 15-16 repeat Reg1 with the VRed gain in bits 2-7, and FromBytes decodes them
            // as the fourth register.
            bytes[15] = (byte)((bytes[9] & 0x03) | ((v & 0x3F) << 2));
            bytes[16] = bytes[10];
            #endregion


            return bytes;
        }

        public override bool FromBytes(byte[] data)
        {
            #region 
            // All validation comes before any field is written, so a false result leaves the
            // object unchanged.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int tChipType = data[0];

            if (!ChipTypeHelper.IsDefined(tChipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(tChipType.ToString()) != this._configChipType)
            {
                return false;
            }
            #endregion

            ushort reg1 = 0;
            ushort reg2 = 0;
            ushort reg3 = 0;
            ushort reg4 = 0;
            // Registers are read little-endian from bytes 9–16; bytes 1–8 and the fixed bits that
            // ToBytes sets are not checked.
            reg1 = (ushort)((data[10] << 8) + data[9]);
            reg2 = (ushort)((data[12] << 8) + data[11]);
            reg3 = (ushort)((data[14] << 8) + data[13]);
            reg4 = (ushort)((data[16] << 8) + data[15]);

            int tScan = 0;
            // Bits 8–10 plus one give the scan enum value, and a value with no enum member rejects
            // the frame.
            tScan = (reg1 >> 8) & 0x07;
            //验证是否可以赋值
            if (!Enum.IsDefined(typeof(ScanType), tScan + 1))
            {
                return false;
            }
            else
            {
                this._scanType =
                    (ScanType)Enum.Parse(typeof(ScanType), (tScan + 1).ToString());
            }

            int tIL = 0;
            // The two rising-time bits always match one of the four cases.
            tIL = ((reg1 >> 14) & 0x0003);
            switch (tIL)
            {
                case 0:
                    this._curRisingTime = ChipCfgCurrentRisingTime.CurrentRising1;
                    break;
                case 1:
                    this._curRisingTime = ChipCfgCurrentRisingTime.CurrentRising2;
                    break;
                case 2:
                    this._curRisingTime = ChipCfgCurrentRisingTime.CurrentRising3;
                    break;
                case 3:
                    this._curRisingTime = ChipCfgCurrentRisingTime.CurrentRising4;
                    break;
                default:
                    break;
            }

            //threshold
            int tT = 0;
            // The threshold grade comes from bits 14–15 of the second register.
            tT = ((reg2 >> 14) & 0x0003);
            switch (tT)
            {
                case 0:
                    this._threshold = ThresholdType.Grade1;
                    break;
                case 1:
                    this._threshold = ThresholdType.Grade2;
                    break;
                case 2:
                    this._threshold = ThresholdType.Grade3;
                    break;
                case 3:
                    this._threshold = ThresholdType.Grade4;
                    break;
                default:
                    break;
            }

            //curRange
            //reg3
            int tCR = 0;
            // Only bit 13 of the third register is read for the current range.
            tCR = ((reg3 >> 13) & 0x0001);
            switch (tCR)
            {
                case 0:
                    this._curRange = ChipCfgCurrentRange.CurrentRange1;
                    break;
                case 1:
                    this._curRange = ChipCfgCurrentRange.CurrentRange2;
                    break;
                default:
                    break;
            }

            // Gains come from bits 2–7 of each register and are shifted back, so 0x67C8 in the
            // first register yields RedGain 200, and the fourth register yields VRedGain.
            byte r = (byte)((reg1 >> 2) & 0x3F);
            byte g = (byte)((reg2 >> 2) & 0x3F);
            byte b = (byte)((reg3 >> 2) & 0x3F);
            byte v = (byte)((reg4 >> 2) & 0x3F);
            this.RedGain = (byte)(r << 2);
            this.GreenGain = (byte)(g << 2);
            this.BlueGain = (byte)(b << 2);
            this.VRedGain = (byte)(v << 2);

            return true;
        }

        /// <summary>
        /// Fails with null data when the scan type is Unknown or above 8, the range that three bits
        /// hold after subtracting one. Otherwise it takes a full ToBytes frame, keeps its four
        /// registers, and overwrites bytes 0–8 with the chip type and a different fixed header.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if (this._scanType == ScanType.Unknown)
            {
                return false;
            }

            if ((int)this._scanType > 8)
            {
                return false;
            }

            data = this.ToBytes();
            if (data == null)
            {
                return false;
            }

            data[0] = (byte)(this._configChipType);
            data[1] = 0x03;
            data[2] = 0xFF;

            data[3] = 0x03;
            data[4] = 0x3F;

            data[5] = 0x03;
            data[6] = 0xFF;

            // Bytes 7–8 again repeat bytes 1–2.
            data[7] = data[1];
            data[8] = data[2];

            return true;
        }


        /// <summary>
        /// Returns true with a 9-byte frame, the header length without registers; every byte is
        /// zero except byte 6, which holds 0xC0, and bytes 7–8 repeat the zero bytes 1–2.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = new byte[9];

            //unlock
            data[1] = 0x00;
            data[2] = 0x00;
            //第一条延伸指令
            //解锁
            data[3] = 0x00;
            data[4] = 0x00;
            //no check
            data[5] = 0x00;
            data[6] = 0xC0;

            data[7] = data[1];
            data[8] = data[2];


            return true;
        }

        /// <summary>
        /// Sets the chip type that ToBytes and GetMask write to byte 0 and that FromBytes requires
        /// there.
        /// </summary>
        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_SCL8060;
        }
    }
}
