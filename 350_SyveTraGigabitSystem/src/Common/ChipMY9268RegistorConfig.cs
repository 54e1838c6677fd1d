/*
 * Builds and parses register frames for a Chip_MY9268 configuration. Byte 0 holds the chip type,
 * bytes 1–2 hold a fixed pair, and bytes 3–10 hold four little-endian 16-bit registers. Each
 * register has a 2-bit scan code at bits 10–11, a rate bit at bit 8, the ghost-clear flag at bit 9
 * and a 6-bit gain at bits 2–7. Only Scan_1, Scan_2, Scan_4 and Scan_8 have codes, which are
 * looked up by switch rather than derived from the enum value. PartNumPerRef and the private
 * MutiRate keep the part count and rate bit in step, and GetMask emits the register word without
 * gains.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMY9268RegistorConfig : ChipRegistorConfigBase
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
        /// Setting this recomputes the rate bit through PartNumToMutiRate: a count up to 1 gives 0
        /// and a count of 2–4 gives 1.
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
        /// FromBytes sets the rate through here, which rewrites _partNumPerRef, so a count of 2
        /// written as rate 1 reads back as 4.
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
        /// Rate bit placed at bit 8 of every register.
        /// </summary>
        private byte _mutiRate = 0;

        /// <summary>
        /// Assigns through PartNumPerRef so that the rate bit is derived immediately.
        /// </summary>
        public ChipMY9268RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
        {
            this._isUseThreshold = false;

            this.PartNumPerRef = partNumPerRef;

            this._isClearGhost = isClearGhost;

            this._scanType = scanType;

            this._isSupportGhostClear = true;
        }

        /// <summary>
        /// _scanType stays Scan_Null, so GetMask returns false until a scan type is given.
        /// </summary>
        public ChipMY9268RegistorConfig()
        {
            this._isUseThreshold = false;
            this._isSupportGhostClear = true;
        }

        //158转510 PP数→muti
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Counts above 4 match neither branch and keep mutiRate at its initial 0.
            byte mutiRate = 0;
            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = 1;
            }

            return mutiRate;
        }

        /// <summary>
        /// Rate 0 gives 1 and rate 1 gives 4, and any other byte keeps the default of 1.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 1;
            switch (mutiRate)
            {
                case 0:
                    partNumPerRef = 1;
                    break;
                case 1:
                    partNumPerRef = 4;
                    break;

            }

            return partNumPerRef;

        }

        public override byte[] ToBytes()
        {
            byte[] bytes = new byte[DATA_LEN];

            bytes[0] = (byte)this._configChipType;
            bytes[1] = (byte)(0xFc); //unlcok
            bytes[2] = 0x00; //no check

            ushort mask = 0x0000;

            int tempScan = 0;
            // Only the four listed scan types have codes; any other value encodes as 0 and
            // therefore reads back as Scan_1.
            switch (this._scanType)
            {
                case ScanType.Scan_1:
                    tempScan = 0;
                    break;
                case ScanType.Scan_2:
                    tempScan = 1;
                    break;
                case ScanType.Scan_4:
                    tempScan = 2;
                    break;
                case ScanType.Scan_8:
                    tempScan = 3;
                    break;
                default:
                    tempScan = 0;
                    break;
            }
            // The scan code sits at bits 10–11 and the rate at bit 8, so Scan_4 with rate 1 gives
            // 0x0800 | 0x0100 = 0x0900.
            mask = (ushort)(tempScan << 10);

            mask = (ushort)(mask | (this._mutiRate << 8));

            // Bit 9 (0x0200) is the ghost-clear flag.
            if (this._isClearGhost == true)
            {
                mask |= 0x0200;
            }
            else
            {
                mask &= (0xFDFF);
            }

            //reg 3
            byte rGain = (byte)(this.RedGain >> 2);
            byte gGain = (byte)(this.GreenGain >> 2);
            byte bGain = (byte)(this.BlueGain >> 2);
            byte v = (byte)(this.VRedGain >> 2);

            // The gain's top six bits go back into bits 2–7, so the low byte equals RedGain with
            // its two lowest bits cleared: 200 (0xC8) stays 0xC8, and 201 also becomes 0xC8.
            mask = (ushort)(((rGain & 0x3F) << 2) | mask);
            bytes[3] = (byte)(mask);
            bytes[4] = (byte)(mask >> 8);

            //reg 4
            mask = (ushort)(((gGain & 0x3F) << 2) | (mask & 0xFF03));
            // Each later register keeps bits 8–15 and 0–1 of the previous word through mask &
            // 0xFF03 and replaces bits 2–7 with its own gain.
            bytes[5] = (byte)(mask);
            bytes[6] = (byte)(mask >> 8);

            //reg5
            mask = (ushort)(((bGain & 0x3F) << 2) | (mask & 0xFF03));
            bytes[7] = (byte)(mask);
            bytes[8] = (byte)(mask >> 8);

            //reg6
            mask = (ushort)(((v & 0x3F) << 2) | (mask & 0xFF03));
            bytes[9] = (byte)(mask);
            bytes[10] = (byte)(mask >> 8);

            return bytes;
        }

        public override bool FromBytes(byte[] data)
        {
            // No field changes before every check has passed, so a false result leaves the object
            // untouched.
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
            reg3 = (ushort)(((ushort)data[4] << 8) + (ushort)data[3]);
            reg4 = (ushort)(((ushort)data[6] << 8) + (ushort)data[5]);
            reg5 = (ushort)(((ushort)data[8] << 8) + (ushort)data[7]);
            reg6 = (ushort)(((ushort)data[10] << 8) + (ushort)data[9]);

            int tScan = 0;
            // Two bits give 0–3, and each value matches one of the four scan types.
            tScan = (reg3 >> 10) & 0x0003;
            //验证是否可以赋值
            switch (tScan)
            {
                case 0:
                    this._scanType = ScanType.Scan_1;
                    break;
                case 1:
                    this._scanType = ScanType.Scan_2;
                    break;
                case 2:
                    this._scanType = ScanType.Scan_4;
                    break;
                case 3:
                    this._scanType = ScanType.Scan_8;
                    break;
                default:
                    this._scanType = ScanType.Scan_Null;
                    break;
            }

            //157 chip只有一个rate
            this.MutiRate = (byte)((reg3 >> 8) & 0x1);

            // Bit 9 is the ghost flag; the MutiRate assignment just above has already read bit 8
            // and reset PartNumPerRef.
            if ((byte)((reg3 >> (9)) & 0x1) == 0x01)
            {
                this._isClearGhost = true;
            }
            else
            {
                this._isClearGhost = false;
            }

            // Gains are read from bits 2–7 and shifted back, so a low byte of 0xC8 yields 200.
            byte r = (byte)((reg3 >> 2) & 0x3F);
            byte g = (byte)((reg4 >> 2) & 0x3F);
            byte b = (byte)((reg5 >> 2) & 0x3F);
            byte v = (byte)((reg6 >> 2) & 0x3F);

            this.RedGain = (byte)(r << 2);
            this.GreenGain = (byte)(g << 2);
            this.BlueGain = (byte)(b << 2);
            this.VRedGain = (byte)(v << 2);

            return true;
        }

        /// <summary>
        /// Fails with null data unless the scan type is one of the four codable values. Otherwise
        /// it builds the ToBytes register word without gain bits, puts 0x03 and 0xFF in bytes 1–2,
        /// and copies the word into all four register slots.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if (this._scanType == ScanType.Scan_Null)
            {
                return false;
            }

            if (this._scanType != ScanType.Scan_1
                && this._scanType != ScanType.Scan_2
                && this._scanType != ScanType.Scan_4
                && this._scanType != ScanType.Scan_8)
            {
                return false;
            }

            data = new byte[DATA_LEN];

            data[0] = (byte)this._configChipType;
            data[1] = (byte)(0x03);
            data[2] = (byte)(0xFF);

            ushort mask = 0x0000;

            int tempScan = 0;

            switch (this._scanType)
            {
                case ScanType.Scan_1:
                    tempScan = 0;
                    break;
                case ScanType.Scan_2:
                    tempScan = 1;
                    break;
                case ScanType.Scan_4:
                    tempScan = 2;
                    break;
                case ScanType.Scan_8:
                    tempScan = 3;
                    break;
                default:
                    tempScan = 0;
                    break;
            }

            mask = (ushort)(tempScan << 10);
            mask = (ushort)(mask | (this._mutiRate << 8));

            if (this._isClearGhost == true)
            {
                mask |= 0x0200;
            }
            else
            {
                mask &= (0xFDFF);
            }

            //lsb
            data[3] = (byte)(mask & 0xFF);
            data[4] = (byte)((mask >> 8) & 0xFF);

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
        /// Sets the chip type that ToBytes writes to byte 0 and that FromBytes checks.
        /// </summary>
        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_MY9268;
        }
    }
}
