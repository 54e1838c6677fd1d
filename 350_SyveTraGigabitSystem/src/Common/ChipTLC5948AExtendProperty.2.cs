/*
 * Holds the settings for the TLC5948A constant-current chip. These are an advanced-mode switch, a
 * repeat-display switch, a PWM mode number, per-colour open-circuit and short-circuit detection
 * levels, two single detection values, per-colour global brightness, and two sets of four 16-bit
 * configuration words. Each setter stores the value and then calls NotifyPropertyChanged with the
 * property's name, so bound listeners learn of every edit. CopyTo copies the twenty-two properties
 * declared here into a same-typed target. Clone creates a fresh instance and fills it through
 * CopyTo, returning the filled object when the copy reports success.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 新增恒流芯片参数
    /// </summary>
    public class ChipTLC5948AExtendProperty : ChipBaseExtendPropey
    {
        #region 属性定义
        /// <summary>
        /// 是否使用高级配置模式
        /// </summary>
        private bool _isAdvancedMode = false;
        /// <summary>
        /// 是否使用高级配置模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return this._isAdvancedMode;
            }
            set
            {
                this._isAdvancedMode = value;
                // The value is stored first and the notification raised after, so a listener that
                // reads the property in its handler sees the new value. The string must match the
                // property name exactly. Every setter below follows this pattern.
                this.NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// 是否重复显示
        /// </summary>
        private bool _repeatDisplayMode = true;
        /// <summary>
        /// 重复显示模式
        /// </summary>
        public bool RepeatDisplayMode
        {
            get
            {
                return this._repeatDisplayMode;
            }
            set
            {
                this._repeatDisplayMode = value;
                this.NotifyPropertyChanged("RepeatDisplayMode");
            }
        }

        /// <summary>
        /// PWM 控制方式
        /// </summary>
        private int _PWMDisplayMode = 1;
        /// <summary>
        /// PWM 控制方式
        /// </summary>
        public int PWMDisplayMode
        {
            get
            {
                return this._PWMDisplayMode;
            }
            set
            {
                this._PWMDisplayMode = value;
                this.NotifyPropertyChanged("PWMDisplayMode");
            }
        }

        /// <summary>
        /// 开路检测电压红色控制器
        /// </summary>
        private int _openCheckVoltageRed = 0;
        /// <summary>
        /// 开路检测电压红色控制器
        /// </summary>
        public int OpenCheckVoltageRed
        {
            get
            {
                return this._openCheckVoltageRed;
            }
            set
            {
                this._openCheckVoltageRed = value;
                this.NotifyPropertyChanged("OpenCheckVoltageRed");
            }
        }

        /// <summary>
        /// 开路检测电压绿色控制器
        /// </summary>
        private int _openCheckVoltageGreen = 0;
        /// <summary>
        /// 开路检测电压绿色控制器
        /// </summary>
        public int OpenCheckVoltageGreen
        {
            get
            {
                return this._openCheckVoltageGreen;
            }
            set
            {
                this._openCheckVoltageGreen = value;
                this.NotifyPropertyChanged("OpenCheckVoltageGreen");
            }
        }

        /// <summary>
        /// 开路检测电压蓝色控制器
        /// </summary>
        private int _openCheckVoltageBlue = 0;
        /// <summary>
        /// 开路检测电压蓝色控制器
        /// </summary>
        public int OpenCheckVoltageBlue
        {
            get
            {
                return this._openCheckVoltageBlue;
            }
            set
            {
                this._openCheckVoltageBlue = value;
                this.NotifyPropertyChanged("OpenCheckVoltageBlue");
            }
        }

        /// <summary>
        /// 短路检测电压红色控制器
        /// </summary>
        private int _shortCheckVoltageRed = 0;
        /// <summary>
        /// 短路检测电压红色控制器
        /// </summary>
        public int ShortCheckVoltageRed
        {
            get
            {
                return this._shortCheckVoltageRed;
            }
            set
            {
                this._shortCheckVoltageRed = value;
                this.NotifyPropertyChanged("ShortCheckVoltageRed");
            }
        }

        /// <summary>
        /// 短路检测电压绿色控制器
        /// </summary>
        private int _shortCheckVoltageGreen = 0;
        /// <summary>
        /// 短路检测电压绿色控制器
        /// </summary>
        public int ShortCheckVoltageGreen
        {
            get
            {
                return this._shortCheckVoltageGreen;
            }
            set
            {
                this._shortCheckVoltageGreen = value;
                this.NotifyPropertyChanged("ShortCheckVoltageGreen");
            }
        }

        /// <summary>
        /// 短路检测电压蓝色控制器
        /// </summary>
        private int _shortCheckVoltageBlue = 0;
        /// <summary>
        /// 短路检测电压蓝色控制器
        /// </summary>
        public int ShortCheckVoltageBlue
        {
            get
            {
                return this._shortCheckVoltageBlue;
            }
            set
            {
                this._shortCheckVoltageBlue = value;
                this.NotifyPropertyChanged("ShortCheckVoltageBlue");
            }
        }

        /// <summary>
        /// 隐藏检测电压控制器
        /// </summary>
        private int _hiddenCheck = 0;
        /// <summary>
        /// 隐藏检测电压控制器
        /// </summary>
        public int HiddenCheck
        {
            get
            {
                return this._hiddenCheck;
            }
            set
            {
                this._hiddenCheck = value;
                this.NotifyPropertyChanged("HiddenCheck");
            }
        }

        /// <summary>
        /// 失真检测控制器
        /// </summary>
        private int _checkLostGain = 0;
        /// <summary>
        /// 失真检测控制器
        /// </summary>
        public int CheckLostGain
        {
            get
            {
                return this._checkLostGain;
            }
            set
            {
                this._checkLostGain = value;
                this.NotifyPropertyChanged("CheckLostGain");
            }
        }

        /// <summary>
        /// 红色全局亮度控制器
        /// </summary>
        private int _globalBrightRed = 0;
        /// <summary>
        /// 红色全局亮度控制器
        /// </summary>
        public int GlobalBrightRed
        {
            get
            {
                return this._globalBrightRed;
            }
            set
            {
                this._globalBrightRed = value;
                this.NotifyPropertyChanged("GlobalBrightRed");
            }
        }

        /// <summary>
        /// 绿色全局亮度控制器
        /// </summary>
        private int _globalBrightGreen = 0;
        /// <summary>
        /// 绿色全局亮度控制器
        /// </summary>
        public int GlobalBrightGreen
        {
            get
            {
                return this._globalBrightGreen;
            }
            set
            {
                this._globalBrightGreen = value;
                this.NotifyPropertyChanged("GlobalBrightGreen");
            }
        }

        /// <summary>
        /// 蓝色全局亮度控制器
        /// </summary>
        private int _globalBrightBlue = 0;
        /// <summary>
        /// 蓝色全局亮度控制器
        /// </summary>
        public int GlobalBrightBlue
        {
            get
            {
                return this._globalBrightBlue;
            }
            set
            {
                this._globalBrightBlue = value;
                this.NotifyPropertyChanged("GlobalBrightBlue");
            }
        }

        /// <summary>
        /// 模式第一配置红色寄存器值
        /// </summary>
        private UInt16 _redRegValueConfigFirst = 0;
        /// <summary>
        /// 模式第一配置红色寄存器值
        /// </summary>
        public UInt16 RedRegValueConfigFirst
        {
            get
            {
                return this._redRegValueConfigFirst;
            }
            set
            {
                this._redRegValueConfigFirst = value;
                this.NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 模式第一配置绿色寄存器值
        /// </summary>
        private UInt16 _greenRegValueConfigFirst = 0;
        /// <summary>
        /// 模式第一配置绿色寄存器值
        /// </summary>
        public UInt16 GreenRegValueConfigFirst
        {
            get
            {
                return this._greenRegValueConfigFirst;
            }
            set
            {
                this._greenRegValueConfigFirst = value;
                this.NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 模式第一配置蓝色寄存器值
        /// </summary>
        private UInt16 _blueRegValueConfigFirst = 0;
        /// <summary>
        /// 模式第一配置蓝色寄存器值
        /// </summary>
        public UInt16 BlueRegValueConfigFirst
        {
            get
            {
                return this._blueRegValueConfigFirst;
            }
            set
            {
                this._blueRegValueConfigFirst = value;
                this.NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 模式第一配置VRed寄存器值
        /// </summary>
        private UInt16 _vRedRegValueConfigFirst = 0;
        /// <summary>
        /// 模式第一配置VRed寄存器值
        /// </summary>
        public UInt16 VRedRegValueConfigFirst
        {
            get
            {
                return this._vRedRegValueConfigFirst;
            }
            set
            {
                this._vRedRegValueConfigFirst = value;
                this.NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 模式第二配置Red寄存器值
        /// </summary>
        private UInt16 _redRegValueConfigSecond = 0;
        /// <summary>
        /// 模式第二配置Red寄存器值
        /// </summary>
        public UInt16 RedRegValueConfigSecond
        {
            get
            {
                return this._redRegValueConfigSecond;
            }
            set
            {
                this._redRegValueConfigSecond = value;
                this.NotifyPropertyChanged("RedRegValueConfigSecond");
            }
        }

        /// <summary>
        /// 模式第二配置Green寄存器值
        /// </summary>
        private UInt16 _greenRegValueConfigSecond = 0;
        /// <summary>
        /// 模式第二配置Green寄存器值
        /// </summary>
        public UInt16 GreenRegValueConfigSecond
        {
            get
            {
                return this._greenRegValueConfigSecond;
            }
            set
            {
                this._greenRegValueConfigSecond = value;
                this.NotifyPropertyChanged("GreenRegValueConfigSecond");
            }
        }

        /// <summary>
        /// 模式第二配置Blue寄存器值
        /// </summary>
        private UInt16 _blueRegValueConfigSecond = 0;
        /// <summary>
        /// 模式第二配置Blue寄存器值
        /// </summary>
        public UInt16 BlueRegValueConfigSecond
        {
            get
            {
                return this._blueRegValueConfigSecond;
            }
            set
            {
                this._blueRegValueConfigSecond = value;
                this.NotifyPropertyChanged("BlueRegValueConfigSecond");
            }
        }

        /// <summary>
        /// 模式第二配置VRed寄存器值
        /// </summary>
        private UInt16 _vRedRegValueConfigSecond = 0;
        /// <summary>
        /// 模式第二配置VRed寄存器值
        /// </summary>
        public UInt16 VRedRegValueConfigSecond
        {
            get
            {
                return this._vRedRegValueConfigSecond;
            }
            set
            {
                this._vRedRegValueConfigSecond = value;
                this.NotifyPropertyChanged("VRedRegValueConfigSecond");
            }
        }
        #endregion

        #region ICloneable 成员

        /// <summary>
        /// 复制自身到目标实例，并返回目标实例
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Null or an object of another type returns false before anything is written.
            // Subclasses of this type pass the check.
            if (!(obj is ChipTLC5948AExtendProperty))
            {
                return false;
            }

            ChipTLC5948AExtendProperty objTarget = (ChipTLC5948AExtendProperty)obj;
            // Each assignment goes through the target's setter, so the target raises one change
            // notification per property, twenty-two in all, starting with IsAdvancedMode.
            // Inherited state is not copied, and no base CopyTo is called.
            objTarget.IsAdvancedMode = this.IsAdvancedMode;
            objTarget.RepeatDisplayMode = this.RepeatDisplayMode;
            objTarget.PWMDisplayMode = this.PWMDisplayMode;            
            // The detection and brightness values follow in a fixed order: open-circuit,
            // short-circuit, the two single values, then brightness. Each triple is copied red,
            // green, blue.
            objTarget.OpenCheckVoltageRed = this.OpenCheckVoltageRed;
            objTarget.OpenCheckVoltageGreen = this.OpenCheckVoltageGreen;
            objTarget.OpenCheckVoltageBlue = this.OpenCheckVoltageBlue;
            objTarget.ShortCheckVoltageRed = this.ShortCheckVoltageRed;
            objTarget.ShortCheckVoltageGreen = this.ShortCheckVoltageGreen;
            objTarget.ShortCheckVoltageBlue = this.ShortCheckVoltageBlue;
            objTarget.HiddenCheck = this.HiddenCheck;
            objTarget.CheckLostGain = this.CheckLostGain;
            objTarget.GlobalBrightRed = this.GlobalBrightRed;
            objTarget.GlobalBrightGreen = this.GlobalBrightGreen;
            objTarget.GlobalBrightBlue = this.GlobalBrightBlue;
            // Both configuration sets are copied, the first and then the second, each in red,
            // green, blue, VRed order.
            objTarget.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            objTarget.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            objTarget.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            objTarget.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            objTarget.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
            objTarget.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
            objTarget.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
            objTarget.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
            // Once the checks pass, this returns true; none of the assignments above can make it
            // fail.
            return true;
        }

        /// <summary>
        /// 克隆当前实例
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A fresh instance starts at the field defaults and passes CopyTo's checks, so the
            // returned object holds this instance's twenty-two values and the inherited state of a
            // new instance.
            ChipTLC5948AExtendProperty objTarget = new ChipTLC5948AExtendProperty();
            if (this.CopyTo(objTarget))
            {
                return objTarget;
            }

            return null;
        }
        #endregion
    }
}
