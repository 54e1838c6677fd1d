/*
 * Holds the five 16-bit register values for one FM6356 chip setting and exposes named settings as
 * bit fields inside them, read and written through UShortOperation.GetBitsValue and SetBitsValue.
 * Apart from the five Reg values, every property declared here is either a bit-field view over one
 * of those registers or a fixed value. So writing a setting changes its register, and copying the
 * registers copies every setting. Gain converts between a 0 to 383 scale and its register field
 * using the two private converters at the end.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipFM6356ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 第一组基本参数
        /// </summary>
        public ushort RegFirst
        {
            get;
            set;
        }

        /// <summary>
        /// 第二组基本参数
        /// </summary>
        public ushort RegSecond
        {
            get;
            set;
        }

        /// <summary>
        /// 第三组基本参数
        /// </summary>
        public ushort RegThird
        {
            get;
            set;
        }

        /// <summary>
        /// 第四组基本参数
        /// </summary>
        public ushort RegFourth
        {
            get;
            set;
        }

        /// <summary>
        /// 第五组基本参数
        /// </summary>
        public ushort RegFifth
        {
            get;
            set;
        }

        /// <summary>
        /// 是否消隐阴影
        /// </summary>
        public bool IsElimateShadow
        {
            get
            {
                // Reads the single bit at position 0 of RegSecond. A field value of 1 means true
                // and any other value means false.
                return UShortOperation.GetBitsValue(RegSecond, 0, 0) == 1 ? true : false;
            }
            set
            {
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 灰度
        /// </summary>
        public ushort Gain
        {
            get
            {
                // The field at positions 9 to 1 of RegSecond holds the register form of the gain.
                // It shares RegSecond with IsElimateShadow at position 0 and LowGrayAdjustGrade at
                // 14 to 10, so setting any of the three rewrites RegSecond.
                ushort regGain = UShortOperation.GetBitsValue(RegSecond, 9, 1);
                return ConvertRegGainToGain(regGain);
            }
            set
            {
                // The gain is converted before it is stored. For example, a gain of 100 becomes
                // 164 and a gain of 200 becomes 328, and reading 328 back gives 200 again.
                ushort regGain = ConvertGainToRegGain(value);
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 9, 1, regGain);
            }
        }

        /// <summary>
        /// 低灰调整等级
        /// </summary>
        public byte LowGrayAdjustGrade
        {
            get
            {
                // Field at positions 14 to 10 of RegSecond, narrowed to a byte on read. The setter
                // passes the byte to SetBitsValue unchanged.
                return (byte)UShortOperation.GetBitsValue(RegSecond, 14, 10);
            }
            set
            {
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 14, 10, value);
            }
        }

        /// <summary>
        /// true 使用新方法 false不使用新方法
        /// </summary>
        public bool IsLowGrayAdjust
        {
            get
            {
                // Position 2 of RegThird. LowGrayCompensateGrade uses positions 7 to 4 of the same
                // register.
                return UShortOperation.GetBitsValue(RegThird, 2, 2) == 1 ? true : false;
            }
            set
            {
                RegThird = UShortOperation.SetBitsValue(RegThird, 2, 2, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// true 低灰补偿 false 彩条改善
        /// </summary>
        public bool IsLowGrayCompensate
        {
            get
            {
                // Position 14 of RegFourth. IsFirstLineSlantsDark at position 6 and its grade at 5
                // to 4 also live in RegFourth, so all three settings change that one register.
                return UShortOperation.GetBitsValue(RegFourth, 14, 14) == 1 ? true : false;
            }
            set
            {
                RegFourth = UShortOperation.SetBitsValue(RegFourth, 14, 14, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰补偿优化等级
        /// </summary>
        public byte LowGrayCompensateGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegThird, 7, 4);
            }
            set
            {
                RegThird = UShortOperation.SetBitsValue(RegThird, 7, 4, value);
            }
        }

        /// <summary>
        /// 优化第一行斜线亮
        /// </summary>
        public bool IsFirstLineSlantsDark
        {
            get
            {
                return UShortOperation.GetBitsValue(RegFourth, 6, 6) == 1 ? true : false;
            }
            set
            {
                RegFourth = UShortOperation.SetBitsValue(RegFourth, 6, 6, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 优化第一行斜线亮等级
        /// </summary>
        public byte FirstLineSlantsDarkOptimization
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegFourth, 5, 4);
            }
            set
            {
                RegFourth = UShortOperation.SetBitsValue(RegFourth, 5, 4, value);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6356ExtendProperty()
        {
            ChipType = Common.ChipType.FM6356;
        }

        /// <summary>
        /// 是不是使用新模块
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片与库版本是否对应：0-适用所有芯片版本；1-适用芯片版本1及以上
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipFM6356ExtendProperty))
            {
                return false;
            }
            ChipFM6356ExtendProperty tg = (ChipFM6356ExtendProperty)obj;
            // Only the five raw registers are copied. Because every named setting is a bit field
            // of them, the target ends up with identical settings, while its ChipType stays as its
            // own constructor set it.
            tg.RegFirst = RegFirst;
            tg.RegSecond = RegSecond;
            tg.RegThird = RegThird;
            tg.RegFourth = RegFourth;
            tg.RegFifth = RegFifth;
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipFM6356ExtendProperty tg = new ChipFM6356ExtendProperty();
            // Builds a fresh instance and fills it through CopyTo. Null is returned only if CopyTo
            // reports failure.
            if (this.CopyTo(tg))
            {
                return tg;
            }
            return null;
        }

        #region

        /// <summary>
        /// 灰度值转寄存器灰度值
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private ushort ConvertGainToRegGain(ushort gain)
        {
            // Piecewise mapping that skips register values 256 to 319. Gains 0 to 191 map to 64 to
            // 255, gains 192 to 383 map to 320 to 511, and anything above 383 is clamped to 511.
            ushort regGain = 0;
            if (gain <= 191)
            {
                regGain = (ushort)(gain + 64);
            }
            else if (gain <= 383)
            {
                regGain = (ushort)(gain + 128);
            }
            else
            {
                regGain = 511;
            }
            return regGain;
        }

        /// <summary>
        /// 寄存器灰度值转灰度值
        /// </summary>
        /// <param name="regGain"></param>
        /// <returns></returns>
        private ushort ConvertRegGainToGain(ushort regGain)
        {
            // Inverse of ConvertGainToRegGain. Values below 64 give 0, values 64 to 255 lose 64,
            // the gap 256 to 319 (which the setter never produces) reads as 192, values 320 to 511
            // lose 128, and anything larger gives 383. For example, register 300 reads as gain
            // 192, and writing 192 back stores 320.
            ushort gain = 0;
            if (regGain < 64)
            {
                gain = 0;
            }
            else if (regGain <= 255)
            {
                gain = (ushort)(regGain - 64);
            }
            else if (regGain < 320)
            {
                gain = 192;
            }
            else if (regGain <= 511)
            {
                gain = (ushort)(regGain - 128);
            }
            else
            {
                gain = 383;
            }
            return gain;
        }
        #endregion
    }
}
