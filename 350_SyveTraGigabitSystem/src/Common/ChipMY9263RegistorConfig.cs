/*
 * Converts an MY9263 configuration to and from an 11-byte register buffer whose byte 0 is the chip
 * type and whose bytes 3–10 are four little-endian 16-bit words for red, green, blue and VRed.
 * ToBytes writes only the gains (bits 4–9) plus a constant 0x0400. GetMask builds the words from
 * the per-colour extended properties and the threshold grade through GetDataFormExtend. FromBytes
 * reverses both layouts, reading gains, flags, drive-voltage type and threshold from the same
 * words. The extended settings live in one private instance that the property never hands out
 * directly.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9263的寄存器
    /// </summary>
    public class ChipMY9263RegistorConfig : ChipRegistorConfigBase
    {
        #region 扩展属性
        /// <summary>
        /// 不同芯片的属性
        /// </summary>
        public Chip9263RGBVExtendPropey ExtendProperty
        {
            // The getter returns _extendProperty.Clone() rather than the stored instance. The
            // setter copies into the stored instance through CopyTo, so the field object itself is
            // never handed out or replaced.
            get
            {
                return (Chip9263RGBVExtendPropey)this._extendProperty.Clone();
            }
            set
            {
                value.CopyTo(this._extendProperty);
            }
        }
        /// <summary>
        /// Single private instance that FromBytes fills and GetMask and GetDataFormExtend read.
        /// </summary>
        private Chip9263RGBVExtendPropey _extendProperty = new Chip9263RGBVExtendPropey();

        #endregion

        /// <summary>
        /// Threshold use is on, with four grades and Grade1 to start; the extended properties keep
        /// their defaults.
        /// </summary>
        public ChipMY9263RegistorConfig()
        {
            // 默认用阈值
            _isUseThreshold = true;
            //默认阈值档数是4
            _thresholdGradeCount = 4;
            this._threshold = ThresholdType.Grade1;
        }

        public ChipMY9263RegistorConfig(Chip9263RGBVExtendPropey extend)
        {
            // 默认用阈值
            _isUseThreshold = true;
            //默认阈值档数是4
            _thresholdGradeCount = 4;
            this._threshold = ThresholdType.Grade1;

            // Assigning through the property copies extend into the private instance instead of
            // keeping the caller's object.
            ExtendProperty = extend;
        }

        /// <summary>
        /// Only the gains and the fixed 0x0400 are written; the extended flags and the threshold
        /// are not part of this buffer. Example: GreenGain 255 gives 63, shifted to 0x3f0 and ORed
        /// with the kept 0x0400 to 0x07f0, so data[5] = 0xf0 and data[6] = 0x07.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0xf0;
            data[2] = 0x03;

            ushort itemData = 0;

            // 后OE宽度
            itemData = 0x0400;

            byte redTemp = (byte)(this.RedGain >> 2);
            byte greenTemp = (byte)(this.GreenGain >> 2);
            byte blueTemp = (byte)(this.BlueGain >> 2);
            byte vRedTemp = (byte)(this.VRedGain >> 2);

            // 设置红色数据
            itemData = (ushort)((redTemp << 4 & 0x3f0) | itemData);
            data[3] = (byte)(itemData);
            data[4] = (byte)(itemData >> 8);

            // 设置绿色数据
            itemData = (ushort)((greenTemp << 4 & 0x3f0) | (itemData & 0xfc0f));
            data[5] = (byte)(itemData);
            data[6] = (byte)(itemData >> 8);

            // 设置蓝色数据
            itemData = (ushort)((blueTemp << 4 & 0x3f0) | (itemData & 0xfc0f));
            data[7] = (byte)(itemData);
            data[8] = (byte)(itemData >> 8);

            // 设置视着灯颜色数据
            itemData = (ushort)((vRedTemp << 4 & 0x3f0) | (itemData & 0xfc0f));
            data[9] = (byte)(itemData);
            data[10] = (byte)(itemData >> 8);

            return data;
        }

        public override bool FromBytes(byte[] data)
        {
            // Returns false and leaves all settings unchanged for a null buffer, a wrong length or
            // a different chip type.
            if (null == data || data.Length != DATA_LEN)
            {
                return false;
            }

            int value = data[0];

            if (!ChipTypeHelper.IsDefined(value))
            {
                return false;
            }

            //判断类型是否匹配
            if (ChipTypeHelper.Parse(value.ToString()) != _configChipType)
            {
                return false;
            }

            ushort itemDataRed = 0;
            ushort itemDataGreen = 0;
            ushort itemDataBlue = 0;
            ushort itemDataVRed = 0;

            itemDataRed = (ushort)((data[4] << 8) + data[3]);
            itemDataGreen = (ushort)((data[6] << 8) + data[5]);
            itemDataBlue = (ushort)((data[8] << 8) + data[7]);
            itemDataVRed = (ushort)((data[10] << 8) + data[9]);

            //设置阈值
            int itemThreshold = (itemDataRed >> 2) & 0x03;
            switch (itemThreshold)
            {
                case 0:
                    this.Threshold = ThresholdType.Grade1;
                    break;
                case 1:
                    this.Threshold = ThresholdType.Grade2;
                    break;
                case 2:
                    this.Threshold = ThresholdType.Grade3;
                    break;
                case 3:
                    this.Threshold = ThresholdType.Grade4;
                    break;
                default:
                    this.Threshold = ThresholdType.Grade1;
                    break;
            }

            #region 解析出扩展属性

            // 模式选择位
            if ((itemDataRed & 0x1000) == 0x1000)
            {
                _extendProperty.RedProperty.ModeSelecte = true;
            }
            else
            {
                _extendProperty.RedProperty.ModeSelecte = false;
            }

            if ((itemDataGreen & 0x1000) == 0x1000)
            {
                _extendProperty.GreenProperty.ModeSelecte = true;
            }
            else
            {
                _extendProperty.GreenProperty.ModeSelecte = false;
            }
            if ((itemDataBlue & 0x1000) == 0x1000)
            {
                _extendProperty.BlueProperty.ModeSelecte = true;
            }
            else
            {
                _extendProperty.BlueProperty.ModeSelecte = false;
            }

            #region MY9263参考电压有改变的地方
            // 设置gpclk检测功能
            if ((itemDataRed & 0x0001) == 0x0001)
            {
                _extendProperty.RedProperty.GclkMonitor = true;
            }
            else
            {
                _extendProperty.RedProperty.GclkMonitor = false;
            }

            if ((itemDataGreen & 0x0001) == 0x0001)
            {
                _extendProperty.GreenProperty.GclkMonitor = true;
            }
            else
            {
                _extendProperty.GreenProperty.GclkMonitor = false;
            }

            if ((itemDataBlue & 0x0001) == 0x0001)
            {
                _extendProperty.BlueProperty.GclkMonitor = true;
            }
            else
            {
                _extendProperty.BlueProperty.GclkMonitor = false;
            }

            // 开启节电模式
            if ((itemDataRed & 0x0002) == 0x0002)
            {
                _extendProperty.RedProperty.PowerSavingMode = true;
            }
            else
            {
                _extendProperty.RedProperty.PowerSavingMode = false;
            }

            if ((itemDataGreen & 0x0002) == 0x0002)
            {
                _extendProperty.GreenProperty.PowerSavingMode = true;
            }
            else
            {
                _extendProperty.GreenProperty.PowerSavingMode = false;
            }

            if ((itemDataBlue & 0x0002) == 0x0002)
            {
                _extendProperty.BlueProperty.PowerSavingMode = true;
            }
            else
            {
                _extendProperty.BlueProperty.PowerSavingMode = false;
            }
            #endregion

            // 使能手动同步功能
            if ((itemDataRed & 0x0400) == 0x0400)
            {
                _extendProperty.RedProperty.EnManualSyc = true;
            }
            else
            {
                _extendProperty.RedProperty.EnManualSyc = false;
            }
            if ((itemDataGreen & 0x0400) == 0x0400)
            {
                _extendProperty.GreenProperty.EnManualSyc = true;
            }
            else
            {
                _extendProperty.GreenProperty.EnManualSyc = false;
            }
            if ((itemDataBlue & 0x0400) == 0x0400)
            {
                _extendProperty.BlueProperty.EnManualSyc = true;
            }
            else
            {
                _extendProperty.BlueProperty.EnManualSyc = false;
            }

            // 当VSYNC信号有效时，使能PWMDM/APDM
            if ((itemDataRed & 0x0800) == 0x0800)
            {
                _extendProperty.RedProperty.EnResetAPDMOrPWM = true;
            }
            else
            {
                _extendProperty.RedProperty.EnResetAPDMOrPWM = false;
            }

            if ((itemDataGreen & 0x0800) == 0x0800)
            {
                _extendProperty.GreenProperty.EnResetAPDMOrPWM = true;
            }
            else
            {
                _extendProperty.GreenProperty.EnResetAPDMOrPWM = false;
            }

            if ((itemDataBlue & 0x0800) == 0x0800)
            {
                _extendProperty.BlueProperty.EnResetAPDMOrPWM = true;
            }
            else
            {
                _extendProperty.BlueProperty.EnResetAPDMOrPWM = false;
            }

            // 切换GCLK源
            if ((itemDataRed & 0x2000) == 0x2000)
            {
                _extendProperty.RedProperty.GclkPrivider = true;
            }
            else
            {
                _extendProperty.RedProperty.GclkPrivider = false;
            }

            if ((itemDataGreen & 0x2000) == 0x2000)
            {
                _extendProperty.GreenProperty.GclkPrivider = true;
            }
            else
            {
                _extendProperty.GreenProperty.GclkPrivider = false;
            }

            if ((itemDataBlue & 0x2000) == 0x2000)
            {
                _extendProperty.BlueProperty.GclkPrivider = true;
            }
            else
            {
                _extendProperty.BlueProperty.GclkPrivider = false;
            }

            // 开启自动关屏控制功能
            if ((itemDataRed & 0x4000) == 0x4000)
            {
                _extendProperty.RedProperty.EnAutoCloseChannel = true;
            }
            else
            {
                _extendProperty.RedProperty.EnAutoCloseChannel = false;
            }

            if ((itemDataGreen & 0x4000) == 0x4000)
            {
                _extendProperty.GreenProperty.EnAutoCloseChannel = true;
            }
            else
            {
                _extendProperty.GreenProperty.EnAutoCloseChannel = false;
            }

            if ((itemDataBlue & 0x4000) == 0x4000)
            {
                _extendProperty.BlueProperty.EnAutoCloseChannel = true;
            }
            else
            {
                _extendProperty.BlueProperty.EnAutoCloseChannel = false;
            }

            // The drive-voltage type is taken from bits 2–3, the same bits read as the threshold
            // grade above. It maps 0 to 0, 0x4 to 1, 0x8 to 2 and 0xc to 3.
            int itemLedThread = itemDataRed & 0x000c;
            switch (itemLedThread)
            {
                case 0x0000:
                    //0代表5V
                    _extendProperty.RedProperty.LedThreadType = 0;
                    break;
                case 0x0004:
                    // 3.8V
                    _extendProperty.RedProperty.LedThreadType = 1;
                    break;
                case 0x0008:
                    // 7V
                    _extendProperty.RedProperty.LedThreadType = 2;
                    break;
                case 0x000c:
                    // 7.2V
                    _extendProperty.RedProperty.LedThreadType = 3;
                    break;
                default:
                    //  5V
                    _extendProperty.RedProperty.LedThreadType = 0;
                    break;
            }
            // Green and blue use the same mapping, each from its own word.
            itemLedThread = itemDataGreen & 0x000c;
            switch (itemLedThread)
            {
                case 0x0000:
                    //0代表5V
                    _extendProperty.GreenProperty.LedThreadType = 0;
                    break;
                case 0x0004:
                    // 3.8V
                    _extendProperty.GreenProperty.LedThreadType = 1;
                    break;
                case 0x0008:
                    // 7V
                    _extendProperty.GreenProperty.LedThreadType = 2;
                    break;
                case 0x000c:
                    // 7.2V
                    _extendProperty.GreenProperty.LedThreadType = 3;
                    break;
                default:
                    //  5V
                    _extendProperty.GreenProperty.LedThreadType = 0;
                    break;
            }

            itemLedThread = itemDataBlue & 0x000c;
            switch (itemLedThread)
            {
                case 0x0000:
                    //0代表5V
                    _extendProperty.BlueProperty.LedThreadType = 0;
                    break;
                case 0x0004:
                    // 3.8V
                    _extendProperty.BlueProperty.LedThreadType = 1;
                    break;
                case 0x0008:
                    // 7V
                    _extendProperty.BlueProperty.LedThreadType = 2;
                    break;
                case 0x000c:
                    // 7.2V
                    _extendProperty.BlueProperty.LedThreadType = 3;
                    break;
                default:
                    //  5V
                    _extendProperty.BlueProperty.LedThreadType = 0;
                    break;
            }

            // 把红的值复制给视着灯，视着灯和红的属性一样，但是可以单独设置
            this._extendProperty.VRedProperty = this._extendProperty.RedProperty;
            #endregion

            //解析出增益
            byte redGain = (byte)((itemDataRed >> 4) & 0x3F);
            byte greenGain = (byte)((itemDataGreen >> 4) & 0x3F);
            byte blueGain = (byte)((itemDataBlue >> 4) & 0x3F);
            byte vRedGain = (byte)((itemDataVRed >> 4) & 0x3F);

            RedGain = (byte)(redGain << 2);
            GreenGain = (byte)(greenGain << 2);
            BlueGain = (byte)(blueGain << 2);
            VRedGain = (byte)(vRedGain << 2);

            return true;
        }

        /// <summary>
        /// Each word comes from GetDataFormExtend, so it carries the current Threshold grade in
        /// bits 2–3 together with that colour's flags; bytes 1–2 are constant.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            // A fresh buffer is built on each call, and the method always returns true.
            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0x0f;
            data[2] = 0xfc;


            //实现扩展属性
            ushort itemRedExten = GetDataFormExtend(this._extendProperty, ColorType.Red);
            data[3] = (byte)(itemRedExten & 0xff);
            data[4] = (byte)((itemRedExten >> 8) & 0xff);
            ushort itemGreenExten = GetDataFormExtend(this._extendProperty, ColorType.Green);
            data[5] = (byte)(itemGreenExten & 0xff);
            data[6] = (byte)((itemGreenExten >> 8) & 0xff);
            ushort itemBlueExten = GetDataFormExtend(this._extendProperty, ColorType.Blue);
            data[7] = (byte)(itemBlueExten & 0xff);
            data[8] = (byte)((itemBlueExten >> 8) & 0xff);
            ushort itemVredExten = GetDataFormExtend(this._extendProperty, ColorType.VRed);
            data[9] = (byte)(itemVredExten & 0xff);
            data[10] = (byte)((itemVredExten >> 8) & 0xff);


            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            // Always fails with a null buffer even though threshold use is on; in this class the
            // grade reaches the register words only through GetMask.
            data = null;
            return false;
        }

        #region 从扩展属性中获取其他配置

        /// <summary>
        /// Selects which colour's settings GetDataFormExtend encodes.
        /// </summary>
        enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        /// <summary>
        /// 从扩展属性中获取其他配置
        /// </summary>
        /// <param name="extendProperty">扩展属性配置类</param>
        /// <param name="colorType">颜色类型</param>
        /// <returns></returns>
        private ushort GetDataFormExtend(Chip9263RGBVExtendPropey extendProperty, ColorType colorType)
        {
            ushort Temp = 0;

            byte thresholdBit = 0;

            // Grades 1–4 map to 0–3; any other value is treated as Grade1.
            switch (this.Threshold)
            {
                case ThresholdType.Grade1:
                    thresholdBit = 0x00;
                    break;
                case ThresholdType.Grade2:
                    thresholdBit = 0x01;
                    break;
                case ThresholdType.Grade3:
                    thresholdBit = 0x02;
                    break;
                case ThresholdType.Grade4:
                    thresholdBit = 0x03;
                    break;
                default:
                    thresholdBit = 0x00;
                    break;
            }

            // Only the colour named by colorType is read, so the other colours' settings do not
            // affect this word.
            if (colorType == ColorType.Red)
            {
                if (extendProperty.RedProperty.ModeSelecte)
                {
                    // Plain assignment here has the same effect as OR, because Temp is still zero
                    // at this point.
                    Temp = 0x1000;
                }

                if (extendProperty.RedProperty.EnAutoCloseChannel)
                {
                    Temp |= 0x4000;
                }
                if (extendProperty.RedProperty.EnManualSyc)
                {
                    Temp |= 0x0400;
                }
                if (extendProperty.RedProperty.EnResetAPDMOrPWM)
                {
                    Temp |= 0x0800;
                }
                if (extendProperty.RedProperty.GclkMonitor)
                {
                    Temp |= 0x0001;
                }
                if (extendProperty.RedProperty.GclkPrivider)
                {
                    // 0x002000 is bit 13, the same bit FromBytes reads as GclkPrivider.
                    Temp |= 0x002000;
                }
                if (extendProperty.RedProperty.PowerSavingMode)
                {
                    Temp |= 0x0002;
                }

                #region 设置驱动电压
                // Types outside 0–3 add no voltage bits, the same as type 0.
                switch (extendProperty.RedProperty.LedThreadType)
                {
                    case 0:
                        // 0代表5V
                        break;
                    case 1:
                        // 3.8V
                        Temp |= 0x0004;
                        break;
                    case 2:
                        // 7V
                        Temp |= 0x0008;
                        break;
                    case 3:
                        // 7.2V
                        Temp |= 0x0000c;
                        break;
                    default:
                        break;
                }
                #endregion
            }
            else if (colorType == ColorType.Green)
            {
                // Green and blue repeat the red encoding bit for bit, using their own settings.
                if (extendProperty.GreenProperty.ModeSelecte)
                {
                    Temp = 0x1000;
                }

                if (extendProperty.GreenProperty.EnAutoCloseChannel)
                {
                    Temp |= 0x4000;
                }
                if (extendProperty.GreenProperty.EnManualSyc)
                {
                    Temp |= 0x0400;
                }
                if (extendProperty.GreenProperty.EnResetAPDMOrPWM)
                {
                    Temp |= 0x0800;
                }
                if (extendProperty.GreenProperty.GclkMonitor)
                {
                    Temp |= 0x0001;
                }
                if (extendProperty.GreenProperty.GclkPrivider)
                {
                    Temp |= 0x002000;
                }
                if (extendProperty.GreenProperty.PowerSavingMode)
                {
                    Temp |= 0x0002;
                }

                #region 设置驱动电压
                switch (extendProperty.GreenProperty.LedThreadType)
                {
                    case 0:
                        // 0代表5V
                        break;
                    case 1:
                        // 3.8V
                        Temp |= 0x0004;
                        break;
                    case 2:
                        // 7V
                        Temp |= 0x0008;
                        break;
                    case 3:
                        // 7.2V
                        Temp |= 0x000c;
                        break;
                    default:
                        break;
                }
                #endregion

            }
            else if (colorType == ColorType.Blue)
            {
                if (extendProperty.BlueProperty.ModeSelecte)
                {
                    Temp = 0x1000;
                }

                if (extendProperty.BlueProperty.EnAutoCloseChannel)
                {
                    Temp |= 0x4000;
                }

                if (extendProperty.BlueProperty.EnManualSyc)
                {
                    Temp |= 0x0400;
                }
                if (extendProperty.BlueProperty.EnResetAPDMOrPWM)
                {
                    Temp |= 0x0800;
                }
                if (extendProperty.BlueProperty.GclkMonitor)
                {
                    Temp |= 0x0001;
                }
                if (extendProperty.BlueProperty.GclkPrivider)
                {
                    Temp |= 0x002000;
                }
                if (extendProperty.BlueProperty.PowerSavingMode)
                {
                    Temp |= 0x0002;
                }

                #region 设置驱动电压
                switch (extendProperty.BlueProperty.LedThreadType)
                {
                    case 0:
                        // 0代表5V
                        break;
                    case 1:
                        // 3.8V
                        Temp |= 0x0004;
                        break;
                    case 2:
                        // 7V
                        Temp |= 0x0008;
                        break;
                    case 3:
                        // 7.2V
                        Temp |= 0x000c;
                        break;
                    default:
                        break;
                }
                #endregion
            }
            else if (colorType == ColorType.VRed)
            {
                // 视着灯使用的红色参数
                extendProperty.VRedProperty = extendProperty.RedProperty;
            }
            // thresholdBit << 2 is at most 0x0c, so the byte cast keeps it whole. Because it is
            // ORed in, it combines with any drive-voltage bits already in bits 2–3.
            Temp = (ushort)(Temp | (byte)(thresholdBit << 2));

            return Temp;

        }
        #endregion

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9263;
        }

    }
}
