/*
 * Holds the TLC59581 vendor settings: global brightness; per-colour gain, EMI, negative-voltage,
 * interference and low-grayscale values; and options for TD0, pre-charge, caterpillar handling,
 * GCLK edge, PWM mode, gamma and power saving. Every property wraps one private field. Its setter
 * stores the value and then calls the inherited NotifyPropertyChanged with the property's name,
 * with no range or change check. The regions only group the fields. CopyTo writes values into
 * another TLC59581 object through its setters, and Clone builds a new object from the field
 * defaults and passes it to CopyTo.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TLC59581厂商扩展参数实体对象.
    /// </summary>
    public class ChipTLC59581ExtendProperty : ChipBaseExtendPropey
    {
        #region 设置
        /// <summary>
        /// Starting values differ by field: brightness 4, gamma 255, TD0 1, each negative-voltage
        /// control 3, each gain 256, and the rest 0 or false. A new object, and the one Clone
        /// starts from, begins with exactly these.
        /// </summary>
        private byte _globalBrightness = 4; //全局亮度
        /// <summary>
        /// The gains are ushort, which holds the default of 256 where a byte could not. Any value
        /// from 0 to 65535 is stored unchecked.
        /// </summary>
        private ushort _redGain = 256; //GAIN寄存器
        private ushort _greenGain = 256; //GAIN寄存器
        private ushort _blueGain = 256; //GAIN寄存器
        private byte _setTD0 = 1; //TD0延长时间

        /// <summary>
        /// One flag per colour. The three are stored, notified and copied separately, so setting
        /// one leaves the other two unchanged.
        /// </summary>
        private bool _redInhibitoryControlEMI = false;//E1A0A2绿点参数
        private bool _greenInhibitoryControlEMI = false;
        private bool _blueInhibitoryControlEMI = false;

        /// <summary>
        /// Both are whole bytes starting at 0 rather than flags, so more than two settings can be
        /// stored.
        /// </summary>
        private byte _prechargeModeControl=0; //预充电模式控制
        private byte _caterpillarElimination = 0; //毛毛虫处理



        private byte _gamaValue = 255; //GAMA值
        #endregion

        #region 通用设置
        /// <summary>
        /// This is a byte here, while the TLC5958 class has a bool property of the same name, so
        /// the two cannot be assigned to each other directly.
        /// </summary>
        private byte _edgeSetGCLK = 0x00;
        private bool _selectePWMModel = false;//PWM模式选择


        /// <summary>
        /// Three independent fields sharing a default of 3. CopyTo assigns them red, blue, green,
        /// so listeners see them change in that order.
        /// </summary>
        private byte _redNegVoltageCtrl = 3; //驱动" /> 电压
        private byte _greenNegVoltageCtrl = 3; //驱动" /> 电压
        private byte _blueNegVoltageCtrl = 3; //驱动" /> 电压


        /// <summary>
        /// Per-colour values are three separate fields rather than an array. Adding a
        /// colour-dependent setting means adding a field, a property, a notification name and a
        /// CopyTo line for each colour.
        /// </summary>
        private byte _redInterference = 0; //驱动" /> 电压
        private byte _greenInterference = 0; //驱动" /> 电压
        private byte _blueInterference = 0; //驱动" /> 电压
        private byte _hardwarePar= 0;
        #endregion

        #region 低灰度显示
        /// <summary>
        /// A new object starts with power saving off.
        /// </summary>
        private bool _powerSavingModeSettings = false; //低功耗模式设置 默认关闭
        private byte _redLowGrayscaleUniformity = 0;    //低灰一致性
        private byte _greenLowGrayscaleUniformity = 0; //低灰一致性
        private byte _blueLowGrayscaleUniformity = 0; //低灰一致性
        private bool _highLightInterference = false;
        #endregion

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
            set
            {
                // The full ushort range is stored exactly as given.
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
            set
            {
                _blueGain = value;
                NotifyPropertyChanged("BlueGain");
            }
        }
        /// <summary>
        /// 在上升和下降边缘的施加电压的噪音（Red）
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
        /// 在上升和下降边缘的施加电压的噪音（Green）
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
        /// 在上升和下降边缘的施加电压的噪音（Blue）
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
        /// 预充电模式控制
        /// </summary>
        public byte PrechargeModeControl
        {
            get { return _prechargeModeControl; }
            set
            {
                _prechargeModeControl = value;
                NotifyPropertyChanged("PrechargeModeControl");
            }
        }
        /// <summary>
        /// 毛毛虫（线条现象）消除有效时间比设置
        /// </summary>
        public byte CaterpillarElimination
        {
            get { return _caterpillarElimination; }
            set
            {
                _caterpillarElimination = value;
                NotifyPropertyChanged("CaterpillarElimination");
            }
        }
        /// <summary>
        /// TD0延长时间
        /// </summary>
        public byte SetTD0
        {
            // Starts at 1, not 0, so a new object already carries a nonzero TD0 value.
            get { return _setTD0; }
            set
            {
                _setTD0 = value;
                NotifyPropertyChanged("SetTD0");
            }
        }

        /// <summary>
        /// GCLK边缘设置
        /// </summary>
        public byte EdgeSetGCLK
        {
            get { return _edgeSetGCLK; }
            set
            {
                _edgeSetGCLK = value;
                NotifyPropertyChanged("EdgeSetGCLK");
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
                _selectePWMModel = value;
                // The string passed is the property name PWMModelSelecte, not the field name
                // _selectePWMModel.
                NotifyPropertyChanged("PWMModelSelecte");
            }
        }

        /// <summary>
        /// 伽玛值
        /// </summary>
        public byte GamaValue { get { return _gamaValue; }
            // Written on one line, but it works like the other setters: store, then notify.
            set { _gamaValue = value; NotifyPropertyChanged("GamaValue"); } }

        /// <summary>
        /// 驱动" /> 电压
        /// </summary>
        public byte RedNegVoltageCtrl
        {
            get {
                return _redNegVoltageCtrl;
            }
            set
            {
                _redNegVoltageCtrl = value;
                NotifyPropertyChanged("RedNegVoltageCtrl");
            }
        }
        /// <summary>
        /// 驱动" /> 电压
        /// </summary>
        public byte GreenNegVoltageCtrl
        {
            get
            {
                return _greenNegVoltageCtrl;
            }
            set
            {
                _greenNegVoltageCtrl = value;
                NotifyPropertyChanged("GreenNegVoltageCtrl");
            }
        }
        /// <summary>
        /// 驱动" /> 电压
        /// </summary>
        public byte BlueNegVoltageCtrl
        {
            get
            {
                return _blueNegVoltageCtrl;
            }
            set
            {
                _blueNegVoltageCtrl = value;
                NotifyPropertyChanged("BlueNegVoltageCtrl");
            }
        }
        /// <summary>
        /// 驱动" /> 电压
        /// </summary>
        public byte RedInterference
        {
            get { return _redInterference; }
            set {
                _redInterference = value;
                NotifyPropertyChanged("RedInterference");
            }
        }/// <summary>
         /// 驱动" /> 电压
         /// </summary>
        public byte GreenInterference
        {
            get { return _greenInterference; }
            set
            {
                _greenInterference = value;
                NotifyPropertyChanged("GreenInterference");
            }
        }
        /// <summary>
        /// 驱动" /> 电压
        /// </summary>
        public byte BlueInterference
        {
            get { return _blueInterference; }
            set
            {
                _blueInterference = value;
                NotifyPropertyChanged("BlueInterference");
            }
        }
        /// <summary>
        /// It carries no doc comment. Like the rest, it accepts any byte and notifies under its own
        /// name.
        /// </summary>
        public byte HardwarePar
        {
            get { return _hardwarePar; }
            set
            {
                _hardwarePar = value;
                NotifyPropertyChanged("HardwarePar");
            }
        }
        /// <summary>
        /// 低功耗模式设置
        /// </summary>
        public bool PowerSavingModeSettings
        {
            get
            {
                return _powerSavingModeSettings;
            }
            set
            {
                _powerSavingModeSettings = value;
                NotifyPropertyChanged("PowerSavingModeSettings");
            }
        }
        /// <summary>
        /// 低灰度一致性
        /// </summary>
        public byte RedLowGrayscaleUniformity
        {
            // Three independent low-grayscale bytes, all 0 by default. Nothing in this class ties
            // them to the brightness or gain values.
            get { return _redLowGrayscaleUniformity; }
            set
            {
                _redLowGrayscaleUniformity = value;
                NotifyPropertyChanged("RedLowGrayscaleUniformity");
            }
        }
        /// <summary>
        /// 低灰度一致性
        /// </summary>
        public byte GreenLowGrayscaleUniformity
        {
            get { return _greenLowGrayscaleUniformity; }
            set
            {
                _greenLowGrayscaleUniformity = value;
                NotifyPropertyChanged("GreenLowGrayscaleUniformity");
            }
        }
        /// <summary>
        /// 低灰度一致性
        /// </summary>
        public byte BlueLowGrayscaleUniformity
        {
            get { return _blueLowGrayscaleUniformity; }
            set
            {
                _blueLowGrayscaleUniformity = value;
                NotifyPropertyChanged("BlueLowGrayscaleUniformity");
            }
        }
        public bool HighLightInterference
        {
            get { return _highLightInterference; }
            set
            {
                _highLightInterference = value;
                NotifyPropertyChanged("HighLightInterference");
            }
        }
        /// <summary>
        /// 厂商扩展属性_复制到方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Null returns false before any field is touched, so this failure leaves the target
            // unchanged.
            if (obj == null)
            {
                return false;
            }

            // The is test also lets subclasses through. Other chip classes, such as the TLC5958
            // one with its bool EdgeSetGCLK, get false.
            if (!(obj is ChipTLC59581ExtendProperty))
            {
                return false;
            }

            ChipTLC59581ExtendProperty p = (ChipTLC59581ExtendProperty)obj;
            // Each assignment goes through the target's setter and raises one notification, in the
            // order listed here rather than the declaration order. base.CopyTo is not called, so
            // only the assignments written below are copied.
            p.PrechargeModeControl = PrechargeModeControl;
            p.CaterpillarElimination = CaterpillarElimination;
            p.RedInhibitoryControlEMI = RedInhibitoryControlEMI;
            p.GreenInhibitoryControlEMI = GreenInhibitoryControlEMI;
            p.BlueInhibitoryControlEMI = BlueInhibitoryControlEMI;
            p.PWMModelSelecte = PWMModelSelecte;
            p.SetTD0 = SetTD0;
            p.RedInterference = RedInterference;
            p.GreenInterference = GreenInterference;
            p.BlueInterference = BlueInterference;
            p.HardwarePar = HardwarePar;
            p.RedGain = RedGain;
            p.BlueGain = BlueGain;
            p.GreenGain = GreenGain;
            p.GlobalBrightness = GlobalBrightness;
            p.RedLowGrayscaleUniformity = RedLowGrayscaleUniformity;
            p.GreenLowGrayscaleUniformity = GreenLowGrayscaleUniformity;
            p.BlueLowGrayscaleUniformity = BlueLowGrayscaleUniformity;
            p.PowerSavingModeSettings = PowerSavingModeSettings;
            p.EdgeSetGCLK = EdgeSetGCLK;
            p.RedNegVoltageCtrl = RedNegVoltageCtrl;
            p.BlueNegVoltageCtrl = BlueNegVoltageCtrl;
            p.GreenNegVoltageCtrl = GreenNegVoltageCtrl;
            p.HighLightInterference = HighLightInterference;
            return true;
        }
        /// <summary>
        /// 厂商扩展属性_克隆方法
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The fresh object starts from the field defaults. Values that CopyTo assigns are then
            // replaced by this object's values, and any property it does not assign keeps its
            // default.
            ChipTLC59581ExtendProperty p = new ChipTLC59581ExtendProperty();
            if (CopyTo(p))
            {
                return p;
            }
            // With this CopyTo, which accepts any non-null object of this type, this null return
            // is not reached. Callers receive object and must cast it.
            return null;
        }
    }
}
