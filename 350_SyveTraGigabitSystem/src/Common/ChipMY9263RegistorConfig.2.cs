/*
 * Converts MY9263 settings between a DATA_LEN register packet and two in-memory forms: the four
 * colour gains, and a per-colour set of control flags with a threshold grade. ToBytes packs only
 * the gains, in bits 4-9 of four little-endian words over a fixed 0x0400. GetMask packs the flags
 * and threshold through GetDataFormExtend, one word per colour. FromBytes checks the chip type,
 * then decodes threshold, flags and gains from the same words. VRed has no flags of its own:
 * FromBytes and GetDataFormExtend both assign RedProperty to VRedProperty, and its mask word
 * carries only threshold bits.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9263芯片寄存器配置文件
    /// </summary>
    public class ChipMY9263RegistorConfig : ChipRegistorConfigBase
    {
        #region 内部枚举
        /// <summary>
        /// 颜色类型
        /// </summary>
        enum ColorType
        {
            /// <summary>
            /// Chooses which branch of GetDataFormExtend builds a mask word; the VRed branch sets
            /// no flag bits.
            /// </summary>
            Red,

            Green,

            Blue,

            VRed
        }
        #endregion
        #region 属性

        /// <summary>
        /// Holds the per-colour flags that FromBytes writes and GetMask reads; the property setter
        /// copies into this object and never reassigns the field.
        /// </summary>
        private Chip9263RGBVExtendPropey _extendProperty = new Chip9263RGBVExtendPropey();

        /// <summary>
        /// 芯片扩展特性
        /// </summary>
        public Chip9263RGBVExtendPropey ExtendProperty
        {
            get
            {
                // Returns the result of Clone, cast to Chip9263RGBVExtendPropey, rather than the
                // field reference.
                return (Chip9263RGBVExtendPropey)_extendProperty.Clone();
            }
            set
            {
                // Copies the incoming values into the existing field through CopyTo instead of
                // reassigning it, so FromBytes and GetMask keep using the same object.
                value.CopyTo(_extendProperty);
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMY9263RegistorConfig()
        {
            // Threshold is on, with four grades starting at Grade1; GetDataFormExtend turns
            // Grade1-Grade4 into 0-3 in bits 2-3 of every mask word.
            _isUseThreshold = true;
            _thresholdGradeCount = 4;
            _threshold = ThresholdType.Grade1;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="extend">扩展特性</param>
        public ChipMY9263RegistorConfig(Chip9263RGBVExtendPropey extend)
        {
            _isUseThreshold = true;
            _thresholdGradeCount = 4;
            _threshold = ThresholdType.Grade1;
            // Assigned after the threshold defaults, through the property setter, so the values go
            // into the field object created at declaration.
            ExtendProperty = extend;

        }
        #endregion
        #region 功能函数

        /// <summary>
        /// 该函数按字节返回一个寄存器数据包
        /// </summary>
        public override byte[] ToBytes()
        {
            // Indexes 0-10 are written, so DATA_LEN must be at least 11. Bytes 1-2 are the
            // 0xF0/0x03 header, which GetMask's 0x0F/0xFC complements.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0XF0;
            data[2] = 0X03;
            //从byte序列4开始存入寄存器数据
            UInt16 chipRegistor = 0;
            //驱动控制
            chipRegistor = 0x0400;
            // Only the gains reach this packet; the flags and threshold in _extendProperty go out
            // through GetMask. Example: a BlueGain of 0x40 gives field 0x10 and word 0x0500,
            // stored as data[7]=0x00, data[8]=0x05.
            byte red = (byte)(RedGain >> 2);
            byte green = (byte)(GreenGain >> 2);
            byte blue = (byte)(BlueGain >> 2);
            byte vRed = (byte)(VRedGain >> 2);
            chipRegistor = (UInt16)(((red << 4) & 0x03f0) | (chipRegistor));
            data[3] = (byte)chipRegistor;
            data[4] = (byte)(chipRegistor >> 8);
            // 0xFC0F keeps 0x0400 and strips the previous colour's gain before the next gain is
            // merged.
            chipRegistor = (UInt16)(((green << 4) & 0x03f0) | (chipRegistor & 0xFC0F));
            data[5] = (byte)chipRegistor;
            data[6] = (byte)(chipRegistor >> 8);
            chipRegistor = (UInt16)(((blue << 4) & 0x03f0) | (chipRegistor & 0xFC0F));
            data[7] = (byte)chipRegistor;
            data[8] = (byte)(chipRegistor >> 8);
            chipRegistor = (UInt16)(((vRed << 4) & 0x03f0) | (chipRegistor & 0xFC0F));
            data[9] = (byte)chipRegistor;
            data[10] = (byte)(chipRegistor >> 8);
            return data;
        }

        /// <summary>
        /// 从字节数据解析寄存器数据包
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            // Checks run in order: null and length, then a defined type byte, then equality with
            // _configChipType. Any failure returns false before the threshold, flags or gains
            // change.
            if (null == data || !(data.Length == DATA_LEN))
                return false;
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
                return false;
            ChipType chip = ChipTypeHelper.Parse(chipType.ToString());
            if (chip != _configChipType)
                return false;
            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            UInt16 vRed = 0;
            // Each word is rebuilt little-endian, with the high byte at the even index:
            // data[3]=0x09 and data[4]=0x10 give 0x1009.
            red = (UInt16)((data[4] << 8) + (data[3]));
            green = (UInt16)((data[6] << 8) + (data[5]));
            blue = (UInt16)((data[8] << 8) + (data[7]));
            vRed = (UInt16)((data[10] << 8) + (data[9]));

            // The threshold comes only from bits 2-3 of the red word. The two-bit value 0-3 maps
            // to Grade1-Grade4; for example, the red word 0x0008 gives 2 and so Grade3.
            int thre = (0x000C & red) >> 2;
            switch (thre)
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
                default:
                    Threshold = ThresholdType.Grade1;
                    break;
            }
            //R
            if ((red & 0x1000) == 0x1000)
            {
                _extendProperty.RedProperty.ModeSelecte = true;
            }
            else
            {
                _extendProperty.RedProperty.ModeSelecte = false;
            }
            //G
            if ((green & 0x1000) == 0x1000)
            {
                _extendProperty.GreenProperty.ModeSelecte = true;
            }
            else
            {
                _extendProperty.GreenProperty.ModeSelecte = false;
            }
            //B
            if ((blue & 0x1000) == 0x1000)
            {
                _extendProperty.BlueProperty.ModeSelecte = true;
            }
            else
            {
                _extendProperty.BlueProperty.ModeSelecte = false;
            }


            //R
            if ((red & 0x0001) == 0x0001)
            {
                _extendProperty.RedProperty.GclkMonitor = true;
            }
            else
            {
                _extendProperty.RedProperty.GclkMonitor = false;
            }
            //G
            if ((green & 0x0001) == 0x0001)
            {
                _extendProperty.GreenProperty.GclkMonitor = true;
            }
            else
            {
                _extendProperty.GreenProperty.GclkMonitor = false;
            }
            //B
            if ((blue & 0x0001) == 0x0001)
            {
                _extendProperty.BlueProperty.GclkMonitor = true;
            }
            else
            {
                _extendProperty.BlueProperty.GclkMonitor = false;
            }

            //R
            if ((red & 0x0002) == 0x0002)
            {
                _extendProperty.RedProperty.PowerSavingMode = true;
            }
            else
            {
                _extendProperty.RedProperty.PowerSavingMode = false;
            }
            //G
            if ((green & 0x0002) == 0x0002)
            {
                _extendProperty.GreenProperty.PowerSavingMode = true;
            }
            else
            {
                _extendProperty.GreenProperty.PowerSavingMode = false;
            }
            //B
            if ((blue & 0x0002) == 0x0002)
            {
                _extendProperty.BlueProperty.PowerSavingMode = true;
            }
            else
            {
                _extendProperty.BlueProperty.PowerSavingMode = false;
            }


            //R
            if ((red & 0x0400) == 0x0400)
            {
                _extendProperty.RedProperty.EnManualSyc = true;
            }
            else
            {
                _extendProperty.RedProperty.EnManualSyc = false;
            }
            //G
            if ((green & 0x0400) == 0x0400)
            {
                _extendProperty.GreenProperty.EnManualSyc = true;
            }
            else
            {
                _extendProperty.GreenProperty.EnManualSyc = false;
            }
            //B
            if ((blue & 0x0400) == 0x0400)
            {
                _extendProperty.BlueProperty.EnManualSyc = true;
            }
            else
            {
                _extendProperty.BlueProperty.EnManualSyc = false;
            }


            //R
            if ((red & 0x0800) == 0x0800)
            {
                _extendProperty.RedProperty.EnResetAPDMOrPWM = true;
            }
            else
            {
                _extendProperty.RedProperty.EnResetAPDMOrPWM = false;
            }
            //G
            if ((green & 0x0800) == 0x0800)
            {
                _extendProperty.GreenProperty.EnResetAPDMOrPWM = true;
            }
            else
            {
                _extendProperty.GreenProperty.EnResetAPDMOrPWM = false;
            }
            //B
            if ((blue & 0x0800) == 0x0800)
            {
                _extendProperty.BlueProperty.EnResetAPDMOrPWM = true;
            }
            else
            {
                _extendProperty.BlueProperty.EnResetAPDMOrPWM = false;
            }


            //R
            if ((red & 0x2000) == 0x2000)
            {
                _extendProperty.RedProperty.GclkPrivider = true;
            }
            else
            {
                _extendProperty.RedProperty.GclkPrivider = false;
            }
            //G
            if ((green & 0x2000) == 0x2000)
            {
                _extendProperty.GreenProperty.GclkPrivider = true;
            }
            else
            {
                _extendProperty.GreenProperty.GclkPrivider = false;
            }
            //B
            if ((blue & 0x2000) == 0x2000)
            {
                _extendProperty.BlueProperty.GclkPrivider = true;
            }
            else
            {
                _extendProperty.BlueProperty.GclkPrivider = false;
            }


            //R
            if ((red & 0x4000) == 0x4000)
            {
                _extendProperty.RedProperty.EnAutoCloseChannel = true;
            }
            else
            {
                _extendProperty.RedProperty.EnAutoCloseChannel = false;
            }
            //G
            if ((green & 0x4000) == 0x4000)
            {
                _extendProperty.GreenProperty.EnAutoCloseChannel = true;
            }
            else
            {
                _extendProperty.GreenProperty.EnAutoCloseChannel = false;
            }
            //B
            if ((blue & 0x4000) == 0x4000)
            {
                _extendProperty.BlueProperty.EnAutoCloseChannel = true;
            }
            else
            {
                _extendProperty.BlueProperty.EnAutoCloseChannel = false;
            }


            //R
            switch ((red & 0x000C))
            {
                case 0:
                    _extendProperty.RedProperty.LedThreadType = 0;
                    break;
                case 4:
                    _extendProperty.RedProperty.LedThreadType = 1;
                    break;
                case 8:
                    _extendProperty.RedProperty.LedThreadType = 2;
                    break;
                case 12:
                    _extendProperty.RedProperty.LedThreadType = 3;
                    break;
                default:
                    _extendProperty.RedProperty.LedThreadType = 0;
                    break;
            }
            //G
            switch ((green & 0x000C))
            {
                case 0:
                    _extendProperty.GreenProperty.LedThreadType = 0;
                    break;
                case 4:
                    _extendProperty.GreenProperty.LedThreadType = 1;
                    break;
                case 8:
                    _extendProperty.GreenProperty.LedThreadType = 2;
                    break;
                case 12:
                    _extendProperty.GreenProperty.LedThreadType = 3;
                    break;
                default:
                    _extendProperty.GreenProperty.LedThreadType = 0;
                    break;
            }
            //B
            switch ((blue & 0x000C))
            {
                case 0:
                    _extendProperty.BlueProperty.LedThreadType = 0;
                    break;
                case 4:
                    _extendProperty.BlueProperty.LedThreadType = 1;
                    break;
                case 8:
                    _extendProperty.BlueProperty.LedThreadType = 2;
                    break;
                case 12:
                    _extendProperty.BlueProperty.LedThreadType = 3;
                    break;
                default:
                    _extendProperty.BlueProperty.LedThreadType = 0;
                    break;
            }
            // VRed takes red's properties; no bits of the VRed word feed VRedProperty.
            _extendProperty.VRedProperty = _extendProperty.RedProperty;


            //增益
            byte redV = (byte)((0x03F0 & red) >> 4);
            byte greenV = (byte)((0x03F0 & green) >> 4);
            byte blueV = (byte)((0x03F0 & blue) >> 4);
            byte vRedV = (byte)((0x03F0 & vRed) >> 4);

            RedGain = (byte)(redV << 2);
            GreenGain = (byte)(greenV << 2);
            BlueGain = (byte)(blueV << 2);
            VRedGain = (byte)(vRedV << 2);
            return true;
        }

        /// <summary>
        /// 获取掩码序列
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override Boolean GetMask(out Byte[] data)
        {
            // The header bytes 0x0F/0xFC are the complements of ToBytes' 0xF0/0x03.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x0F;
            data[2] = 0xFC;
            // Each call packs one colour's flags plus the threshold into a word, stored low byte
            // first: a red word of 0x1009 becomes data[3]=0x09, data[4]=0x10.
            UInt16 dataInt = GetDataFormExtend(_extendProperty, ColorType.Red);
            data[3] = (byte)(0x00ff & dataInt);
            data[4] = (byte)((0xff00 & dataInt) >> 8);
            dataInt = GetDataFormExtend(_extendProperty, ColorType.Green);
            data[5] = (byte)(0x00ff & dataInt);
            data[6] = (byte)((0xff00 & dataInt) >> 8);
            dataInt = GetDataFormExtend(_extendProperty, ColorType.Blue);
            data[7] = (byte)(0x00ff & dataInt);
            data[8] = (byte)((0xff00 & dataInt) >> 8);
            // The VRed call also assigns RedProperty to VRedProperty on _extendProperty, so
            // GetMask writes to the object it reads from.
            dataInt = GetDataFormExtend(_extendProperty, ColorType.VRed);
            data[9] = (byte)(0x00ff & dataInt);
            data[10] = (byte)((0xff00 & dataInt) >> 8);
            return true;

        }

        /// <summary>
        /// 获取硬件配置文件中的阈值配置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override Boolean GetThresholdByte(out Byte[] data)
        {
            // Threshold data goes out in the mask words instead, so this returns null and false.
            data = null;
            return false;
        }

        #region 公共函数

        /// <summary>
        ///  通过扩展功能赋值掩码数据
        /// </summary>
        /// <param name="extendProperty">芯片扩展功能</param>
        /// <param name="colorType">芯片颜色类型</param>
        /// <returns>掩码芯片寄存器</returns>
        private UInt16 GetDataFormExtend(Chip9263RGBVExtendPropey extendProperty, ColorType colorType)
        {
            // Each flag sets one bit: ModeSelecte 0x1000, EnAutoCloseChannel 0x4000, EnManualSyc
            // 0x0400, EnResetAPDMOrPWM 0x0800, GclkMonitor 0x0001, GclkPrivider 0x2000 and
            // PowerSavingMode 0x0002. LedThreadType 1-3 sets 0x04, 0x08 or 0x0C. These match the
            // bits FromBytes decodes.
            UInt16 dataInt = 0;
            byte threV = 0;
            // Grade1-Grade4 become 0-3, and any other value falls back to 0.
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    threV = 0x0;
                    break;
                case ThresholdType.Grade2:
                    threV = 0x1;
                    break;
                case ThresholdType.Grade3:
                    threV = 0x2;
                    break;
                case ThresholdType.Grade4:
                    threV = 0x3;
                    break;
                default:
                    threV = 0x0;
                    break;
            }
            if (colorType == ColorType.Red)
            {
                // A plain assignment works here because dataInt is still zero; the green and blue
                // branches OR instead, with the same effect.
                if (extendProperty.RedProperty.ModeSelecte == true)
                {
                    dataInt = 0x1000;
                }
                if (extendProperty.RedProperty.EnAutoCloseChannel == true)
                {
                    dataInt = (ushort)(dataInt | 0x4000);
                }
                if (extendProperty.RedProperty.EnManualSyc == true)
                {
                    dataInt = (ushort)(dataInt | 0x0400);
                }
                if (extendProperty.RedProperty.EnResetAPDMOrPWM == true)
                {
                    dataInt = (ushort)(dataInt | 0x0800);
                }
                if (extendProperty.RedProperty.GclkMonitor == true)
                {
                    dataInt = (ushort)(dataInt | 0x0001);
                }
                if (extendProperty.RedProperty.GclkPrivider == true)
                {
                    dataInt = (ushort)(dataInt | 0x2000);
                }
                if (extendProperty.RedProperty.PowerSavingMode == true)
                {
                    dataInt = (ushort)(dataInt | 0x0002);
                }
                // A LedThreadType of 0, or any value outside 0-3, adds no bits.
                switch (extendProperty.RedProperty.LedThreadType)
                {
                    case 0:
                        break;
                    case 1:
                        dataInt = (ushort)(dataInt | 0x04);
                        break;
                    case 2:
                        dataInt = (ushort)(dataInt | 0x08);
                        break;
                    case 3:
                        dataInt = (ushort)(dataInt | 0x0c);
                        break;
                    default:
                        break;
                }
            }
            else if (colorType == ColorType.Green)
            {
                // Green uses the same bit layout as red, read from GreenProperty.
                if (extendProperty.GreenProperty.ModeSelecte == true)
                {
                    dataInt = (ushort)(dataInt | 0x1000);
                }
                if (extendProperty.GreenProperty.EnAutoCloseChannel == true)
                {
                    dataInt = (ushort)(dataInt | 0x4000);
                }
                if (extendProperty.GreenProperty.EnManualSyc == true)
                {
                    dataInt = (ushort)(dataInt | 0x0400);
                }
                if (extendProperty.GreenProperty.EnResetAPDMOrPWM == true)
                {
                    dataInt = (ushort)(dataInt | 0x0800);
                }
                if (extendProperty.GreenProperty.GclkMonitor == true)
                {
                    dataInt = (ushort)(dataInt | 0x0001);
                }
                if (extendProperty.GreenProperty.GclkPrivider == true)
                {
                    dataInt = (ushort)(dataInt | 0x2000);
                }
                if (extendProperty.GreenProperty.PowerSavingMode == true)
                {
                    dataInt = (ushort)(dataInt | 0x0002);
                }
                switch (extendProperty.GreenProperty.LedThreadType)
                {
                    case 0:
                        break;
                    case 1:
                        dataInt = (ushort)(dataInt | 0x04);
                        break;
                    case 2:
                        dataInt = (ushort)(dataInt | 0x08);
                        break;
                    case 3:
                        dataInt = (ushort)(dataInt | 0x0c);
                        break;
                    default:
                        break;
                }
            }
            else if (colorType == ColorType.Blue)
            {
                // Blue uses the same layout again, read from BlueProperty.
                if (extendProperty.BlueProperty.ModeSelecte == true)
                {
                    dataInt = (ushort)(dataInt | 0x1000);
                }
                if (extendProperty.BlueProperty.EnAutoCloseChannel == true)
                {
                    dataInt = (ushort)(dataInt | 0x4000);
                }
                if (extendProperty.BlueProperty.EnManualSyc == true)
                {
                    dataInt = (ushort)(dataInt | 0x0400);
                }
                if (extendProperty.BlueProperty.EnResetAPDMOrPWM == true)
                {
                    dataInt = (ushort)(dataInt | 0x0800);
                }
                if (extendProperty.BlueProperty.GclkMonitor == true)
                {
                    dataInt = (ushort)(dataInt | 0x0001);
                }
                if (extendProperty.BlueProperty.GclkPrivider == true)
                {
                    dataInt = (ushort)(dataInt | 0x2000);
                }
                if (extendProperty.BlueProperty.PowerSavingMode == true)
                {
                    dataInt = (ushort)(dataInt | 0x0002);
                }
                switch (extendProperty.BlueProperty.LedThreadType)
                {
                    case 0:
                        break;
                    case 1:
                        dataInt = (ushort)(dataInt | 0x04);
                        break;
                    case 2:
                        dataInt = (ushort)(dataInt | 0x08);
                        break;
                    case 3:
                        dataInt = (ushort)(dataInt | 0x0c);
                        break;
                    default:
                        break;
                }
            }
            else if (colorType == ColorType.VRed)
            { extendProperty.VRedProperty = extendProperty.RedProperty; }
            // threV is ORed into bits 2-3, the same bits LedThreadType sets. Example: red with
            // ModeSelecte and GclkMonitor, LedThreadType 2 and Grade1 gives 0x1000|0x0001|0x0008 =
            // 0x1009. VRed sets no flags, so its word holds only the threshold: Grade2 gives
            // 0x0004.
            dataInt = (ushort)(dataInt | (threV << 2));
            return dataInt;
        }

        /// <summary>
        /// 获取指定芯片的配置参数
        /// </summary>
        public override void SetConfigChipType()
        {
            // Sets the type byte that ToBytes and GetMask write and that FromBytes requires.
            _configChipType = ChipType.Chip_MY9263;
        }
        #endregion
        #endregion


    }
}
