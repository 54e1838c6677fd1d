/*
 * Holds one driver chip's settings as thirty-two integer configuration values, three per-colour
 * resistance values, a mode flag and a separate 32-byte array. The integer properties call the
 * base class's NotifyPropertyChanged when set. Get6808Array packs the thirty-two values, in order,
 * into a new 32-byte array of one byte each. CopyTo pushes every setting onto another instance
 * through its property setters, and Clone builds a fresh instance and fills it through CopyTo. The
 * byte array and the integer values are stored apart, so writing one never changes the other.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// GW6808 驱动IC扩展属性。
    /// </summary>
    [Serializable]
    public class ChipGW6808ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 驱动IC模式标识位，true-高级模式，false-普通模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            // The setter calls no NotifyPropertyChanged, unlike the ConfigValue and resistance
            // setters, so a change to this flag alone reaches no change listener.
            set { _isAdvancedMode = value; }
        }

        /// <summary>
        /// 32字节的驱动IC数据，用于设置与查询操作
        /// </summary>
        public byte[] ConfigArray
        {
            // Returns the stored array itself, not a copy, so a caller who edits its bytes changes
            // this object's state directly.
            get { return _configArray; }
            // Accepts an array of any length, or null, and calls no NotifyPropertyChanged; the
            // ConfigValue properties are not refreshed from what is stored here.
            set { _configArray = value; }
        }

        /// <summary>
        /// 第一位配置，针对旧板的通道选择位（D0~D1为电流增益级联通道选择位）
        /// 01---智能调光配置GW6829扩展灰度
        /// </summary>
        public int ConfigValue1
        {
            get { return _configValue1; }
            set 
            {
                // Each ConfigValue setter keeps the full int with no range check; the value is cut
                // to its low 8 bits only when Get6808Array packs it.
                _configValue1 = value;
                // The name is passed as a literal string, so renaming the property needs the same
                // change here to keep the two in step.
                NotifyPropertyChanged("ConfigValue1");
            }
        }

        /// <summary>
        /// 第二位配置，针对旧板的通道选择位（D0~D8为死区时间配置 2.5*值=死区时间 ）
        /// </summary>
        public int ConfigValue2
        {
            get { return _configValue2; }
            set 
            {
                _configValue2 = value;
                NotifyPropertyChanged("ConfigValue2");
            }
        }

        /// <summary>
        /// 第三位配置，针对旧板的通道选择位
        /// 将bit0~bit1设置为：10（GW6809 增加3中128<=T<144 / 4中 144<=T<160的DT配置）
        /// </summary>
        public int ConfigValue3
        {
            get { return _configValue3; }
            set 
            {
                // ConfigValue3 lands at index 2 of the array Get6808Array builds, and the same
                // pattern holds throughout: ConfigValueN goes to index N-1.
                _configValue3 = value;
                NotifyPropertyChanged("ConfigValue3");
            }
        }

        /// <summary>
        /// 第四位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue4
        {
            get { return _configValue4; }
            set 
            {
                _configValue4 = value;
                NotifyPropertyChanged("ConfigValue4");
            }
        }

        /// <summary>
        /// 第五位配置，针对旧板的通道选择位
        /// 0x03--高1020级
        /// </summary>
        public int ConfigValue5
        {
            get { return _configValue5; }
            set 
            {
                _configValue5 = value;
                NotifyPropertyChanged("ConfigValue5");
            }
        }

        /// <summary>
        /// 第六位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue6
        {
            get { return _configValue6; }
            set 
            {
                _configValue6 = value;
                NotifyPropertyChanged("ConfigValue6");
            }
        }

        /// <summary>
        /// 第七位配置，针对旧板的通道选择位
        /// 将bit0设置为”1”：（防止失调）
        /// </summary>
        public int ConfigValue7
        {
            get { return _configValue7; }
            set 
            {
                // Defaults to 67. Among ConfigValue1 to ConfigValue16, the only other non-zero
                // defaults are ConfigValue8 (3) and ConfigValue9 (1).
                _configValue7 = value;
                NotifyPropertyChanged("ConfigValue7");
            }
        }

        /// <summary>
        /// 第八位配置，针对旧板的通道选择位
        /// 将 Bit0~Bit5设置为“111100”（当场频大于177.5HZ时关断IC输出）
        /// </summary>
        public int ConfigValue8
        {
            get { return _configValue8; }
            set 
            {
                // Defaults to 3, so a fresh object packs 3 at index 7.
                _configValue8 = value;
                NotifyPropertyChanged("ConfigValue8");
            }
        }

        /// <summary>
        /// 第九位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue9
        {
            get { return _configValue9; }
            set 
            {
                _configValue9 = value;
                NotifyPropertyChanged("ConfigValue9");
            }
        }

        /// <summary>
        /// 第十位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue10
        {
            get { return _configValue10; }
            set 
            {
                _configValue10 = value;
                NotifyPropertyChanged("ConfigValue10");
            }
        }

        /// <summary>
        /// 第十一位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue11
        {
            get { return _configValue11; }
            set 
            {
                _configValue11 = value;
                NotifyPropertyChanged("ConfigValue11");
            }
        }

        /// <summary>
        /// 第十二位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue12
        {
            get { return _configValue12; }
            set 
            {
                _configValue12 = value;
                NotifyPropertyChanged("ConfigValue12");
            }
        }

        /// <summary>
        /// 第十三位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue13
        {
            get { return _configValue13; }
            set 
            {
                _configValue13 = value;
                NotifyPropertyChanged("ConfigValue13");
            }
        }

        /// <summary>
        /// 第十四位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue14
        {
            get { return _configValue14; }
            set 
            {
                _configValue14 = value;
                NotifyPropertyChanged("ConfigValue14");
            }
        }

        /// <summary>
        /// 第十五位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue15
        {
            get { return _configValue15; }
            set 
            {
                _configValue15 = value;
                NotifyPropertyChanged("ConfigValue15");
            }
        }

        /// <summary>
        /// 第十六位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue16
        {
            get { return _configValue16; }
            set 
            {
                _configValue16 = value;
                NotifyPropertyChanged("ConfigValue16");
            }
        }

        /// <summary>
        /// 第十七位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue17
        {
            get { return _configValue17; }
            set 
            {
                // ConfigValue17 through ConfigValue22 default to the rising sequence 10, 13, 18,
                // 25, 32, 72, packed at indices 16 to 21.
                _configValue17 = value;
                NotifyPropertyChanged("ConfigValue17");
            }
        }

        /// <summary>
        /// 第十八位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue18
        {
            get { return _configValue18; }
            set 
            {
                _configValue18 = value;
                NotifyPropertyChanged("ConfigValue18");
            }
        }

        /// <summary>
        /// 第十九位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue19
        {
            get { return _configValue19; }
            set 
            {
                _configValue19 = value;
                NotifyPropertyChanged("ConfigValue19");
            }
        }

        /// <summary>
        /// 第二十位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue20
        {
            get { return _configValue20; }
            set 
            {
                _configValue20 = value;
                NotifyPropertyChanged("ConfigValue20");
            }
        }

        /// <summary>
        /// 第二十一位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue21
        {
            get { return _configValue21; }
            set 
            {
                _configValue21 = value;
                NotifyPropertyChanged("ConfigValue21");
            }
        }

        /// <summary>
        /// 第二十二位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue22
        {
            get { return _configValue22; }
            set 
            {
                _configValue22 = value;
                NotifyPropertyChanged("ConfigValue22");
            }
        }

        /// <summary>
        /// 第二十三位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue23
        {
            get { return _configValue23; }
            set 
            {
                // ConfigValue23 through ConfigValue28 all default to 137, and ConfigValue29
                // through ConfigValue31 default to 140; together they fill indices 22 to 30.
                _configValue23 = value;
                NotifyPropertyChanged("ConfigValue23");
            }
        }

        /// <summary>
        /// 第二十四位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue24
        {
            get { return _configValue24; }
            set 
            {
                _configValue24 = value;
                NotifyPropertyChanged("ConfigValue24");
            }
        }

        /// <summary>
        /// 第二十五位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue25
        {
            get { return _configValue25; }
            set 
            {
                _configValue25 = value;
                NotifyPropertyChanged("ConfigValue25");
            }
        }

        /// <summary>
        /// 第二十六位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue26
        {
            get { return _configValue26; }
            set 
            {
                _configValue26 = value;
                NotifyPropertyChanged("ConfigValue26");
            }
        }

        /// <summary>
        /// 第二十七位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue27
        {
            get { return _configValue27; }
            set 
            {
                _configValue27 = value;
                NotifyPropertyChanged("ConfigValue27");
            }
        }

        /// <summary>
        /// 第二十八位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue28
        {
            get { return _configValue28; }
            set 
            {
                _configValue28 = value;
                NotifyPropertyChanged("ConfigValue28");
            }
        }

        /// <summary>
        /// 第二十九位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue29
        {
            get { return _configValue29; }
            set 
            {
                _configValue29 = value;
                NotifyPropertyChanged("ConfigValue29");
            }
        }

        /// <summary>
        /// 第三十位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue30
        {
            get { return _configValue30; }
            set 
            {
                _configValue30 = value;
                NotifyPropertyChanged("ConfigValue30");
            }
        }

        /// <summary>
        /// 第三十一位配置，针对旧板的通道选择位
        /// </summary>
        public int ConfigValue31
        {
            get { return _configValue31; }
            set 
            {
                _configValue31 = value;
                NotifyPropertyChanged("ConfigValue31");
            }
        }

        /// <summary>
        /// 第三十二位配置，针对旧板的通道选择位
        ///将bit0~bit3设置为““0100：(防止蓝光 (加绿快速)
        /// </summary>
        public int ConfigValue32
        {
            get { return _configValue32; }
            set 
            {
                // Last of the thirty-two values, defaulting to 156 and packed at index 31, the
                // final byte of the array.
                _configValue32 = value;
                NotifyPropertyChanged("ConfigValue32");
            }
        }

        /// <summary>
        /// 红色(24318)电阻阻值
        /// </summary>
        public int RedResistanceValue
        {
            get { return _redResistanceValue; }
            set 
            {
                // The three resistance values are plain ints kept beside the configuration values;
                // Get6808Array does not pack them, but CopyTo carries them over.
                _redResistanceValue = value;
                NotifyPropertyChanged("RedResistanceValue");
            }
        }

        /// <summary>
        /// 绿色(24316(主)/24318(从))电阻阻值
        /// </summary>
        public int GreenResistanceValue
        {
            get { return _greenResistanceValue; }
            set 
            {
                // Defaults to 3300, the same as blue, while red defaults to 2200.
                _greenResistanceValue = value;
                NotifyPropertyChanged("GreenResistanceValue");
            }
        }

        /// <summary>
        /// 蓝色(24316)电阻阻值
        /// </summary>
        public int BlueResistanceValue
        {
            get { return _blueResistanceValue; }
            set 
            {
                _blueResistanceValue = value;
                NotifyPropertyChanged("BlueResistanceValue");
            }
        }

        /// <summary>
        /// Builds a new 32-byte array from the thirty-two ConfigValue properties, ConfigValue1 at
        /// index 0 through ConfigValue32 at index 31, and leaves ConfigArray untouched. Every call
        /// returns a separate array, so editing the result has no effect on this object.
        /// </summary>
        private byte[] Get6808Array()
        {
            // The size of 32 matches the count of ConfigValue properties; adding a value means
            // growing this size and adding an assignment below.
            byte[] DriverArray = new byte[32];
            
            // In the default unchecked context the byte cast keeps only the low 8 bits: 300
            // becomes 44 and -1 becomes 255, while 0 to 255 pass through unchanged.
            DriverArray[0] = (byte)(ConfigValue1);
            DriverArray[1] = (byte)(ConfigValue2);
            DriverArray[2] = (byte)(ConfigValue3);
            DriverArray[3] = (byte)(ConfigValue4);
            DriverArray[4] = (byte)(ConfigValue5);
            DriverArray[5] = (byte)(ConfigValue6);
            DriverArray[6] = (byte)(ConfigValue7);
            DriverArray[7] = (byte)(ConfigValue8);
            DriverArray[8] = (byte)(ConfigValue9);
            DriverArray[9] = (byte)(ConfigValue10);
            DriverArray[10] = (byte)(ConfigValue11);
            DriverArray[11] = (byte)(ConfigValue12);
            DriverArray[12] = (byte)(ConfigValue13);
            DriverArray[13] = (byte)(ConfigValue14);
            DriverArray[14] = (byte)(ConfigValue15);
            DriverArray[15] = (byte)(ConfigValue16);
            DriverArray[16] = (byte)(ConfigValue17);
            DriverArray[17] = (byte)(ConfigValue18);
            DriverArray[18] = (byte)(ConfigValue19);
            DriverArray[19] = (byte)(ConfigValue20);
            DriverArray[20] = (byte)(ConfigValue21);
            DriverArray[21] = (byte)(ConfigValue22);
            DriverArray[22] = (byte)(ConfigValue23);
            DriverArray[23] = (byte)(ConfigValue24);
            DriverArray[24] = (byte)(ConfigValue25);
            DriverArray[25] = (byte)(ConfigValue26);
            DriverArray[26] = (byte)(ConfigValue27);
            DriverArray[27] = (byte)(ConfigValue28);
            DriverArray[28] = (byte)(ConfigValue29);
            DriverArray[29] = (byte)(ConfigValue30);
            DriverArray[30] = (byte)(ConfigValue31);
            DriverArray[31] = (byte)(ConfigValue32);

            // With all defaults in place the result reads 0,0,0,0,0,0,67,3,1, then seven zeros,
            // then 10,13,18,25,32,72, then six times 137, three times 140, and finally 156.
            return DriverArray;
        }

        /// <summary>
        /// 高级模式标记
        /// </summary>
        private bool _isAdvancedMode = false;

        /// <summary>
        /// Starts as 32 zero bytes and is held apart from the ConfigValue fields, so a fresh
        /// object's array does not match the non-zero defaults that Get6808Array would produce.
        /// </summary>
        private byte[] _configArray = new byte[32];

        #region 私有变量
        /// <summary>
        /// These are the values a new instance holds; Clone's target starts from them, but CopyTo
        /// overwrites each one.
        /// </summary>
        private int _configValue1 = 0;
        private int _configValue2 = 0;
        private int _configValue3 = 0;
        private int _configValue4 = 0;
        private int _configValue5 = 0;
        private int _configValue6 = 0;
        private int _configValue7 = 67;
        private int _configValue8 = 3;
        private int _configValue9 = 1;
        private int _configValue10 = 0;
        private int _configValue11 = 0;
        private int _configValue12 = 0;
        private int _configValue13 = 0;
        private int _configValue14 = 0;
        private int _configValue15 = 0;
        private int _configValue16 = 0;
        private int _configValue17 = 10;
        private int _configValue18 = 13;
        private int _configValue19 = 18;
        private int _configValue20 = 25;
        private int _configValue21 = 32;
        private int _configValue22 = 72;
        private int _configValue23 = 137;
        private int _configValue24 = 137;
        private int _configValue25 = 137;
        private int _configValue26 = 137;
        private int _configValue27 = 137;
        private int _configValue28 = 137;
        private int _configValue29 = 140;
        private int _configValue30 = 140;
        private int _configValue31 = 140;
        private int _configValue32 = 156;
        private int _redResistanceValue = 2200;
        private int _greenResistanceValue = 3300;
        private int _blueResistanceValue = 3300;
        #endregion

        #region 复制克隆扩展属性
        /// <summary>
        /// 将自身属性值复制给传入对象obj。
        /// obj中类型错误导致的复制失败由调用者处理。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target gives false rather than an exception, so callers must check the
            // result.
            if (obj == null)
            {
                return false;
            }

            // The is test also admits subclasses of this class, which then receive only the
            // members written below.
            if (!(obj is ChipGW6808ExtendProperty))
            {
                return false;
            }

            ChipGW6808ExtendProperty tarProperty = (ChipGW6808ExtendProperty)obj;

            // Assignments go through the target's setters, so each ConfigValue and resistance
            // assignment calls the target's NotifyPropertyChanged, while IsAdvancedMode and
            // ConfigArray change silently.
            tarProperty.IsAdvancedMode = this.IsAdvancedMode;
            tarProperty.ConfigValue1 = this.ConfigValue1;
            tarProperty.ConfigValue2 = this.ConfigValue2;
            tarProperty.ConfigValue3 = this.ConfigValue3;
            tarProperty.ConfigValue4 = this.ConfigValue4;
            tarProperty.ConfigValue5 = this.ConfigValue5;
            tarProperty.ConfigValue6 = this.ConfigValue6;
            tarProperty.ConfigValue7 = this.ConfigValue7;
            tarProperty.ConfigValue8 = this.ConfigValue8;
            tarProperty.ConfigValue9 = this.ConfigValue9;
            tarProperty.ConfigValue10 = this.ConfigValue10;
            tarProperty.ConfigValue11 = this.ConfigValue11;
            tarProperty.ConfigValue12 = this.ConfigValue12;
            tarProperty.ConfigValue13 = this.ConfigValue13;
            tarProperty.ConfigValue14 = this.ConfigValue14;
            tarProperty.ConfigValue15 = this.ConfigValue15;
            tarProperty.ConfigValue16 = this.ConfigValue16;
            tarProperty.ConfigValue17 = this.ConfigValue17;
            tarProperty.ConfigValue18 = this.ConfigValue18;
            tarProperty.ConfigValue19 = this.ConfigValue19;
            tarProperty.ConfigValue20 = this.ConfigValue20;
            tarProperty.ConfigValue21 = this.ConfigValue21;
            tarProperty.ConfigValue22 = this.ConfigValue22;
            tarProperty.ConfigValue23 = this.ConfigValue23;
            tarProperty.ConfigValue24 = this.ConfigValue24;
            tarProperty.ConfigValue25 = this.ConfigValue25;
            tarProperty.ConfigValue26 = this.ConfigValue26;
            tarProperty.ConfigValue27 = this.ConfigValue27;
            tarProperty.ConfigValue28 = this.ConfigValue28;
            tarProperty.ConfigValue29 = this.ConfigValue29;
            tarProperty.ConfigValue30 = this.ConfigValue30;
            tarProperty.ConfigValue31 = this.ConfigValue31;
            tarProperty.ConfigValue32 = this.ConfigValue32;

            tarProperty.RedResistanceValue = this.RedResistanceValue;
            tarProperty.GreenResistanceValue = this.GreenResistanceValue;
            tarProperty.BlueResistanceValue = this.BlueResistanceValue;

            // The bytes are copied into a new array, so after a CopyTo or Clone an in-place edit
            // on one object does not show in the other.
            tarProperty.ConfigArray = this.ConfigArray == null ? null : (byte[])this.ConfigArray.Clone();

            // Reached only after every member, including the array, has been written to the
            // target.
            return true;
        }

        /// <summary>
        /// 克隆扩展属性，返回克隆失败时返回null。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh instance starts at the field defaults, but CopyTo overwrites every member,
            // so none of those defaults survive into the result.
            ChipGW6808ExtendProperty tarProperty = new ChipGW6808ExtendProperty();
            // The new object is non-null and of this class, so this class's CopyTo passes both
            // checks and returns true, and the null branch is not taken for it.
            if (CopyTo(tarProperty))
            {
                return tarProperty;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }

}
