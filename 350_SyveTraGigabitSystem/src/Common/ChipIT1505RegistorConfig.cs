/*
 * Serializes an IT1505 chip configuration to a byte array and back. Byte 0 holds the chip type,
 * and bytes 3-10 hold four little-endian words, one each for red, green, blue and VRed. ToBytes
 * takes the four first-configuration words from the extend property object and overwrites bits 8-9
 * of each with the current threshold grade. FromBytes reverses this: it stores the words back into
 * that same object, derives the gains from their low bytes and reads the threshold from the VRed
 * word. GetMask writes the stored words unchanged behind a different header, and GetThresholdByte
 * reuses ToBytes with only bytes 1-2 replaced.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// IT1505 芯片配置寄存器
    /// </summary>
    public class ChipIT1505RegistorConfig : ChipRegistorConfigBase
    {
        #region 公共变量

        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        public ChipIT1505ExtendProperty ChipExtend
        {
            // Returns the internal instance itself, so any change a caller makes through it shows
            // up in later ToBytes and GetMask output.
            get { return _chipExtend; }
            // The setter copies into the existing field object through CopyTo instead of swapping
            // the reference, so the field keeps its identity. The two-argument constructor, by
            // contrast, assigns the passed object directly.
            set { value.CopyTo(_chipExtend); }
        }

        #endregion

        #region 私有变量

        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        private ChipIT1505ExtendProperty _chipExtend = new ChipIT1505ExtendProperty();

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个 IT1505 芯片配置寄存器对象
        /// </summary>
        public ChipIT1505RegistorConfig() : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="shiftUnitNum">移位单元输出点个数</param>
        /// <param name="extend">IT1505芯片扩展属性</param>
        public ChipIT1505RegistorConfig(int shiftUnitNum, ChipIT1505ExtendProperty extend)
            : base()
        {
            // Only this constructor turns threshold use on and sets the grade count; the
            // parameterless one leaves both to the base constructor.
            _isUseThreshold = true;                                        // 使用阈值电压
            _thresholdGradeCount = 3;                                      // IT1505阈值电压档位
            _threshold = ThresholdType.Grade1;                             // IT1505阈值电压默认档位
            _chipExtend = extend;                                          // 芯片扩展属性
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 获取字节格式芯片配置寄存器
        /// </summary>
        /// <returns>字节格式芯片配置寄存器</returns>
        public override byte[] ToBytes()
        {
            // Byte 0 carries the chip type and bytes 1-2 are a fixed 0xff header. Bytes 3-10 are
            // the four channel words, low byte first.
            byte[] configRegisVal = new byte[DATA_LEN];          // 芯片配置寄存器值
            configRegisVal[0] = (byte)_configChipType;

            //相同部分
            configRegisVal[1] = 0xff;
            configRegisVal[2] = 0xff;

            //不同部分
            //二次配置、阈值
            ushort secondConfigValue = 0;
            int thresholdLevel = 1;
            // Maps the grade to 1, 2 or 3. Any other enum value falls back to 1, so bits 8-9 of
            // the written words are never zero.
            switch (_threshold)
            {
                case ThresholdType.Grade1:
                    thresholdLevel = 1;
                    break;
                case ThresholdType.Grade2:
                    thresholdLevel = 2;
                    break;
                case ThresholdType.Grade3:
                    thresholdLevel = 3;
                    break;
                default:
                    thresholdLevel = 1;
                    break;
            }
            // The threshold level goes to bits 8 and 9, e.g. Grade3 gives 3 << 8 = 0x0300; this
            // value fills bits 8 and 9 of each word; the gain bytes below are computed but not written.
            secondConfigValue = (ushort)(thresholdLevel << 8); //通过移位驱动IC输出门限电压

            //二次消隐、消影
            byte secondRedGain = (byte)(RedGain); // 二次消隐
            byte secondGreenGain = (byte)(GreenGain);
            byte secondBlueGain = (byte)(BlueGain);
            byte secondVRedGain = (byte)(VRedGain);

            // 一次配置、二次配置
            configRegisVal[3] = (byte)_chipExtend.RedRegValueConfigFirst;
            // The low byte is the stored word's low byte. The high byte comes from clearing bits
            // 8-9 and ORing in the threshold. Example: a stored 0x4155 with Grade2 gives 0x4155 &
            // ~0x0300 = 0x4055, then | 0x0200 = 0x4255, so byte 3 = 0x55 and byte 4 = 0x42.
            configRegisVal[4] = (byte)(((_chipExtend.RedRegValueConfigFirst & ~0x0300) | secondConfigValue) >> 8);
            configRegisVal[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
            configRegisVal[6] = (byte)(((_chipExtend.GreenRegValueConfigFirst & ~0x0300) | secondConfigValue) >> 8);
            configRegisVal[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
            configRegisVal[8] = (byte)(((_chipExtend.BlueRegValueConfigFirst & ~0x0300) | secondConfigValue) >> 8);
            configRegisVal[9] = (byte)_chipExtend.VRedRegValueConfigFirst;
            configRegisVal[10] = (byte)(((_chipExtend.VRedRegValueConfigFirst & ~0x0300) | secondConfigValue) >> 8);

            return configRegisVal;
        }

        /// <summary>
        /// 提取字节格式芯片配置寄存器
        /// </summary>
        /// <param name="data">字节格式芯片配置寄存器</param>
        /// <returns>是否提取成功</returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null or wrong-length input and any type byte that is undefined or belongs to
            // another chip. All these checks run before any field is modified.
            if ((null == data) || !(data.Length.Equals(DATA_LEN)))
            {
                return false;
            }

            // 转换芯片类型
            int chipType = (int)data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            ChipType configType = ChipTypeHelper.Parse(chipType.ToString());
            if (configType != _configChipType)
            {
                return false;
            }

            // 一次配置寄存器
            ushort redOnceRegValue = 0;
            ushort greenOnceRegValue = 0;
            ushort blueOnceRegValue = 0;
            ushort vredOnceRegValue = 0;

            // Rebuilds each word with the lower-indexed byte as the low byte, mirroring the order
            // ToBytes writes.
            redOnceRegValue = (ushort)((data[4] << 8) + data[3]);
            greenOnceRegValue = (ushort)((data[6] << 8) + data[5]);
            blueOnceRegValue = (ushort)((data[8] << 8) + data[7]);
            vredOnceRegValue = (ushort)((data[10] << 8) + data[9]);

            // 2 次配置寄存器
            byte redSecond = (byte)(data[3] & 0x7f); //最高位不是数据位 1:产生抖动脉冲 0：禁用抖动脉冲
            byte greenSecond = (byte)(data[5] & 0x7f);
            byte blueSecond = (byte)(data[7] & 0x7f);
            byte vredSecond = (byte)(data[9] & 0x7f);

            // Gains are the low bytes masked to 7 bits, e.g. byte 3 = 0xD5 gives RedGain 0x55.
            // ToBytes does not write gains back, so these follow whatever the low bytes hold.
            RedGain = redSecond;
            GreenGain = greenSecond;
            BlueGain = blueSecond;
            VRedGain = vredSecond;

            // The full words, threshold bits included, go into the extend object. ToBytes later
            // clears and rewrites bits 8-9, so the stored bits there never reach its output.
            _chipExtend.RedRegValueConfigFirst = redOnceRegValue;
            _chipExtend.GreenRegValueConfigFirst = greenOnceRegValue;
            _chipExtend.BlueRegValueConfigFirst = blueOnceRegValue;
            _chipExtend.VRedRegValueConfigFirst = vredOnceRegValue;

            // 阈值电压
            int ghostBlankTime = (vredOnceRegValue >> 8) & 0x3;
            // Only the VRed word's bits 8-9 decide the threshold. A value of 0 maps to Grade1, the
            // same grade ToBytes uses for unknown values.
            switch (ghostBlankTime)
            {
                case 0x01:
                    Threshold = ThresholdType.Grade1;
                    break;
                case 0x02:
                    Threshold = ThresholdType.Grade2;
                    break;
                case 0x03:
                    Threshold = ThresholdType.Grade3;
                    break;
                default:
                    Threshold = ThresholdType.Grade1;
                    break;
            }

            return true;
        }

        /// <summary>
        /// 获取掩码格式的芯片配置寄存器
        /// </summary>
        /// <param name="data">掩码格式的芯片配置寄存器</param>
        /// <returns>是否成功获取</returns>
        public override bool GetMask(out byte[] data)
        {
            // The mask header uses 0x80 instead of 0xff in byte 1. The words are written exactly
            // as stored, without merging in the threshold bits.
            data = new byte[DATA_LEN];   // 芯片配置寄存器掩码值

            data[0] = (byte)_configChipType;

            // 一次配置寄存器相同部分
            data[1] = 0x80;
            data[2] = 0xff;

            // 掩码值
            data[3] = (byte)_chipExtend.RedRegValueConfigFirst;
            data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);
            data[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
            data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
            data[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
            data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);
            data[9] = (byte)_chipExtend.VRedRegValueConfigFirst;
            data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);

            return true;
        }

        /// <summary>
        /// 根据IC类型和消影档位获取发送扫描板的阈值电压字节
        /// </summary>
        /// <param name="data">阈值电压字节</param>
        /// <returns>是否成功转换</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // Starts from the full ToBytes output so the threshold bits in bytes 4, 6, 8 and 10
            // are included, then replaces only the two header bytes with 0x00 and 0x03.
            byte[] tmp = ToBytes();
            if (null == tmp)
            {
                return false;
            }
            tmp[1] = 0x00;
            tmp[2] = 0x03;
            data = tmp;
            return true;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes compares every incoming type byte against the value stored here.
            _configChipType = ChipType.Chip_IT1505;
        }

        #endregion
    }
}
