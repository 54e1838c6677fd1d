/*
 * Encodes and decodes an MBI5224 configuration, which holds only a 2-bit step per colour channel.
 * ToBytes sorts each of the four gains into one of four steps and writes the step into the low
 * bits of that channel's word. FromBytes maps each step back to a fixed gain, so a round trip
 * generally changes the gain value. GetMask returns a constant pattern that does not depend on the
 * gains, and GetThresholdByte always fails because no threshold voltage is used.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// PWM 芯片配置寄存器
    /// </summary>
    public class ChipMBI5224RegistorConfig : ChipRegistorConfigBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5224RegistorConfig()
            : base()
        {
            // Threshold use is off, which matches GetThresholdByte always returning false.
            _isUseThreshold = false;       // 不使用阈值电压
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 获取字节格式芯片配置寄存器
        /// </summary>
        /// <returns>字节格式芯片配置寄存器</returns>
        public override byte[] ToBytes()
        {

            ushort getValue = 0;
            byte[] configRegisVal = new byte[DATA_LEN];          // 芯片配置寄存器值
            configRegisVal[0] = (byte)_configChipType;
            // Header bytes 1-2 are fixed at 0x03 and 0x00.
            configRegisVal[1] = 0x03;
            configRegisVal[2] = 0x00;
 
            // Each gain maps to a step: 0-33 gives 0, 34-63 gives 1, 64-95 gives 2, and 96 or more
            // gives 3. For example, a gain of 50 becomes step 1.
            byte red = 0;
            byte green = 0;
            byte blue = 0;
            byte vred = 0;

            // MBI5224芯片不支持连续升降级消影，故此处只设置为4档位的
            if (RedGain > 33 && RedGain <= 63)
            {
                red = 1;
            }
            else if (RedGain > 63 && RedGain <= 95)
            {
                red = 2;
            }
            else if (RedGain > 95)
            {
                red = 3;
            }
            else
            {
                red = 0;
            }

            if (GreenGain > 33 && GreenGain <= 63)
            {
                green = 1;
            }
            else if (GreenGain > 63 && GreenGain <= 95)
            {
                green = 2;
            }
            else if (GreenGain > 95)
            {
                green = 3;
            }
            else
            {
                green = 0;
            }

            if (BlueGain > 33 && BlueGain <= 63)
            {
                blue = 1;
            }
            else if (BlueGain > 63 && BlueGain <= 95)
            {
                blue = 2;
            }
            else if (BlueGain > 95)
            {
                blue = 3;
            }
            else
            {
                blue = 0;
            }

            if (VRedGain > 33 && VRedGain <= 63)
            {
                vred = 1;
            }
            else if (VRedGain > 63 && VRedGain <= 95)
            {
                vred = 2;
            }
            else if (VRedGain > 95)
            {
                vred = 3;
            }
            else
            {
                vred = 0;
            }

            // The words only ever hold the 2-bit step, so the high bytes 4, 6, 8 and 10 are always
            // 0. The 0xfffc mask therefore carries no other bits forward.
            getValue = (ushort)((red & 0x03));      //红色像素输出脉宽调制
            configRegisVal[3] = (byte)((byte)getValue);
            configRegisVal[4] = (byte)((byte)(getValue >> 8));
            getValue = (ushort)((green & 0x03) | getValue & 0xfffc);     //绿色像素输出脉宽调制
            configRegisVal[5] = (byte)((byte)getValue);
            configRegisVal[6] = (byte)((byte)(getValue >> 8));
            getValue = (ushort)((blue & 0x03) | getValue & 0xfffc);     //蓝色像素输出脉宽调制
            configRegisVal[7] = (byte)((byte)getValue);
            configRegisVal[8] = (byte)((byte)(getValue >> 8));
            getValue = (ushort)((vred & 0x03) | getValue & 0xfffc);     //红色像素输出脉宽调制
            configRegisVal[9] = (byte)((byte)getValue);
            configRegisVal[10] = (byte)((byte)(getValue >> 8));

            return configRegisVal;
        }

        /// <summary>
        /// 提取字节格式芯片配置寄存器
        /// </summary>
        /// <param name="data">字节格式芯片配置寄存器</param>
        /// <returns>是否提取成功</returns>
        public override bool FromBytes(byte[] data)
        {
            // The type and length checks run before any gain is changed.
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

            //虽然是16bit，但是其实是由2个8bit构成
            redOnceRegValue = (ushort)((data[4] << 8) + data[3]);
            greenOnceRegValue = (ushort)((data[6] << 8) + data[5]);
            blueOnceRegValue = (ushort)((data[8] << 8) + data[7]);
            vredOnceRegValue = (ushort)((data[10] << 8) + data[9]);

            // 二次消隐
            byte redSetVal = (byte)(redOnceRegValue & 0x3);
            byte greenSetVal = (byte)(greenOnceRegValue & 0x3);
            byte blueSetVal = (byte)(blueOnceRegValue & 0x3);
            byte vredSetVal = (byte)(vredOnceRegValue & 0x3);

            // Each pass picks one channel's step, converts it and writes the matching gain. Step 0
            // gives 31, 1 gives 63, 2 gives 95 and 3 gives 255.
            for (int i = 0; i < 4; i++)
            {
                byte oneSetVal = redSetVal;
                byte twoSetVal = 0;
                switch (i)
                {
                    case 0:
                        oneSetVal = redSetVal;
                        break;
                    case 1:
                        oneSetVal = greenSetVal;
                        break;
                    case 2:
                        oneSetVal = blueSetVal;
                        break;
                    case 3:
                        oneSetVal = vredSetVal;
                        break;
                }
                // The step is masked to 2 bits, so one of the four cases always applies.
                // Round-trip example: RedGain 50 becomes step 1 and is read back as 63, while 33
                // becomes step 0 and returns as 31.
                switch (oneSetVal)
                {
                    case 0x00:
                        twoSetVal = 31;
                        break;
                    case 0x01:
                        twoSetVal = 63;
                        break;
                    case 0x02:
                        twoSetVal = 95;
                        break;
                    case 0x03:
                        twoSetVal = 255;
                        break;
                }
                switch (i)
                {
                    case 0:
                        RedGain = twoSetVal;
                        break;
                    case 1:
                        GreenGain = twoSetVal;
                        break;
                    case 2:
                        BlueGain = twoSetVal;
                        break;
                    case 3:
                        VRedGain = twoSetVal;
                        break;
                }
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
            // The mask is a constant pattern, with the same byte pair repeated for each channel
            // regardless of the current gains.
            data = new byte[DATA_LEN];   // 芯片配置寄存器掩码值

            data[0] = (byte)_configChipType;

            // 一次配置寄存器相同部分
            data[1] = 0xfc;
            data[2] = 0xff;
            data[3] = 0x68;
            data[4] = 0x71;
            data[5] = 0x68;
            data[6] = 0x71;
            data[7] = 0x68;
            data[8] = 0x71;
            data[9] = 0x68;
            data[10] = 0x71;
            return true;
        }

        /// <summary>
        /// 根据IC类型和消影档位获取发送扫描板的阈值电压字节
        /// </summary>
        /// <param name="data">阈值电压字节</param>
        /// <returns>是否成功转换</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold voltage is used, so the call always fails with null data.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes accepts only data whose type byte matches this value.
            _configChipType = ChipType.Chip_MBI5224;
        }
        #endregion

    }
}
