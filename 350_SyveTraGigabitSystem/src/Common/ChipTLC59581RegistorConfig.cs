/*
 * Packs the TLC59581 settings held in _chipTLC59581Extend, and the scan count in _scanType, into
 * two register images of three 16-bit words each, and parses them back into the same fields.
 * GetMask and GetMaskSecondReg call the private builders, which write the words big-endian into a
 * 6-byte buffer. The mask methods then swap each pair into bytes 3 to 8, so the packet holds every
 * word low byte first. The FromBytes methods rebuild each word with the higher-numbered byte as
 * its high byte. ToBytes and ToBytesSecondReg carry only the chip type in byte 0.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TLC59581配置数据类
    /// </summary>
    public class ChipTLC59581RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 扩展属性数据
        /// </summary>
        public ChipTLC59581ExtendProperty ChipTLC59581Extend
        {
            // The setter copies into the existing instance instead of keeping the caller's object,
            // so the getter always returns the object created with the field.
            set { value.CopyTo(_chipTLC59581Extend); }
            get { return _chipTLC59581Extend; }
        }

        /// <summary>
        /// 扫描行为
        /// </summary>
        public ScanType ScanType
        {
            set { _scanType = value; }
            get { return _scanType; }
        }



        private ChipTLC59581ExtendProperty _chipTLC59581Extend = new ChipTLC59581ExtendProperty();
        /// <summary>
        /// 扫描行数
        /// </summary>
        protected ScanType _scanType = (ScanType)0xFF;

        /// <summary>
        /// 30Scan TLC5958配置对象构造方法
        /// </summary>
        /// <param name="extend">TLC5958扩展数据对象</param>
        public ChipTLC59581RegistorConfig(ScanType scanType, ChipTLC59581ExtendProperty extend)
        {
            _isUseSecondRegistor = true;    //使用第二行配置
            _isUseThreshold = false; //不使用阙值
            // Goes through the setter, so the extend values are copied rather than shared.
            ChipTLC59581Extend = extend;
            


            _scanType = scanType;
        }




        /// <summary>
        /// 获取发送的数据包
        /// </summary>
        public override byte[] ToBytes()
        {
            // Only byte 0 carries data; the register contents are produced by the mask methods.
            byte[] sendContent = new byte[DATA_LEN_SECOND_REG];

            sendContent[0] = (byte)_configChipType;

            return sendContent;
        }

        /// <summary>
        /// 解析后台发送的数据
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data != null && data.Length == DATA_LEN)
            {
                int chipConfig = data[0];
                if (!ChipTypeHelper.IsDefined(chipConfig))
                {
                    return false;
                }

                ChipType chipType = ChipTypeHelper.Parse(Convert.ToString(chipConfig));
                if (chipType != _configChipType)
                {
                    return false;
                }

                ushort firstReg;
                ushort secondReg;
                ushort thirdReg;
                // Word 1 holds GlobalBrightness in bits 9 to 11 and RedGain in bits 0 to 8. Word 2
                // holds GreenGain in bits 7 to 15 and the top seven bits of BlueGain in bits 0 to
                // 6. Word 3 holds the remaining controls, with the two low bits of BlueGain in
                // bits 14 and 15.
                firstReg = ((ushort)((data[4] << 8) + data[3]));
                secondReg = ((ushort)((data[6] << 8) + data[5]));
                thirdReg = ((ushort)((data[8] << 8) + data[7]));
                //调亮度 红调光
                _chipTLC59581Extend.RedGain = ((ushort)(firstReg & 0x01ff));
                _chipTLC59581Extend.GlobalBrightness = ((byte)((firstReg >> 9) & 0x07));

                _chipTLC59581Extend.SetTD0 = (byte)((thirdReg >> 2) & 0x03);
                _chipTLC59581Extend.CaterpillarElimination = (byte)(thirdReg & 0x03);
                // Bit 4 of word 3 becomes bit 2 of CaterpillarElimination, added to the two low
                // bits taken from bits 0 and 1.
                _chipTLC59581Extend.CaterpillarElimination |= (byte)((thirdReg >> 2) & 0x04);

                //欠预充1位，为了解决预充模式二位而取的预充一位。0为100%预充，1为25%预充
                _chipTLC59581Extend.PrechargeModeControl = (byte)((_chipTLC59581Extend.PrechargeModeControl & ~0x05) | ((thirdReg >> 6) & 0x04));
                // Only bits 0 and 2 of PrechargeModeControl come from this register, read from
                // bits 9 and 8. Bit 1 belongs to the second register and is kept, so the two
                // parses can run in either order.
                _chipTLC59581Extend.PrechargeModeControl |= (byte)((thirdReg >> 9) & 0x01);

                //高亮度干扰消除位
                if (((thirdReg >> 13) & 0x01) == 1)
                {
                    _chipTLC59581Extend.HighLightInterference = true;
                }
                else
                {
                    _chipTLC59581Extend.HighLightInterference = false;
                }

                //蓝调光 绿调光
                byte blueH = (byte)((thirdReg >> 14));
                byte blueL = (byte)((secondReg) & 0x7F);
                // Example: BlueGain 0x1FF arrives as bits 14 and 15 set in word 3 and 0x7F in word
                // 2, giving (0x7F << 2) | 3 = 0x1FF.
                ushort tempBlue = (ushort)((blueL << 2) | blueH);
                _chipTLC59581Extend.BlueGain = tempBlue;
                _chipTLC59581Extend.GreenGain = ((ushort)(secondReg >> 7));
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取发送的mask数据包
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;

            // The scan count is sent minus one in five bits, so counts above 32 cannot be encoded.
            if ((ScanType)0xFF == _scanType || (int)_scanType > 32)
            {
                return false;
            }

            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            // The builder fills this buffer with three big-endian words, and each pair is swapped
            // below so the packet holds them low byte first.
            byte[] tempSendContent = new byte[6];

            GetFirstRegSendData(ref tempSendContent);
            data[3] = tempSendContent[1];
            data[4] = tempSendContent[0];

            data[5] = tempSendContent[3];
            data[6] = tempSendContent[2];

            data[7] = tempSendContent[5];
            data[8] = tempSendContent[4];

            data[9] = 0xFF;
            data[10] = 0xFF;

            return true;
        }

        /// <summary>
        /// 获取发送的数据包
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            // Like ToBytes, only the chip type is filled in; the second register's contents come
            // from GetMaskSecondReg.
            byte[] sendContent = new byte[DATA_LEN_SECOND_REG];

            sendContent[0] = (byte)_configChipType;

            return sendContent;
        }

        /// <summary>
        /// 获取发送的mask数据包
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            if ((ScanType)0xFF == _scanType || (int)_scanType > 32)
            {
                return false;
            }

            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            byte[] tempSendContent = new byte[6];

            // Fills the buffer from the second-register builder, then lays it out exactly as
            // GetMask does.
            GetSeconedRegSendData(ref tempSendContent);
            data[3] = tempSendContent[1];
            data[4] = tempSendContent[0];

            data[5] = tempSendContent[3];
            data[6] = tempSendContent[2];

            data[7] = tempSendContent[5];
            data[8] = tempSendContent[4];

            data[9] = 0xFF;
            data[10] = 0xFF;

            return true;
        }

        /// <summary>
        /// 解析后台发送的数据
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data != null && data.Length == DATA_LEN_SECOND_REG)
            {
                int chipConfig = data[0];
                if (!ChipTypeHelper.IsDefined(chipConfig))
                {
                    return false;
                }

                ChipType chipType = ChipTypeHelper.Parse(Convert.ToString(chipConfig));
                if (chipType != _configChipType)
                {
                    return false;
                }
                ushort firstReg;
                ushort secondReg;
                ushort thirdReg;
                ushort fourthReg;
                firstReg = ((ushort)((data[4] << 8) + data[3]));
                secondReg = ((ushort)((data[6] << 8) + data[5]));
                thirdReg = ((ushort)((data[8] << 8) + data[7]));
                fourthReg = ((ushort)((data[10] << 8) + data[9]));

                //扫描行数
                int scanCount = thirdReg & 0x1F;
                // The count is stored minus one, so 0x0F in bits 0 to 4 means the ScanType with
                // value 16. An undefined value fails before any field of the extend object is
                // touched.
                if (Enum.IsDefined(typeof(ScanType), scanCount + 1))
                {
                    _scanType = (ScanType)Enum.Parse(typeof(ScanType), Convert.ToString(scanCount + 1));
                }
                else
                {
                    return false;
                }

                //低功耗模式
                _chipTLC59581Extend.PowerSavingModeSettings = false;
                if ((thirdReg & 0x0020) == 0x0020)  
                {
                    _chipTLC59581Extend.PowerSavingModeSettings = true;
                }
                //设置空行
                _chipTLC59581Extend.EdgeSetGCLK = (byte)((thirdReg >> 6) & 0x01);
                // Bit 7 of word 3 is bit 1 of PrechargeModeControl. Only that bit is replaced,
                // which keeps bits 0 and 2 from the first register.
                _chipTLC59581Extend.PrechargeModeControl = (byte)((_chipTLC59581Extend.PrechargeModeControl & ~0x02) | ((thirdReg >> 6) & 0x02));

                //B通道折叠 RGB通道模式
                _chipTLC59581Extend.BlueInhibitoryControlEMI = false;
                if ((thirdReg & 0x800) == 0x800) 
                {
                    _chipTLC59581Extend.BlueInhibitoryControlEMI = true;
                }
                _chipTLC59581Extend.GreenInhibitoryControlEMI = false;
                if ((thirdReg & 0x1000) == 0x1000) 
                {
                    _chipTLC59581Extend.GreenInhibitoryControlEMI = true;
                }
                _chipTLC59581Extend.RedInhibitoryControlEMI = false;
                if ((thirdReg & 0x2000) == 0x2000)
                {
                    _chipTLC59581Extend.RedInhibitoryControlEMI = true;
                }
                _chipTLC59581Extend.PWMModelSelecte = false;
                if ((thirdReg & 0x4000) == 0x4000)
                {
                    _chipTLC59581Extend.PWMModelSelecte = true;
                }

                // Reverses the split made by the builder, so HardwarePar 3 reads back from bit 15
                // of word 3 and bit 0 of word 2.
                _chipTLC59581Extend.HardwarePar = (byte)(((thirdReg >> 15) & 0x01) | ((secondReg << 1) & 0x02));
                _chipTLC59581Extend.BlueLowGrayscaleUniformity = (byte)((secondReg >> 4) & 0x0F);
                _chipTLC59581Extend.GreenLowGrayscaleUniformity = (byte)((secondReg >> 8) & 0x0F);
                _chipTLC59581Extend.RedLowGrayscaleUniformity = (byte)((secondReg >> 12) & 0x0F);
                // Word 1 alternates two-bit fields: interference at bits 0, 4 and 8, and negative
                // voltage control at bits 2, 6 and 10, for blue, green and red respectively.
                _chipTLC59581Extend.BlueInterference = (byte)(((firstReg >> 0) & 0x03));
                _chipTLC59581Extend.GreenInterference = (byte)(((firstReg >> 4) & 0x03));
                _chipTLC59581Extend.RedInterference = (byte)(((firstReg >> 8) & 0x03));
                _chipTLC59581Extend.RedNegVoltageCtrl = (byte)(((firstReg >> 10) & 0x03));
                _chipTLC59581Extend.GreenNegVoltageCtrl = (byte)(((firstReg >> 6) & 0x03));
                _chipTLC59581Extend.BlueNegVoltageCtrl = (byte)(((firstReg >> 2) & 0x03));

                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取第一行CMDMODE1配置数据
        /// </summary>
        /// <param name="data">返回的数据</param>
        /// <returns></returns>
        private bool GetFirstRegSendData(ref byte[] data)
        {
            // Word 1 starts from 0x9000 and takes GlobalBrightness at bit 9 and RedGain in bits 0
            // to 8. A RedGain above 0x1FF or a GlobalBrightness above 7 would run into the bits
            // above. Example: brightness 3 and RedGain 0x100 give 0x9700, which FromBytes splits
            // back into 3 and 0x100.
            uint firstReg = 0x9000;
         
            //调亮度、红调光
            firstReg |= (((uint)_chipTLC59581Extend.GlobalBrightness) << 9);    //BC
            firstReg |= (_chipTLC59581Extend.RedGain);                          //Ch.R
            data[0] = (byte)((firstReg >> 8));
            data[1] = (byte)(firstReg);

            firstReg = 0x0000;
            // This value is 32 bits wide: its low half becomes word 3 and its high half becomes
            // word 2. BlueGain at bit 14 straddles the two halves, and GreenGain fills bits 23 to
            // 31.
            firstReg = (((uint)_chipTLC59581Extend.CaterpillarElimination)) & 0x03;    //SCTL
            firstReg |= (((uint)_chipTLC59581Extend.SetTD0) << 2);                      //TD0

            firstReg |= (((uint)(_chipTLC59581Extend.CaterpillarElimination & 0x04)) << 2);       //PLG3
            firstReg |= (((uint)(_chipTLC59581Extend.PrechargeModeControl & 0x04)) << 6);       //PLR1
            firstReg |= (((uint)(_chipTLC59581Extend.PrechargeModeControl & 0x01)) << 9);       //PLR0
            
            //高亮度干扰消除位
            if (_chipTLC59581Extend.HighLightInterference)
            {
                firstReg |= 0x2000;
            }

            firstReg |= (((uint)_chipTLC59581Extend.BlueGain) << 14);
            firstReg |= (((uint)_chipTLC59581Extend.GreenGain) << 23);

            data[2] = (byte)(firstReg >> 24);
            data[3] = (byte)(firstReg >> 16);
            data[4] = (byte)(firstReg >> 8);
            data[5] = (byte)(firstReg);
            return true;
        }

        /// <summary>
        /// 获取第二行CMDMODE2o配置数据
        /// </summary>
        /// <param name="data">返回的数据</param>
        /// <returns></returns>
        private bool GetSeconedRegSendData(ref byte[] data)
        {
            uint secondReg = 0x0000;

            secondReg = 0x00;
            // The scan count minus one fills bits 0 to 4 of word 3, so ScanType 32 gives 0x1F.
            secondReg = ((uint)(_scanType) - 1) & 0xFF;

            //低功耗模式
            if (_chipTLC59581Extend.PowerSavingModeSettings)
            {
                secondReg |= 0x0020;
            }
            //设置空行
            secondReg |= (((uint)_chipTLC59581Extend.EdgeSetGCLK) << 6);
            // Bit 1 of PrechargeModeControl goes to bit 7, where FromBytesSecondReg reads it.
            secondReg |= (((uint)(_chipTLC59581Extend.PrechargeModeControl & 0x02)) << 6);


            //B通道折叠 
            if (_chipTLC59581Extend.BlueInhibitoryControlEMI)
            {
                secondReg |= 0x800;
            }
            //G通道折叠
            if (_chipTLC59581Extend.GreenInhibitoryControlEMI)
            {
                secondReg |= 0x1000;
            }
            //R通道折叠
            if (_chipTLC59581Extend.RedInhibitoryControlEMI)
            {
                secondReg |= 0x2000;
            }
            //PWM模式
            if (_chipTLC59581Extend.PWMModelSelecte)
            {
                secondReg |= 0x4000;
            }

            // Bit 0 of HardwarePar goes to bit 15 and bit 1 to bit 16 of this value.
            secondReg |= (((uint)_chipTLC59581Extend.HardwarePar) << 15) & 0x18000;
            data[4] = (byte)(secondReg >> 8);
            data[5] = (byte)(secondReg);

            // Shifting right by 16 moves bit 1 of HardwarePar to bit 0 of the middle word, where
            // the decoder reads it from.
            secondReg = secondReg >> 16;

            // Bit 3 of word 2 is always set, and FromBytesSecondReg does not read it back.
            secondReg |= 0x08;
            secondReg |= (((uint)(_chipTLC59581Extend.BlueLowGrayscaleUniformity)) << 4);
            secondReg |= (((uint)(_chipTLC59581Extend.GreenLowGrayscaleUniformity)) << 8);
            secondReg |= (((uint)(_chipTLC59581Extend.RedLowGrayscaleUniformity)) << 12);

            data[2] = (byte)(secondReg >> 8);
            data[3] = (byte)(secondReg);

            // Word 2 fits in 16 bits when each uniformity value is at most 15. In that case this
            // shift leaves zero, and word 1 is built only from the fields below plus the fixed
            // 0x6000 in bits 13 and 14.
            secondReg = secondReg >> 16;
            secondReg |= _chipTLC59581Extend.BlueInterference;
            secondReg |= (((uint)(_chipTLC59581Extend.GreenInterference)) << 4);
            secondReg |= (((uint)(_chipTLC59581Extend.RedInterference)) << 8);

            secondReg |= (((uint)(_chipTLC59581Extend.BlueNegVoltageCtrl)) << 2);
            secondReg |= (((uint)(_chipTLC59581Extend.GreenNegVoltageCtrl)) << 6);
            secondReg |= (((uint)(_chipTLC59581Extend.RedNegVoltageCtrl)) << 10);

            secondReg |= 0x3 << 13;

            data[0] = (byte)(secondReg >> 8);
            data[1] = (byte)(secondReg);

            return true;
        }


        /// <summary>
        /// No threshold packet exists for this chip.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 设置配置芯片类型（在使用GetThresholdByte()之前执行）
        /// </summary>
        public override void SetConfigChipType()
        {
            // The value set here becomes byte 0 of every packet and is what FromBytes and
            // FromBytesSecondReg compare against.
            _configChipType = ChipType.Chip_TLC59581;
        }
    }
}
