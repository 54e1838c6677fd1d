/*
 * Encodes and decodes a TLC5929 chip's seven-bit colour gains, its four-grade threshold and its
 * extension settings. GetExtendToByte packs InspectionType, the grade code, IDMWorkCurrent,
 * IDMWorkTime and IsPowerMode into the upper nine bits of a word. ToBytes puts that upper part
 * into all four colour words with each gain in bits 0–6, and GetMask repeats it with the gain bits
 * zero. FromBytes checks length and chip type, then takes grade and extension settings from the
 * red word only, via GetFromBytesData. GetThresholdByte reuses ToBytes with bytes 1 and 2
 * replaced.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TLC5929芯片的寄存器配置
    /// </summary>
    public  class ChipTLC5929RegistorConfig : ChipRegistorConfigBase
    {

        public ChipTLC5929ExtendProperty ExtendProperty 
        {
            // The getter hands out the stored instance, while the setter copies values into it
            // rather than replacing it.
            get { return _extendProperty; }
            set
            {
                value.CopyTo(_extendProperty);
            }
        }

        /// <summary>
        /// 扩展属性
        /// </summary>
        private ChipTLC5929ExtendProperty _extendProperty = new ChipTLC5929ExtendProperty();

        public ChipTLC5929RegistorConfig() :base()
        {
            _isUseThreshold = true;
            // Grade4 is the default here, and GetExtendToByte also sends unknown grades as
            // Grade4's code.
            _threshold = ThresholdType.Grade4;
            _thresholdGradeCount = 4;
        }

        /// <summary>
        /// 用扩展属性初始化芯片配置
        /// </summary>
        /// <param name="extrend"></param>
        public ChipTLC5929RegistorConfig(ChipTLC5929ExtendProperty extrend) : base()
        {
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade4;
            _thresholdGradeCount = 4;
            // Assigning through the setter copies the argument's values into the field's own
            // instance.
            ExtendProperty = extrend;
        }


        /// <summary>
        /// 芯片配置属性转换为32上位机通讯数据
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            UInt16 valueData = 0;
            byte[] result = new byte[DATA_LEN];
            result[0] = (byte)_configChipType;
            result[1] = 0xFF;
            result[2] = 0xFF;

            //扩展控制值
            valueData = GetExtendToByte();

            // The byte cast keeps 8 bits and the 0x7F masks below keep only 7. A gain of 200
            // (0xC8) is sent as 0x48 and reads back as 72.
            byte redGain      = (byte)RedGain;
            byte greenGain    = (byte)GreenGain;
            byte blueGain     = (byte)BlueGain;
            byte vredGain     = (byte)VRedGain;

            //低7位存放亮度值高7位
            valueData |= (UInt16)((redGain & 0x7F));
            // Example: extension word 0xB680 with RedGain 0x20 gives 0xB6A0, written as 0xA0,
            // 0xB6.
            result[3] = (byte)valueData;
            result[4] = (byte)(valueData >> 8);

            // 0xFF80 keeps bits 7–15 from the red word and replaces only the gain bits, so all
            // four words share the same upper part.
            valueData = (UInt16)((valueData &0xFF80) | (greenGain & 0x7F));
            result[5] = (byte)valueData;
            result[6] = (byte)(valueData >> 8);

            valueData = (UInt16)((valueData & 0xFF80) | (blueGain & 0x7F));
            result[7] = (byte)valueData;
            result[8] = (byte)(valueData >> 8);

            valueData = (UInt16)((valueData & 0xFF80) | (vredGain & 0x7F));
            result[9] = (byte)valueData;
            result[10] = (byte)(valueData >> 8);

            return result;
        }

        /// <summary>
        /// 32上位机通讯数据转换为芯片配置属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Null or wrongly sized frames are refused before any property changes.
            if (data == null || data.Length != DATA_LEN )
            {
                return false;
            }

            int chipTypeInt = data[0];

            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipTypeInt.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 redValue = 0;
            UInt16 greenValue = 0;
            UInt16 blueValue = 0;

            redValue = (UInt16)((data[4] << 8) + data[3]);
            greenValue = (UInt16)((data[6] << 8) + data[5]);
            blueValue = (UInt16)((data[8] << 8) + data[7]);
            UInt16 vredValue = (UInt16)((data[10] << 8) + data[9]);


            // Grade and extension settings come from the red word only; the other words' copies of
            // those bits are ignored.
            GetFromBytesData(redValue);
            // Gains are the low 7 bits of each word, so they always come back in 0–127.
            byte red = (byte)(redValue & 0x7F);
            byte green = (byte)(greenValue & 0x7F);
            byte blue = (byte)(blueValue & 0x7F);
            byte vred = (byte)(vredValue & 0x7F);

            RedGain = red;
            GreenGain = green;
            BlueGain = blue;
            VRedGain = vred;
            return true;
        }

        /// <summary>
        /// 获取掩码数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            // The same extension word as ToBytes but without gains, copied unchanged into all four
            // colour slots.
            UInt16 valueData = GetExtendToByte();
            data[3] = (byte)valueData;
            data[4] = (byte)(valueData >> 8);

            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        /// <summary>
        /// 从通讯数据中解析灰阶档位与扩展属性
        /// </summary>
        /// <param name="data"></param>
        private void GetFromBytesData(UInt16 data)
        {
            // Bits 9–10 hold the grade code. Masking with 3 limits it to 0–3, so every value has a
            // case.
            switch ((data >> 9) & 3)
            {
                case 0:  // 00
                    Threshold=ThresholdType.Grade1;
                    break;
                case 1:  // 01
                    Threshold=ThresholdType.Grade2;
                    break;
                case 2:  // 10
                    Threshold=ThresholdType.Grade3;
                    break;
                case 3: // 11
                    Threshold=ThresholdType.Grade4;
                    break;
            }

            // Bits 7–8 give InspectionType, 11–12 IDMWorkCurrent, 13–14 IDMWorkTime and bit 15
            // IsPowerMode, matching GetExtendToByte.
            _extendProperty.InspectionType = (byte)((data >> 7) & 3);

            _extendProperty.IDMWorkCurrent = (byte)((data >> 11) & 3);
  
            _extendProperty.IDMWorkTime = (byte)((data >> 13) & 3);

            //设置电源模式
            if ((data&0x8000)== 0x8000)
            {
                _extendProperty.IsPowerMode = true;
            }
            else
            {
                _extendProperty.IsPowerMode = false;
            }
        }

        /// <summary>
        /// 将扩展配置值转换成数据字节组装在XXL中
        /// </summary>
        /// <returns></returns>
        private UInt16 GetExtendToByte()
        {
            // Extension values are shifted without masking, so each two-bit field must be 0–3 or
            // it spills into the field above.
            UInt16 valueData = 0; 
            //检测类型
            
            valueData = (UInt16)(_extendProperty.InspectionType << 7);


            byte thresholdType = 0;
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    thresholdType = 0;// 00
                    break;
                case ThresholdType.Grade2:
                    thresholdType = 1;// 01
                    break;
                case ThresholdType.Grade3:
                    thresholdType = 2; //10
                    break;
                case ThresholdType.Grade4:
                    thresholdType = 3;// 11
                    break;
                default:
                    thresholdType = 3;// 11
                    break;
            }

            // Example: InspectionType 1, Grade4, IDMWorkCurrent 2, IDMWorkTime 1 and power mode on
            // give 0x80 | 0x600 | 0x1000 | 0x2000 | 0x8000 = 0xB680.
            valueData = (UInt16)((thresholdType << 9) | valueData);

            //5929的工作电流与工作时间
            valueData = (UInt16)((_extendProperty.IDMWorkCurrent << 11) | valueData);
            valueData = (UInt16)((_extendProperty.IDMWorkTime << 13) | valueData);
            
            // Bit 15 flags power mode, the same bit GetFromBytesData tests.
            if (_extendProperty.IsPowerMode)
            {
                valueData = (UInt16)(valueData | 0x8000);
            }
            return valueData;
        }

        /// <summary>
        /// 获取寄存器下发设置灰阶配置值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // Starts from ToBytes, so grade, extension bits and gains are already encoded; only
            // bytes 1 and 2 are overwritten.
            byte[] registorConfig = ToBytes();
            if (registorConfig == null)
            {
                return false;
            }

            registorConfig[1] = 0x00;
            registorConfig[2] = 0x06;
            data = registorConfig;
            return true;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        override public void SetConfigChipType()
        {
            // FromBytes refuses any frame whose byte 0 differs from this type.
            _configChipType = ChipType.Chip_TLC5929;
        }
    }
}
