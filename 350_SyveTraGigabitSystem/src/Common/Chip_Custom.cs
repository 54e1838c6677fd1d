/*
 * Holds extra per-chip settings for several chip types, each class deriving from
 * ChipBaseExtendPropey. Most settings sit in private fields behind properties whose setters store
 * the value and then call NotifyPropertyChanged with the property's name. Every class overrides
 * CopyTo and Clone in the same way. CopyTo returns false for a null or wrong-typed target;
 * otherwise it assigns each value through the target's setters and returns true. Clone makes a new
 * instance, runs CopyTo into it, and returns null if that reports false. The RGBV and RGB classes
 * hold four per-channel objects and copy them one channel at a time.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 表示GW6808的拓展属性
    /// </summary>
    [Serializable()]
    public class ChipGW6808ExtendProperty : ChipBaseExtendPropey
    {
        #region Fileds
        /// <summary>
        /// Backing value for IsAdvancedMode, false until set. Unlike the ConfigValue and resistance
        /// properties, its property raises no change notice.
        /// </summary>
        private bool _isAdvancedMode;
        /// <summary>
        /// Every instance gets 32 zero bytes here, one per configuration register. The array is
        /// held apart from the 32 ConfigValue fields, and nothing in this class copies values
        /// between the two. Get6808Array reads only the ConfigValue properties, so whatever is
        /// stored here does not reach it.
        /// </summary>
        private byte[] _configArray = new byte[32];
        /// <summary>
        /// 配置寄存器1(对应索引E0H)的寄存器值
        /// </summary>
        private int _configValue1 = 0;
        /// <summary>
        /// 配置寄存器2(对应索引E1H)的寄存器值
        /// </summary>
        private int _configValue2 = 0;
        /// <summary>
        /// 配置寄存器3(对应索引E2H)的寄存器值
        /// </summary>
        private int _configValue3 = 0;
        /// <summary>
        /// 配置寄存器4(对应索引E3H)的寄存器值
        /// </summary>
        private int _configValue4 = 0;
        /// <summary>
        /// 配置寄存器5(对应索引E4H)的寄存器值
        /// </summary>
        private int _configValue5 = 0;
        /// <summary>
        /// 配置寄存器6(对应索引E5H)的寄存器值
        /// </summary>
        private int _configValue6 = 0;
        /// <summary>
        /// 配置寄存器7(对应索引E6H)的寄存器值
        /// </summary>
        private int _configValue7 = 0x43;
        /// <summary>
        /// 配置寄存器8(对应索引E7H)的寄存器值
        /// </summary>
        private int _configValue8 = 3;
        /// <summary>
        /// 配置寄存器9(对应索引E8H)的寄存器值
        /// </summary>
        private int _configValue9 = 1;
        /// <summary>
        /// 配置寄存器10(对应索引E9H)的寄存器值
        /// </summary>
        private int _configValue10 = 0;
        /// <summary>
        /// 配置寄存器11(对应索引EaH)的寄存器值
        /// </summary>
        private int _configValue11 = 0;
        /// <summary>
        /// 配置寄存器12(对应索引EbH)的寄存器值
        /// </summary>
        private int _configValue12 = 0;
        /// <summary>
        /// 配置寄存器13(对应索引EcH)的寄存器值
        /// </summary>
        private int _configValue13 = 0;
        /// <summary>
        /// 配置寄存器14(对应索引EdH)的寄存器值
        /// </summary>
        private int _configValue14 = 0;
        /// <summary>
        /// 配置寄存器15(对应索引EeH)的寄存器值
        /// </summary>
        private int _configValue15 = 0;
        /// <summary>
        /// 配置寄存器16(对应索引EfH)的寄存器值
        /// </summary>
        private int _configValue16 = 0;
        /// <summary>
        /// 配置寄存器17(对应索引F0H)的寄存器值
        /// </summary>
        private int _configValue17 = 10;
        /// <summary>
        /// 配置寄存器18(对应索引F1H)的寄存器值
        /// </summary>
        private int _configValue18 = 13;
        /// <summary>
        /// 配置寄存器19(对应索引F2H)的寄存器值
        /// </summary>
        private int _configValue19 = 18;
        /// <summary>
        /// 配置寄存器20(对应索引F3H)的寄存器值
        /// </summary>
        private int _configValue20 = 25;
        /// <summary>
        /// 配置寄存器21(对应索引F4)的寄存器值
        /// </summary>
        private int _configValue21 = 32;
        /// <summary>
        /// 配置寄存器22(对应索引F5H)的寄存器值
        /// </summary>
        private int _configValue22 = 72;
        /// <summary>
        /// 配置寄存器23(对应索引F6H)的寄存器值
        /// </summary>
        private int _configValue23 = 137;
        /// <summary>
        /// 配置寄存器24(对应索引F7H)的寄存器值
        /// </summary>
        private int _configValue24 = 137;
        /// <summary>
        /// 配置寄存器25(对应索引F8H)的寄存器值
        /// </summary>
        private int _configValue25 = 137;
        /// <summary>
        /// 配置寄存器26(对应索引F9H)的寄存器值
        /// </summary>
        private int _configValue26 = 137;
        /// <summary>
        /// 配置寄存器27(对应索引FaH)的寄存器值
        /// </summary>
        private int _configValue27 = 137;
        /// <summary>
        /// 配置寄存器28(对应索引FbH)的寄存器值
        /// </summary>
        private int _configValue28 = 137;
        /// <summary>
        /// 配置寄存器29(对应索引FcH)的寄存器值
        /// </summary>
        private int _configValue29 = 140;
        /// <summary>
        /// 配置寄存器30(对应索引FdH)的寄存器值
        /// </summary>
        private int _configValue30 = 140;
        /// <summary>
        /// 配置寄存器31(对应索引FeH)的寄存器值
        /// </summary>
        private int _configValue31 = 140;
        /// <summary>
        /// 配置寄存器32(对应索引FfH)的寄存器值
        /// </summary>
        private int _configValue32 = 156;
        /// <summary>
        /// 红色驱动电阻值Kohm
        /// </summary>
        private int _redResistanceValue = 2200;
        /// <summary>
        /// 绿色驱动电阻值Kohm
        /// </summary>
        private int _greenResistanceValue = 3300;
        /// <summary>
        /// 蓝色驱动电阻值Kohm
        /// </summary>
        private int _blueResistanceValue = 3300;
        #endregion

        #region Properties
        /// <summary>
        /// 获取或设置一个值，该值指示GW6808控制芯片是否为高级配置。
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            // The value is stored without calling NotifyPropertyChanged, so anything that relies
            // on those notices is not told when this flag changes.
            set { _isAdvancedMode = value; }
        }

        /// <summary>
        /// 获取或设置配置寄存器的值数组（总共有32个）
        /// </summary>
        public byte[] ConfigArray
        {
            // Returns the stored reference itself, so a caller writing into the returned array
            // changes this object's data directly.
            get { return _configArray; }
            // Keeps the caller's array reference, not a copy, and accepts null or an array of any
            // length. Later writes through the caller's reference show up here; only CopyTo makes
            // an independent copy.
            set { _configArray = value; }
        }
        /// <summary>
        /// 配置寄存器1(对应索引E0H)的寄存器值
        /// </summary>
        public int ConfigValue1
        {
            get { return _configValue1; }
            set
            {
                // Every ConfigValue setter has this shape: store first, then call
                // NotifyPropertyChanged with the property's own name as a hand-typed string. A
                // renamed property needs its string changed too, or the notice keeps going out
                // under the old name.
                _configValue1 = value;
                this.NotifyPropertyChanged("ConfigValue1");
            }
        }
        /// <summary>
        /// 配置寄存器2(对应索引E1H)的寄存器值
        /// </summary>
        public int ConfigValue2
        {
            get { return _configValue2; }
            set
            {
                _configValue2 = value;
                this.NotifyPropertyChanged("ConfigValue2");
            }
        }
        /// <summary>
        /// 配置寄存器3(对应索引E2H)的寄存器值
        /// </summary>
        public int ConfigValue3
        {
            get { return _configValue3; }
            set
            {
                _configValue3 = value;
                this.NotifyPropertyChanged("ConfigValue3");
            }
        }
        /// <summary>
        /// 配置寄存器4(对应索引E3H)的寄存器值
        /// </summary>
        public int ConfigValue4
        {
            get { return _configValue4; }
            set
            {
                _configValue4 = value;
                this.NotifyPropertyChanged("ConfigValue4");
            }
        }

        /// <summary>
        /// 配置寄存器5(对应索引E4H)的寄存器值
        /// </summary>
        public int ConfigValue5
        {
            get { return _configValue5; }
            set
            {
                _configValue5 = value;
                this.NotifyPropertyChanged("ConfigValue5");
            }
        }
        /// <summary>
        /// 配置寄存器6(对应索引E5H)的寄存器值
        /// </summary>
        public int ConfigValue6
        {
            get { return _configValue6; }
            set
            {
                _configValue6 = value;
                this.NotifyPropertyChanged("ConfigValue6");
            }
        }
        /// <summary>
        /// 配置寄存器7(对应索引E6H)的寄存器值
        /// </summary>
        public int ConfigValue7
        {
            get { return _configValue7; }
            set
            {
                // ConfigValue7, ConfigValue8 and ConfigValue9 start at 0x43, 3 and 1, while
                // ConfigValue1 to ConfigValue6 and ConfigValue10 to ConfigValue16 start at 0. The
                // setter accepts any int; Get6808Array later keeps only the low eight bits.
                _configValue7 = value;
                this.NotifyPropertyChanged("ConfigValue7");
            }
        }
        /// <summary>
        /// 配置寄存器8(对应索引E7H)的寄存器值
        /// </summary>
        public int ConfigValue8
        {
            get { return _configValue8; }
            set
            {
                _configValue8 = value;
                this.NotifyPropertyChanged("ConfigValue8");
            }
        }

        /// <summary>
        /// 配置寄存器9(对应索引E8H)的寄存器值
        /// </summary>
        public int ConfigValue9
        {
            get { return _configValue9; }
            set
            {
                _configValue9 = value;
                this.NotifyPropertyChanged("ConfigValue9");
            }
        }

        /// <summary>
        /// 配置寄存器10(对应索引E9H)的寄存器值
        /// </summary>
        public int ConfigValue10
        {
            get { return _configValue10; }
            set
            {
                _configValue10 = value;
                this.NotifyPropertyChanged("ConfigValue10");
            }
        }
        /// <summary>
        /// 配置寄存器11(对应索引EaH)的寄存器值
        /// </summary>
        public int ConfigValue11
        {
            get { return _configValue11; }
            set
            {
                _configValue11 = value;
                this.NotifyPropertyChanged("ConfigValue11");
            }
        }
        /// <summary>
        /// 配置寄存器12(对应索引EbH)的寄存器值
        /// </summary>
        public int ConfigValue12
        {
            get { return _configValue12; }
            set
            {
                _configValue12 = value;
                this.NotifyPropertyChanged("ConfigValue12");
            }
        }

        /// <summary>
        /// 配置寄存器13(对应索引EcH)的寄存器值
        /// </summary>
        public int ConfigValue13
        {
            get { return _configValue13; }
            set
            {
                _configValue13 = value;
                this.NotifyPropertyChanged("ConfigValue13");
            }
        }

        /// <summary>
        /// 配置寄存器14(对应索引EdH)的寄存器值
        /// </summary>
        public int ConfigValue14
        {
            get { return _configValue14; }
            set
            {
                _configValue14 = value;
                this.NotifyPropertyChanged("ConfigValue14");
            }
        }
        /// <summary>
        /// 配置寄存器15(对应索引EeH)的寄存器值
        /// </summary>
        public int ConfigValue15
        {
            get { return _configValue15; }
            set
            {
                _configValue15 = value;
                this.NotifyPropertyChanged("ConfigValue15");
            }
        }
        /// <summary>
        /// 配置寄存器16(对应索引EfH)的寄存器值
        /// </summary>
        public int ConfigValue16
        {
            get { return _configValue16; }
            set
            {
                _configValue16 = value;
                this.NotifyPropertyChanged("ConfigValue16");
            }
        }

        /// <summary>
        /// 配置寄存器17(对应索引F0H)的寄存器值
        /// </summary>
        public int ConfigValue17
        {
            get { return _configValue17; }
            set
            {
                // ConfigValue17 to ConfigValue32 start at 10, 13, 18, 25, 32, 72, then 137 six
                // times, 140 three times and finally 156. All of these are below 256, so a fresh
                // instance packs into bytes without losing any bits.
                _configValue17 = value;
                this.NotifyPropertyChanged("ConfigValue17");
            }
        }
        /// <summary>
        /// 配置寄存器18(对应索引F1H)的寄存器值
        /// </summary>
        public int ConfigValue18
        {
            get { return _configValue18; }
            set
            {
                _configValue18 = value;
                this.NotifyPropertyChanged("ConfigValue18");
            }
        }

        /// <summary>
        /// 配置寄存器19(对应索引F2H)的寄存器值
        /// </summary>
        public int ConfigValue19
        {
            get { return _configValue19; }
            set
            {
                _configValue19 = value;
                this.NotifyPropertyChanged("ConfigValue19");
            }
        }
        /// <summary>
        /// 配置寄存器20(对应索引F3H)的寄存器值
        /// </summary>
        public int ConfigValue20
        {
            get { return _configValue20; }
            set
            {
                _configValue20 = value;
                this.NotifyPropertyChanged("ConfigValue20");
            }
        }
        /// <summary>
        /// 配置寄存器21(对应索引F4)的寄存器值
        /// </summary>
        public int ConfigValue21
        {
            get { return _configValue21; }
            set
            {
                _configValue21 = value;
                this.NotifyPropertyChanged("ConfigValue21");
            }
        }

        /// <summary>
        /// 配置寄存器22(对应索引F5H)的寄存器值
        /// </summary>
        public int ConfigValue22
        {
            get { return _configValue22; }
            set
            {
                _configValue22 = value;
                this.NotifyPropertyChanged("ConfigValue22");
            }
        }
        /// <summary>
        /// 配置寄存器23(对应索引F6H)的寄存器值
        /// </summary>
        public int ConfigValue23
        {
            get { return _configValue23; }
            set
            {
                _configValue23 = value;
                this.NotifyPropertyChanged("ConfigValue23");
            }
        }
        /// <summary>
        /// 配置寄存器24(对应索引F7H)的寄存器值
        /// </summary>
        public int ConfigValue24
        {
            get { return _configValue24; }
            set
            {
                _configValue24 = value;
                this.NotifyPropertyChanged("ConfigValue24");
            }
        }

        /// <summary>
        /// 配置寄存器25(对应索引F8H)的寄存器值
        /// </summary>
        public int ConfigValue25
        {
            get { return _configValue25; }
            set
            {
                _configValue25 = value;
                this.NotifyPropertyChanged("ConfigValue25");
            }
        }
        /// <summary>
        /// 配置寄存器26(对应索引F9H)的寄存器值
        /// </summary>
        public int ConfigValue26
        {
            get { return _configValue26; }
            set
            {
                _configValue26 = value;
                this.NotifyPropertyChanged("ConfigValue26");
            }
        }

        /// <summary>
        /// 配置寄存器27(对应索引FaH)的寄存器值
        /// </summary>
        public int ConfigValue27
        {
            get { return _configValue27; }
            set
            {
                _configValue27 = value;
                this.NotifyPropertyChanged("ConfigValue27");
            }
        }
        /// <summary>
        /// 配置寄存器28(对应索引FbH)的寄存器值
        /// </summary>
        public int ConfigValue28
        {
            get { return _configValue28; }
            set
            {
                _configValue28 = value;
                this.NotifyPropertyChanged("ConfigValue28");
            }
        }
        /// <summary>
        /// 配置寄存器29(对应索引FcH)的寄存器值
        /// </summary>
        public int ConfigValue29
        {
            get { return _configValue29; }
            set
            {
                _configValue29 = value;
                this.NotifyPropertyChanged("ConfigValue29");
            }
        }

        /// <summary>
        /// 配置寄存器30(对应索引FdH)的寄存器值
        /// </summary>
        public int ConfigValue30
        {
            get { return _configValue30; }
            set
            {
                _configValue30 = value;
                this.NotifyPropertyChanged("ConfigValue30");
            }
        }
        /// <summary>
        /// 配置寄存器31(对应索引FeH)的寄存器值
        /// </summary>
        public int ConfigValue31
        {
            get { return _configValue31; }
            set
            {
                _configValue31 = value;
                this.NotifyPropertyChanged("ConfigValue31");
            }
        }
        /// <summary>
        /// 配置寄存器32(对应索引FfH)的寄存器值
        /// </summary>
        public int ConfigValue32
        {
            get { return _configValue32; }
            set
            {
                _configValue32 = value;
                this.NotifyPropertyChanged("ConfigValue32");
            }
        }
        /// <summary>
        /// 获取或设置红色驱动电阻值Kohm
        /// </summary>
        public int RedResistanceValue
        {
            get { return _redResistanceValue; }
            set
            {
                // The three resistance values start at 2200 for red and 3300 for green and blue,
                // with no range check. They are not part of Get6808Array and pass between objects
                // only through CopyTo.
                _redResistanceValue = value;
                this.NotifyPropertyChanged("RedResistanceValue");
            }
        }
        /// <summary>
        /// 获取或设置绿色驱动电阻值Kohm
        /// </summary>
        public int GreenResistanceValue
        {
            get { return _greenResistanceValue; }
            set
            {
                _greenResistanceValue = value;
                this.NotifyPropertyChanged("GreenResistanceValue");
            }
        }
        /// <summary>
        /// 获取或设置蓝色驱动电阻值Kohm
        /// </summary>
        public int BlueResistanceValue
        {
            get { return _blueResistanceValue; }
            set
            {
                _blueResistanceValue = value;
                this.NotifyPropertyChanged("BlueResistanceValue");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 获取GW6808数组数据
        /// </summary>
        /// <returns></returns>
        private byte[] Get6808Array()
        {
            // Packs the 32 ConfigValue properties in order, ConfigValue1 at index 0 through
            // ConfigValue32 at index 31, following register indexes E0H to FfH in the field
            // comments. Each int is cast to byte, which in the default unchecked context keeps
            // only its low eight bits: 300 becomes 44 and -1 becomes 255. With the defaults the
            // result starts 0,0,0,0,0,0,0x43,3,1 and ends 140,140,140,156. A new array is built on
            // every call, so a caller may change it without affecting this object.
            byte[] result = new byte[]{(byte)ConfigValue1,(byte)ConfigValue2,(byte)ConfigValue3,(byte)ConfigValue4,(byte)ConfigValue5
                                        ,(byte)ConfigValue6,(byte)ConfigValue7,(byte)ConfigValue8,(byte)ConfigValue9,(byte)ConfigValue10
                                        ,(byte)ConfigValue11,(byte)ConfigValue12,(byte)ConfigValue13,(byte)ConfigValue14,(byte)ConfigValue15,
                                        (byte)ConfigValue16,(byte)ConfigValue17,(byte)ConfigValue18,(byte)ConfigValue19,(byte)ConfigValue20,
                                        (byte)ConfigValue21,(byte)ConfigValue22,(byte)ConfigValue23,(byte)ConfigValue24,(byte)ConfigValue25,
                                        (byte)ConfigValue26,(byte)ConfigValue27,(byte)ConfigValue28,(byte)ConfigValue29,(byte)ConfigValue30,
                                        (byte)ConfigValue31,(byte)ConfigValue32 };
            return result;
        }
        /// <summary>
        /// Overrides the base CopyTo, so a call made through a ChipBaseExtendPropey reference also
        /// runs this method. It returns false
        /// for null or for an object that is not a ChipGW6808ExtendProperty, and leaves the target
        /// untouched in that case. A subclass instance passes the type check.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipGW6808ExtendProperty))
            {
                return false;
            }
            // This cast cannot throw, because the is-check above has already passed for the same
            // object.
            ChipGW6808ExtendProperty tempObj = (ChipGW6808ExtendProperty)obj;
            // Values go through the target's property setters. Each ConfigValue and resistance
            // assignment makes the target call NotifyPropertyChanged once, in this order, even
            // when the value is unchanged: 32 plus 3 gives 35 notices per call. IsAdvancedMode is
            // assigned silently.
            tempObj.IsAdvancedMode = this.IsAdvancedMode;
            tempObj.ConfigValue1 = this.ConfigValue1;
            tempObj.ConfigValue2 = this.ConfigValue2;
            tempObj.ConfigValue3 = this.ConfigValue3;
            tempObj.ConfigValue4 = this.ConfigValue4;
            tempObj.ConfigValue5 = this.ConfigValue5;
            tempObj.ConfigValue6 = this.ConfigValue6;
            tempObj.ConfigValue7 = this.ConfigValue7;
            tempObj.ConfigValue8 = this.ConfigValue8;
            tempObj.ConfigValue9 = this.ConfigValue9;
            tempObj.ConfigValue10 = this.ConfigValue10;
            tempObj.ConfigValue11 = this.ConfigValue11;
            tempObj.ConfigValue12 = this.ConfigValue12;
            tempObj.ConfigValue13 = this.ConfigValue13;
            tempObj.ConfigValue14 = this.ConfigValue14;
            tempObj.ConfigValue15 = this.ConfigValue15;
            tempObj.ConfigValue16 = this.ConfigValue16;
            tempObj.ConfigValue17 = this.ConfigValue17;
            tempObj.ConfigValue18 = this.ConfigValue18;
            tempObj.ConfigValue19 = this.ConfigValue19;
            tempObj.ConfigValue20 = this.ConfigValue20;
            tempObj.ConfigValue21 = this.ConfigValue21;
            tempObj.ConfigValue22 = this.ConfigValue22;
            tempObj.ConfigValue23 = this.ConfigValue23;
            tempObj.ConfigValue24 = this.ConfigValue24;
            tempObj.ConfigValue25 = this.ConfigValue25;
            tempObj.ConfigValue26 = this.ConfigValue26;
            tempObj.ConfigValue27 = this.ConfigValue27;
            tempObj.ConfigValue28 = this.ConfigValue28;
            tempObj.ConfigValue29 = this.ConfigValue29;
            tempObj.ConfigValue30 = this.ConfigValue30;
            tempObj.ConfigValue31 = this.ConfigValue31;
            tempObj.ConfigValue32 = this.ConfigValue32;

            // The resistances are copied after all 32 register values, so their three notices come
            // last among those raised by this method.
            tempObj.RedResistanceValue = this.RedResistanceValue;
            tempObj.GreenResistanceValue = this.GreenResistanceValue;
            tempObj.BlueResistanceValue = this.BlueResistanceValue;

            // The target receives its own copy of ConfigArray, so writing a byte through either
            // object does not change the other. This
            // is the only member copied without a change notice, apart from IsAdvancedMode.
            tempObj.ConfigArray = this.ConfigArray == null ? null : (byte[])this.ConfigArray.Clone();

            return true;
        }

        /// <summary>
        /// Also an override, so Clone called through the base type reaches this
        /// method. The CopyTo call binds to this class's CopyTo and always gets a fresh
        /// ChipGW6808ExtendProperty, which passes both checks. The copy therefore always succeeds
        /// and null is never returned. The clone holds its own copy of ConfigArray.
        /// </summary>
        public override object Clone()
        {


            // A fresh instance is the copy target, so every notice CopyTo triggers is raised on
            // the new object and none on this one.
            ChipGW6808ExtendProperty tempObj = new ChipGW6808ExtendProperty();

            if (CopyTo(tempObj))
            {
                return tempObj;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Extra settings for the SUM2030 chip type: four colour channels, each split into low and high
    /// register bytes, plus two flags. Unlike the other classes here, Clone gets its target from
    /// the virtual GetRealTypeObj. A subclass that overrides that method therefore gets clones of
    /// its own type, but CopyTo still copies only the members declared in this class.
    /// </summary>
    public class ChipSUM2030ExtendProperty : ChipBaseExtendPropey
    {

        /// <summary>
        /// False by default, which per the property comment means the second chip follows the first
        /// chip's bits. Nothing in this class reads the flag, so that rule is applied by whatever
        /// code consumes these values.
        /// </summary>
        private bool _isCustomSecondChipReg = false;
        /// <summary>
        /// 获取或设置一个值，该值指示是否自定义2030芯片的的第二颗片子的红色，绿色，蓝色，VR第8个字节各个bit的数值.
        /// true表示自己设置，flase表示和第一颗片子的相应的bit值一致
        /// </summary>
        public bool IsCustomSecondChipReg
        {
            get { return _isCustomSecondChipReg; }
            set
            {
                _isCustomSecondChipReg = value;
                this.NotifyPropertyChanged("IsCustomSecondChipReg");
            }
        }
        /// <summary>
        /// The eight register bytes all start at 0. Each colour keeps its low and high halves
        /// apart. A 16-bit value splits as low = value &amp; 0xFF and high = value &gt;&gt; 8, so
        /// 0x1234 is stored as RedRegLowValue 0x34 and RedRegHighValue 0x12.
        /// </summary>
        private byte _redRegLowValue;
        /// <summary>
        /// 获取或设置红色寄存器的低8个bit的值（PWM时序字第8字节：bit0-bit7）
        /// </summary>
        public byte RedRegLowValue
        {
            get { return _redRegLowValue; }
            set
            {
                _redRegLowValue = value;
                this.NotifyPropertyChanged("RedRegLowValue");
            }
        }
        /// <summary>
        /// The field _redHighLowValue backs RedRegHighValue, and the same naming holds for green,
        /// blue and VR red. When editing, keep each High property wired to its matching
        /// HighLowValue field and not to the low one.
        /// </summary>
        private byte _redHighLowValue;
        /// <summary>
        /// 获取或设置红色寄存器的高8个bit的值（PWM时序字第8字节：bit8-bit15）
        /// </summary>
        public byte RedRegHighValue
        {
            get { return _redHighLowValue; }
            set
            {
                _redHighLowValue = value;
                this.NotifyPropertyChanged("RedRegHighValue");
            }
        }
        private byte _greenRegLowValue;
        /// <summary>
        /// 获取或设置绿色寄存器的低8个bit的值（PWM时序字第9字节：bit0-bit7）
        /// </summary>
        public byte GreenRegLowValue
        {
            get { return _greenRegLowValue; }
            set
            {
                _greenRegLowValue = value;
                this.NotifyPropertyChanged("GreenRegLowValue");
            }
        }
        private byte _greenHighLowValue;
        /// <summary>
        /// 获取或设置绿色寄存器的高8个bit的值（PWM时序字第9字节：bit8-bit15）
        /// </summary>
        public byte GreenRegHighValue
        {
            get { return _greenHighLowValue; }
            set
            {
                _greenHighLowValue = value;
                this.NotifyPropertyChanged("GreenRegHighValue");
            }
        }
        private byte _blueRegLowValue;
        /// <summary>
        /// 获取或设置蓝色寄存器的低8个bit的值（PWM时序字第10字节：bit0-bit7）
        /// </summary>
        public byte BlueRegLowValue
        {
            get { return _blueRegLowValue; }
            set
            {
                _blueRegLowValue = value;
                this.NotifyPropertyChanged("BlueRegLowValue");
            }
        }
        private byte _blueHighLowValue;
        /// <summary>
        /// 获取或设置蓝色寄存器的高8个bit的值（PWM时序字第10字节：bit8-bit15）
        /// </summary>
        public byte BlueRegHighValue
        {
            get { return _blueHighLowValue; }
            set
            {
                _blueHighLowValue = value;
                this.NotifyPropertyChanged("BlueRegHighValue");
            }
        }
        private byte _vRedRegLowValue;
        /// <summary>
        /// 获取或设置VR红色寄存器的低8个bit的值（PWM时序字第11字节：bit0-bit7）
        /// </summary>
        public byte VRedRegLowValue
        {
            get { return _vRedRegLowValue; }
            set
            {
                // VR red follows the same low and high split as the three colours, and CopyTo
                // copies it in the same high-then-low order.
                _vRedRegLowValue = value;
                this.NotifyPropertyChanged("VRedRegLowValue");
            }
        }
        private byte _vRedHighLowValue;
        /// <summary>
        /// 获取或设置VR红色寄存器的高8个bit的值（PWM时序字第11字节：bit8-bit15）
        /// </summary>
        public byte VRedRegHighValue
        {
            get { return _vRedHighLowValue; }
            set
            {
                _vRedHighLowValue = value;
                this.NotifyPropertyChanged("VRedRegHighValue");
            }
        }


        /// <summary>
        /// Starts true, the only setting in this class with a non-false default. The condition in
        /// its summary, that switching it off only takes effect with compensation enabled, lies
        /// outside this class; the setter stores either value.
        /// </summary>
        private bool _isOpenCircuitProtection = true;
        /// <summary>
        /// 获取或设置一个值，该值指示开启/关闭芯片输出开路的检测功能。
        /// True 表示开启开路检测功能，false表示关闭开路检测功能。在开启“环境补偿”后，关闭功能才有效。
        /// </summary>
        /// <remarks>GQ_V1 (灯珠通信序列培训笔记_2011(1).03)——P28</remarks>
        public bool IsOpenCircuitProtection
        {
            get { return _isOpenCircuitProtection; }
            set
            {
                _isOpenCircuitProtection = value;
                this.NotifyPropertyChanged("IsOpenCircuitProtection");
            }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The is-check also accepts subclasses, which lets Clone on a subclass pass its own
            // factory-made instance to this method.
            if (!(obj is ChipSUM2030ExtendProperty))
            {
                return false;
            }
            ChipSUM2030ExtendProperty tempObj = (ChipSUM2030ExtendProperty)obj;
            // Each assignment goes through the target's setter, so the target calls
            // NotifyPropertyChanged for all ten properties. For each colour the high byte is
            // notified before the low byte.
            tempObj.IsCustomSecondChipReg = this.IsCustomSecondChipReg;
            tempObj.RedRegHighValue = this.RedRegHighValue;
            tempObj.RedRegLowValue = this.RedRegLowValue;
            tempObj.GreenRegHighValue = this.GreenRegHighValue;
            tempObj.GreenRegLowValue = this.GreenRegLowValue;
            tempObj.BlueRegHighValue = this.BlueRegHighValue;
            tempObj.BlueRegLowValue = this.BlueRegLowValue;
            tempObj.VRedRegHighValue = this.VRedRegHighValue;
            tempObj.VRedRegLowValue = this.VRedRegLowValue;

            tempObj.IsOpenCircuitProtection = this.IsOpenCircuitProtection;
            return true;
        }

        public override object Clone()
        {
            // The cast throws InvalidCastException if an override of GetRealTypeObj returns
            // something that is not a ChipSUM2030ExtendProperty. A null return passes the cast;
            // CopyTo then returns false and Clone returns null.
            ChipSUM2030ExtendProperty tempObj = (ChipSUM2030ExtendProperty)this.GetRealTypeObj();

            if (CopyTo(tempObj))
            {
                return tempObj;
            }
            else
            {
                return null;
            }
        }

        protected virtual object GetRealTypeObj()
        {
            // Factory hook for Clone. This version returns a new ChipSUM2030ExtendProperty holding
            // field defaults. An override returning its own type keeps that type through Clone.
            return new ChipSUM2030ExtendProperty();
        }
    }

    /// <summary>
    /// Settings for the SUM2028 chip type, also used as the element type of
    /// Chip2028RGBVExtendPropey. ColorCompensate starts at 4, SetFrequency and SetConstantCurrent
    /// at 0, SetDisapparate at 1, and both UpdataType and OEType at true.
    /// </summary>
    public class ChipSUM2028ExtendProperty : ChipBaseExtendPropey
    {
        private int _colorCompensate = 4;//输出环境补偿系数
        private byte _setFrequency;//设置PWM周期
        private bool _updataType = true;//4调阈值电压方式
        private bool _oEType = true;//OE输出方式

        /// <summary>
        /// 输出环境补偿系数
        /// </summary>
        public int ColorCompensate
        {
            set
            {
                // Here ColorCompensate is an int, while ChipMBI5166ExtendProperty uses a byte for
                // its property of the same name. Any int is stored as given.
                _colorCompensate = value;
                this.NotifyPropertyChanged("ColorCompensate");
            }
            get
            {
                return _colorCompensate;
            }
        }

        /// <summary>
        /// 设置PWM周期1-8
        /// </summary>
        public byte SetFrequency
        {
            set
            {
                // Stored as given; this setter does not check the 1 to 8 range named in the
                // summary.
                _setFrequency = value;
                this.NotifyPropertyChanged("SetFrequency");
            }
            get
            {
                return _setFrequency;
            }
        }

        /// <summary>
        /// 4调阈值电压方式
        /// </summary>
        public bool UpdataType
        {
            set
            {
                _updataType = value;
                this.NotifyPropertyChanged("UpdataType");
            }
            get
            {
                return _updataType;
            }
        }
        /// <summary>
        /// OE输出方式
        /// </summary>
        public bool OEType
        {
            set
            {
                _oEType = value;
                this.NotifyPropertyChanged("OEType");
            }
            get
            {
                return _oEType;
            }
        }

        #region sum2028Property
        private byte _setConstantCurrent;
        public byte SetConstantCurrent
        {
            get { return _setConstantCurrent; }
            set
            {
                // SetConstantCurrent and SetDisapparate use the same store-then-notify setter as
                // the rest of the class.
                _setConstantCurrent = value;
                this.NotifyPropertyChanged("SetConstantCurrent");
            }
        }

        private byte _setDisapparate = 1;
        public byte SetDisapparate
        {
            get { return _setDisapparate; }
            set
            {
                _setDisapparate = value;
                this.NotifyPropertyChanged("SetDisapparate");
            }
        }
        #endregion
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSUM2028ExtendProperty))
            {
                return false;
            }
            ChipSUM2028ExtendProperty tempObj = (ChipSUM2028ExtendProperty)obj;
            // Six properties are copied through the target's setters. Each one causes one
            // NotifyPropertyChanged call on the target, in this order.
            tempObj.ColorCompensate = this.ColorCompensate;
            tempObj.SetConstantCurrent = this.SetConstantCurrent;
            tempObj.SetDisapparate = this.SetDisapparate;
            tempObj.SetFrequency =this.SetFrequency;
            tempObj.OEType = this.OEType;
            tempObj.UpdataType = this.UpdataType;
            return true;
        }

        public override object Clone()
        {
            // There is no factory hook here, so the clone is always exactly a
            // ChipSUM2028ExtendProperty, even when Clone is called on a subclass instance.
            ChipSUM2028ExtendProperty tempObj = new ChipSUM2028ExtendProperty();

            if (CopyTo(tempObj))
            {
                return tempObj;
            }
            else
            {
                return null;
            }
        }
    }


    /// <summary>
    /// Two byte settings for the MBI5166 chip type, used four times inside each
    /// Chip5166RGBVExtendPropey. ColorCompensate starts at 0x03 and SetBlanking at 0.
    /// </summary>
    public class ChipMBI5166ExtendProperty : ChipBaseExtendPropey
    {
        private byte _colorCompensate = 0x03;
        /// <summary>
        /// 输出环境补偿系数
        /// </summary>
        public byte ColorCompensate
        {
            get { return _colorCompensate; }
            set
            {
                _colorCompensate = value;
                this.NotifyPropertyChanged("ColorCompensate");
            }
        }

        private byte _setBlanking;
        /// <summary>
        /// 设置消影
        /// </summary>
        public byte SetBlanking
        {
            get { return _setBlanking; }
            set
            {
                _setBlanking = value;
                this.NotifyPropertyChanged("SetBlanking");
            }
        }

        /// <summary>
        /// Chip5166RGBVExtendPropey calls this CopyTo once per channel. A null target or one of
        /// another type is the only way a channel copy can return false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMBI5166ExtendProperty))
            {
                return false;
            }
            ChipMBI5166ExtendProperty tempObj = (ChipMBI5166ExtendProperty)obj;
            // Both values go through the target's setters, so the target raises two notices.
            tempObj.ColorCompensate = this.ColorCompensate;
            tempObj.SetBlanking = this.SetBlanking;
            return true;
        }

        public override object Clone()
        {
            ChipMBI5166ExtendProperty tempObj = new ChipMBI5166ExtendProperty();

            if (CopyTo(tempObj))
            {
                return tempObj;
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Groups four ChipMBI5166ExtendProperty objects, one per channel (red, green, blue and VR
    /// red), held in public fields created with each instance. Copying and cloning both work
    /// channel by channel through the element class's CopyTo.
    /// </summary>
    public class Chip5166RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// These are public mutable fields, so a caller may replace an element or set it to null. A
        /// null on the source side makes CopyTo throw NullReferenceException when it calls CopyTo
        /// on that element. A null on the target side makes that channel's copy return false.
        /// </summary>
        public ChipMBI5166ExtendProperty RedProperty = new ChipMBI5166ExtendProperty();
        public ChipMBI5166ExtendProperty GreenProperty = new ChipMBI5166ExtendProperty();
        public ChipMBI5166ExtendProperty BlueProperty = new ChipMBI5166ExtendProperty();
        public ChipMBI5166ExtendProperty VRedProperty = new ChipMBI5166ExtendProperty();

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5166RGBVExtendPropey))
            {
                return false;
            }
            // Values go into the target's existing channel objects, not new ones, so references
            // already held to the target's channel objects keep pointing at the updated objects.
            Chip5166RGBVExtendPropey temp = (Chip5166RGBVExtendPropey)obj;
            // Every channel is attempted even after an earlier one fails, and the result is true
            // only if all four succeed. A failed channel leaves only that channel unchanged, so a
            // false return can still mean the other three were copied.
            bool result = true;

            if (!this.RedProperty.CopyTo(temp.RedProperty))
            {
                result = false;
            }
            if (!this.GreenProperty.CopyTo(temp.GreenProperty))
            {
                result = false;
            }
            if (!this.BlueProperty.CopyTo(temp.BlueProperty))
            {
                result = false;
            }
            if (!this.VRedProperty.CopyTo(temp.VRedProperty))
            {
                result = false;
            }
            return result;
        }

        public override object Clone()
        {
            // A new instance brings four fresh channel objects of the exact element type, so every
            // channel copy into it passes both checks.
            Chip5166RGBVExtendPropey tempObj = new Chip5166RGBVExtendPropey();

            if (CopyTo(tempObj))
            {
                return tempObj;
            }
            else
            {
                return null;
            }
        }
    }
    /// <summary>
    /// Adds nothing to Chip5166RGBVExtendPropey. The inherited Clone constructs a
    /// Chip5166RGBVExtendPropey, so cloning an instance of this class returns an object of the base
    /// type. The inherited CopyTo accepts either class as its target.
    /// </summary>
    public class Chip5266RGBVExtendPropey : Chip5166RGBVExtendPropey
    {

    }

    /// <summary>
    /// Uses the same channel-by-channel scheme as Chip5166RGBVExtendPropey, with
    /// ChipSUM2028ExtendProperty elements. Each channel copy raises that class's six notices on the
    /// target's channel object, 24 in all for a full copy.
    /// </summary>
    public class Chip2028RGBVExtendPropey : ChipBaseExtendPropey
    {
        public ChipSUM2028ExtendProperty RedProperty = new ChipSUM2028ExtendProperty();
        public ChipSUM2028ExtendProperty GreenProperty = new ChipSUM2028ExtendProperty();
        public ChipSUM2028ExtendProperty BlueProperty = new ChipSUM2028ExtendProperty();
        public ChipSUM2028ExtendProperty VRedProperty = new ChipSUM2028ExtendProperty();

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip2028RGBVExtendPropey))
            {
                return false;
            }
            Chip2028RGBVExtendPropey temp = (Chip2028RGBVExtendPropey)obj;
            bool result = true;

            // Each call writes into the target's own channel object. A false from one channel does
            // not stop the remaining channels from being copied.
            if (!this.RedProperty.CopyTo(temp.RedProperty))
            {
                result = false;
            }
            if (!this.GreenProperty.CopyTo(temp.GreenProperty))
            {
                result = false;
            }
            if (!this.BlueProperty.CopyTo(temp.BlueProperty))
            {
                result = false;
            }
            if (!this.VRedProperty.CopyTo(temp.VRedProperty))
            {
                result = false;
            }
            return result;
        }

        public override object Clone()
        {
            // The fresh instance holds four non-null channel objects of the exact element type, so
            // when all four source channels are set, every channel copy returns true.
            Chip2028RGBVExtendPropey tempObj = new Chip2028RGBVExtendPropey();

            if (CopyTo(tempObj))
            {
                return tempObj;
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Groups four ChipSM16136ExtendProperty channel objects in public fields. Whether each channel
    /// copy succeeds, and what it copies, is decided by that element class's CopyTo, so this
    /// method's result and Clone's null return follow from it.
    /// </summary>
    public class ChipSM16136RGBExtendProperty : ChipBaseExtendPropey
    {
        public ChipSM16136ExtendProperty RedProperty = new ChipSM16136ExtendProperty();
        public ChipSM16136ExtendProperty GreenProperty = new ChipSM16136ExtendProperty();
        public ChipSM16136ExtendProperty BlueProperty = new ChipSM16136ExtendProperty();
        public ChipSM16136ExtendProperty VRedProperty = new ChipSM16136ExtendProperty();

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16136RGBExtendProperty))
            {
                return false;
            }
            ChipSM16136RGBExtendProperty temp = (ChipSM16136RGBExtendProperty)obj;
            bool result = true;

            // As in the other grouped classes, all four channels are attempted and any single
            // false makes the overall result false.
            if (!this.RedProperty.CopyTo(temp.RedProperty))
            {
                result = false;
            }
            if (!this.GreenProperty.CopyTo(temp.GreenProperty))
            {
                result = false;
            }
            if (!this.BlueProperty.CopyTo(temp.BlueProperty))
            {
                result = false;
            }
            if (!this.VRedProperty.CopyTo(temp.VRedProperty))
            {
                result = false;
            }
            return result;
        }

        public override object Clone()
        {
            // Clone returns null whenever any of the four element copies reports false.
            ChipSM16136RGBExtendProperty tempObj = new ChipSM16136RGBExtendProperty();

            if (CopyTo(tempObj))
            {
                return tempObj;
            }
            else
            {
                return null;
            }
        }
        
    }

    /// <summary>
    /// Holds five settings for each of four channels (R, G, B and VR) as twenty flat properties
    /// rather than as per-channel objects. The scan-compensation, small-adjust and low-gray bytes
    /// start at 0, the current-compensation flags at false, and the clear-ghost flags at true.
    /// </summary>
    public class ChipMY9366ExtendProperty : ChipBaseExtendPropey
    {
        private byte _rFirstScancompensation;//R第一次扫描补偿
        private byte _gFirstScancompensation ;//G第一次扫描补偿
        private byte _bFirstScancompensation;//B第一次扫描补偿
        private byte _vrFirstScancompensation;//VR第一次扫描补偿
        private byte _rSmallAdjust;//R小电流微调 
        private byte _gSmallAdjust;//G小电流微调
        private byte _bSmallAdjust;//B小电流微调
        private byte _vrSmallAdjust;//VR小电流微调
        private bool _rCurrentCompensation;//R恒流补偿
        private bool _gCurrentCompensation;//G恒流补偿
        private bool _bCurrentCompensation;//B恒流补偿
        private bool _vrCurrentCompensation;//VR恒流补偿
        private byte _rLowGrayValue;//R低灰小电流
        private byte _gLowGrayValue;//G低灰小电流
        private byte _bLowGrayValue;//B低灰小电流
        private byte _vrLowGrayValue;//VR低灰小电流
        /// <summary>
        /// The four clear-ghost flags are the only fields in this class with non-default initial
        /// values. A fresh clone target therefore holds true here until CopyTo overwrites them.
        /// </summary>
        private bool _rIsClearGhost = true;//R清除重影
        private bool _gIsClearGhost = true;//G清除重影
        private bool _bIsClearGhost = true;//B清除重影
        private bool _vrIsClearGhost = true;//VR清楚重影

        /// <summary>
        /// R第一次扫描补偿
        /// </summary>
        public byte RFirstScancompensation
        {
            set
            {
                _rFirstScancompensation = value;
                // All twenty setters in this class store the value and then call
                // NotifyPropertyChanged with a hand-typed name that has to match the property
                // name.
                this.NotifyPropertyChanged("RFirstScancompensation");
            }
            get
            {
                return _rFirstScancompensation;
            }
        }
        /// <summary>
        /// G第一次扫描补偿
        /// </summary>
        public byte GFirstScancompensation
        {
            set
            {
                _gFirstScancompensation = value;
                this.NotifyPropertyChanged("GFirstScancompensation");
            }
            get
            {
                return _gFirstScancompensation;
            }
        }
        /// <summary>
        /// B第一次扫描补偿
        /// </summary>
        public byte BFirstScancompensation
        {
            set
            {
                _bFirstScancompensation = value;
                this.NotifyPropertyChanged("BFirstScancompensation");
            }
            get
            {
                return _bFirstScancompensation;
            }
        }
        /// <summary>
        /// VR第一次扫描补偿
        /// </summary>
        public byte VRFirstScancompensation
        {
            set
            {
                _vrFirstScancompensation = value;
                this.NotifyPropertyChanged("VRFirstScancompensation");
            }
            get
            {
                return _vrFirstScancompensation;
            }
        }
        /// <summary>
        /// R小电流微调
        /// </summary>
        public byte RSmallAdjust
        {
            set
            {
                _rSmallAdjust = value;
                this.NotifyPropertyChanged("RSmallAdjust");
            }
            get
            {
                return _rSmallAdjust;
            }
        }
        /// <summary>
        /// G小电流微调
        /// </summary>
        public byte GSmallAdjust
        {
            set
            {
                _gSmallAdjust = value;
                this.NotifyPropertyChanged("GSmallAdjust");
            }
            get
            {
                return _gSmallAdjust;
            }
        }
        /// <summary>
        /// B小电流微调
        /// </summary>
        public byte BSmallAdjust
        {
            set
            {
                _bSmallAdjust = value;
                this.NotifyPropertyChanged("BSmallAdjust");
            }
            get
            {
                return _bSmallAdjust;
            }
        }
        /// <summary>
        /// VR小电流微调
        /// </summary>
        public byte VRSmallAdjust
        {
            set
            {
                _vrSmallAdjust = value;
                this.NotifyPropertyChanged("VRSmallAdjust");
            }
            get
            {
                return _vrSmallAdjust;
            }
        }
        /// <summary>
        /// R恒流补偿
        /// </summary>
        public bool RCurrentCompensation
        {
            set
            {
                // The four current-compensation flags are plain bools; each channel is stored
                // independently, with no link between channels.
                _rCurrentCompensation = value;
                this.NotifyPropertyChanged("RCurrentCompensation");
            }
            get
            {
                return _rCurrentCompensation;
            }
        }
        /// <summary>
        /// G恒流补偿
        /// </summary>
        public bool GCurrentCompensation
        {
            set
            {
                _gCurrentCompensation = value;
                this.NotifyPropertyChanged("GCurrentCompensation");
            }
            get
            {
                return _gCurrentCompensation;
            }
        }
        /// <summary>
        /// B恒流补偿
        /// </summary>
        public bool BCurrentCompensation
        {
            set
            {
                _bCurrentCompensation = value;
                this.NotifyPropertyChanged("BCurrentCompensation");
            }
            get
            {
                return _bCurrentCompensation;
            }
        }
        /// <summary>
        /// VR恒流补偿
        /// </summary>
        public bool VRCurrentCompensation
        {
            set
            {
                _vrCurrentCompensation = value;
                this.NotifyPropertyChanged("VRCurrentCompensation");
            }
            get
            {
                return _vrCurrentCompensation;
            }
        }
        /// <summary>
        /// R低灰大电流
        /// </summary>
        public byte RLowGrayValue
        {
            set
            {
                _rLowGrayValue = value;
                this.NotifyPropertyChanged("RLowGrayValue");
            }
            get
            {
                return _rLowGrayValue;
            }
        }
        /// <summary>
        /// G低灰大电流
        /// </summary>
        public byte GLowGrayValue
        {
            set
            {
                _gLowGrayValue = value;
                this.NotifyPropertyChanged("GLowGrayValue");
            }
            get
            {
                return _gLowGrayValue;
            }
        }
        /// <summary>
        /// B低灰大电流
        /// </summary>
        public byte BLowGrayValue
        {
            set
            {
                _bLowGrayValue = value;
                this.NotifyPropertyChanged("BLowGrayValue");
            }
            get
            {
                return _bLowGrayValue;
            }
        }
        /// <summary>
        /// VR低灰大电流
        /// </summary>
        public byte VRLowGrayValue
        {
            set
            {
                _vrLowGrayValue = value;
                this.NotifyPropertyChanged("VRLowGrayValue");
            }
            get
            {
                return _vrLowGrayValue;
            }
        }

        /// <summary>
        /// R清除重影
        /// </summary>
        public bool RIsClearGhost
        {
            set
            {
                _rIsClearGhost = value;
                this.NotifyPropertyChanged("RIsClearGhost");
            }
            get
            {
                return _rIsClearGhost;
            }
        }
        /// <summary>
        /// G清除重影
        /// </summary>
        public bool GIsClearGhost
        {
            set
            {
                _gIsClearGhost = value;
                this.NotifyPropertyChanged("GIsClearGhost");
            }
            get
            {
                return _gIsClearGhost;
            }
        }
        /// <summary>
        /// B清除重影
        /// </summary>
        public bool BIsClearGhost
        {
            set
            {
                _bIsClearGhost = value;
                this.NotifyPropertyChanged("BIsClearGhost");
            }
            get
            {
                return _bIsClearGhost;
            }
        }
        /// <summary>
        /// VR清除重影
        /// </summary>
        public bool VRIsClearGhost
        {
            set
            {
                _vrIsClearGhost = value;
                this.NotifyPropertyChanged("VRIsClearGhost");
            }
            get
            {
                return _vrIsClearGhost;
            }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMY9366ExtendProperty))
            {
                return false;
            }
            ChipMY9366ExtendProperty tempObj = (ChipMY9366ExtendProperty)obj;
            tempObj.RFirstScancompensation = this.RFirstScancompensation;
            tempObj.GFirstScancompensation = this.GFirstScancompensation;
            tempObj.BFirstScancompensation = this.BFirstScancompensation;
            tempObj.VRFirstScancompensation = this.VRFirstScancompensation;
            // VRSmallAdjust is copied before RSmallAdjust, so on the target its notice comes first
            // among the small-adjust values. A successful call writes all twenty values and raises
            // twenty notices.
            tempObj.VRSmallAdjust = this.VRSmallAdjust;
            tempObj.RSmallAdjust = this.RSmallAdjust;
            tempObj.GSmallAdjust = this.GSmallAdjust;
            tempObj.BSmallAdjust = this.BSmallAdjust;

            tempObj.RCurrentCompensation = this.RCurrentCompensation;
            tempObj.GCurrentCompensation = this.GCurrentCompensation;
            tempObj.BCurrentCompensation = this.BCurrentCompensation;
            tempObj.VRCurrentCompensation = this.VRCurrentCompensation;

            tempObj.RLowGrayValue = this.RLowGrayValue;
            tempObj.GLowGrayValue = this.GLowGrayValue;
            tempObj.BLowGrayValue = this.BLowGrayValue;
            tempObj.VRLowGrayValue = this.VRLowGrayValue;

            tempObj.RIsClearGhost = this.RIsClearGhost;
            tempObj.GIsClearGhost = this.GIsClearGhost;
            tempObj.BIsClearGhost = this.BIsClearGhost;
            tempObj.VRIsClearGhost = this.VRIsClearGhost;
            return true;
        }

        public override object Clone()
        {
            // The clone is always exactly a ChipMY9366ExtendProperty. The fresh target passes both
            // checks in CopyTo, so this path always returns the new object.
            ChipMY9366ExtendProperty tempObj = new ChipMY9366ExtendProperty();

            if (CopyTo(tempObj))
            {
                return tempObj;
            }
            else
            {
                return null;
            }
        }
    }
}
