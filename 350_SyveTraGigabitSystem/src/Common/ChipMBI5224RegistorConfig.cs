/*
 * Maps each of the four gains of a Chip_MBI5224 configuration to a 2-bit code and back. ToBytes
 * writes the chip type to byte 0 and a fixed 0x03, 0x00 pair to bytes 1–2. It then writes one
 * little-endian 16-bit register per gain in bytes 3–10, each holding only that gain's code in bits
 * 0–1. FromBytes validates the frame and turns each code into a representative gain, so a round
 * trip snaps every gain to 31, 63, 95 or 255. GetMask returns a constant pattern apart from the
 * chip type byte.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5224RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Thresholds are not used by this chip.
        /// </summary>
        public ChipMBI5224RegistorConfig()
        {
            this._isUseThreshold = false;
        }

        public override byte[] ToBytes()
        {
            ushort mask = 0x0000;

            byte[] bytes = new byte[DATA_LEN];
            bytes[0] = (byte)(this._configChipType);
            bytes[1] = 0x03; //unlcok
            bytes[2] = 0x00;

            byte rGain;
            byte gGain;
            byte bGain;
            byte vGain;

            // Gains are quantised into bands: 33 or less gives 0, 34–63 gives 1, 64–95 gives 2,
            // and above 95 gives 3, so RedGain 40 becomes code 1. The other three channels use the
            // same bands.
            if (this.RedGain > 33 && this.RedGain <= 63)
            {
                rGain = 0x01;
            }
            else if (this.RedGain > 63 && this.RedGain <= 95)
            {
                rGain = 0x02;
            }
            else if (this.RedGain > 95)
            {
                rGain = 0x03;
            }
            else
            {
                rGain = 0x00;
            }

            if (this.GreenGain > 33 && this.GreenGain <= 63)
            {
                gGain = 0x01;
            }
            else if (this.GreenGain > 63 && this.GreenGain <= 95)
            {
                gGain = 0x02;
            }
            else if (this.GreenGain > 95)
            {
                gGain = 0x03;
            }
            else
            {
                gGain = 0x00;
            }

            if (this.BlueGain > 33 && this.BlueGain <= 63)
            {
                bGain = 0x01;
            }
            else if (this.BlueGain > 63 && this.BlueGain <= 95)
            {
                bGain = 0x02;
            }
            else if (this.BlueGain > 95)
            {
                bGain = 0x03;
            }
            else
            {
                bGain = 0x00;
            }

            if (this.VRedGain > 33 && this.VRedGain <= 63)
            {
                vGain = 0x01;
            }
            else if (this.VRedGain > 63 && this.VRedGain <= 95)
            {
                vGain = 0x02;
            }
            else if (this.VRedGain > 95)
            {
                vGain = 0x03;
            }
            else
            {
                vGain = 0x00;
            }

            #region Reg1

            // Only bits 0–1 of each register carry data.
            mask = (ushort)(rGain & 0x03);
            bytes[3] = (byte)(mask);
            bytes[4] = (byte)(mask >> 8);
            #endregion

            #region Reg2

            // Masking with 0xFFFC keeps bits 2–15 of the previous word, and those bits are zero
            // here, so each register word is just its own code.
            mask = (ushort)(gGain & 0x03 | (mask & 0xFFFC));
            bytes[5] = (byte)(mask);
            bytes[6] = (byte)(mask >> 8);
            #endregion

            #region Reg3

            mask = (ushort)(bGain & 0x03 | (mask & 0xFFFC));
            bytes[7] = (byte)(mask);
            bytes[8] = (byte)(mask >> 8);
            #endregion

            #region Reg4

            mask = (ushort)(vGain & 0x03 | (mask & 0xFFFC));
            bytes[9] = (byte)(mask);
            bytes[10] = (byte)(mask >> 8);
            #endregion

            return bytes;
        }

        public override bool FromBytes(byte[] data)
        {
            // All rejections come before any field is written, so a false result leaves the gains
            // unchanged.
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

            ushort reg1 = 0;
            ushort reg2 = 0;
            ushort reg3 = 0;
            ushort reg4 = 0;
            // Registers are read little-endian, and only their low two bits are kept.
            reg1 = (ushort)((data[4] << 8) + data[3]);
            reg2 = (ushort)((data[6] << 8) + data[5]);
            reg3 = (ushort)((data[8] << 8) + data[7]);
            reg4 = (ushort)((data[10] << 8) + data[9]);

            byte r = (byte)(reg1 & 0x03);
            byte g = (byte)(reg2 & 0x03);
            byte b = (byte)(reg3 & 0x03);
            byte v = (byte)(reg4 & 0x03);

            // Makes one pass per channel: it picks that channel's code, converts the code to a
            // gain and stores the result. Because each code is masked to two bits, one of the four
            // conversion cases always matches.
            for (int i = 0; i < 4; i++)
            {
                byte temp = r;
                byte value = 0;
                switch (i)
                {
                    case 0:
                        temp = r;
                        break;
                    case 1:
                        temp = g;
                        break;
                    case 2:
                        temp = b;
                        break;
                    case 3:
                        temp = v;
                        break;
                    default:
                        break;
                }

                switch (temp)
                {
                    // Codes become 31, 63, 95 or 255, so a RedGain of 40 that is written and read
                    // back becomes 63, and any gain above 95 returns as 255.
                    case 0x00:
                        value = 31;
                        break;
                    case 0x01:
                        value = 63;
                        break;
                    case 0x02:
                        value = 95;
                        break;
                    case 0x03:
                        value = 255;
                        break;
                    default:
                        break;
                }

                switch (i)
                {
                    case 0:
                        this.RedGain = value;
                        break;
                    case 1:
                        this.GreenGain = value;
                        break;
                    case 2:
                        this.BlueGain = value;
                        break;
                    case 3:
                        this.VRedGain = value;
                        break;
                    default:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true on every call, with a fixed pattern in bytes 1–10 that does not depend on
        /// any setting; only byte 0 follows the chip type.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];

            data[0] = (byte)(this._configChipType);
            data[1] = 0xfc;
            data[2] = 0xff;

            data[3] = 0x68;
            data[4] = 0x71;

            data[5] = 0x68;
            data[6] = 0x71;

            data[7] = 0x68;
            data[8] = 0x71;

            data[9] = 0x68;
            data[10] = 0x71;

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
        /// Sets the chip type that ToBytes writes to byte 0 and that FromBytes requires there.
        /// </summary>
        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_MBI5224;
        }
    }
}
