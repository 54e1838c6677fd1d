/*
 * Packs and unpacks the MY9366 chip's two configuration registers for red, green, blue and VRed.
 * The first register holds scan type, shift rate, ghost clear, open-drain compensation and a 6-bit
 * gain, built per colour by GetConfigFirstReg. The second holds low-gray value, first-scan
 * compensation and small-pixel adjustment, built by GetSecondReg. Per-colour switches live in
 * _extend, which FromBytes and FromBytesSecondReg fill and both builders read. PartNumPerRef and
 * the private MutiRate property keep _partNumPerRef and _mutiRate in step.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///  my9366芯片配置类
    /// </summary>
    public class ChipMY9366RegistorConfig : ChipRegistorConfigBase
    {
        #region 变量定义
            /// <summary>
            /// Unknown until set; GetMask returns false while it stays so, as it does after the
            /// parameterless constructor.
            /// </summary>
            private ScanType _scanType = ScanType.Unknown;                     //扫描方式
            private Int32 _partNumPerRef = 0;                                   //灌入扫描数                 
            /// <summary>
            /// Stays in step with _partNumPerRef only when changed through PartNumPerRef or
            /// MutiRate; the first-register words carry it in bit 8.
            /// </summary>
            private byte _mutiRate = 0;                                         //移位频率
            /// <summary>
            /// Starts as a fresh instance, so the parameterless constructor leaves per-colour flags
            /// readable; the three-argument constructor assigns the passed extend instead.
            /// </summary>
            private ChipMY9366ExtendProperty _extend = new ChipMY9366ExtendProperty();  //my9366扩展属性
        #endregion
         
        #region 属性定义
        /// <summary>
        /// 扫描方式(ScanType枚举类型变量)
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 灌入扫描数(int型变量)
        /// </summary>
        public Int32 PartNumPerRef
        {
            get
            {
                return _partNumPerRef;
            }
            set
            {
                _partNumPerRef = value;                             //将value值赋给_partNumPerRef变量
                _mutiRate = PartNumToMutiRate(_partNumPerRef);      //跟据灌入扫描数查移位频率
            }
        }

        /// <summary>
        /// 移位频率(byte型变量)
        /// </summary>
        private byte MutiRate
        {
            get
            {
                return _mutiRate;
            }
            set
            {
                _mutiRate = value;                                      //将value值赋给_mutiRate变量                        
                _partNumPerRef = MutiRateToPartNum(_mutiRate);          //跟据移位频率查灌入扫描数
            }
        }

        /// <summary>
        /// my9366扩展属性
        /// </summary>
        public ChipMY9366ExtendProperty ExtendProperty
        {
            get { return _extend; }
            set
            {
                // Unlike the constructor, the setter does not replace _extend; it hands the
                // existing instance to value.CopyTo.
                value.CopyTo(_extend);              //将value中的属性复制到_extend
            }
        }
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <param name="partNumPerRef">灌入扫描数</param>
        /// <param name="extend">my9366扩展属性</param>
        public ChipMY9366RegistorConfig(ScanType scanType, Int32 partNumPerRef, ChipMY9366ExtendProperty extend)
        {
            // Flags use of the second register; this class overrides ToBytesSecondReg,
            // GetMaskSecondReg and FromBytesSecondReg for it.
            _isUseSecondRegistor = true;
            _isUseThreshold = false;
            // Going through the property also derives _mutiRate from the count.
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
            _isUseSecondRegistor = true;
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }

        /// <summary>
        /// 扫描方式*灌入扫描数*移位频率=1
        /// </summary>
        /// <param name="partNumPerRef">扫描方式*灌入扫描数*移位频率</param>
        /// <returns>移位频率</returns>
        private byte PartNumToMutiRate(Int32 partNumPerRef)
        {
            byte mutiRate = 0;
            // Counts up to 1 give rate 0, counts 2–4 give 1, and counts above 4 fall back to 0.
            // Because the reverse map gives 4 for rate 1, a count of 2 or 3 reads back as 4.
            if ((partNumPerRef <= 1))
            {
                mutiRate = 0;
            }
            else if ((partNumPerRef <= 4))
            {
                mutiRate = 1;
            }
            return mutiRate;
        }

        /// <summary>
        /// 跟据移位频率查灌入扫描数
        /// </summary>
        /// <param name="mutiRate">移位频率</param>
        /// <returns>灌入扫描数</returns>
        private Int32 MutiRateToPartNum(byte mutiRate)
        {
            Int32 partRefNum = 1;           //扫描方式*灌入扫描数*移位频率
            // Rate 0 and any unexpected rate give 1; rate 1 gives 4.
            switch (mutiRate)
            {
                case 0:
                    partRefNum = 1;
                    break;
                case 1:
                    partRefNum = 4;
                    break;
                default:
                    break;
            }
            return partRefNum;
        }

        /// <summary>
        ///  寄存器转为byte数据
        /// </summary>
        /// <returns>byte数据</returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            data[1] = 0x3F;
            data[2] = 0x00;

            //第一次配置寄存器写入数据
            UInt16 ushortData = 0x0000;

            byte redGainByte = (byte)(RedGain >> 2);            //将获得的红色补偿右移2位
            byte greenGainByte = (byte)(GreenGain >> 2);        //将绿色补偿右移2位
            byte blueGainByte = (byte)(BlueGain >> 2);          //将蓝色补偿右移2位
            byte vredGainByte = (byte)(VRedGain >> 2);          //将V红补偿右移2位
             
            //configAndGainCtr高6位GAIN
            ushortData = GetConfigFirstReg(ColorType.Red);
            // Example: a scan type with enum value 2, rate 1, and red compensation and ghost on
            // give 0x0400 | 0x0100 | 0x0080 | 0x0200 = 0x0780. RedGain 252 then adds 63 = 0x3F for
            // 0x07BF, written as 0xBF then 0x07.
            ushortData = (ushort)(redGainByte & 0x3F | ushortData);
            data[3] = (byte)(ushortData);               //取出低8位   
            data[4] = (byte)(ushortData >> 8);        //取出高8位

            ushortData = GetConfigFirstReg(ColorType.Green);
            ushortData = (ushort)(greenGainByte & 0x3F | ushortData & 0xFFC0);
            data[5] = (byte)(ushortData);
            data[6] = (byte)(ushortData >> 8);

            ushortData = GetConfigFirstReg(ColorType.Blue);
            ushortData = (ushort)(blueGainByte & 0x3F | ushortData & 0xFFC0);
            data[7] = (byte)(ushortData);
            data[8] = (byte)(ushortData >> 8);

            ushortData = GetConfigFirstReg(ColorType.VRed);
            ushortData = (ushort)(vredGainByte & 0x3F | ushortData & 0xFFC0);
            data[9] = (byte)(ushortData);
            data[10] = (byte)(ushortData >> 8);
            return data;
        }

        /// <summary>
        /// 解析芯片数据
        /// </summary>
        /// <param name="data">芯片数据</param>
        public override bool FromBytes(byte[] data)
        {
            // Returns false without changing fields on null, on a length other than DATA_LEN, or
            // on a chip-type byte that is undefined or not this instance's type.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType cty = ChipTypeHelper.Parse(chipType.ToString());
            if (cty != this._configChipType)
            {
                return false;
            }
            ushort value = 0;                         //ushort 类型，0~65535
            ushort value2 = 0;
            ushort value3 = 0;
            ushort value4 = 0;

            value = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);
            value4 = (ushort)((data[10] << 8) + data[9]);
            int scanType = 0;                           //int 类型，-2147483648~2147483647
            // Scan type is the 4-bit field at bits 10–13 plus 1; a value not in ScanType returns
            // false before any field changes.
            scanType = (value >> 10) & 0x0F;

            scanType = scanType + 1;

            if (!Enum.IsDefined(typeof(ScanType), scanType))          //判断扫描方式是否有效
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), scanType.ToString());

            // Set through the property so that _partNumPerRef follows the rate bit.
            MutiRate = (byte)((value >> 8) & 1);
            // Both helpers reread the colour words from data: bit 7 fills the compensation flags
            // and bit 9 the ghost flags, for all four colours including VRed.
            GetCurrentCompensation(data);
            GetGhostCtrl(data);

            // Gains are bits 0–5 of each word scaled back by 4, so the two lowest bits of the
            // original gain are lost.
            byte rGain = (byte)((value) & 0x3F);
            byte gGain = (byte)((value2) & 0x3F);
            byte bGain = (byte)((value3) & 0x3F);
            byte vGain = (byte)((value4) & 0x3F);

            RedGain = (byte)(rGain << 2);
            GreenGain = (byte)(gGain << 2);
            BlueGain = (byte)(bGain << 2);
            VRedGain = (byte)(vGain << 2);
            return true;

        }
        /// <summary>
        /// 获取mask数据
        /// </summary>
        /// <param name="data">返回mask数据</param>
        /// <returns>配置是否正常</returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // Returns false with data null when the scan type is Unknown, or when scan type minus
            // 1 exceeds 15 and would overflow the 4-bit field.
            if (_scanType == ScanType.Unknown)
            {
                return false;
            }
            Int32 scanType = (byte)_scanType;
            scanType = scanType - 1;
            if (scanType > 15)
            {
                return false;
            }

            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0xC0;
            data[2] = 0xFF;

            UInt16 ushortData = 0x0000;                 //0~65535
            // The mask words are the GetConfigFirstReg values without gain bits, one per colour;
            // VRed gets the red flags.
            ushortData = GetConfigFirstReg(ColorType.Red);
            data[3] = (byte)(ushortData & 0xFF);        //转为8位
            data[4] = (byte)((ushortData >> 8) & 0xFF);  //高8位

            ushortData = GetConfigFirstReg(ColorType.Green);
            data[5] = (byte)(ushortData & 0xFF);        //转为8位
            data[6] = (byte)((ushortData >> 8) & 0xFF);  //高8位

            ushortData = GetConfigFirstReg(ColorType.Blue);
            data[7] = (byte)(ushortData & 0xFF);        //转为8位
            data[8] = (byte)((ushortData >> 8) & 0xFF);  //高8位

            ushortData = GetConfigFirstReg(ColorType.VRed);
            data[9] = (byte)(ushortData & 0xFF);        //转为8位
            data[10] = (byte)((ushortData >> 8) & 0xFF);  //高8位

            return true;
        }

        /// <summary>
        /// 第二个寄存器转为Byte数组
        /// </summary>
        /// <returns>byte数据</returns>
        public override byte[] ToBytesSecondReg()
        {
            // Only byte 0 is filled; every other byte of the DATA_LEN_SECOND_REG buffer stays
            // zero.
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            return data;
        }

        /// <summary>
        /// 第二个寄存器转为mask数据类型
        /// </summary>
        /// <param name="data">返回mask数据</param>
        /// <returns>配置是否正常</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            // Writes a 0xFF, 0xFF header and one GetSecondReg word per colour; VRed repeats the
            // red settings because GetSecondReg maps it to the R fields.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            data[1] = 0xFF;
            data[2] = 0xFF;

            UInt16 ushortData = 0x0000;             //0~65535

            ushortData = GetSecondReg(ColorType.Red);
            data[3] = (byte)(ushortData & 0xFF);        //转为8位
            data[4] = (byte)((ushortData >> 8) & 0xFF);  //高8位

            ushortData = GetSecondReg(ColorType.Green);
            data[5] = (byte)(ushortData & 0xFF);        //转为8位
            data[6] = (byte)((ushortData >> 8) & 0xFF);  //高8位

            ushortData = GetSecondReg(ColorType.Blue);
            data[7] = (byte)(ushortData & 0xFF);        //转为8位
            data[8] = (byte)((ushortData >> 8) & 0xFF);  //高8位

            ushortData = GetSecondReg(ColorType.VRed);
            data[9] = (byte)(ushortData & 0xFF);        //转为8位
            data[10] = (byte)((ushortData >> 8) & 0xFF);  //高8位
            return true;
        }

        /// <summary>
        /// 解析数据的第二个配置寄存器
        /// </summary>
        /// <param name="data">配置数据</param>
        /// <returns>解析返回是否正常</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Same guards as FromBytes, except that the length must equal DATA_LEN_SECOND_REG.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType cty = ChipTypeHelper.Parse(chipType.ToString());
            if (cty != this._configChipType)
            {
                return false;
            }
            ushort value = 0;
            ushort value2 = 0;
            ushort value3 = 0;
            ushort value4 = 0;

            value = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);
            value4 = (ushort)((data[10] << 8) + data[9]);

            // Each word splits into three 3-bit fields (bits 13–15, 10–12 and 7–9); bits 0–6 are
            // ignored.
            _extend.RLowGrayValue = (byte)((value >> 13) & 0x07);           //低灰值
            _extend.GLowGrayValue = (byte)((value2 >> 13) & 0x07);
            _extend.BLowGrayValue = (byte)((value3 >> 13) & 0x07);
            _extend.VRLowGrayValue = (byte)((value4 >> 13) & 0x07);

            _extend.RFirstScancompensation = (byte)((value >> 10) & 0x07);  //第一扫补偿时间
            _extend.GFirstScancompensation = (byte)((value2 >> 10) & 0x07);
            _extend.BFirstScancompensation = (byte)((value3 >> 10) & 0x07);
            _extend.VRFirstScancompensation = (byte)((value4 >> 10) & 0x07);

            _extend.RSmallAdjust = (byte)((value >> 7) & 0x07);            //小象素调整
            _extend.GSmallAdjust = (byte)((value2 >> 7) & 0x07);
            _extend.BSmallAdjust = (byte)((value3 >> 7) & 0x07);
            _extend.VRSmallAdjust = (byte)((value4 >> 7) & 0x07);

            return true;
        }

        /// <summary>
        /// 获取第二配置寄存器数据
        /// </summary>
        /// <param name="type">颜色类型</param>
        /// <returns>第二配置寄存器数据</returns>
        private UInt16 GetSecondReg(ColorType type)
        {
            // Red and VRed both take the R fields, green takes the G fields, and any other colour
            // the B fields. Fields are shifted without masking, so each must stay in 0–7; for
            // example an RFirstScancompensation of 8 would land in bit 13, the low-gray field.
            // Example: R values 5, 3 and 6 give 0xA000 | 0x0C00 | 0x0300 = 0xAF00.
            UInt16 regValue = 0;
            if (type == ColorType.Red || type == ColorType.VRed)
            {
                regValue = (UInt16)(_extend.RLowGrayValue << 13);           //低灰值
                regValue = (UInt16)(regValue | (_extend.RFirstScancompensation << 10));  //第一扫补偿时间
                regValue = (UInt16)(regValue | (_extend.RSmallAdjust << 7));            //小象素调整
            }
            else if (type == ColorType.Green)
            {
                regValue = (UInt16)(regValue | (_extend.GLowGrayValue << 13));
                regValue = (UInt16)(regValue | (_extend.GFirstScancompensation << 10));
                regValue = (UInt16)(regValue | (_extend.GSmallAdjust << 7));
            }
            else
            {
                regValue = (UInt16)(regValue | (_extend.BLowGrayValue << 13));
                regValue = (UInt16)(regValue | (_extend.BFirstScancompensation << 10));
                regValue = (UInt16)(regValue | (_extend.BSmallAdjust << 7));
            }
            return regValue;
        }

        /// <summary>
        /// 调阈值配置数据
        /// </summary>
        /// <param name="data">配置数据</param>
        /// <returns>配置返回是否正确</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes and FromBytesSecondReg accept only frames whose byte 0 matches this value,
            // and ToBytes, GetMask and both second-register writers put it in byte 0.
            _configChipType = ChipType.Chip_MY9366;
        }

        /// <summary>
        /// 跟据配置数据获取扩展属性数据(去鬼影功能开关)
        /// </summary>
        /// <param name="data">配置数据</param>
        private void GetGhostCtrl(byte[] data)
        {
            // Reads bytes 3–10 directly, relying on FromBytes having checked the length. All four
            // flags are reset first, so a clear bit 9 turns a flag off.
            ushort rconfig1 = 0;
            ushort gconfig1 = 0;
            ushort bconfig1 = 0;
            ushort vconfig1 = 0;
            rconfig1 = (ushort)((data[4] << 8) + data[3]);      //第一个寄存器数值
            gconfig1 = (ushort)((data[6] << 8) + data[5]);
            bconfig1 = (ushort)((data[8] << 8) + data[7]);
            vconfig1 = (ushort)((data[10] << 8) + data[9]);
            _extend.RIsClearGhost = false;
            _extend.GIsClearGhost = false;
            _extend.BIsClearGhost = false;
            _extend.VRIsClearGhost = false;

            byte isClearGhost = (byte)((rconfig1 >> 9) & 1);
            if (isClearGhost == 1)
            {
                _extend.RIsClearGhost = true;
            }

            isClearGhost = (byte)((gconfig1 >> 9) & 1);
            if (isClearGhost == 1)
            {
                _extend.GIsClearGhost = true;
            }

            isClearGhost = (byte)((bconfig1 >> 9) & 1);
            if (isClearGhost == 1)
            {
                _extend.BIsClearGhost = true;
            }

            isClearGhost = (byte)((vconfig1 >> 9) & 1);
            if (isClearGhost == 1)
            {
                _extend.VRIsClearGhost = true;
            }
        }

        /// <summary>
        /// 根据配置数据获取扩展属性数据(开漏补偿开关)
        /// </summary>
        /// <param name="data">配置数据</param>
        private void GetCurrentCompensation(byte[] data)
        {
            // Same pattern as GetGhostCtrl but for bit 7: every flag is reset, then set where that
            // colour's word has the bit.
            ushort rconfig1 = 0;
            ushort gconfig1 = 0;
            ushort bconfig1 = 0;
            ushort vconfig1 = 0;
            rconfig1 = (ushort)((data[4] << 8) + data[3]);
            gconfig1 = (ushort)((data[6] << 8) + data[5]);
            bconfig1 = (ushort)((data[8] << 8) + data[7]);
            vconfig1 = (ushort)((data[10] << 8) + data[9]);
            _extend.VRCurrentCompensation = false;
            _extend.RCurrentCompensation = false;
            _extend.GCurrentCompensation = false;
            _extend.BCurrentCompensation = false;

            byte isCurrentCompensation = (byte)((rconfig1 >> 7) & 1);
            if (isCurrentCompensation == 1)
            {
                _extend.RCurrentCompensation = true;
            }

            isCurrentCompensation = (byte)((gconfig1 >> 7) & 1);
            if (isCurrentCompensation == 1)
            {
                _extend.GCurrentCompensation = true;
            }

            isCurrentCompensation = (byte)((bconfig1 >> 7) & 1);
            if (isCurrentCompensation == 1)
            {
                _extend.BCurrentCompensation = true;
            }

            isCurrentCompensation = (byte)((vconfig1 >> 7) & 1);
            if (isCurrentCompensation == 1)
            {
                _extend.VRCurrentCompensation = true;
            }
        }

        /// <summary>
        /// 获取第一配置寄存器数据
        /// </summary>
        /// <param name="type">颜色类型</param>
        /// <returns>第一配置寄存器数据</returns>
        private UInt16 GetConfigFirstReg(ColorType type)
        {
            // Word layout shared by ToBytes and GetMask: scan type minus 1 in bits 10–13, shift
            // rate in bit 8, open-drain compensation in bit 7 and ghost clear in bit 9, leaving
            // bits 0–5 for the gain. VRed takes the red flags, and the final else covers Blue and
            // any other value.
            UInt16 regValue = 0;
            Int32 scanType = (byte)_scanType;
            scanType = scanType - 1;

            regValue = (UInt16)(scanType << 10);
            regValue = (UInt16)(regValue | (_mutiRate << 8));

            if (type == ColorType.Red || type == ColorType.VRed)
            {
                if (_extend.RCurrentCompensation)
                {
                    regValue = (UInt16)(regValue | 0x80);          //开漏补偿
                }
                if (_extend.RIsClearGhost)
                {
                    regValue = (UInt16)(regValue | 0x200);        //去鬼影开关
                }
            }
            else if(type == ColorType.Green)
            {
                if (_extend.GCurrentCompensation)
                {
                    regValue = (UInt16)(regValue | 0x80);          //开漏补偿
                }
                if (_extend.GIsClearGhost)
                {
                    regValue = (UInt16)(regValue | 0x200);        //去鬼影开关
                }
            }
            else//Blue
            {
                if (_extend.BCurrentCompensation)
                {
                    regValue = (UInt16)(regValue | 0x80);          //开漏补偿
                }
                if (_extend.BIsClearGhost)
                {
                    regValue = (UInt16)(regValue | 0x200);        //去鬼影开关
                }
            }
            return regValue;
        }

        #region 枚举
       
        /// <summary>
        /// 颜色类型
        /// </summary>
        public enum ColorType
        {
            /// <summary>
            /// The values follow the word order in the frame, but the code only compares members.
            /// </summary>
            Red = 0x00,         //Red颜色
            Green = 0x01,       //Green颜色
            Blue = 0x02,        //Blue颜色
            VRed = 0x03         //vRed颜色
        };
        #endregion
    }
}
