/*
 * Holds the TLC5958 settings as fields behind properties whose setters store the value and then
 * call the inherited NotifyPropertyChanged with the property name, with no range or equality
 * check. The settings cover brightness, per-colour gains, low-grayscale compensation, EMI, timing,
 * charging, check-voltage and power-saving controls. CopyTo writes all eighteen settings onto
 * another instance of this class through those setters and reports false for null or any other
 * type. Clone builds a default instance and fills it through CopyTo, so a new setting needs a
 * field, a property and a line in CopyTo to survive cloning.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipTLC5958ExtendProperty : ChipBaseExtendPropey
    {
        #region 类成员
        /// <summary>
        /// Brightness starts at 4, each gain at 256 and SetTD0 at 1, matching the TLC59581 class;
        /// check-voltage also starts at 1, and every other setting starts at zero or false.
        /// </summary>
        byte _globalBrightness = 4;
        ushort _redGain = 256;
        ushort _greenGain = 256;
        ushort _blueGain = 256;
        byte _redLowAshEnhancedControl = 0;
        byte _greenLowAshEnhancedControl = 0;
        byte _blueLowAshEnhancedControl = 0;
        bool _timingControl = false;
        byte _setTD0 = 1;
        byte _checkVoltageSetting = 1;
        byte _improveTheLowAsh = 0;
        /// <summary>
        /// Backs the property PWMModelSelecte; the field and property names differ.
        /// </summary>
        bool _selectePWMModel = false;
        bool _redInhibitoryControlEMI = false;
        bool _greenInhibitoryControlEMI = false;
        bool _blueInhibitoryControlEMI = false;
        bool _chargingMode = false;
        /// <summary>
        /// A bool here, while the TLC59581 class stores a byte under the same property name, so
        /// values cannot be carried between the two classes by name alone.
        /// </summary>
        bool _edgeSetGCLK = false;
        bool _powerSavingModeSettings = false;


        #endregion 类成员

        #region 公有属性

        /// <summary>
        /// 亮度矫正
        /// </summary>
        public byte GlobalBrightness
        {
            get { return _globalBrightness; }
            set
            {
                _globalBrightness = value;
                NotifyPropertyChanged("GlobalBrightness");
            }
        }

        /// <summary>
        /// 红色的颜色矫正
        /// </summary>
        public ushort RedGain
        {
            get { return _redGain; }
            set
            {
                _redGain = value;
                NotifyPropertyChanged("RedGain");
            }
        }

        /// <summary>
        /// 绿色的颜色矫正
        /// </summary>
        public ushort GreenGain
        {
            get { return _greenGain; }
            set
            {
                _greenGain = value;
                NotifyPropertyChanged("GreenGain");
            }
        }

        /// <summary>
        /// 蓝色的颜色矫正
        /// </summary>
        public ushort BlueGain
        {
            get { return _blueGain; }
            set
            {
                _blueGain = value;
                NotifyPropertyChanged("BlueGain");
            }
        }

        /// <summary>
        /// 开启低亮度灰阶的补偿
        /// </summary>
        public byte RedLowAshEnhancedControl
        {
            get { return _redLowAshEnhancedControl; }
            set
            {
                // The three colour controls share one summary but are separate bytes, each stored
                // without masking, so any value 0 to 255 is kept.
                _redLowAshEnhancedControl = value;
                NotifyPropertyChanged("RedLowAshEnhancedControl");
            }
        }
        /// <summary>
        ///   开启低亮度灰阶的补偿
        /// </summary>
        public byte GreenLowAshEnhancedControl
        {
            get { return _greenLowAshEnhancedControl; }
            set
            {
                _greenLowAshEnhancedControl = value;
                NotifyPropertyChanged("GreenLowAshEnhancedControl");
            }
        }
        /// <summary>
        /// 开启低亮度灰阶的补偿
        /// </summary>
        public byte BlueLowAshEnhancedControl
        {
            get { return _blueLowAshEnhancedControl; }
            set
            {
                _blueLowAshEnhancedControl = value;
                NotifyPropertyChanged("BlueLowAshEnhancedControl");
            }
        }
        /// <summary>
        /// 时序相关的设置
        /// </summary>
        public bool TimingControl
        {
            get { return _timingControl; }
            set
            {
                _timingControl = value;
                NotifyPropertyChanged("TimingControl");
            }
        }
        /// <summary>
        /// 时序相关的设置
        /// </summary>
        public byte SetTD0
        {
            get { return _setTD0; }
            set
            {
                _setTD0 = value;
                // Stored unchecked; the summary is shared with TimingControl, but the two are
                // independent fields and setting one does not touch the other.
                NotifyPropertyChanged("SetTD0");
            }
        }
        /// <summary>
        /// 检查电压设置
        /// </summary>
        public byte CheckVoltageSetting
        {
            get { return _checkVoltageSetting; }
            set
            {
                _checkVoltageSetting = value;
                NotifyPropertyChanged("CheckVoltageSetting");
            }
        }
        /// <summary>
        /// 改善低灰
        /// </summary>
        public byte ImproveTheLowAsh
        {
            get { return _improveTheLowAsh; }
            set
            {
                _improveTheLowAsh = value;
                NotifyPropertyChanged("ImproveTheLowAsh");
            }
        }
        /// <summary>
        /// PWM的选择
        /// </summary>
        public bool PWMModelSelecte
        {
            get { return _selectePWMModel; }
            set
            {
                _selectePWMModel = value;
                NotifyPropertyChanged("PWMModelSelecte");
            }
        }
        /// <summary>
        /// 红色的电磁抑制
        /// </summary>
        public bool RedInhibitoryControlEMI
        {
            get { return _redInhibitoryControlEMI; }
            set
            {
                _redInhibitoryControlEMI = value;
                NotifyPropertyChanged("RedInhibitoryControlEMI");
            }
        }
        /// <summary>
        /// 绿色的电磁抑制
        /// </summary>
        public bool GreenInhibitoryControlEMI
        {
            get { return _greenInhibitoryControlEMI; }
            set
            {
                _greenInhibitoryControlEMI = value;
                NotifyPropertyChanged("GreenInhibitoryControlEMI");
            }
        }
        /// <summary>
        /// 蓝色的电磁抑制
        /// </summary>
        public bool BlueInhibitoryControlEMI
        {
            get { return _blueInhibitoryControlEMI; }
            set
            {
                _blueInhibitoryControlEMI = value;
                NotifyPropertyChanged("BlueInhibitoryControlEMI");
            }
        }
        /// <summary>
        /// 充电模式的选择
        /// </summary>
        public bool ChargingMode
        {
            get { return _chargingMode; }
            set
            {
                _chargingMode = value;
                NotifyPropertyChanged("ChargingMode");
            }
        }
        /// <summary>
        /// 额外设置GCLK
        /// </summary>
        public bool EdgeSetGCLK
        {
            get { return _edgeSetGCLK; }
            set
            {
                _edgeSetGCLK = value;
                NotifyPropertyChanged("EdgeSetGCLK");
            }
        }
        /// <summary>
        /// 省电模式的设置
        /// </summary>
        public bool PowerSavingModeSettings
        {
            get { return _powerSavingModeSettings; }
            set
            {
                _powerSavingModeSettings = value;
                NotifyPropertyChanged("PowerSavingModeSettings");
            }
        }


        #endregion 公有属性


        #region 公有方法
        /// <summary>
        /// Returns true once the target holds this instance's eighteen settings, and false, with
        /// the target untouched, when the target is null or not of this class.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Rejects the TLC59581 class too, even though the two share most property names,
            // because both derive from ChipBaseExtendPropey and neither from the other.
            if (!(obj is ChipTLC5958ExtendProperty))
            {
                return false;
            }

            ChipTLC5958ExtendProperty ce = (ChipTLC5958ExtendProperty)obj;
            // Each line goes through the target's setter, so the target raises eighteen
            // notifications, one per setting, in this order; the setters are independent, so the
            // order affects only the notification sequence.
            ce.EdgeSetGCLK = this.EdgeSetGCLK;
            ce.ImproveTheLowAsh = this.ImproveTheLowAsh;
            ce.RedInhibitoryControlEMI = this.RedInhibitoryControlEMI;
            ce.GreenInhibitoryControlEMI = this.GreenInhibitoryControlEMI;
            ce.BlueInhibitoryControlEMI = this.BlueInhibitoryControlEMI;
            ce.RedLowAshEnhancedControl = this.RedLowAshEnhancedControl;
            ce.GreenLowAshEnhancedControl = this.GreenLowAshEnhancedControl;
            ce.BlueLowAshEnhancedControl = this.BlueLowAshEnhancedControl;
            ce.PowerSavingModeSettings = this.PowerSavingModeSettings;
            ce.PWMModelSelecte = this.PWMModelSelecte;
            ce.SetTD0 = this.SetTD0;
            ce.TimingControl = this.TimingControl;
            ce.ChargingMode = this.ChargingMode;
            ce.CheckVoltageSetting = this.CheckVoltageSetting;
            ce.RedGain = this.RedGain;
            ce.BlueGain = this.BlueGain;
            ce.GreenGain = this.GreenGain;
            ce.GlobalBrightness = this.GlobalBrightness;
            return true;
        }

        public override object Clone()
        {
            // The new target is non-null and of this exact class, so with this class's CopyTo the
            // filled instance is returned; calling Clone on a subclass still yields a plain
            // ChipTLC5958ExtendProperty.
            ChipTLC5958ExtendProperty ce = new ChipTLC5958ExtendProperty();
            if (this.CopyTo(ce))
            {
                return ce;
            }

            return null;
        }
        #endregion 公有方法
    }
}
