/*
 * Converts a SUM2030 chip setting (scan type, chips per string, four channel gains, ghost clearing
 * and an extended property set) to and from the byte arrays of two registers, and builds a mask
 * for each. ToBytes, FromBytes and GetMask handle register one, where four 16-bit channel words
 * share the scan type and rate code in their upper bits and each carries one gain in bits 0 to 5.
 * The SecondReg methods handle register two, whose contents are either generated from the ghost
 * and open-circuit flags or copied raw from the extended property's stored bytes. Byte 0 of every
 * array is _configChipType, which SetConfigChipType assigns, and both parsers refuse an array
 * whose byte 0 differs from it. The chips-per-string count and the rate code are stored twice and
 * stay in step only through the PartNumPerRef and MutiRate setters.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2030芯片寄存器设置
    /// </summary>
    public class ChipSUM2030RegistorConfig : ChipRegistorConfigBase
    {

        /// <summary>
        /// 扫描类型设置属性
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                _scanType = value;
            }
        }

        /// <summary>
        /// 每串个数，能设置两种值1，2；
        /// </summary>
        public int PartNumPerRef
        {
            get
            {
                return _partNumPerRef;
            }
            // Rounds the count up to a rate code: 0 or less and 1 give 0, 2 gives 1, 3 and 4 give
            // 2, and 5 or more give 3. The count itself is kept as given, so 3 stays 3 here and
            // only reads back as 4 after FromBytes sets MutiRate.
            set
            {
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }
        /// <summary>
        /// 实际从寄存器读取出来的倍速率值。外部禁止设置。
        /// 仅限内部使用。
        /// </summary>
        private byte MutiRate
        {
            get
            {
                return _mutiRate;
            }
            // This is the path FromBytes uses: the two-bit code from the register sets the count
            // to 1, 2, 4 or 8, so both fields change together.
            set
            {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// SUM2030特有扩展参数设置属性，只能获取其副本方式，不能直接给扩展属性引用赋值。
        /// </summary>
        public ChipSUM2030ExtendProperty ExtendProperty
        {
            // The getter returns what Clone gives, and the setter copies the given values into the
            // existing _extendProperty with CopyTo, so this class never replaces the field after
            // construction.
            get
            {
                return (ChipSUM2030ExtendProperty)_extendProperty.Clone();
            }
            set
            {
                value.CopyTo(this._extendProperty);
            }
        }
        /// <summary>
        /// 扫描类型保存项
        /// </summary>
        protected ScanType _scanType = ScanType.UnInitialize;
        /// <summary>
        /// 每串IC数量保存项
        /// 用于用户设置。
        /// 数据数据都是经过转换的。
        /// </summary>
        private int _partNumPerRef = 0;
        /// <summary>
        /// 倍率码保存项。由现有的每串IC数量转换得到。
        /// </summary>
        private byte _mutiRate = 0;
        /// <summary>
        /// 寄存器二SUM2030的特有扩展参数属性保存变量
        /// </summary>
        protected ChipSUM2030ExtendProperty _extendProperty = new ChipSUM2030ExtendProperty();

        /// <summary>
        /// The count goes through the PartNumPerRef property rather than the field so that the rate
        /// code is derived at the same time. The scan type is stored without a range check; GetMask
        /// later rejects UnInitialize and anything above Sixteen.
        /// </summary>
        public ChipSUM2030RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
        {
            _isUseThreshold = false;
            _isUseSecondRegistor = true; //  寄存器二始终为真
            PartNumPerRef = partNumPerRef;
            _isClearGhost = isClearGhost;
            _scanType = scanType;
            _isSupportGhostClear = true;
        }

        public ChipSUM2030RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost, ChipSUM2030ExtendProperty extendProperty)
        {
            _isUseThreshold = false;
            _isUseSecondRegistor = true; //  寄存器二始终为真
            PartNumPerRef = partNumPerRef;
            _isClearGhost = isClearGhost;
            _scanType = scanType;
            _isSupportGhostClear = true;
            // A null extendProperty leaves the property object created by the field initializer in
            // place.
            if (extendProperty != null)
            {
                extendProperty.CopyTo(this._extendProperty);
            }
        }

        /// <summary>
        /// 每串IC个数转化为倍速码
        /// </summary>
        /// <param name="partNumPerRef"></param>
        /// <returns></returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // The thresholds are inclusive upper bounds tested in order, so every count lands on a
            // code from 0 to 3 that fits bits 11 and 12 of a channel word; for example, 6 falls
            // through to 3.
            byte mutiRate = 0;
            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else if (partNumPerRef <= 2)
            {
                mutiRate = 1;
            }
            else if (partNumPerRef <= 4)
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
        /// 倍速码转为每串IC个数
        /// </summary>
        /// <param name="mutiRate"></param>
        /// <returns></returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 1;
            // A code outside 0 to 3 keeps the initial 1. FromBytes masks the field to two bits, so
            // only 0 to 3 arrive from there.
            switch (mutiRate)
            {
                case 0x00:
                    partNumPerRef = 1;
                    break;
                case 0x01:
                    partNumPerRef = 2;
                    break;
                case 0x02:
                    partNumPerRef = 4;
                    break;
                case 0x03:
                    partNumPerRef = 8;
                    break;
            }
            return partNumPerRef;
        }

        /// <summary>
        /// 根据是否清除鬼影，获取对应的寄存器配置值
        /// </summary>
        /// <param name="color"></param>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        private byte GetGhostCtrlData(LEDColorType color, bool isOpen)
        {
            // With ghost clearing off, every channel gets 0x1A, and IsGhostControlOpen treats
            // exactly that byte as off.
            if (!isOpen)
            {
                return 0x1A;
            }
            // Red and VRed share one code, and any color not listed falls through to that same
            // value.
            switch (color)
            {
                case LEDColorType.Red:
                    return 0xF3;
                case LEDColorType.Green:
                    return 0x34;
                case LEDColorType.Blue:
                    return 0xD8;
                case LEDColorType.VRed:
                    return 0xF3;
            }
            return 0xF3;
        }

        /// <summary>
        /// 根据传入鬼影控制配置码，判断是否开启了清楚鬼影功能
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool IsGhostControlOpen(byte data)
        {
            // Any byte other than 0x1A reads as on, including values that GetGhostCtrlData never
            // produces.
            if (data == 0x1A)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片SUM2030寄存器配置构造函数
        /// </summary>
        public ChipSUM2030RegistorConfig()
        {
            // Leaves _scanType at UnInitialize and both count fields at 0, so GetMask returns
            // false until ScanType is set and ToBytes writes rate code 0.
            _isUseThreshold = false;
            _isUseSecondRegistor = true;  //  寄存器二始终为真
            _isSupportGhostClear = true;
        }

        /// <summary>
        /// 实现寄存器一的字节码转换
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Bytes 1 and 2 are fixed constants. Four channel words follow, low byte first, at
            // 3–4, 5–6, 7–8 and 9–10 in red, green, blue, VRed order.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x3F;
            data[2] = 0x00;

            // 扫描类型已知，倍速码已知。
            // 先作移位运算，然后拼补0，然后赋值
            ushort regvalue = 0x0000;
            // 扫描类型扩展取值到0 ~ 15，所以与15取与
            int scantype = ((int)_scanType - 1) & 0x000F;
            // The scan type minus one, cut to four bits, sits at bits 7 to 10; for example,
            // (int)_scanType 4 gives 3 << 7 = 0x0180.
            regvalue = (ushort)(scantype << 7); // 高3位
            // The rate code fills bits 11 and 12; with code 1 the example word becomes 0x0980.
            regvalue = (ushort)(regvalue | (_mutiRate << 11)); // 倍速码

            // Each 8-bit gain keeps only its top six bits and loses the low two, so a gain of 0xFF
            // comes back from FromBytes as 0xFC.
            byte rloc = (byte)(RedGain >> 2);
            byte gloc = (byte)(GreenGain >> 2);
            byte bloc = (byte)(BlueGain >> 2);
            byte vrloc = (byte)(VRedGain >> 2);

            // A red gain of 0xFC gives 0x3F in bits 0 to 5, which completes the example word as
            // 0x09BF, stored as 0xBF and then 0x09.
            regvalue = (ushort)((rloc & 0x3F) | regvalue);

            data[3] = (byte)regvalue;
            data[4] = (byte)(regvalue >> 8);

            // Masking with 0xFFC0 keeps the shared scan and rate bits and replaces only the six
            // gain bits, so all four words carry the same upper ten bits, with bit 6 left at 0.
            regvalue = (ushort)((gloc & 0x3F) | (regvalue & 0xFFC0));
            data[5] = (byte)regvalue;
            data[6] = (byte)(regvalue >> 8);

            regvalue = (ushort)((bloc & 0x3F) | (regvalue & 0xFFC0));
            data[7] = (byte)regvalue;
            data[8] = (byte)(regvalue >> 8);

            regvalue = (ushort)((vrloc & 0x3F) | (regvalue & 0xFFC0));
            data[9] = (byte)regvalue;
            data[10] = (byte)(regvalue >> 8);
     
            return data;
        }
        /// <summary>
        /// 实现 寄存器一 的 从字节码的转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            if (null == data)
            {
                return false;
            }

            if (data.Length != DATA_LEN)
            {
                return false;
            }

            // Byte 0 must be a defined chip type equal to _configChipType, or the array is refused
            // before any field changes.
            int temp = data[0];
            //   芯片型号 先隐去。
            if (!ChipTypeHelper.IsDefined(temp))
            {
                return false;
            }
            ChipType chiptype = ChipTypeHelper.Parse(temp.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }
           
            UInt16 Red_Reg = 0;
            UInt16 Green_Reg = 0;
            UInt16 Blue_Reg = 0;
            UInt16 VRed_Reg = 0;

            // Each channel word is rebuilt low byte first, mirroring ToBytes.
            Red_Reg |= (UInt16)((data[4] << 8) + data[3]);
            Green_Reg |= (UInt16)((data[6] << 8) + data[5]);
            Blue_Reg |= (UInt16)((data[8] << 8) + data[7]);
            VRed_Reg |= (UInt16)((data[10] << 8) + data[9]);

            //  扫描类型
            int tmp_scantype = 0;
            // The scan type and rate code are read from the red word only; the other three words
            // contribute just their gain bits.
            tmp_scantype = (Red_Reg >> 7) & 0x0F; // 共四位

            // A scan field whose value plus one is not a ScanType member fails the call. Only
            // locals have been written at this point, so the instance stays as it was.
            if (!Enum.IsDefined(typeof(ScanType), tmp_scantype + 1))
            {
                return false;
            }
            // 解析扫描类型
            this._scanType = (ScanType)Enum.Parse(typeof(ScanType), (tmp_scantype + 1).ToString());
            // 倍速码
            this.MutiRate = (byte)((Red_Reg & 0x1800) >> 11); // 倍速码

            //  亮度 从6~1bit
            byte loc1 = (byte)((Red_Reg) & 0x003F);
            byte loc2 = (byte)((Green_Reg) & 0x003F);
            byte loc3 = (byte)((Blue_Reg) & 0x003F);
            byte loc4 = (byte)((VRed_Reg) & 0x003F);
            // Gains are restored by shifting back two bits, so their low two bits always read as
            // 0.
            RedGain = (byte)(loc1 << 2);
            GreenGain = (byte)(loc2 << 2);
            BlueGain = (byte)(loc3 << 2);
            VRedGain = (byte)(loc4 << 2);
          
            return true;
        }

        /// <summary>
        /// 寄存器一的数据掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;

            // No mask is built, and data stays null, while the scan type is unset or above
            // Sixteen.
            if (_scanType == ScanType.UnInitialize)
            {
                return false;
            }
            // SUM2030 最大支持16扫。超过16不可设置。
            if (_scanType > ScanType.Sixteen)
            {
                return false;
            }

            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            //  0x3F 取出Y9X3里的 对应寄存器低位的6个地址
            //  0xC0 取出Y9X3里对应寄存器高位的2个地址
            //  扫描类型与倍速码两项一个索引，取出全部65535里的11位，然后取掩码很容易。
            byte[] tmp = new byte[2];
            // 扫描类型索引。 假如扫描类型是1. 0000 0000 0100 0000 返回的头两个字节的索引。
            // 先左移 64  0100 0000 0000 0000 右移7，左移6位后取反得 1111 1101 1111 1111
            ushort val = 64;
            ushort value = (ushort)((ushort)_scanType - 1);
            // Unlike ToBytes, the mask word also sets bit 6 (the initial 64), and the gain bits 0
            // to 5 stay clear. For example, (int)_scanType 4 with code 1 gives 0x40 | 0x0180 |
            // 0x0800 = 0x09C0.
            val = (ushort)(val | (value << 7));
            val = (ushort)(val | (_mutiRate << 11));

            //数据拆成两个字节。
            data[3] = (byte)(val & 0xFF);
            // Because the four channel words share their upper bits, the same two mask bytes are
            // copied into every channel slot.
            data[4] = (byte)((val >> 8) & 0xFF);

            //  G
            data[5] = data[3];
            data[6] = data[4];
            //  B
            data[7] = data[3];
            data[8] = data[4];
            //  VR
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }
        /// <summary>
        /// 寄存器二字节转换
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            // The custom flag is read through the ExtendProperty getter. In generated mode, byte 1
            // is 0x40 and every channel's low byte is the same open code, 0xD3 with protection and
            // 0x93 without, followed by that channel's ghost code. In custom mode, bytes 1 and 2
            // are 0xFF and the eight stored raw bytes are written unchanged.
            if (!ExtendProperty.IsCustomSecondChipReg)
            {
                data[1] = 0x40;
                data[2] = 0xFF;
                byte openData = 0x93;
                if (_extendProperty.IsOpenCircuitProtection)
                {
                    openData = 0xD3;
                }
                // The ghost codes follow _isClearGhost, which the constructors and
                // FromBytesSecondReg set.
                byte tempData = GetGhostCtrlData(LEDColorType.Red, this._isClearGhost);
                data[3] = openData;
                data[4] = tempData;

                tempData = GetGhostCtrlData(LEDColorType.Green, this._isClearGhost);
                data[5] = openData;
                data[6] = tempData;

                tempData = GetGhostCtrlData(LEDColorType.Blue, this._isClearGhost);
                data[7] = openData;
                data[8] = tempData;

                tempData = GetGhostCtrlData(LEDColorType.VRed, this._isClearGhost);
                data[9] = openData;
                data[10] = tempData;

            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;

                data[3] = this._extendProperty.RedRegLowValue;
                data[4] = this._extendProperty.RedRegHighValue;

                data[5] = this._extendProperty.GreenRegLowValue;
                data[6] = this._extendProperty.GreenRegHighValue;

                data[7] = this._extendProperty.BlueRegLowValue;
                data[8] = this._extendProperty.BlueRegHighValue;

                data[9] = this._extendProperty.VRedRegLowValue;
                data[10] = this._extendProperty.VRedRegHighValue;

            }
            return data;
        }

        /// <summary>
        /// 从字节码转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Validation matches FromBytes, and a refused array leaves every setting untouched.
            if (null == data)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }
            
            int temp = data[0];
            //   芯片型号 先隐去。
            if (!ChipTypeHelper.IsDefined(temp))
            {
                return false;
            }
            ChipType chiptype = ChipTypeHelper.Parse(temp.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            // 从数据中 取出鬼影控制码，然后转换得到 是否是清楚鬼影 的逻辑值
            _isClearGhost = IsGhostControlOpen(data[4]);

            // 判断是否是自定义的寄存器设置：
            if ((data[3] == 0x93 || data[3] == 0xD3) && data[4] == GetGhostCtrlData(LEDColorType.Red, _isClearGhost) &&
                data[5] == data[3] && data[6] == GetGhostCtrlData(LEDColorType.Green, _isClearGhost) &&
                data[7] == data[3] && data[8] == GetGhostCtrlData(LEDColorType.Blue, _isClearGhost) &&
                data[9] == data[3] && data[10] == GetGhostCtrlData(LEDColorType.VRed, _isClearGhost))
            {
                // This branch is reached only when bytes 3 to 10 equal what generated mode would
                // write for the ghost state just read from byte 4, with one open code repeated in
                // all four channels. For example, D3 F3 D3 34 D3 D8 D3 F3 reads as ghost on and
                // not custom. Note that _isClearGhost is overwritten from byte 4 even when the
                // array turns out to be custom.
                _extendProperty.IsCustomSecondChipReg = false;
            }
            else
            {
                // Any other pattern is marked custom, so ToBytesSecondReg later writes the raw
                // bytes back as read.
                _extendProperty.IsCustomSecondChipReg = true;
            }

            // Of the two generated codes, only 0xD3 passes this test (0x93 & 0xD3 is 0x93); a
            // custom byte that has all of the bits in 0xD3 set also counts as protected.
            if ((data[3] & 0xD3) == 0xD3)
            {
                _extendProperty.IsOpenCircuitProtection = true;
            }
            else
            {
                _extendProperty.IsOpenCircuitProtection = false;
            }

            // 从原始参数中赋值到扩展参数
            _extendProperty.RedRegLowValue = data[3];
            // The raw bytes are stored whether or not the array is custom, so a custom array comes
            // back unchanged through ToBytesSecondReg.
            _extendProperty.RedRegHighValue = data[4];

            _extendProperty.GreenRegLowValue = data[5];
            _extendProperty.GreenRegHighValue = data[6];

            _extendProperty.BlueRegLowValue = data[7];
            _extendProperty.BlueRegHighValue = data[8];

            _extendProperty.VRedRegLowValue = data[9];
            _extendProperty.VRedRegHighValue = data[10];

            return true;
        }

        /// <summary>
        /// 获取寄存器二的 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            // The mask follows the custom flag. Generated mode gives 0xFF and 0x00 in bytes 1 and
            // 2, with the current open code and 0x1A in each channel. Custom mode zeroes bytes 1
            // and 2 and uses 0xD3 and 0x1A throughout. Both paths return true.
            if (!ExtendProperty.IsCustomSecondChipReg)
            {
                data[1] = 0xFF;
                data[2] = 0x00;
                bool openFlag = false;

                if (_extendProperty.IsOpenCircuitProtection)
                {
                    openFlag = true;
                }

                byte openData = 0x93;

                if (openFlag)
                {
                    openData = 0xD3;
                }
                data[3] = openData;
                data[4] = 0x1A;

                data[5] = data[3];
                data[6] = data[4];

                data[7] = data[3];
                data[8] = data[4];

                data[9] = data[3];
                data[10] = data[4];
            }
            else 
            {
                data[1] = 0x00;
                data[2] = 0x00;
                data[3] = 0xD3;
                data[4] = 0x1A;

                data[5] = data[3];
                data[6] = data[4];

                data[7] = data[3];
                data[8] = data[4];

                data[9] = data[3];
                data[10] = data[4];
            }

            return true;

        }


        /// <summary>
        /// 获取阀值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // Always reports no threshold with a null array, matching _isUseThreshold being false.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置配置的芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // This value is written to byte 0 by every builder and required by both parsers.
            _configChipType = ChipType.Chip_SUM2030;
        }

        /// <summary>
        /// LED颜色类型
        /// </summary>
        protected enum LEDColorType
        {
            /// <summary>
            /// Used only to pick the per-channel constant in GetGhostCtrlData; the enum's numeric
            /// values are not written to any register.
            /// </summary>
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3,
        }
    }
}
