/*
 * Converts the chip's per-colour configuration to and from little-endian byte arrays of DATA_LEN
 * bytes. Each array is the chip-type byte, then two fixed bytes, then four 16-bit words in red,
 * green, blue, VRed order. ToBytes packs the threshold grade into bits 8–9 and a six-bit gain into
 * bits 0–5. GetMask packs the threshold grade together with the switch-speed, power-mode and
 * thermal-shutdown flags taken from the extend object. FromBytes reads all of these back into the
 * gains, Threshold and the extend object, and GetThresholdByte reuses the ToBytes layout with
 * different header bytes.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5038收集数据类
    /// </summary>
    public class ChipMBI5038RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 芯片扩展对象，存储芯片扩展字段
        /// </summary>
        public ChipMBI5038RGBExtendProperty Chip5038Extend
        {
            // Always returns the same private instance, so callers that read and then modify it
            // change this configuration directly.
            get { return _chip5038Extend; }
            // The field is never reassigned; the incoming object's CopyTo is given the existing
            // instance as its target.
            set { value.CopyTo(_chip5038Extend); }
        }

        /// <summary>
        /// Created at construction so that the getter, GetMask and FromBytes always have an object
        /// to read and write.
        /// </summary>
        private ChipMBI5038RGBExtendProperty _chip5038Extend = new ChipMBI5038RGBExtendProperty();

        /// <summary>
        /// Turns threshold handling on with four grades and starts at Grade1, which ToBytes and
        /// GetMask both encode as 0 in bits 8–9.
        /// </summary>
        public ChipMBI5038RegistorConfig() : base()
        {
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, then hands the extension values to the
        /// Chip5038Extend setter, which copies them into the owned instance.
        /// </summary>
        public ChipMBI5038RegistorConfig(ChipMBI5038RGBExtendProperty chip5038Extend) : base()
        {
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
            Chip5038Extend = chip5038Extend;
        }

        /// <summary>
        /// 转换为数组，小端
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Threshold index 0–3 that ends up in bits 8–9 of each colour word; any grade outside
            // Grade1–Grade4 falls back to 0.
            int data = 0;
            // Base value 0x3C00 keeps bits 10–13 set in every word written below; the threshold
            // and gain bits are ORed onto it.
            ushort u16 = 0b00111100_00000000;//默认设置
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    {
                        data = 0;
                        break;
                    }
                case ThresholdType.Grade2:
                    {
                        data = 1;
                        break;
                    }
                case ThresholdType.Grade3:
                    {
                        data = 2;
                        break;
                    }
                case ThresholdType.Grade4:
                    {
                        data = 3;
                        break;
                    }
                default:
                    data = 0;
                    break;
            }
            byte[] dataBytes = new byte[DATA_LEN];
            //芯片型号
            dataBytes[0] = (byte)_configChipType;
            //收集字节2，从000000B9开始，3字节一组
            //0xB9
            dataBytes[1] = 0b00111111;
            dataBytes[2] = 0b00000011;

            // Only two threshold bits survive the mask. Example: Grade3 gives data 2, so u16
            // becomes 0x3C00 | 0x0200 = 0x3E00.
            u16 = (ushort)((data << 8) & 0b000_0011_00000000 | u16);

            // Gains are reduced to six bits by dropping their two lowest bits, so 203 and 200 both
            // become 50; FromBytes shifts back left and returns 200.
            byte val2 = (byte)(RedGain >> 2);
            byte val3 = (byte)(GreenGain >> 2);
            byte val4 = (byte)(BlueGain >> 2);
            byte val5 = (byte)(VRedGain >> 2);
            // For red the low six bits are still clear, so an OR is enough. Example: Grade3 and
            // RedGain 200 give 0x3E32, written as bytes 0x32 then 0x3E.
            u16 = (UInt16)(val2 & 0b00111111 | u16);
            dataBytes[3] = (Byte)(u16);
            dataBytes[4] = (Byte)(u16 >> 8);
            // The upper ten bits (fixed bits plus threshold) are kept and only bits 0–5 are
            // replaced, so every colour word carries the same threshold.
            u16 = (UInt16)(val3 & 0b111111 | (u16 & 0B1111111111000000));
            dataBytes[5] = (Byte)(u16);
            dataBytes[6] = (Byte)(u16 >> 8);
            u16 = (UInt16)(val4 & 0b111111 | (u16 & 0B1111111111000000));
            dataBytes[7] = (Byte)(u16);
            dataBytes[8] = (Byte)(u16 >> 8);
            u16 = (UInt16)(val5 & 0b111111 | (u16 & 0B1111111111000000));
            dataBytes[9] = (Byte)(u16);
            dataBytes[10] = (Byte)(u16 >> 8);

            return dataBytes;
        }

        /// <summary>
        /// 通过数组还原数据至对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null or wrongly sized input before any byte is read, so indexes 0–10 below
            // are always in range.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            //收集字节1 芯片型号校验
            int intCfgChipType = data[0];
            // The first byte must be a defined chip type and must also equal this object's
            // configured type; otherwise nothing is changed.
            if (!ChipTypeHelper.IsDefined(intCfgChipType))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(intCfgChipType.ToString()) != _configChipType)
            {
                return false;
            }
            ushort dataR = 0;
            ushort dataG = 0;
            ushort dataB = 0;
            ushort data3 = 0;
          
            // Each word is rebuilt little-endian: the high byte comes from the odd-numbered index
            // after the low byte.
            dataR = (ushort)((data[4] << 8) + data[3]);
            dataG = (ushort)((data[6] << 8) + data[5]);
            dataB = (ushort)((data[8] << 8) + data[7]);
            data3 = (ushort)((data[10] << 8) + data[9]);

            // The threshold is read only from the VRed word's bits 8–9. The two-bit mask makes
            // every value 0–3 hit one of the cases, so Threshold is always set.
            int intThresholdType = (data3 >> 8) & 0x03;
            switch (intThresholdType)
            {
                case 0:
                    Threshold = ThresholdType.Grade1;
                    break;
                case 1:
                    Threshold = ThresholdType.Grade2;
                    break;
                case 2:
                    Threshold = ThresholdType.Grade3;
                    break;
                case 3:
                    Threshold = ThresholdType.Grade4;
                    break;
            }

            // Bit 15 of each word gives that colour's switch-speed flag, the same bit
            // GetFirstRegMaskData sets.
            _chip5038Extend.RedProperty.SwitchSpeed =
                GetSwitchSpeed(dataR);
            _chip5038Extend.GreenProperty.SwitchSpeed =
                GetSwitchSpeed(dataG);
            _chip5038Extend.BlueProperty.SwitchSpeed =
                GetSwitchSpeed(dataB);
            _chip5038Extend.VRedProperty.SwitchSpeed =
                GetSwitchSpeed(data3);
            // Bit 7 of each word gives the power-mode flag.
            _chip5038Extend.RedProperty.PowerMode =
                GetPowerMode(dataR);
            _chip5038Extend.GreenProperty.PowerMode =
                GetPowerMode(dataG);
            _chip5038Extend.BlueProperty.PowerMode =
                GetPowerMode(dataB);
            _chip5038Extend.VRedProperty.PowerMode =
                GetPowerMode(data3);
            // Bit 6 of each word gives the thermal-shutdown flag.
            _chip5038Extend.RedProperty.ThermalShutdown =
                GetThermalShutdown(dataR);
            _chip5038Extend.GreenProperty.ThermalShutdown =
                GetThermalShutdown(dataG);
            _chip5038Extend.BlueProperty.ThermalShutdown =
                GetThermalShutdown(dataB);
            _chip5038Extend.VRedProperty.ThermalShutdown =
                GetThermalShutdown(data3);

            // The low six bits hold the gain. Shifting them left by two reverses ToBytes, so 50
            // becomes 200 and the two dropped low bits read back as zero.
            byte val1 = (byte)(dataR & 0b111111);
            byte val2 = (byte)(dataG & 0b111111);
            byte val3 = (byte)(dataB & 0b111111);
            byte val5 = (byte)(data3 & 0b111111);
            RedGain = (byte)(val1 << 2);
            GreenGain = (byte)(val2 << 2);
            BlueGain = (byte)(val3 << 2);
            VRedGain = (byte)(val5 << 2);
           
            return true;
        }


        /// <summary>
        /// 获取消隐码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Uses the same layout as ToBytes, but bytes 1–2 differ and every word carries flags
            // instead of gain.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0b11000000;
            data[2] = 0b11111100;
            //0x0E
            ushort dataR = GetFirstRegMaskData(_chip5038Extend.RedProperty);
            data[3] = (byte)dataR;
            data[4] = (byte)(dataR >> 8);
            //0x11
            dataR = GetFirstRegMaskData(_chip5038Extend.GreenProperty);
            data[5] = (byte)dataR;
            data[6] = (byte)(dataR >> 8);
            //0x14
            dataR = GetFirstRegMaskData(_chip5038Extend.BlueProperty);
            data[7] = (byte)dataR;
            data[8] = (byte)(dataR >> 8);
            //0x114
            dataR = GetFirstRegMaskData(_chip5038Extend.VRedProperty);
            data[9] = (byte)dataR;
            data[10] = (byte)(dataR >> 8);
            return true;
        }
        /// <summary>
        /// Builds one colour word from the 0x3C00 base, the shared Threshold in bits 8–9 and the
        /// colour's own flags in bits 15, 7 and 6; bits 0–5 stay zero. Example: switch speed on,
        /// Grade2, power mode off, thermal shutdown on gives 0x3C00 | 0x8000 | 0x0100 | 0x0040 =
        /// 0xBD40.
        /// </summary>
        private ushort GetFirstRegMaskData(ChipMBI5038ExtendProperty extend)
        {
            ushort data = 0b00111100_00000000;//默认设置
            if (extend.SwitchSpeed)//bit15
            {
                {
                    data |= (1 << 15);
                }
            }
            int bbb = 0;
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    {
                        bbb = 0;
                        break;
                    }
                case ThresholdType.Grade2:
                    {
                        bbb = 1;
                        break;
                    }
                case ThresholdType.Grade3:
                    {
                        bbb = 2;
                        break;
                    }
                case ThresholdType.Grade4:
                    {
                        bbb = 3;
                        break;
                    }
                default:
                    {
                        bbb = 0;
                        break;
                    }
            }
            // The same grade-to-index mapping as in ToBytes, masked to two bits so it cannot
            // disturb the fixed bits above.
            data = (ushort)((bbb << 8) & 0b0000_0011_0000_0000 | data);
            if (extend.PowerMode)//bit 7
            {
                {
                    data |= (1 << 7);
                }
            }
            if (extend.ThermalShutdown)//bit 6
            {
                {
                    data |= (1 << 6);
                }
            }
            return data;
        }
        /// <summary>
        ///  获取阈值码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // Starts from the full ToBytes array, so threshold and gain words are identical to it
            // and only the two header bytes change.
            byte[] dataCfgCode = ToBytes();
            if (dataCfgCode == null)
            {
                return false;
            }

            dataCfgCode[1] = 0b0000_0000;
            dataCfgCode[2] = 0b0000_0011;
            data = dataCfgCode;
            return true;
        }
        /// <summary>
        ///  //温度过高自动关闭驱动 0:打开   /1 关闭
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetThermalShutdown(ushort data)
        {
            // True when bit 6 of the colour word is set.
            if ((data & (1 << 6)) == (1 << 6))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  功率模式设置 0：恒流模式/ 1:恒压模式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetPowerMode(ushort data)
        {
            // True when bit 7 of the colour word is set.
            if ((data & (1 << 7)) == (1 << 7))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 动态节能设置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte GetCurrentSelection(ushort data)
        {
            return (byte)((data >> 8) & 0b0000_0011);
        }

        /// <summary>
        /// 通断速度选择位
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetSwitchSpeed(ushort data)
        {
            // True when bit 15, the word's top bit, is set.
            if ((data & (1 << 15)) == (1 << 15))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Fixes the type that ToBytes and GetMask write into byte 0 and that FromBytes
            // requires.
            _configChipType = ChipType.Chip_MBI5038;
        }

    }
}
