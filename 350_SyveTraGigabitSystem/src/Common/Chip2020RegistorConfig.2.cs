/*
 * Packs and unpacks the ISA2020 chip's register settings as a DATA_LEN-byte frame. Byte 0 is the
 * chip type, bytes 1 and 2 are the fixed marker 0x7E, 0x03, and bytes 3 to 10 carry four 16-bit
 * colour words, low byte first. The words share a high byte built from the base 0xC400 and the
 * threshold grade in bits 8-9, and each holds a 6-bit gain in bits 1-6. The red word's low byte is
 * replaced by the Extend brightness, so FromBytes rebuilds red from the current RedGain and every
 * gain comes back as a multiple of 4.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 华睿恒芯 ISA2020（单三色）, 通过标识数据为0x7E设定
    /// </summary>
    public class Chip2020RegistorConfig : ChipMBI5040RegistorConfig
    {
        /// <summary>
        /// 拓展属性
        /// </summary>
        public Chip2020ExtendProperty Extend
        {
            get { return _extend; }
            // The setter hands the value's contents to CopyTo on _extend instead of storing the
            // reference, so the getter keeps returning the same instance.
            set { value.CopyTo(_extend); }
        }
        private Chip2020ExtendProperty _extend = new Chip2020ExtendProperty();

        /// <summary>
        /// 构造方法
        /// </summary>
        public Chip2020RegistorConfig()
        {
            // Threshold use is switched off while ghost clearing is reported as supported; ToBytes
            // still writes the threshold grade into every colour word.
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }

        /// <summary>
        /// （构造函数）初始化时钟扫描芯片设定类
        /// </summary>
        /// <param name="extend">拓展属性</param>
        public Chip2020RegistorConfig(Chip2020ExtendProperty extend)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            // Goes through the property setter, so extend's values are copied into the instance
            // created by the field initializer.
            Extend = extend;
        }

        /// <summary>
        /// 转化为字节数组
        /// </summary>
        /// <returns>字节数组</returns>
        public override byte[] ToBytes()
        {
            byte[] buffer = new byte[DATA_LEN];

            buffer[0] = (byte)_configChipType;

            //组合目标数据
            buffer[1] = 0x7E;
            buffer[2] = 0x03;

            //方案1的配置值集合
            ushort regValueConfigTemp = 0xC400;
            // Grades 1 to 3 map to 1 to 3, and any other value falls back to 1, so bits 8-9 of the
            // word are never 0 in a frame built here.
            int thresholdTemp = 1;
            switch (_threshold)
            {
                case ThresholdType.Grade1:
                    thresholdTemp = 1;
                    break;
                case ThresholdType.Grade2:
                    thresholdTemp = 2;
                    break;
                case ThresholdType.Grade3:
                    thresholdTemp = 3;
                    break;
                default:
                    thresholdTemp = 1;
                    break;
            }
            // Example: Grade2 gives 0xC400 | 2 << 8 = 0xC600; the low byte stays 0, so later only
            // gain bits land there.
            regValueConfigTemp = (ushort)(regValueConfigTemp | thresholdTemp << 8); //阈值

            //红色
            byte rValueConfig = (byte)(RedGain >> 2);   //增益

            // The gain keeps its top six bits and lands in bits 1-6: RedGain 0xFC gives 0x3F,
            // shifted to 0x7E, so with Grade2 the red word is 0xC67E.
            regValueConfigTemp = (ushort)((rValueConfig << 1) & 0x7E | regValueConfigTemp);
            // Only the red word's high byte is sent; its low byte slot carries the brightness
            // instead, which FromBytes relies on when reading byte 3.
            buffer[3] = (byte)Extend.BrightnessGain; //亮度调节
            buffer[4] = (byte)(regValueConfigTemp >> 8);

            //绿色
            byte gValueConfig = (byte)(GreenGain >> 2);
            // Masking with 0xFF81 clears the previous colour's bits 1-6 while keeping the shared
            // high byte, so the colour words differ only in their gain bits.
            regValueConfigTemp = (ushort)((gValueConfig << 1) & 0x7E | (regValueConfigTemp & 0xff81));
            buffer[5] = (byte)regValueConfigTemp;
            buffer[6] = (byte)(regValueConfigTemp >> 8);

            //蓝色
            byte bValueConfig = (byte)(BlueGain >> 2);
            regValueConfigTemp = (ushort)((bValueConfig << 1) & 0x7E | (regValueConfigTemp & 0xff81));
            buffer[7] = (byte)regValueConfigTemp;
            buffer[8] = (byte)(regValueConfigTemp >> 8);

            //VRed
            byte vRedValueConfig = (byte)(VRedGain >> 2);
            regValueConfigTemp = (ushort)((vRedValueConfig << 1) & 0x7E | (regValueConfigTemp & 0xff81));
            buffer[9] = (byte)regValueConfigTemp;
            buffer[10] = (byte)(regValueConfigTemp >> 8);


            return buffer;
        }

        /// <summary>
        /// 字节数组转化
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>是否转化成功</returns>
        public override Boolean FromBytes(Byte[] data)
        {
            // Rejects null, a wrong length, an undefined chip-type byte or a type other than the
            // one set by SetConfigChipType, before any property is changed.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());

            if (chipType != this._configChipType)
            {
                return false;
            }

            // Byte 3 is the brightness, not the low byte of the red word, so the red word keeps
            // the current RedGain in bits 1 to 6.
            Extend.BrightnessGain = data[3];

            ushort regValueConfigTemp = 0;
            ushort regValueConfigTempGreen = 0;
            ushort regValueConfigTempBlue = 0;
            ushort regValueConfigTempVRed = 0;
            // (RedGain >> 1) & 0x7E puts the same bits where ToBytes places (RedGain >> 2) << 1,
            // so red keeps its current top six bits and loses only its two lowest bits.
            regValueConfigTemp = (ushort)((data[4] << 8) + ((RedGain >> 1) & 0x7E));
            regValueConfigTempGreen = (ushort)((data[6] << 8) + data[5]);
            regValueConfigTempBlue = (ushort)((data[8] << 8) + data[7]);
            regValueConfigTempVRed = (ushort)((data[10] << 8) + data[9]);

            // Example: data[5] = 0x7E gives a green field of 0x3F and GreenGain 0xFC; the two
            // lowest gain bits are always cleared after a read.
            byte redGainTemp = (byte)((regValueConfigTemp >> 1) & 0x3F);
            byte greenGainTemp = (byte)((regValueConfigTempGreen >> 1) & 0x3F);
            byte blueGainTemp = (byte)((regValueConfigTempBlue >> 1) & 0x3F);
            byte vRedGainTemp = (byte)((regValueConfigTempVRed >> 1) & 0x3F);

            RedGain = (byte)(redGainTemp << 2);
            GreenGain = (byte)(greenGainTemp << 2);
            BlueGain = (byte)(blueGainTemp << 2);
            VRedGain = (byte)(vRedGainTemp << 2);

            // The threshold is read only from the VRed word's high byte, which ToBytes writes
            // identically for all four words; a 0 in bits 8-9 falls back to Grade1.
            int thresholdBit = (regValueConfigTempVRed >> 8) & 0x3;
            switch (thresholdBit)
            {
                case 1:
                    this.Threshold = ThresholdType.Grade1;
                    break;
                case 2:
                    this.Threshold = ThresholdType.Grade2;
                    break;
                case 3:
                    this.Threshold = ThresholdType.Grade3;
                    break;
                default:
                    this.Threshold = ThresholdType.Grade1;
                    break;
            }

            return true;
        }


        /// <summary>
        /// 设置芯片种类
        /// </summary>
        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_ISA2020;
        }
    }
}
