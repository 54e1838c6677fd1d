/*
 * Holds the SCL8060-specific settings as plain fields. Each field is exposed through a property
 * whose setter stores the value and then calls the inherited NotifyPropertyChanged with the
 * property's name. No setter checks ranges or compares against the old value, so every assignment
 * notifies, even one that repeats the current value. CopyTo moves the sixteen settings onto
 * another instance of this class through those setters. Clone builds a default instance and fills
 * it by calling CopyTo, so a new setting needs a field, a property and a line in CopyTo to survive
 * cloning.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SCL8060芯片拓展属性
    /// </summary>
    public class ChipSCL8060ExtendProperty : ChipBaseExtendPropey
    {
        #region 类成员
        /// <summary>
        /// Fields start at their type defaults unless an initializer says otherwise; these are the
        /// values a new instance carries, including the one Clone creates before CopyTo overwrites
        /// it.
        /// </summary>
        bool _redDtVoltage = false;
        bool _greenDtVoltage = false;
        bool _blueDtVoltage = false;
        byte _anodeSideFastCharge = 0;
        byte _deadTimeGCLKVsync = 0;
        /// <summary>
        /// Starts at 3 rather than 0, so a freshly built instance already holds a non-zero value
        /// here; the byte is stored without masking, so any value 0 to 255 is accepted.
        /// </summary>
        byte _enLEDOpenShortDet = 3;
        bool _sLowFrame = false;
        bool _outPutCurRange = false;
        bool _f50_25Hz = false;
        bool _dtbig = false;
        byte _gclkSkewValue = 0;
        bool _enLEDShortProtect = false;
        bool _gclkE1A0A2Source = false;
        /// <summary>
        /// The only flag that starts as true; every other bool field in this class starts false.
        /// </summary>
        bool _longWaitB = true;
        bool _enOverTemprDect = false;
        bool _grayScaleMode = false;
        #endregion 类成员

        #region 公有属性

        /// <summary>
        /// 红色的DT电压调整
        /// </summary>
        public bool RedDtVoltage
        {
            get { return _redDtVoltage; }
            set
            {
                // The setter stores first and notifies second, so whatever NotifyPropertyChanged
                // does runs after the field already holds the new value; every property here uses
                // the same order.
                _redDtVoltage = value;
                NotifyPropertyChanged("RedDtVoltage");
            }
        }



        /// <summary>
        /// 绿色的DT电压调整,true is 4V, false is 3.5V
        /// </summary>
        public bool GreenDtVoltage
        {
            get { return _greenDtVoltage; }
            set
            {
                _greenDtVoltage = value;
                // The name is a string literal, not derived from the property, so it must be
                // edited by hand if the property is renamed.
                NotifyPropertyChanged("GreenDtVoltage");
            }
        }


        /// <summary>
        /// 蓝色的DT电压调整,
        /// </summary>
        public bool BlueDtVoltage
        {
            get { return _blueDtVoltage; }
            set
            {
                _blueDtVoltage = value;
                NotifyPropertyChanged("BlueDtVoltage");
            }
        }


        /// <summary>
        /// 阳极端快充配置
        /// </summary>
        public byte AnodeSideFastCharge
        {
            get { return _anodeSideFastCharge; }
            set
            {
                _anodeSideFastCharge = value;
                NotifyPropertyChanged("AnodeSideFastCharge");
            }
        }

        /// <summary>
        /// GCLK下降Vsync沿之前为低的时间，死区后会提前结束
        /// </summary>
        public byte DeadTimeGCLKVsync
        {
            get { return _deadTimeGCLKVsync; }
            set
            {
                _deadTimeGCLKVsync = value;
                NotifyPropertyChanged("DeadTimeGCLKVsync");
            }
        }

        /// <summary>
        /// 断路检测配置
        /// </summary>
        public byte EnLEDOpenShortDet
        {
            get { return _enLEDOpenShortDet; }
            set
            {
                _enLEDOpenShortDet = value;
                NotifyPropertyChanged("EnLEDOpenShortDet");
            }
        }

        /// <summary>
        /// 配置慢帧小反灰补偿
        /// 打开则补偿效果开启
        /// 关闭则补偿效果关闭
        /// </summary>
        public bool SLowFrame
        {
            get { return _sLowFrame; }
            set
            {
                _sLowFrame = value;
                NotifyPropertyChanged("SLowFrame");
            }
        }


        /// <summary>
        /// 输出电流范围选择
        /// </summary>
        public bool OutPutCurRange
        {
            get { return _outPutCurRange; }
            set
            {
                _outPutCurRange = value;
                NotifyPropertyChanged("OutPutCurRange");
            }
        }


        /// <summary>
        /// 50Hz和25Hz选择
        ///  true 50hz
        ///  false是25hz
        /// </summary>
        public bool F50_25Hz
        {
            get { return _f50_25Hz; }
            set
            {
                _f50_25Hz = value;
                NotifyPropertyChanged("F50_25Hz");
            }
        }


        /// <summary>
        /// DTBIG
        /// false ：标准时间
        /// true：长时间
        /// </summary>
        public bool Dtbig
        {
            get { return _dtbig; }
            set
            {
                _dtbig = value;
                NotifyPropertyChanged("Dtbig");
            }
        }


        /// <summary>
        /// GCLK上升沿偏移配置
        /// 0 无偏移
        /// 1 为GCLK周期
        /// 2 为GCLK 周期/2
        /// 3 为GCLK 周期/4
        /// </summary>
        public byte GclkSkewValue
        {
            get { return _gclkSkewValue; }
            set
            {
                // Stored without a range check, so values above 3 fall outside the four offsets
                // listed in the summary yet are kept and copied as they are.
                _gclkSkewValue = value;
                NotifyPropertyChanged("GclkSkewValue");
            }
        }

        /// <summary>
        /// LED 短路保护使能控制
        /// </summary>
        public bool EnLEDShortProtect
        {
            get { return _enLEDShortProtect; }
            set
            {
                _enLEDShortProtect = value;
                NotifyPropertyChanged("EnLEDShortProtect");
            }
        }


        /// <summary>
        /// GCLK脉冲信号的来源选择
        /// 外部GCLK信号的上升沿沿
        /// 芯片内部占空比为50%时钟信号的上升沿
        /// </summary>
        public bool GclkE1A0A2Source
        {
            get { return _gclkE1A0A2Source; }
            set
            {
                _gclkE1A0A2Source = value;
                NotifyPropertyChanged("GclkE1A0A2Source");
            }
        }


        /// <summary>
        /// LongWaitB
        /// </summary>
        public bool LongWaitB
        {
            get { return _longWaitB; }
            set
            {
                _longWaitB = value;
                NotifyPropertyChanged("LongWaitB");
            }
        }


        /// <summary>
        /// 芯片过热检测使能
        /// true ：芯片过热检测开启，当大于92度，全关
        /// fasle：芯片过热检测关闭
        /// </summary>
        public bool EnOverTemprDect
        {
            get { return _enOverTemprDect; }
            set
            {
                _enOverTemprDect = value;
                NotifyPropertyChanged("EnOverTemprDect");
            }
        }

        /// <summary>
        /// 灰度模式
        /// </summary>
        public bool GrayScaleMode
        {
            get { return _grayScaleMode; }
            set
            {
                _grayScaleMode = value;
                NotifyPropertyChanged("GrayScaleMode");
            }
        }
        #endregion 公有属性


        #region 公有方法
        public override bool CopyTo(object obj)
        {
            // A null target yields false rather than an exception, so callers must test the return
            // value to know whether anything was copied.
            if (obj == null)
            {
                return false;
            }

            // The is test also accepts subclasses of this class but rejects the other chips'
            // extend-property classes, so settings cannot be moved between chip types through
            // CopyTo.
            if (!(obj is ChipSCL8060ExtendProperty))
            {
                return false;
            }

            ChipSCL8060ExtendProperty ce = (ChipSCL8060ExtendProperty)obj;
            // Each assignment goes through the target's public setter, so the target raises one
            // notification per setting, sixteen in all, even for values that already match.
            ce.AnodeSideFastCharge = this.AnodeSideFastCharge;
            ce.BlueDtVoltage = this.BlueDtVoltage;
            ce.DeadTimeGCLKVsync = this.DeadTimeGCLKVsync;
            ce.Dtbig = this.Dtbig;
            ce.EnLEDOpenShortDet = this.EnLEDOpenShortDet;
            ce.EnLEDShortProtect = this.EnLEDShortProtect;
            ce.EnOverTemprDect = this.EnOverTemprDect;
            ce.F50_25Hz = this.F50_25Hz;
            ce.GclkE1A0A2Source = this.GclkE1A0A2Source;
            ce.GclkSkewValue = this.GclkSkewValue;
            ce.GreenDtVoltage = this.GreenDtVoltage;
            ce.LongWaitB = this.LongWaitB;
            ce.OutPutCurRange = this.OutPutCurRange;
            ce.RedDtVoltage = this.RedDtVoltage;
            ce.SLowFrame = this.SLowFrame;
            ce.GrayScaleMode = this.GrayScaleMode;
            return true;
        }

        public override object Clone()
        {
            // The new instance starts from the field initializers and is then overwritten by
            // CopyTo; being non-null and of this exact class, it passes both checks in this
            // class's CopyTo, so the filled copy is returned.
            ChipSCL8060ExtendProperty ce = new ChipSCL8060ExtendProperty();
            if (this.CopyTo(ce))
            {
                return ce;
            }
            return null;
        }
        #endregion 公有方法
    }
}
