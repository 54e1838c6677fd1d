/*
 * Holds the TLC5958 vendor settings: global brightness; three per-colour gains; per-colour
 * low-grayscale and EMI controls; and single values for timing, TD0, check voltage, low-grey
 * improvement, PWM mode, pre-charge, GCLK edge and power saving. Each setter stores its field and
 * then calls the inherited NotifyPropertyChanged with the property's name, whatever the old value
 * was. CopyTo copies all eighteen values into another TLC5958 object through its setters, and
 * Clone fills a new object that way.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TLC5958厂商扩展参数实体对象.
    /// </summary>
    public class ChipTLC5958ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Defaults are brightness 4, each gain 256, TD0 1 and check voltage 1. Every other field
        /// starts at 0 or false.
        /// </summary>
        private byte _globalBrightness=4; //全局亮度
        /// <summary>
        /// Gains are ushort, so the default of 256, one more than a byte can hold, fits. Any value
        /// from 0 to 65535 is stored unchecked.
        /// </summary>
        private ushort _redGain = 256; //GAIN寄存器
        private ushort _greenGain = 256; //GAIN寄存器
        private ushort _blueGain = 256; //GAIN寄存器
        /// <summary>
        /// Three independent per-colour bytes. The class keeps no link between them, so a caller
        /// wanting equal values must set all three.
        /// </summary>
        private byte _redLowAshEnhancedControl = 0;//降低显示模式灰度速度比
        private byte _greenLowAshEnhancedControl = 0; //控制配置寄存器
        private byte _blueLowAshEnhancedControl = 0;
        private bool _timingControl = false; //关闭自动灰阶帧计数功能 
        /// <summary>
        /// TD0 starts at 1, the same as in the TLC59581 class.
        /// </summary>
        private byte _setTD0 = 1; //TD0延长时间比
        private byte _checkVoltageSetting = 1; //设置符合检测电压
        private byte _improveTheLowAsh = 0;   //自动降低显示COM端切换速度
        private bool _selectePWMModel = false;//PWM模式选择
        private bool _redInhibitoryControlEMI = false;//关闭在上升和下降的边缘的施加电压降噪波
        private bool _greenInhibitoryControlEMI = false;
        private bool _blueInhibitoryControlEMI = false;
        /// <summary>
        /// This is a bool here, while the TLC59581 class keeps its pre-charge setting as a byte
        /// named PrechargeModeControl.
        /// </summary>
        private bool _chargingMode = false;//开启预充电驱动模式
        /// <summary>
        /// This is a bool here, while the TLC59581 class has a byte of the same name, so the two
        /// cannot be assigned to each other directly.
        /// </summary>
        private bool _edgeSetGCLK = false;//GCLK边缘设置
        /// <summary>
        /// Power saving starts off in a new object. Clone copies whatever value the source holds.
        /// </summary>
        private bool _powerSavingModeSettings = false; //低功耗模式设置 默认关闭

        /// <summary>
        /// 全局亮度寄存器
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
        /// GAIN寄存器红色
        /// </summary>
        public UInt16 RedGain
        {
            get { return _redGain; }
            // As in every setter here, the notification fires even when the new value equals the
            // old one.
            set {
                _redGain = value;
                NotifyPropertyChanged("RedGain");
            }
        }
        /// <summary>
        /// GAIN寄存器绿色
        /// </summary>
        public UInt16 GreenGain
        {
            get { return _greenGain; }
            set
            {
                _greenGain = value;
                NotifyPropertyChanged("GreenGain");
            }
        }
        /// <summary>
        /// GAIN寄存器蓝色
        /// </summary>
        public UInt16 BlueGain
        {
            get { return _blueGain; }
            set {
                _blueGain = value;
                NotifyPropertyChanged("BlueGain");
            }
        }
        /// <summary>
        /// 写命令模式降低显示模式灰度速度比（Red）
        /// </summary>
        public byte RedLowAshEnhancedControl
        {
            get { return _redLowAshEnhancedControl; }
            set
            {
                _redLowAshEnhancedControl = value;
                NotifyPropertyChanged("RedLowAshEnhancedControl");
            }
        }
        /// <summary>
        /// 写命令模式降低显示模式灰度速度比（Green）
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
        /// 写命令模式降低显示模式灰度速度比（Blue）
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
        /// 自动灰阶帧计数开启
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
        /// TD0延长时间
        /// </summary>
        public byte SetTD0
        {
            get { return _setTD0; }
            set
            {
                _setTD0 = value;
                NotifyPropertyChanged("SetTD0");
            }
        }
        /// <summary>
        /// 设置符合检测电压
        /// </summary>
        public byte CheckVoltageSetting {
            // Starts at 1. Any byte is stored, with no check against a set of allowed values.
            get{ return _checkVoltageSetting; }
            set {
                _checkVoltageSetting = value;
                NotifyPropertyChanged("CheckVoltageSetting");
            }
        }
        /// <summary>
        /// 改善低灰度的uniformity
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
        /// PWM模式选择
        /// </summary>
        public bool PWMModelSelecte
        {
            get { return _selectePWMModel; }
            set
            {
                // The notification uses the property name PWMModelSelecte, not the field name
                // _selectePWMModel.
                _selectePWMModel = value;
                NotifyPropertyChanged("PWMModelSelecte");
            }
        }

        /// <summary>
        /// 关闭在上升和下降的边缘的施加电压（Red）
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
        /// 关闭在上升和下降的边缘的施加电压（Green）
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
        /// 关闭在上升和下降的边缘的施加电压（Blue）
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
        /// 开启预充电驱动模式
        /// </summary>
        public  bool ChargingMode
        { get { return _chargingMode; }
            // Same store-then-notify pattern, just laid out on fewer lines.
            set {
                _chargingMode = value;
                NotifyPropertyChanged("ChargingMode");
            }
        }
        /// <summary>
        /// GCLK边缘设置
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
        /// 低功耗模式设置
        /// </summary>
        public bool PowerSavingModeSettings
        {
            get {
                return _powerSavingModeSettings;
            }
            set
            {
                _powerSavingModeSettings = value;
                NotifyPropertyChanged("PowerSavingModeSettings");
            }
        }

        /// <summary>
        /// 厂商扩展属性_复制到方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target returns false before anything is written.
            if (obj == null)
            {
                return false;
            }

            // The is test accepts only this class or a subclass. Objects of other chip classes
            // fail here even though they share property names such as GlobalBrightness and the
            // gains.
            if (!(obj is ChipTLC5958ExtendProperty))
            {
                return false;
            }

            ChipTLC5958ExtendProperty p = (ChipTLC5958ExtendProperty)obj;
            // All eighteen properties are copied through the target's setters, so the target
            // raises eighteen notifications in this order. base.CopyTo is not called, so only
            // members declared here are copied.
            p.EdgeSetGCLK = EdgeSetGCLK;
            p.ImproveTheLowAsh = ImproveTheLowAsh;
            p.RedInhibitoryControlEMI = RedInhibitoryControlEMI;
            p.GreenInhibitoryControlEMI = GreenInhibitoryControlEMI;
            p.BlueInhibitoryControlEMI = BlueInhibitoryControlEMI;
            p.RedLowAshEnhancedControl = RedLowAshEnhancedControl;
            p.GreenLowAshEnhancedControl = GreenLowAshEnhancedControl;
            p.BlueLowAshEnhancedControl = BlueLowAshEnhancedControl;
            p.PowerSavingModeSettings = PowerSavingModeSettings;
            p.PWMModelSelecte = PWMModelSelecte;
            p.SetTD0 = SetTD0;
            p.TimingControl = TimingControl;
            p.ChargingMode = ChargingMode;
            p.CheckVoltageSetting = CheckVoltageSetting;
            p.RedGain = RedGain;
            p.BlueGain = BlueGain;
            p.GreenGain = GreenGain;
            p.GlobalBrightness = GlobalBrightness;
            return true;
        }
        /// <summary>
        /// 厂商扩展属性_克隆方法
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new object starts from the field defaults and is then overwritten by CopyTo. All
            // values are bool, byte or ushort, so source and clone share no state.
            ChipTLC5958ExtendProperty p = new ChipTLC5958ExtendProperty();
            if (CopyTo(p))
            {
                return p;
            }
            // Not reached with this CopyTo, since p is non-null and of this type. The caller gets
            // object back and casts it.
            return null;
        }
    }
}
