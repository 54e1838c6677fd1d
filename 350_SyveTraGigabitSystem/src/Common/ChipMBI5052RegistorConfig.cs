/*
 * Serialises the Chip_MBI5052 register settings into a frame and parses such a frame back. The
 * frame holds the chip type in byte 0, a fixed pair in bytes 1–2 and four little-endian 16-bit
 * registers in bytes 3–10. In each register the scan field spans bits 8–11, the rate code spans
 * bits 6–7, bit 15 is the ghost-clear flag and bits 0–5 hold one gain. PartNumPerRef and the
 * protected MutiRate convert between a part count and the rate code in both directions.
 * GetCurrentGainReg hands out the same frame that ToBytes builds.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5052RegistorConfig : ChipRegistorConfigBase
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
        /// Setting this recomputes the rate code: 1 or less gives 0, 2 gives 2, and anything larger
        /// gives 3, so code 1 is never produced from this side.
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
        /// Protected so that derived classes can assign the rate code directly; the setter rewrites
        /// _partNumPerRef, so a PartNumPerRef of 3 (code 3) reads back as 4 after parsing.
        /// </summary>
        protected byte MutiRate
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
        protected ScanType _scanType = ScanType.Unknown;

        //Byte2
        //rate
        private int _partNumPerRef;

        /// <summary>
        /// Two-bit rate code placed at bits 6–7 of every register.
        /// </summary>
        protected byte _mutiRate = 0;

        /// <summary>
        /// Goes through the PartNumPerRef property so that the rate code is derived before any
        /// frame is built.
        /// </summary>
        public ChipMBI5052RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
        {
            this._isUseThreshold = false;

            this.PartNumPerRef = partNumPerRef;

            this._isClearGhost = isClearGhost;

            this._scanType = scanType;

            this._isSupportGhostClear = true;
        }

        /// <summary>
        /// _scanType stays Unknown, so GetMask fails until a scan type is assigned or parsed.
        /// </summary>
        public ChipMBI5052RegistorConfig()
        {
            this._isUseThreshold = false;
            this._isSupportGhostClear = true;
        }

        //158转510 PP数→muti
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0;
            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else if (partNumPerRef <= 2)
            {
                mutiRate = 2;
            }
            else
            {
                mutiRate = 3;
            }

            return mutiRate;
        }

        /// <summary>
        /// Maps codes back to part counts: 0 gives 1, 2 gives 2, and 3, code 1 and any other byte
        /// all give 4.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 1;
            switch (mutiRate)
            {
                case 0:
                    partNumPerRef = 1;
                    break;
                case 2:

                    partNumPerRef = 2;
                    break;
                case 3:

                    partNumPerRef = 4;
                    break;
                default:

                    partNumPerRef = 4;
                    break;
            }

            return partNumPerRef;

        }

        public override byte[] ToBytes()
        {
            byte[] bytesNew = new byte[DATA_LEN];

            bytesNew[0] = (byte)(this._configChipType);
            bytesNew[1] = 0x3F;
            bytesNew[2] = 0x00; //no check

            ushort mask = 0x0000;
            // The scan value minus one, masked to four bits, goes to bits 8–11, so values 1–16 can
            // be encoded; for example, 16 stores 0xF, giving 0x0F00.
            mask = (ushort)((((int)this._scanType - 1) & 0xF) << 8);
            mask = (ushort)(mask | (this._mutiRate << 6));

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

            // The red gain's top six bits fill bits 0–5 of the first register; RedGain 128 gives a
            // field of 32 (0x20).
            mask = (ushort)((rGain & 0x3F) | mask);
            bytesNew[3] = (byte)(mask);
            bytesNew[4] = (byte)(mask >> 8);

            //reg 4
            mask = (ushort)((gGain & 0x3F) | (mask & 0xFFC0));
            // Later registers reuse bits 6–15 through mask & 0xFFC0 and swap in their own gain, so
            // every register carries the same scan, rate and ghost bits.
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

        public override bool FromBytes(byte[] data)
        {
            // All checks run before any field changes, so a false result leaves the object as it
            // was.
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


            ushort reg3 = 0;
            ushort reg4 = 0;
            ushort reg5 = 0;
            ushort reg6 = 0;
            // Registers are read little-endian, pair by pair, in the same positions that ToBytes
            // wrote them.
            reg3 = (ushort)((data[4] << 8) + data[3]);
            reg4 = (ushort)((data[6] << 8) + data[5]);
            reg5 = (ushort)((data[8] << 8) + data[7]);
            reg6 = (ushort)((data[10] << 8) + data[9]);

            int tScan = 0;
            // The four scan bits plus one give the enum value, and a value without a ScanType
            // member rejects the frame.
            tScan = (reg3 >> 8) & 0x0F;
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

            // Two rate bits are read, and assigning through MutiRate also resets PartNumPerRef,
            // with code 1 mapping to 4.
            this.MutiRate = (byte)((reg3 >> 6) & 0x3);

            if ((byte)((reg3 >> (15)) & 0x1) == 0x01)
            {
                this._isClearGhost = true;
            }
            else
            {
                this._isClearGhost = false;
            }

            // Gains regain their scale by a left shift of two, so bits 0–1 of each original gain
            // are lost: a field of 0x20 becomes 128.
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
        /// Rejects Unknown and any scan value above 16, the range that four bits hold after
        /// subtracting one. Otherwise it returns the ToBytes register word without gains, with 0xC0
        /// and 0xFF in bytes 1–2.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if (this._scanType == ScanType.Unknown)
            {
                return false;
            }

            if ((int)this._scanType > 16)
            {
                return false;
            }

            data = new byte[DATA_LEN];

            data[0] = (byte)this._configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;

            ushort mask = 0x0000;
            mask = (ushort)(((ushort)this._scanType - 1) << 8);
            mask = (ushort)(mask | (this._mutiRate << 6));

            if (this._isClearGhost == true)
            {
                mask |= 0x8000;
            }
            else
            {
                mask &= (0x7FFF);
            }

            //lsb
            data[3] = (byte)(mask & 0xFF);
            data[4] = (byte)((mask >> 8) & 0xFF);

            // The same register word is repeated in all four register slots.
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
        /// Byte 0 of every frame comes from this value, and FromBytes refuses any frame whose byte
        /// 0 differs.
        /// </summary>
        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_MBI5052;
        }

        /// <summary>
        /// Builds a new frame through ToBytes, so the gain registers reflect the field values at
        /// the moment of the call.
        /// </summary>
        public override byte[] GetCurrentGainReg()
        {
            return ToBytes();
        }
    }
}
