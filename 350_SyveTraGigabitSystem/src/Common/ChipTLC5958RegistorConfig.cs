/*
 * Packs the TLC5958 settings and the scan count into two register images of three 16-bit words
 * each, and parses them back, using the same buffer and byte-order scheme as the TLC59581
 * configuration. The first register carries brightness, the three gains, TD0, timing control and
 * the low-ash controls. The second carries the scan count minus one; the power-saving, edge,
 * charging, channel and PWM flags; and ImproveTheLowAsh split over two words. The mask methods
 * return false while the scan type is unset (0xFF) or above 32. FromBytes and FromBytesSecondReg
 * reject packets with the wrong length or chip type before changing any field.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TLC5958配置数据类
    /// </summary>
    public class ChipTLC5958RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 扩展属性数据
        /// </summary>
        public ChipTLC5958ExtendProperty ChipTLC5958Extend
        {
            // Copies into the existing instance, so the object returned by the getter is always
            // the one created with the field.
            set { value.CopyTo(_chipTLC5958Extend); }
            get { return _chipTLC5958Extend; }
        }

        /// <summary>
        /// 扫描行为
        /// </summary>
        public ScanType ScanType
        {
            set { _scanType = value; }
            get { return _scanType; }
        }



        private ChipTLC5958ExtendProperty _chipTLC5958Extend = new ChipTLC5958ExtendProperty();
        
        /// <summary>
        /// 扫描行数
        /// </summary>
        protected ScanType _scanType = (ScanType)0xFF;

        /// <summary>
        /// 30Scan TLC5958配置对象构造方法
        /// </summary>
        /// <param name="extend">TLC5958扩展数据对象</param>
        public ChipTLC5958RegistorConfig(ScanType scanType, ChipTLC5958ExtendProperty extend)
        {
            _isUseSecondRegistor = true;    //使用第二行配置
            _isUseThreshold = false; //不使用阙值
            // The setter copies extend's values into the field's own instance.
            ChipTLC5958Extend = extend;
            extend.CopyTo(_chipTLC5958Extend);

            _scanType = scanType;
        }




        /// <summary>
        /// 获取发送的数据包
        /// </summary>
        public override byte[] ToBytes()
        {
            // Holds only the chip type; register contents come from GetMask and GetMaskSecondReg.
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
                // Word 1 holds GlobalBrightness and RedGain, and word 2 holds GreenGain and the
                // top seven bits of BlueGain. Word 3 holds the two low BlueGain bits at 14 and 15,
                // together with the controls decoded below.
                firstReg = ((ushort)((data[4] << 8) + data[3]));
                secondReg = ((ushort)((data[6] << 8) + data[5]));
                thirdReg = ((ushort)((data[8] << 8) + data[7]));
                //调亮度 红调光
                _chipTLC5958Extend.RedGain = ((ushort)(firstReg & 0x01ff));
                _chipTLC5958Extend.GlobalBrightness = ((byte)((firstReg >> 9) & 0x07));

                // TD0 is bits 2 and 3 of word 3. Bit 0, which the builder always sets, is not
                // read.
                _chipTLC5958Extend.SetTD0 = ((byte)((thirdReg >> 2) & 0x03));

                //时间控制
                _chipTLC5958Extend.TimingControl = false;
                if (((thirdReg >> 4) & 0x01) == 0x01)
                {
                    _chipTLC5958Extend.TimingControl = true;
                }
                //降ASH
                _chipTLC5958Extend.BlueLowAshEnhancedControl = (byte)((thirdReg >> 5) & 0x03);
                // The low-ash controls are two-bit fields at bits 5, 8 and 11 of word 3 for blue,
                // green and red, matching the shifts in GetFirstRegSendData.
                _chipTLC5958Extend.GreenLowAshEnhancedControl = (byte)((thirdReg >> 8) & 0x03);
                _chipTLC5958Extend.RedLowAshEnhancedControl = (byte)((thirdReg >> 11) & 0x03);

                //蓝调光 绿调光
                byte blueH = (byte)((thirdReg >> 14));
                byte blueL = (byte)((secondReg) & 0x7F);
                // Example: word 3 = 0x4000 and word 2 = 0x0081 give blueH 1 and blueL 1, so
                // BlueGain is (1 << 2) | 1 = 5 and GreenGain is 0x81 >> 7 = 1.
                ushort tempBlue = (ushort)((blueL << 2) | blueH);
                _chipTLC5958Extend.BlueGain = tempBlue;
                _chipTLC5958Extend.GreenGain = ((ushort)(secondReg >> 7));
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

            // The scan count goes out minus one in bits 0 to 4, so 32 is the largest count that
            // fits.
            if ((ScanType)0xFF == _scanType || (int)_scanType > 32)
            {
                return false;
            }

            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            // Big-endian words from the builder are swapped pairwise so the packet holds each word
            // low byte first, the order in which FromBytes reassembles them.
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

            // The second-register words are laid out in bytes 3 to 8 exactly as in GetMask.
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
                // Example: bits 0 to 4 equal to 0x1F give a count of 32. An undefined ScanType
                // makes the parse fail before any extend field changes.
                if (Enum.IsDefined(typeof(ScanType), scanCount + 1))
                {
                    _scanType = (ScanType)Enum.Parse(typeof(ScanType), Convert.ToString(scanCount + 1));
                }
                else
                {
                    return false;
                }

                // After this shift, bits 0, 1 and 2 are the power-saving, edge and charging flags
                // from original bits 5 to 7.
                thirdReg = ((ushort)(thirdReg >> 5));
                //芯片省电剔除消影
                _chipTLC5958Extend.PowerSavingModeSettings = false;   //低功耗模式
                _chipTLC5958Extend.EdgeSetGCLK = false;               //设置空行
                _chipTLC5958Extend.ChargingMode = false;              //消0缩短充电
                _chipTLC5958Extend.BlueInhibitoryControlEMI = false;  //蓝通道折叠
                _chipTLC5958Extend.GreenInhibitoryControlEMI = false; //绿通道折叠
                _chipTLC5958Extend.RedInhibitoryControlEMI = false;   //红通道折叠
                _chipTLC5958Extend.PWMModelSelecte = false;   //PWM模式
                if ((thirdReg & 0x01) == 0x01)  //低功耗模式
                {
                    _chipTLC5958Extend.PowerSavingModeSettings = true;
                }
                if (((thirdReg >> 1) & 0x01) == 0x01)  //设置空行
                {
                    _chipTLC5958Extend.EdgeSetGCLK = true;
                }
                if (((thirdReg >> 2) & 0x01) == 0x01)  //消0缩短充电
                {
                    _chipTLC5958Extend.ChargingMode = true;
                }
                // Shifting by 6 more lands on original bit 11, so the three channel flags and PWM
                // come from original bits 11 to 14.
                thirdReg = (ushort)(thirdReg >> 6);
                if ((thirdReg & 0x01) == 0x01)  //蓝通道折叠
                {
                    _chipTLC5958Extend.BlueInhibitoryControlEMI = true;
                }
                if (((thirdReg >> 1) & 0x01) == 0x01)  //绿通道折叠
                {
                    _chipTLC5958Extend.GreenInhibitoryControlEMI = true;
                }
                if (((thirdReg >> 2) & 0x01) == 0x01)  //红通道折叠
                {
                    _chipTLC5958Extend.RedInhibitoryControlEMI = true;
                }
                if (((thirdReg >> 3) & 0x01) == 0x01)  //PWM模式
                {
                    _chipTLC5958Extend.PWMModelSelecte = true;
                }
                // With 15 bits shifted out, bit 0 is original bit 15, which becomes bit 0 of
                // ImproveTheLowAsh; bit 0 of word 2 supplies bit 1.
                thirdReg = (ushort)(thirdReg >> 4);
                //改善低灰AND BIT15
                _chipTLC5958Extend.ImproveTheLowAsh = ((byte)(((secondReg & 0x01) << 1) | (thirdReg & 0x01)));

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
            // Word 1 is 0x9000 with GlobalBrightness at bit 9 and RedGain in bits 0 to 8. RedGain
            // must stay at or below 0x1FF, and brightness at or below 7, to leave the other bits
            // intact.
            uint firstReg = 0x9000;

            //调亮度、红调光
            firstReg |= (((uint)_chipTLC5958Extend.GlobalBrightness) << 9);
            firstReg |= (_chipTLC5958Extend.RedGain);
            data[0] = (byte)((firstReg >> 8));
            data[1] = (byte)(firstReg);

            // This value is 32 bits wide: its low half becomes word 3 and its high half becomes
            // word 2. BlueGain at bit 14 spans both halves, GreenGain takes bits 23 to 31, and bit
            // 0 is always set.
            firstReg = 0x0001;
            firstReg |= (((uint)_chipTLC5958Extend.SetTD0) << 2);

            //时间控制
            if (_chipTLC5958Extend.TimingControl)
            {
                firstReg |= 0x010;
            }

            //降ASH
            firstReg |= (((uint)_chipTLC5958Extend.BlueLowAshEnhancedControl) << 5);
            firstReg |= (((uint)_chipTLC5958Extend.GreenLowAshEnhancedControl) << 8);
            firstReg |= (((uint)_chipTLC5958Extend.RedLowAshEnhancedControl) << 11);

            firstReg |= (((uint)_chipTLC5958Extend.BlueGain) << 14);

            firstReg |= (((uint)_chipTLC5958Extend.GreenGain) << 23);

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
            // Word 1 of the second register is the constant 0x6000 and is written before the
            // variable part.
            uint secondReg = 0x6000;
            data[0] = (byte)(secondReg >> 8);
            data[1] = (byte)(secondReg);

            secondReg = 0x00;
            // Stores the scan count minus one, so the ScanType with value 16 gives 0x0F in bits 0
            // to 4.
            secondReg = ((uint)(_scanType) - 1) & 0x00FF;

            //低功耗模式
            if (_chipTLC5958Extend.PowerSavingModeSettings)
            {
                secondReg |= 0x0020;
            }
            //设置空行
            if (_chipTLC5958Extend.EdgeSetGCLK)
            {
                secondReg |= 0x0040;
            }
            //消0缩短充电
            if (_chipTLC5958Extend.ChargingMode)
            {
                secondReg |= 0x80;
            }
            //B通道折叠
            if (_chipTLC5958Extend.BlueInhibitoryControlEMI)
            {
                secondReg |= 0x800;
            }
            //G通道折叠
            if (_chipTLC5958Extend.GreenInhibitoryControlEMI)
            {
                secondReg |= 0x1000;
            }
            //R通道折叠
            if (_chipTLC5958Extend.RedInhibitoryControlEMI)
            {
                secondReg |= 0x2000;
            }
            //PWM模式
            if (_chipTLC5958Extend.PWMModelSelecte)
            {
                secondReg |= 0x4000;
            }
            //改善低灰　BIT15
            secondReg |= (((uint)(_chipTLC5958Extend.ImproveTheLowAsh)) << 15);

            // ImproveTheLowAsh at bit 15 spills its bit 1 into bit 16, which lands in byte 3 as
            // bit 0 of word 2, while byte 2 stays zero. Example: ImproveTheLowAsh 3 sets bit 15 of
            // word 3 and sets word 2 to 0x0001.
            data[2] = (byte)(secondReg >> 24);
            data[3] = (byte)(secondReg >> 16);
            data[4] = (byte)(secondReg >> 8);
            data[5] = (byte)(secondReg);
            return true;
        }


        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold packet exists for this chip.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置配置芯片类型（在使用GetThresholdByte()之前执行）
        /// </summary>
        public override void SetConfigChipType()
        {
            // This value is written to byte 0 of every packet and is checked by both FromBytes
            // methods.
            _configChipType = ChipType.Chip_TLC5958;
        }
    }
}
