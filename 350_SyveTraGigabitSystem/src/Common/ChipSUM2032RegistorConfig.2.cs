/*
 * Converts a SUM2032 chip setting to and from the byte arrays of two registers and builds a mask
 * for each. In register one, each channel is a 16-bit word with a five-bit scan field at bits 6 to
 * 10, a two-bit rate code at bits 11 and 12 and a six-bit gain at bits 0 to 5; only the gain
 * differs between the four words. Register two is either generated from the extended property's
 * per-channel ghost-canceling, low-gray and open-circuit settings through small code tables, or
 * copied raw from its stored low and high bytes. FromBytesSecondReg decodes the raw bytes and,
 * through the inverse tables, the settings as well. Byte 0 of every array is _configChipType,
 * which SetConfigChipType assigns and both parsers require, and the count and rate code stay in
 * step only through the PartNumPerRef and MutiRate setters.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2032芯片寄存器设置
    /// </summary>
    public class ChipSUM2032RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 扫描类型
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
            set
            {
                // Rounds the count to a rate code: 1 or less gives 0, 2 gives 1, 3 and 4 give 2,
                // and 5 or more give 3. The count is kept as given, so 3 only becomes 4 after
                // FromBytes sets MutiRate.
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }
        /// <summary>
        /// 实际从寄存器读取出来的倍速率值。外部禁止设置。
        /// </summary>
        private byte MutiRate
        {
            get
            {
                return _mutiRate;
            }
            set
            {
                // FromBytes sets the count through this path: codes 0 to 3 give 1, 2, 4 and 8.
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }
        /// <summary>
        /// 开路保护控制位。SUM2032特有。
        /// </summary>
        public bool IsOpenProtection
        {
            // The value is set only by the two constructors that take it; the others leave it
            // false.
            get
            {
                return _isOpenProtection;
            }
        }
        /// <summary>
        /// SUM2032的特有扩展参数设置。只返回副本，设置非副本
        /// </summary>
        public ChipSUM2032ExtendProperty ExtendProperty
        {
            get
            {
                // The getter returns what Clone gives, and the setter copies into the existing
                // _extendProperty with CopyTo, so this class never replaces the field after
                // construction.
                return (ChipSUM2032ExtendProperty)_extendProperty.Clone();
            }
            set
            {
                value.CopyTo(this._extendProperty);
            }
        }
        #region 内部参数值定义
        /// <summary>
        /// 扫描类型
        /// </summary>
        private ScanType _scanType = ScanType.Unknown;
        /// <summary>
        ///  每串IC个数,用于用户设置
        /// </summary>
        private int _partNumPerRef = 0;
        /// <summary>
        /// 每串IC个数
        /// </summary>
        private byte _mutiRate = 0;
        /// <summary>
        /// 第一个寄存器开路保护控制
        /// </summary>
        protected bool _isOpenProtection = false;
        /// <summary>
        /// 寄存器二SUM2032的特有扩展参数属性保存变量
        /// </summary>
        private ChipSUM2032ExtendProperty _extendProperty = new ChipSUM2032ExtendProperty();
        #endregion
       
        /// <summary>
        /// 芯片SUM2032寄存器配置构造函数
        /// </summary>
        public ChipSUM2032RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost,bool isOpenProtection)
        {
            // The count goes through the property so that the rate code is derived with it. The
            // scan type is stored unchecked; GetMask later rejects Unknown and anything above
            // Scan_32.
            _isUseThreshold = false;
            _isUseSecondRegistor = true;//  寄存器二始终为真
            PartNumPerRef = partNumPerRef;
            _isClearGhost = isClearGhost;
            _scanType = scanType;
            _isSupportGhostClear = true;
            _isOpenProtection = isOpenProtection;
        }
        /// <summary>
        /// 第二重载构造函数
        /// </summary>
        /// <param name="scanType"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="isClearGhost"></param>
        /// <param name="extendProperty"></param>
        /// <param name="isOpenProtection"></param>
        public ChipSUM2032RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost, ChipSUM2032ExtendProperty extendProperty, bool isOpenProtection)
        {
            _isUseThreshold = false;
            _isUseSecondRegistor = true;//  寄存器二始终为真
            PartNumPerRef = partNumPerRef;
            _isClearGhost = isClearGhost;
            _scanType = scanType;
            _isSupportGhostClear = true;
            _isOpenProtection = isOpenProtection;
            // A null extendProperty keeps the object created by the field initializer.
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
            // The bounds are inclusive and tested in order, so 0 and negatives give 0 and, for
            // example, 6 gives 3.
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
            // A code outside 0 to 3 keeps the initial 1; FromBytes supplies only 0 to 3 from its
            // two-bit field.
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
        /// Builds the generated register-two word for one channel. Red and VRed both use the R
        /// settings, Green uses G, and any other color, Blue here, uses B.
        /// </summary>
        private UInt16  GetSeconedCofgRgData(LEDColorType color,ChipSUM2032ExtendProperty extend)
        {
            // Example: mode 0x38 gives 0x1180, canceling 0x01 gives 4 << 13 = 0x8000, low-gray
            // mode 0x03 gives 0x0011, compensation 0x04 gives 1 << 9 = 0x0200, and protection adds
            // 0x0040, so the word is 0x93D1.
            UInt16 retData = 0;
            if (color == LEDColorType.Red || color == LEDColorType.VRed)
            {
                retData |= GetColumnGhostCancelingMode(extend.RColumnGhostCancelingMode);
                // Only translated values 0 to 7 fit in bits 13 to 15; anything above bit 15 is
                // dropped by the UInt16 cast.
                retData |= (UInt16)(GetColumnGhostCanceling(extend.RColumnGhostCanceling)<<13); 

                retData |= GetLowGrayMode(extend.RLowGrayMode);
                // Compensation goes through the same swap table and lands in bits 9 to 11. A value
                // above 7 would reach bit 12, which the 0x1180 mode constant also sets.
                retData |= (UInt16)(GetColumnGhostCanceling(extend.RLowGrayCompensation) << 9);
            }
            else if (color == LEDColorType.Green)
            {
                retData |= GetColumnGhostCancelingMode(extend.GColumnGhostCancelingMode);
                retData |= (UInt16)(GetColumnGhostCanceling(extend.GColumnGhostCanceling) << 13);

                retData |= GetLowGrayMode(extend.GLowGrayMode);
                retData |= (UInt16)(GetColumnGhostCanceling(extend.GLowGrayCompensation) << 9);
            }
            else 
            {
                retData |= GetColumnGhostCancelingMode(extend.BColumnGhostCancelingMode);
                retData |= (UInt16)(GetColumnGhostCanceling(extend.BColumnGhostCanceling) << 13);

                retData |= GetLowGrayMode(extend.BLowGrayMode);
                retData |= (UInt16)(GetColumnGhostCanceling(extend.BLowGrayCompensation) << 9);

            }
            // Bit 6 carries open-circuit protection, and FromBytesSecondReg reads it back from
            // data[3] with 0x40.
            if (extend.IsOpenCircuitProtection)
            {
                retData |= 0x0040;
            }
            return  retData;

        }
        /// <summary>
        /// Settings 1, 3, 5, 6 and 7 map to codes that use only bits 0, 1 and 4, so they never
        /// overlap bits 6 and 7 in the same low byte. Any other setting is treated like 1.
        /// </summary>
        private UInt16 GetLowGrayMode(byte data)
        {
            UInt16 retData = 0x0010;
            if (data == 0x01)
            {
                retData = 0x0010;
            }
            else if (data == 0x03)
            {
                retData = 0x0011;
            }
            else if (data == 0x05)
            {
                retData = 0x0012;
            }
            else if (data == 0x06)
            {
                retData = 0x0003;
            }
            else if (data == 0x07)
            {
                retData = 0x0013;
            }
            return retData;
        }
        private UInt16 GetColumnGhostCanceling(byte data)
        {
            // Swaps 1 with 4 and 3 with 6, and passes 0, 2, 5, 7 and anything else through
            // unchanged. Applying it twice returns the input, which is why FromBytesSecondReg
            // decodes with this same method.
            UInt16 retData = 0;
            if (data == 0x01)
            {
                retData = 0x04;
            }
            else if (data == 0x03)
            {
                retData = 0x06;
            }
            else if (data == 0x04)
            {
                retData = 0x01;
            }
            else if (data == 0x06)
            {
                retData = 0x03;
            }
            else
            {
                retData = data;
            }
            return retData;
        }
        private UInt16 GetColumnGhostCancelingMode(byte data)
        {
            // Only 0x38 gives 0x1180; every other setting gives 0x0080, which reads back as 8.
            UInt16 retData = 0x1180;
            if (data == 0x38)
            {
                retData = 0x1180;
            }
            else
            {
                retData = 0x0080;
            }
            return retData;
        }

        private byte GetLowGrayModeForHW(byte data)
        {
            // Inverse of GetLowGrayMode. Masking with 0x13 drops bit 6 (protection) and bit 7
            // (ghost mode). A masked value missing from the table, such as 0x00, reads as 1.
            byte retData = 0x01;
            if ((data & 0x13) == 0x10)
            {
                retData = 0x01;
            }
            else if ((data & 0x13) == 0x11)
            {
                retData = 0x03;
            }
            else if ((data & 0x13) == 0x12)
            {
                retData = 0x05;
            }
            else if ((data & 0x13) == 0x03)
            {
                retData = 0x06;
            }
            else if ((data & 0x13) == 0x13)
            {
                retData = 0x07;
            }
            return retData;
        }
        private byte GetColumnGhostCancelingModeHorHW(UInt16 data)
        {
            // The mask 0x11AC covers bits 7, 8 and 12 of the mode constants plus bits 2, 3 and 5,
            // which the generated word never sets. A word with exactly 0x0080 in those bits reads
            // as 8, and anything else reads as 0x38.
            byte retData= 8;
            if ((data & 0x11AC) == 0x0080)
            {
                retData = 8;
            }
            else 
            {
                retData = 0x38;
            }
            return retData;
        }

        private bool IsCustomSecondChipReg(byte[] data)
        {
            // Needs at least nine bytes, which the caller's length check ensures. The VRed word is
            // not examined.
            UInt16 r7 = 0;
            UInt16 g7 = 0;
            UInt16 b7 = 0;
            r7 = (UInt16)((data[4] << 8) + data[3]);
            g7 = (UInt16)((data[6] << 8) + data[5]);
            b7 = (UInt16)((data[8] << 8) + data[7]);
            // Because 0x1180 contains 0x0080, each pair of tests reduces to bit 7 of that
            // channel's low byte. Every word from GetSeconedCofgRgData has that bit set, so
            // generated arrays read back as not custom.
            if (((r7 & 0x0080) == 0x0080 || (r7 & 0x1180) == 0x1180) && ((g7 & 0x0080) == 0x0080 || (g7 & 0x1180) == 0x1180) && ((b7 & 0x0080) == 0x0080 || (b7 & 0x1180) == 0x1180))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 芯片SUM2032寄存器配置构造函数
        /// </summary>
        public ChipSUM2032RegistorConfig()
        {
            // _scanType stays Unknown, so GetMask fails until ScanType is set.
            _isUseThreshold = false;
            _isUseSecondRegistor = true;//  寄存器二始终为真
            _isSupportGhostClear = true;
       }

        /// <summary>
        /// 实现寄存器一的字节码转换
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Bytes 1 and 2 are constants, followed by four channel words, low byte first, at
            // bytes 3 to 10 in red, green, blue, VRed order.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x3F;
            data[2] = 0x00;
            // 先作移位运算，然后拼补0，然后赋值
            ushort regvalue = 0x0000;
            //  扫描类型
            // 扫描类型扩展取值到0 ~ 1F，所以与31取与,五位二进制组合，按现在的逻辑写入寄存器
            int scantype = ((int)_scanType - 1) & 0x001F;
            // 先左移
            regvalue = (ushort)(scantype << 6); 
            // Worked example: (int)_scanType 17 gives 16 << 6 = 0x0400, rate code 2 adds 0x1000,
            // and RedGain 0x80 gives 0x20, so the red word is 0x1420, stored as 0x20 and then
            // 0x14.
            regvalue = (ushort)(regvalue | (_mutiRate << 11)); // 倍速码
            //  亮度
            //  先右移两位，得到本来6位数据，然后与0x3F取与，得到本来的6位数据
            byte rloc = (byte)(RedGain >> 2);
            byte gloc = (byte)(GreenGain >> 2);
            byte bloc = (byte)(BlueGain >> 2); 
            byte vrloc = (byte)(VRedGain >> 2);
            //  依次赋值
            regvalue = (ushort)((rloc & 0x3F) | regvalue);
            //  用于寄存器一的R通道，包含扫描类型，掩码，倍速率，亮度。
            //  依次赋值。第0.1字节先赋值后右移8bit。
            data[3] = (byte)regvalue;
            data[4] = (byte)(regvalue >> 8);
            //第二个 G
            regvalue = (ushort)((gloc & 0x3F) | (regvalue & 0xFFC0));
            // The green, blue and VRed words keep bits 6 to 15 of the red word through the 0xFFC0
            // mask and change only bits 0 to 5.
            data[5] = (byte)regvalue;
            data[6] = (byte)(regvalue >> 8);
            //第三个 B
            regvalue = (ushort)((bloc & 0x3F) | (regvalue & 0xFFC0));
            data[7] = (byte)regvalue;
            data[8] = (byte)(regvalue >> 8);
            //第四个 VR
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
            // A null array, a wrong length, or an undefined or mismatching chip type returns false
            // before any field changes.
            if (null == data)
            {
                return false;
            }
            if (data.Length != DATA_LEN)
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
            // The scan type and rate code come from the red word only. The 0x07C0 mask matches the
            // five-bit field that ToBytes writes, so the example 0x1420 gives 16, which becomes
            // ScanType 17.
            tmp_scantype = (Red_Reg & 0x07C0) >> 6; //  扫描类型是位数是5位

            // 解析扫描类型
            if (!Enum.IsDefined(typeof(ScanType), tmp_scantype + 1))
            {
                return false;
            }
            // 因为从寄存器中读出的数据与实际ScanType的定义相反，所以会+1
            this._scanType = (ScanType)Enum.Parse(typeof(ScanType), (tmp_scantype + 1).ToString());
            // 倍速码
            this.MutiRate = (byte)((Red_Reg & 0x1800) >> 11); // 倍速码
            //  亮度 从6~1bit
            byte loc1 = (byte)((Red_Reg) & 0x003F);
            byte loc2 = (byte)((Green_Reg) & 0x003F);
            byte loc3 = (byte)((Blue_Reg) & 0x003F);
            byte loc4 = (byte)((VRed_Reg) & 0x003F);
          
            // Restored gains always have their low two bits at 0.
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

            // data stays null and the call fails for Unknown or for a scan type above Scan_32.
            if (_scanType == ScanType.Unknown)
            {
                return false;
            }

            //  SUM2032 最大支持32扫。超过32不可设置。
            if (_scanType > ScanType.Scan_32)
            {
                return false;
            }

            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            //  0x3F 取出 对应寄存器低位的6个地址
            //  0xC0 取出 对应寄存器高位的2个地址
            //  扫描类型与倍速码两项一个索引，取出全部65535里的11位，然后取掩码很容易。
            // 扫描类型索引。 假如扫描类型是1. 0000 0000 0100 0000 返回的头两个字节的索引。
            // 先左移 64  0100 0000 0000 0000 右移7，左移6位后取反得 1111 1101 1111 1111
            ushort val = 0;
            ushort value = (ushort)((ushort)_scanType - 1);
            // Same layout as ToBytes without the gain bits; for example, scan type 17 with rate
            // code 2 gives 0x1400.
            val = (ushort)(value << 6);
            val = (ushort)(val | (_mutiRate << 11));
           
            //数据拆成两个字节。
            data[3] = (byte)(val & 0xFF);
            data[4] = (byte)((val >> 8) & 0xFF);

            //  G
            data[5] = data[3];
            // Because the channel words share their upper bits, the two mask bytes repeat in every
            // channel slot.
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
            // The custom flag is read through the ExtendProperty getter, and bytes 1 and 2 are
            // 0xFF in both modes. In generated mode, the VRed word repeats the red word because
            // GetSeconedCofgRgData uses the R settings for both.
            if (!ExtendProperty.IsCustomSecondChipReg)
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                UInt16 tempData = GetSeconedCofgRgData(LEDColorType.Red, _extendProperty);
                data[3] = (byte)tempData;
                data[4] = (byte)(tempData >> 8);

                tempData = GetSeconedCofgRgData(LEDColorType.Green, _extendProperty);
                data[5] = (byte)tempData;
                data[6] = (byte)(tempData >> 8);

                tempData = GetSeconedCofgRgData(LEDColorType.Blue, _extendProperty);
                data[7] = (byte)tempData;
                data[8] = (byte)(tempData >> 8);

                tempData = GetSeconedCofgRgData(LEDColorType.VRed, _extendProperty);
                data[9] = (byte)tempData;
                data[10] = (byte)(tempData >> 8);
            }
            else
            {
                // Custom mode writes the eight stored raw bytes exactly as held.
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
        /// 寄存器二字节转换
        /// </summary>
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
           
            UInt16 Red_Reg = 0;
            UInt16 Green_Reg = 0;
            UInt16 Blue_Reg = 0;
           
            // Only three words are built here; the VRed fields below come from bytes 9 and 10 or
            // from the red word.
            Red_Reg |= (UInt16)((data[4] << 8) + data[3]);
            Green_Reg |= (UInt16)((data[6] << 8) + data[5]);
            Blue_Reg |= (UInt16)((data[8] << 8) + data[7]);
            
            // 判断是否是自定义的寄存器设置
            if (IsCustomSecondChipReg(data))
            {
                // The array counts as custom when any of the red, green or blue low bytes lacks
                // bit 7.
                _extendProperty.IsCustomSecondChipReg = true;
            }
            else
            {
                _extendProperty.IsCustomSecondChipReg = false;
            }

            // Bit 6 of the red low byte is the same 0x0040 flag that GetSeconedCofgRgData sets.
            if ((data[3] & 0x40) == 0x40)
            {
                _extendProperty.IsOpenCircuitProtection = true;
            }
            else
            {
                _extendProperty.IsOpenCircuitProtection = false;
            }

            // Bits 13 to 15 are the top three bits of each high byte, decoded through the
            // self-inverse swap; for example, 0x93 gives 4, which decodes to 1.
            _extendProperty.RColumnGhostCanceling = (byte)GetColumnGhostCanceling((byte)((data[4] >> 5) &0x07));
            _extendProperty.GColumnGhostCanceling = (byte)GetColumnGhostCanceling((byte)((data[6] >> 5) & 0x07));
            _extendProperty.BColumnGhostCanceling = (byte)GetColumnGhostCanceling((byte)((data[8] >> 5) & 0x07));
            _extendProperty.VRColumnGhostCanceling = (byte)GetColumnGhostCanceling((byte)((data[10] >> 5) & 0x07));

            // Bits 9 to 11 of each word give the compensation code; from 0x93D1 this is 1, which
            // decodes to 4.
            _extendProperty.RLowGrayCompensation =(byte)GetColumnGhostCanceling((byte)((Red_Reg >> 9) & 0x07));
            _extendProperty.GLowGrayCompensation = (byte)GetColumnGhostCanceling((byte)((Green_Reg >> 9) & 0x07));
            _extendProperty.BLowGrayCompensation = (byte)GetColumnGhostCanceling((byte)((Blue_Reg >> 9) & 0x07));
            // VRed compensation, and VRed ghost mode below, are read from the red word, matching
            // the encoder that writes VRed with the R settings.
            _extendProperty.VRLowGrayCompensation = (byte)GetColumnGhostCanceling((byte)((Red_Reg >> 9) & 0x07));

            // From the example low byte, 0xD1 & 0x13 = 0x11, which decodes to low-gray mode 3.
            _extendProperty.RLowGrayMode = GetLowGrayModeForHW(data[3]);
            _extendProperty.GLowGrayMode = GetLowGrayModeForHW(data[5]);
            _extendProperty.BLowGrayMode = GetLowGrayModeForHW(data[7]);
            _extendProperty.VRLowGrayMode = GetLowGrayModeForHW(data[9]);

            // From the example, 0x93D1 & 0x11AC = 0x1180, which decodes to 0x38 and completes the
            // round trip.
            _extendProperty.RColumnGhostCancelingMode = GetColumnGhostCancelingModeHorHW(Red_Reg);
            _extendProperty.GColumnGhostCancelingMode = GetColumnGhostCancelingModeHorHW(Green_Reg);
            _extendProperty.BColumnGhostCancelingMode = GetColumnGhostCancelingModeHorHW(Blue_Reg);
            _extendProperty.VRColumnGhostCancelingMode = GetColumnGhostCancelingModeHorHW(Red_Reg);

            // 从原始参数中赋值到扩展参数
            _extendProperty.RedRegLowValue = data[3];
            // The raw bytes are always stored, so a custom array writes back unchanged through
            // ToBytesSecondReg.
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
            // The mask is the register data itself, built from the current settings, and the call
            // always returns true.
            data = this.ToBytesSecondReg();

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
            _configChipType = ChipType.Chip_SUM2032;
        }

        /// <summary>
        /// LED颜色类型
        /// </summary>
        private enum LEDColorType
        {
            /// <summary>
            /// Selects which channel's settings GetSeconedCofgRgData uses. Only Red, VRed and Green
            /// are tested there, so Blue is reached as the fallback.
            /// </summary>
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3,
        }
    }
}
