/*
 * Encodes and decodes the register settings of a Chip_MBI5051 configuration as a byte frame. Byte
 * 0 holds the configured chip type, bytes 1–2 hold a fixed pair, and bytes 3–10 hold four
 * little-endian 16-bit registers. ToBytes packs the scan type, a rate bit, the ghost-clear flag
 * and one 6-bit gain into each register. FromBytes reverses this after checking the length, the
 * chip type and the scan value. GetMask emits the same register layout with the gain bits left at
 * zero. PartNumPerRef and the private MutiRate keep _partNumPerRef and _mutiRate in step, so
 * whichever one is written last decides both.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{

    public class ChipMBI5051RegistorConfig : ChipRegistorConfigBase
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

        /// <summary>
        /// Writing this also recomputes _mutiRate: any count up to 1, including zero and negatives,
        /// gives rate 0, and any larger count gives rate 1, so the rate bit in ToBytes follows the
        /// last value set here.
        /// </summary>
        public int PartNumPerRef
        {
            get
            {
                return _partNumPerRef;
            }
            set
            {
                _partNumPerRef = value;
                this._mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        /// <summary>
        /// FromBytes sets the rate through here, and the setter rewrites _partNumPerRef, so a
        /// PartNumPerRef of 3 reads back as 2 after a ToBytes/FromBytes round trip (3 → rate 1 →
        /// 2).
        /// </summary>
        private byte MutiRate
        {
            get
            {
                return this._mutiRate;
            }
            set
            {

                this._mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        //Byte1
        //scanline
        private ScanType _scanType = ScanType.Scan_Null;

        //Byte2
        //rate
        private int _partNumPerRef;

        /// <summary>
        /// Rate bit that ToBytes and GetMask place at bit 6 of every register; the two conversion
        /// methods keep it at 0 or 1.
        /// </summary>
        private byte _mutiRate = 0;

        /// <summary>
        /// Assigns through the PartNumPerRef property so that _mutiRate is derived at once; the
        /// scan type and ghost flag go straight to their fields.
        /// </summary>
        public ChipMBI5051RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
        {
            this._isUseThreshold = false;

            this.PartNumPerRef = partNumPerRef;

            this._isClearGhost = isClearGhost;

            this._scanType = scanType;

            this._isSupportGhostClear = true;
        }

        /// <summary>
        /// Leaves _scanType at Scan_Null, so GetMask returns false until a scan type is set or
        /// parsed.
        /// </summary>
        public ChipMBI5051RegistorConfig()
        {
            this._isUseThreshold = false;
            this._isSupportGhostClear = true;
        }

        /// <summary>
        /// Maps a part count to the single rate bit: 1 or less gives 0, and anything larger gives
        /// 1.
        /// </summary>
        protected virtual byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0;
            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else
            {
                mutiRate = 1;
            }

            return mutiRate;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate: rate 0 gives 1 and rate 1 gives 2, and any other byte
        /// keeps the default of 1.
        /// </summary>
        protected virtual int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 1;
            switch (mutiRate)
            {
                case 0:
                    partNumPerRef = 1;
                    break;
                case 1:
                    partNumPerRef = 2;
                    break;

            }

            return partNumPerRef;

        }

        ///<summary>
        ///重新定义GetBytes,以适用于新的芯片
        ///最后一个字节发送时 CHECK 位需要提前
        ///最低一个字节需要单独处理
        ///</summary>
        public override byte[] ToBytes()
        {
            // Bytes 1 and 2 are the fixed 0x3F and 0x00 pair, and register contents start at byte
            // 3.
            byte[] bytesNew = new byte[DATA_LEN];

            bytesNew[0] = (byte)(this._configChipType);
            bytesNew[1] = (byte)(0x3F);
            bytesNew[2] = 0x00; //no check

            ushort mask = 0x0000;
            // The scan value minus one, masked to three bits, fills bits 8–10; for example, an
            // enum value of 4 stores 3 there, giving 0x0300.
            mask = (ushort)((((int)this._scanType - 1) & 0x07) << 8);
            mask = (ushort)(mask | (this._mutiRate << 6));

            // Bit 15 (0x8000) carries the ghost-clear flag.
            if (this._isClearGhost == true)
            {
                mask |= 0x8000;
            }
            else
            {
                mask &= (0x7FFF);
            }

            //reg 3
            byte rGain = (byte)(this.RedGain >> 2);
            byte gGain = (byte)(this.GreenGain >> 2);
            byte bGain = (byte)(this.BlueGain >> 2);
            byte v = (byte)(this.VRedGain >> 2);

            // Each gain keeps only its top six bits: RedGain 200 becomes 50 (0x32) in bits 0–5, so
            // with scan bits 0x0300 the first register is 0x0332, written low byte first into
            // bytes 3 and 4.
            mask = (ushort)((rGain & 0x3F) | mask);
            bytesNew[3] = (byte)(mask);
            bytesNew[4] = (byte)(mask >> 8);

            //reg 4
            mask = (ushort)((gGain & 0x3F) | (mask & 0xFFC0));
            // Each later register keeps bits 6–15 of the previous word through mask & 0xFFC0 and
            // replaces only bits 0–5 with its own gain, so the scan, rate and ghost bits are
            // identical in all four registers.
            bytesNew[5] = (byte)(mask);
            bytesNew[6] = (byte)(mask >> 8);

            //reg5
            mask = (ushort)((bGain & 0x3F) | (mask & 0xFFC0));
            bytesNew[7] = (byte)(mask);
            bytesNew[8] = (byte)(mask >> 8);

            //reg6
            mask = (ushort)((v & 0x3F) | (mask & 0xFFC0));
            bytesNew[9] = (byte)(mask);
            bytesNew[10] = (byte)(mask >> 8);

            return bytesNew;
        }

        ///<summary>
        ///通过字节数组设置芯片参数值
        ///
        ///<param name="data">字节数组</param>
        ///</summary>
        public override bool FromBytes(byte[] data)
        {
            // Every rejection happens before any field is written, so a false result leaves the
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

            // The first byte must match this instance's own chip type, so frames built for another
            // chip are refused.
            if (ChipTypeHelper.Parse(tChipType.ToString()) != this._configChipType)
            {
                return false;
            }


            ushort reg3 = 0;
            ushort reg4 = 0;
            ushort reg5 = 0;
            ushort reg6 = 0;
            // Each register is rebuilt little-endian, with the higher-index byte as the high half.
            reg3 = (ushort)(((ushort)data[4] << 8) + (ushort)data[3]);
            reg4 = (ushort)(((ushort)data[6] << 8) + (ushort)data[5]);
            reg5 = (ushort)(((ushort)data[8] << 8) + (ushort)data[7]);
            reg6 = (ushort)(((ushort)data[10] << 8) + (ushort)data[9]);

            int tScan = 0;
            // Three bits give 0–7, and adding one restores the enum value that ToBytes reduced by
            // one; a value with no ScanType member rejects the frame.
            tScan = (reg3 >> 8) & 0x07;
            //验证是否可以赋值
            if (!Enum.IsDefined(typeof(ScanType), tScan + 1))
            {
                return false;
            }
            else
            {
                this._scanType =
                    (ScanType)Enum.Parse(typeof(ScanType), ((int)(tScan + 1)).ToString());
            }

            //157 chip只有一个rate
            this.MutiRate = (byte)((reg3 >> 6) & 0x1);

            // The MutiRate assignment just above reads bit 6 and also resets PartNumPerRef; bit 15
            // then decides the ghost-clear flag.
            if ((byte)((reg3 >> (15)) & 0x1) == 0x01)
            {
                this._isClearGhost = true;
            }
            else
            {
                this._isClearGhost = false;
            }

            // Gains come back as the 6-bit field shifted left by two, so their two lowest bits are
            // always zero: a stored 50 yields 200, and an original 201 also comes back as 200.
            byte r = (byte)(reg3 & 0x3F);
            byte g = (byte)(reg4 & 0x3F);
            byte b = (byte)(reg5 & 0x3F);
            byte v = (byte)(reg6 & 0x3F);
            //修改成10bit gain 设置
            this.RedGain = (byte)(r << 2);
            this.GreenGain = (byte)(g << 2);
            this.BlueGain = (byte)(b << 2);
            this.VRedGain = (byte)(v << 2);

            return true;
        }

        /// <summary>
        /// Returns false with null data when the scan type is Scan_Null or its value exceeds 8, the
        /// largest value that fits three bits after subtracting one. Otherwise it builds the
        /// ToBytes register word without gain bits and puts 0xC0 and 0xFF in bytes 1–2.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if (this._scanType == ScanType.Scan_Null)
            {
                return false;
            }

            if ((int)this._scanType > 8)
            {
                return false;
            }

            data = new byte[DATA_LEN];

            data[0] = (byte)this._configChipType;
            data[1] = (byte)(0xC0);
            data[2] = (byte)(0xFF);

            ushort mask = 0x0000;
            mask = (ushort)(((ushort)this._scanType - 1) << 8);
            mask = (ushort)(mask | (this._mutiRate << 6));

            if (this._isClearGhost == true)
            {
                mask |= 0x8000;
            }
            else
            {
                mask &= (0x7FF);
            }

            //lsb
            data[3] = (byte)(mask & 0xFF);
            data[4] = (byte)((mask >> 8) & 0xFF);

            // The same register word is copied into all four register slots.
            data[5] = data[3];
            data[6] = data[4];

            data[7] = data[3];
            data[8] = data[4];

            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        /// <summary>
        /// This chip has no threshold frame, so data is null and the result is false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// ToBytes writes this value into byte 0 and FromBytes requires it there, so it must be set
        /// before either method is useful.
        /// </summary>
        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_MBI5051;
        }
    }
}
