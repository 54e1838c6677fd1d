/*
 * Maps one chip type's configuration onto two register images. In the first image, each colour
 * word carries a scan-type field, a rate bit derived from PartNumPerRef, current-compensation and
 * ghost-clear flags from the extend object, and a 6-bit brightness. GetConfigFirstReg builds the
 * non-brightness part, which ToBytes and GetMask both reuse, and FromBytes decodes the word back
 * into _scanType, MutiRate, the extend flags and the gains. The second image holds three 3-bit
 * fields per colour from the extend object; GetSecondReg builds it for GetMaskSecondReg, and
 * FromBytesSecondReg reads it back. _partNumPerRef and _mutiRate are kept in step by their
 * setters.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9366
    /// </summary>
    public class ChipMY9366RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 0xFF marks the scan type as unset, and GetMask refuses to build a mask while it holds
        /// this value.
        /// </summary>
        private ScanType _scanType = (ScanType)0xFF;
        private int _partNumPerRef = 0;
        private byte _mutiRate = 0;
        /// <summary>
        /// The full constructor replaces this object with the one it is given. The ExtendProperty
        /// setter instead keeps it and passes it to CopyTo.
        /// </summary>
        private ChipMY9366ExtendProperty _extend = new ChipMY9366ExtendProperty();

        /// <summary>
        /// Selects which colour's extend values are used. Red and VRed share the red fields when
        /// the registers are written.
        /// </summary>
        public enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3,
        }
        /// <summary>
        /// 该芯片扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 每个扫描单元位宽个数
        /// </summary>
        public int PartNumPerRef
        {
            get
            {
                return _partNumPerRef;
            }
            // The setter recomputes the rate bit but stores the count unrounded; a count of 3
            // stays 3 while the rate becomes 1.
            set
            {
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        /// <summary>
        /// Used by FromBytes so that a decoded rate bit also resets PartNumPerRef to 1 or 4.
        /// </summary>
        private byte MutiRate
        {
            get { return _mutiRate; }
            set
            {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// 扩展属性
        /// </summary>
        public ChipMY9366ExtendProperty ExtendProperty
        {
            get { return _extend; }
            // The existing instance is kept and handed to value.CopyTo, so references taken
            // earlier from the getter still point at the object this class reads.
            set { value.CopyTo(_extend); }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanType"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="extend"></param>
        public ChipMY9366RegistorConfig(ScanType scanType, int partNumPerRef, ChipMY9366ExtendProperty extend)
        {
            // The extend object passed in is stored as is rather than through CopyTo, so the
            // caller and this instance share it. PartNumPerRef is set through its property so that
            // _mutiRate is derived too.
            _isUseSecondRegistor = true;
            _isUseThreshold = false;

            this.PartNumPerRef = partNumPerRef;
            _extend = extend;
            _scanType = scanType;
            _isSupportGhostClear = true;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMY9366RegistorConfig()
        {
            // After this constructor the scan type stays 0xFF. GetMask therefore returns false
            // until ScanType is set or FromBytes succeeds.
            _isUseSecondRegistor = true;
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }

        /// <summary>
        /// Counts up to 1 give 0, counts 2 to 4 give 1, and any count above 4 falls through to the
        /// initial 0.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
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
        /// Rate 0 maps to 1 and rate 1 maps to 4. Any other rate keeps the default of 1.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNum = 1;
            switch (mutiRate)
            {
                case 0:
                    partNum = 1;
                    break;
                case 1:
                    partNum = 4;
                    break;
            }

            return partNum;
        }
        /// <summary>
        /// 用于下发的字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            // These header bytes are the bitwise complements of the 0xC0, 0xFF that GetMask
            // writes.
            data[1] = 0x3F;
            data[2] = 0x00;

            ushort configReg = 0;
            // Brightness occupies bits 0–5, below every field that GetConfigFirstReg fills. For
            // example, a gain of 200 gives 50 (0x32).
            byte brightness_r = (byte)(RedGain >> 2);
            byte brightness_g = (byte)(GreenGain >> 2);
            byte brightness_b = (byte)(BlueGain >> 2);
            byte brightness_v = (byte)(VRedGain >> 2);
            // Example: red compensation and ghost clearing, rate 1 and the ScanType value 8 give
            // 0x1F80. ORing in 0x32 yields 0x1FB2, written as 0xB2 then 0x1F.
            configReg = GetConfigFirstReg(ColorType.Red);
            configReg = (ushort)((brightness_r & 0x3F) | configReg);
            data[3] = (byte)configReg;
            data[4] = (byte)(configReg >> 8);

            configReg = GetConfigFirstReg(ColorType.Green);
            // 0xFFC0 clears bits 0–5 before this colour's brightness is inserted.
            configReg = (ushort)((brightness_g & 0x3F) | (configReg & 0xffC0));
            data[5] = (byte)configReg;
            data[6] = (byte)(configReg >> 8);

            configReg = GetConfigFirstReg(ColorType.Blue);
            configReg = (ushort)((brightness_b & 0x3F) | (configReg & 0xffC0));
            data[7] = (byte)configReg;
            data[8] = (byte)(configReg >> 8);

            configReg = GetConfigFirstReg(ColorType.VRed);
            configReg = (ushort)((brightness_v & 0x3F) | (configReg & 0xffC0));
            data[9] = (byte)configReg;
            data[10] = (byte)(configReg >> 8);

            return data;
        }

        /// <summary>
        /// 用于读回后解析字节数组
        /// <param name="data">读回的字节数组</param>
        /// <returns>true:成功，false:失败</returns>
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            // A failed length, chip-type or scan-type check returns false before any field
            // changes.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType)
            {
                return false;
            }

            ushort rProperty = 0;
            ushort gProperty = 0;
            ushort bProperty = 0;
            ushort vProperty = 0;
            rProperty = (ushort)((data[4] << 8) + data[3]);
            gProperty = (ushort)((data[6] << 8) + data[5]);
            bProperty = (ushort)((data[8] << 8) + data[7]);
            vProperty = (ushort)((data[10] << 8) + data[9]);

            // Bits 10–13 of the red word hold the scan type minus one, so the field value 7 is
            // looked up as the ScanType value 8. The shift binds tighter than the AND.
            int scanType = (rProperty >> 10 & 0xF) + 1;
            if (!System.Enum.IsDefined(typeof(ScanType), scanType))
            {
                return false;
            }
            _scanType = (ScanType)System.Enum.Parse(typeof(ScanType), scanType.ToString());

            // Bit 8 of the red word is the rate. Going through the MutiRate setter also sets
            // PartNumPerRef to 1 or 4.
            MutiRate = (byte)(rProperty >> 8 & 0x1);

            // Both helpers read each of the four words separately, VRed included, and rely on the
            // length check above.
            GetCurrentCompensation(data);
            GetGhostCtrl(data);
  

            // The low six bits of each word are the brightness. Shifting left by two restores a
            // multiple of four, so 0x32 reads back as gain 200.
            byte r = (byte)(rProperty & 0x3F);
            byte g = (byte)(gProperty & 0x3F);
            byte b = (byte)(bProperty & 0x3F);
            byte v = (byte)(vProperty & 0x3F);
            
            RedGain = (byte)(r << 2);
            GreenGain = (byte)(g << 2);
            BlueGain = (byte)(b << 2);
            VRedGain = (byte)(v << 2);
            return true;
        }

        /// <summary>
        /// 获取掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // While the scan type is unset, or its value minus one exceeds the 4-bit field at bits
            // 10–13, data stays null and false is returned.
            if (_scanType == (ScanType)0xFF)
            {
                return false;
            }
            if (((byte)_scanType - 1) > 15)
            {
                return false;
            }

            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            ushort cfgReg = 0;
            // Mask words are the first-register words without brightness: only the scan, rate,
            // compensation and ghost bits.
            cfgReg = GetConfigFirstReg(ColorType.Red);
            data[3] = (byte)(cfgReg & 0xFF);  //LSB REG1
            data[4] = (byte)((cfgReg >> 8) & 0xFF);  //MSB REG1

            cfgReg = GetConfigFirstReg(ColorType.Green);
            data[5] = (byte)(cfgReg & 0xFF);  //LSB REG1
            data[6] = (byte)((cfgReg >> 8) & 0xFF);  //MSB REG1

            cfgReg = GetConfigFirstReg(ColorType.Blue);
            data[7] = (byte)(cfgReg & 0xFF);  //LSB REG1
            data[8] = (byte)((cfgReg >> 8) & 0xFF);  //MSB REG1

            cfgReg = GetConfigFirstReg(ColorType.VRed);
            data[9] = (byte)(cfgReg & 0xFF);  //LSB REG1
            data[10] = (byte)((cfgReg >> 8) & 0xFF);  //MSB REG1

            return true;
        }

        /// <summary>
        /// 用于下发的第二个寄存器字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_SECOND_REG];

            data[0] = (byte)_configChipType;

            return data;
        }

        /// <summary>
        /// 获取配置第二个寄存器的掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            ushort cfgReg = 0;
            cfgReg = GetSecondReg(ColorType.Red);
            data[3] = (byte)(cfgReg & 0xFF);  //LSB REG2
            data[4] = (byte)((cfgReg >> 8) & 0xFF);  //MSB REG2

            cfgReg = GetSecondReg(ColorType.Green);
            data[5] = (byte)(cfgReg & 0xFF);  //LSB REG2
            data[6] = (byte)((cfgReg >> 8) & 0xFF);  //MSB REG2

            cfgReg = GetSecondReg(ColorType.Blue);
            data[7] = (byte)(cfgReg & 0xFF);  //LSB REG2
            data[8] = (byte)((cfgReg >> 8) & 0xFF);  //MSB REG2

            cfgReg = GetSecondReg(ColorType.VRed);
            data[9] = (byte)(cfgReg & 0xFF);  //LSB REG2
            data[10] = (byte)((cfgReg >> 8) & 0xFF);  //MSB REG2

            return true;
        }

        /// <summary>
        /// 用于读回后解析第二个寄存器的字节数组
        /// <param name="data">读回的字节数组</param>
        /// <returns>true:成功，false:失败</returns>
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Checks against the second-register length and applies the same chip-type check as
            // FromBytes. Any failure returns false with _extend unchanged.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType)
            {
                return false;
            }

            ushort rProperty = 0;
            ushort gProperty = 0;
            ushort bProperty = 0;
            ushort vProperty = 0;
            rProperty = (ushort)((data[4] << 8) + data[3]);
            gProperty = (ushort)((data[6] << 8) + data[5]);
            bProperty = (ushort)((data[8] << 8) + data[7]);
            vProperty = (ushort)((data[10] << 8) + data[9]);

            // Each word holds three 3-bit fields, at bits 13–15, 10–12 and 7–9. VRed's own fields
            // are read here, while GetSecondReg writes VRed from the red fields.
            _extend.RLowGrayValue = (byte)((rProperty >> 13) & 0x7);
            _extend.GLowGrayValue = (byte)((gProperty >> 13) & 0x7);
            _extend.BLowGrayValue = (byte)((bProperty >> 13) & 0x7);
            _extend.VRLowGrayValue = (byte)((vProperty >> 13) & 0x7);

            _extend.RFirstScancompensation = (byte)((rProperty >> 10) & 0x7);
            _extend.GFirstScancompensation = (byte)((gProperty >> 10) & 0x7);
            _extend.BFirstScancompensation = (byte)((bProperty >> 10) & 0x7);
            _extend.VRFirstScancompensation = (byte)((vProperty >> 10) & 0x7);

            _extend.RSmallAdjust = (byte)((rProperty >> 7) & 0x7);
            _extend.GSmallAdjust = (byte)((gProperty >> 7) & 0x7);
            _extend.BSmallAdjust = (byte)((bProperty >> 7) & 0x7);
            _extend.VRSmallAdjust = (byte)((vProperty >> 7) & 0x7);

            return true;
        }

        /// <summary>
        /// 计算第二个配置寄存器的值（bit7-15）
        /// </summary>
        private ushort GetSecondReg(ColorType type)
        {
            // Red and VRed use the red fields, Green its own, and any other colour the blue ones.
            // Values are shifted in unmasked, so each must stay within 0–7 or it spills into the
            // field above. Example: 5, 3 and 6 give 0xA000 | 0x0C00 | 0x0300 = 0xAF00, which
            // FromBytesSecondReg splits back into 5, 3 and 6.
            ushort reg = 0;
            if (type == ColorType.Red || type == ColorType.VRed)
            {
                reg = (ushort)(_extend.RLowGrayValue << 13);
                reg = (ushort)(reg | (_extend.RFirstScancompensation << 10));
                reg = (ushort)(reg | (_extend.RSmallAdjust << 7));
            }
            else if (type == ColorType.Green)
            {
                reg = (ushort)(reg | (_extend.GLowGrayValue << 13));
                reg = (ushort)(reg | (_extend.GFirstScancompensation << 10));
                reg = (ushort)(reg | (_extend.GSmallAdjust << 7));
            }
            else
            {
                reg = (ushort)(reg | (_extend.BLowGrayValue << 13));
                reg = (ushort)(reg | (_extend.BFirstScancompensation << 10));
                reg = (ushort)(reg | (_extend.BSmallAdjust << 7));
            }

            return reg;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip has no threshold bytes, so data is null and the result is false.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9366;
        }

        /// <summary>
        /// 获取消隐设置
        /// </summary>
        /// <param name="data"></param>
        private void GetGhostCtrl(byte[] data)
        {
            ushort configFstRegR = 0;
            ushort configFstRegG = 0;
            ushort configFstRegB = 0;
            ushort configFstRegV = 0;

            configFstRegR = (ushort)((data[4] << 8) + data[3]);
            configFstRegG = (ushort)((data[6] << 8) + data[5]);
            configFstRegB = (ushort)((data[8] << 8) + data[7]);
            configFstRegV = (ushort)((data[10] << 8) + data[9]);

            // All four flags are cleared first so that a flag from an earlier read does not
            // survive once its bit is zero.
            _extend.RIsClearGhost = false;
            _extend.GIsClearGhost = false;
            _extend.BIsClearGhost = false;
            _extend.VRIsClearGhost = false;

            // Bit 9 of each word, the bit GetConfigFirstReg sets with 0x200, is that colour's
            // ghost-clear flag.
            if (((configFstRegR >> 9) & 0x1) == (byte)1)
                _extend.RIsClearGhost = true;
            if (((configFstRegG >> 9) & 0x1) == (byte)1)
                _extend.GIsClearGhost = true;
            if (((configFstRegB >> 9) & 0x1) == (byte)1)
                _extend.BIsClearGhost = true;
            if (((configFstRegV >> 9) & 0x1) == (byte)1)
                _extend.VRIsClearGhost = true;
        }

        /// <summary>
        /// 得到是否打开电流补偿
        /// </summary>
        /// <param name="data"></param>
        private void GetCurrentCompensation(byte[] data)
        {
            ushort configFstRegR = 0;
            ushort configFstRegG = 0;
            ushort configFstRegB = 0;
            ushort configFstRegV = 0;

            configFstRegR = (ushort)((data[4] << 8) + data[3]);
            configFstRegG = (ushort)((data[6] << 8) + data[5]);
            configFstRegB = (ushort)((data[8] << 8) + data[7]);
            configFstRegV = (ushort)((data[10] << 8) + data[9]);

            // Cleared first for the same reason as in GetGhostCtrl: a stale true must not outlive
            // a zero bit.
            _extend.VRCurrentCompensation = false;
            _extend.RCurrentCompensation = false;
            _extend.GCurrentCompensation = false;
            _extend.BCurrentCompensation = false;

            // Bit 7, which GetConfigFirstReg sets with 0x80, is each colour's current-compensation
            // flag.
            if (((configFstRegR >> 7) & 0x1) == (byte)1)
                _extend.RCurrentCompensation = true;
            if (((configFstRegG >> 7) & 0x1) == (byte)1)
                _extend.GCurrentCompensation = true;
            if (((configFstRegB >> 7) & 0x1) == (byte)1)
                _extend.BCurrentCompensation = true;
            if (((configFstRegV >> 7) & 0x1) == (byte)1)
                _extend.VRCurrentCompensation = true;
        }

        /// <summary>
        /// 获取配置的第一个寄存器的值
        /// </summary>
        /// <returns></returns>
        private ushort GetConfigFirstReg(ColorType type)
        {
            ushort reg = 0;
            // The scan type minus one goes into bits 10–13 and the rate into bit 8, both shared by
            // all four colours.
            reg = (ushort)(((byte)_scanType - 1) << 10);
            reg = (ushort)((_mutiRate << 8) | reg);

            // Red and VRed both take the red flags, Green its own, and every other colour the blue
            // ones. Bit 7 marks current compensation and bit 9 ghost clearing.
            if (type == ColorType.Red || type == ColorType.VRed)
            {
                if (_extend.RCurrentCompensation == true)
                {
                    reg = (ushort)(reg | 0x80);
                }
                if (_extend.RIsClearGhost == true)
                {
                    reg = (ushort)(reg | 0x200);
                }
            }
            else if (type == ColorType.Green)
            {
                if (_extend.GCurrentCompensation == true)
                {
                    reg = (ushort)(reg | 0x80);
                }
                if (_extend.GIsClearGhost == true)
                {
                    reg = (ushort)(reg | 0x200);
                }
            }
            else
            {
                if (_extend.BCurrentCompensation == true)
                {
                    reg = (ushort)(reg | 0x80);
                }
                if (_extend.BIsClearGhost == true)
                {
                    reg = (ushort)(reg | 0x200);
                }
            }
            return reg;
        }
    }

}
