/*
 * Keeps the TLC59581 settings as fields, several with non-zero defaults. Each field is exposed
 * through a property whose setter stores the value and then calls the inherited
 * NotifyPropertyChanged with the property name. The settings cover brightness, per-colour gains,
 * EMI, precharge, timing, gamma, negative-voltage, interference, low-grayscale and power-saving
 * controls. Setters do no range check and no equality test, so any byte or ushort is kept and each
 * assignment notifies. CopyTo accepts only instances of this class and writes settings onto them
 * one by one through their setters. Clone starts from a default instance and fills it with CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipTLC59581ExtendProperty : ChipBaseExtendPropey
    {
        #region 类成员

        /// <summary>
        /// Brightness starts at 4 and the three gains at 256, so a new instance already carries
        /// these non-zero values before any caller sets them; the gains are ushort and can hold up
        /// to 65535.
        /// </summary>
        byte _globalBrightness = 4;   //亮度调节
        ushort _redGain = 256;
        ushort _greenGain = 256;
        ushort _blueGain = 256;

        bool _redInhibitoryControlEMI = false;    //红色电磁抑制
        bool _greenInhibitoryControlEMI = false;  //绿色电磁抑制
        bool _blueInhibitoryControlEMI = false;   //蓝色电磁抑制
        byte _prechargeModeControl = 0;           //预充电模式
        byte _caterpillarElimination = 0;         //毛毛虫消除
        /// <summary>
        /// Starts at 1, the same default the TLC5958 class gives its SetTD0.
        /// </summary>
        byte _setTD0 = 1;
        /// <summary>
        /// A byte here, whereas the TLC5958 class declares a property of the same name as bool, so
        /// code handling both chips cannot treat the two as one type.
        /// </summary>
        byte _edgeSetGCLK = 0;                     //额外设置GCLK
        /// <summary>
        /// Backs the property PWMModelSelecte; the field and property names differ, so a search for
        /// one will not find the other.
        /// </summary>
        bool _selectePWMModel = false;
        /// <summary>
        /// Gamma starts at the byte maximum 255 and the three negative-voltage controls below start
        /// at 3; the other byte settings start at 0, except brightness at 4 and SetTD0 at 1.
        /// </summary>
        byte _gamaValue = 255;
        byte _redNegVoltageCtrl = 3;
        byte _greenNegVoltageCtrl = 3;
        byte _blueNegVoltageCtrl = 3;
        byte _redInterference = 0;
        byte _greenInterference = 0;
        byte _blueInterference = 0;
        byte _hardwarePar = 0;
        bool _powerSavingModeSettings = false;
        byte _redLowGrayscaleUniformity = 0;     //红色的低灰阶的均匀
        byte _greenLowGrayscaleUniformity = 0;     //绿色的低灰阶的均匀
        byte _blueLowGrayscaleUniformity = 0;      //蓝色的低灰阶的均匀
        /// <summary>
        /// Unlike the three byte interference settings above it, this one is a single on/off flag.
        /// </summary>
        bool _highLightInterference = false; //高亮的灰度范围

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
        /// 预充电模式的控制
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
        /// 毛毛虫消除的控制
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
        /// 设置TD0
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
        /// 额外设置GCLK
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
        /// PWM的选择
        /// </summary>
        public bool PWMModelSelecte
        {
            get { return _selectePWMModel; }
            set
            {
                _selectePWMModel = value;
                // The notified name is the property name PWMModelSelecte, not the field name,
                // matching how every other setter passes its property's name.
                NotifyPropertyChanged("PWMModelSelecte");
            }
        }
        /// <summary>
        /// gama曲线的设置
        /// </summary>
        public byte GamaValue
        {
            get { return _gamaValue; }
            set
            {
                // No clamp is applied, so gamma can be set anywhere from 0 to 255 and is stored
                // unchanged.
                _gamaValue = value;
                NotifyPropertyChanged("GamaValue");
            }
        }
        /// <summary>
        /// 红色的投抑制电压控制
        /// </summary>
        public byte RedNegVoltageCtrl
        {
            get { return _redNegVoltageCtrl; }
            set
            {
                _redNegVoltageCtrl = value;
                NotifyPropertyChanged("RedNegVoltageCtrl");
            }
        }
        /// <summary>
        /// 绿色的投抑制电压控制
        /// </summary>
        public byte GreenNegVoltageCtrl
        {
            get { return _greenNegVoltageCtrl; }
            set
            {
                _greenNegVoltageCtrl = value;
                NotifyPropertyChanged("GreenNegVoltageCtrl");
            }
        }
        /// <summary>
        /// 蓝色的投抑制电压控制
        /// </summary>
        public byte BlueNegVoltageCtrl
        {
            get { return _blueNegVoltageCtrl; }
            set
            {
                _blueNegVoltageCtrl = value;
                NotifyPropertyChanged("BlueNegVoltageCtrl");
            }
        }
        /// <summary>
        /// 红色的组间干涉设置
        /// </summary>
        public byte RedInterference
        {
            get { return _redInterference; }
            set
            {
                _redInterference = value;
                NotifyPropertyChanged("RedInterference");
            }
        }
        /// <summary>
        /// 绿色的组间干涉设置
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
        /// 蓝色的组间干涉设置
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
        /// 增加硬件节能配置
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
        /// <summary>
        /// 红色的低灰阶的均匀
        /// </summary>
        public byte RedLowGrayscaleUniformity
        {
            get { return _redLowGrayscaleUniformity; }
            set
            {
                _redLowGrayscaleUniformity = value;
                NotifyPropertyChanged("RedLowGrayscaleUniformity");
            }
        }
        /// <summary>
        /// 绿色的低灰阶的均匀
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
        /// 蓝色的低灰阶的均匀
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
        /// <summary>
        /// 高亮的灰度范围
        /// </summary>
        public bool HighLightInterference
        {
            get { return _highLightInterference; }
            set
            {
                _highLightInterference = value;
                NotifyPropertyChanged("HighLightInterference");
            }
        }
        #endregion 公有属性

        #region 公有方法
        /// <summary>
        /// Returns true once the target holds this instance's values for the settings written
        /// below, and false, with the target untouched, when the target is null or not of this
        /// class.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Only instances of this class or a subclass pass; a TLC5958 settings object is
            // rejected despite sharing many property names, and CopyTo returns false.
            if (!(obj is ChipTLC59581ExtendProperty))
            {
                return false;
            }

            ChipTLC59581ExtendProperty ce = (ChipTLC59581ExtendProperty)obj;
            // Assignments go through the target's public setters, so the target raises a change
            // notification for each setting written, in this order, even where the value already
            // matches.
            ce.PrechargeModeControl = this.PrechargeModeControl;
            ce.CaterpillarElimination = this.CaterpillarElimination;
            ce.RedInhibitoryControlEMI = this.RedInhibitoryControlEMI;
            ce.GreenInhibitoryControlEMI = this.GreenInhibitoryControlEMI;
            ce.BlueInhibitoryControlEMI = this.BlueInhibitoryControlEMI;
            ce.PWMModelSelecte = this.PWMModelSelecte;
            ce.SetTD0 = this.SetTD0;
            ce.RedInterference = this.RedInterference;
            ce.GreenInterference = this.GreenInterference;
            ce.BlueInterference = this.BlueInterference;
            ce.HardwarePar = this.HardwarePar;
            ce.RedGain = this.RedGain;
            ce.BlueGain = this.BlueGain;
            ce.GreenGain = this.GreenGain;
            // The setters are independent of one another, so the write order changes only the
            // sequence of notifications, not the values the target ends up with.
            ce.GlobalBrightness = this.GlobalBrightness;
            ce.RedLowGrayscaleUniformity = this.RedLowGrayscaleUniformity;
            ce.GreenLowGrayscaleUniformity = this.GreenLowGrayscaleUniformity;
            ce.BlueLowGrayscaleUniformity = this.BlueLowGrayscaleUniformity;
            ce.PowerSavingModeSettings = this.PowerSavingModeSettings;
            ce.EdgeSetGCLK=this.EdgeSetGCLK;
            ce.RedNegVoltageCtrl = this.RedNegVoltageCtrl;
            ce.BlueNegVoltageCtrl = this.BlueNegVoltageCtrl;
            ce.GreenNegVoltageCtrl = this.GreenNegVoltageCtrl;
            ce.HighLightInterference = this.HighLightInterference;
            return true;
        }

        public override object Clone()
        {
            // The new target is non-null and of this exact class, so with this class's CopyTo the
            // filled instance is returned; calling Clone on a subclass still yields a plain
            // ChipTLC59581ExtendProperty.
            ChipTLC59581ExtendProperty ce = new ChipTLC59581ExtendProperty();
            if (this.CopyTo(ce))
            {
                return ce;
            }

            return null;
        }
        #endregion 公有方法
    }
}
