/*
 * Holds the vendor-specific SCL8060 chip settings as sixteen bindable bool and byte values. Each
 * property wraps one private field. Its setter stores the value and then calls the inherited
 * NotifyPropertyChanged with the property's own name. CopyTo writes all sixteen values into
 * another SCL8060 object through that object's setters. Clone makes a fresh object and fills it by
 * calling CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SCL8060厂商扩展参数实体对象
    /// </summary>
    public class ChipSCL8060ExtendProperty: ChipBaseExtendPropey
    { 
        /// <summary>
        /// Fields start at false or 0, except _enLEDOpenShortDet (3) and _longWaitB (true). A new
        /// object, including the blank one Clone starts from, holds these values until CopyTo
        /// overwrites them.
        /// </summary>
        private bool _redDtVoltage = false; //DT端电压极性
        private bool _greenDtVoltage = false;
        private bool _blueDtVoltage = false;
        private byte _anodeSideFastCharge = 0; //阳极驱动速度
        private byte _deadTimeGCLKVsync = 0; //设置VSYN和GCLK的时间间隔
        /// <summary>
        /// Holds a plain byte with no range check, so any value from 0 to 255 can be stored. A new
        /// object starts at 3.
        /// </summary>
        private byte _enLEDOpenShortDet = 3;

        /// <summary>
        /// DT端电压极性（红绿蓝）
        /// </summary>
        public bool RedDtVoltage
        {
            get { return _redDtVoltage; }
            // Like every setter in this class, it stores and then notifies without comparing
            // against the old value. Assigning the same value again still raises a notification.
            set
            {
                _redDtVoltage = value;
                // The name passed is a string literal equal to the property name. If the property
                // is renamed, this literal must change too.
                NotifyPropertyChanged("RedDtVoltage");
            }
        }
        /// <summary>
        /// DT端电压极性（）
        /// </summary>
        public bool GreenDtVoltage
        {
            get { return _greenDtVoltage; }
            set {
                _greenDtVoltage = value;
                NotifyPropertyChanged("GreenDtVoltage");
            }
        }
        /// <summary>
        /// DT端电压极性（）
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
        /// 阳极侧驱动快速速度
        /// </summary>
        public byte AnodeSideFastCharge
        {
            get { return _anodeSideFastCharge; }
            // No range is checked, so the whole 0-255 byte range is stored as given.
            set
            {
                _anodeSideFastCharge = value;
                NotifyPropertyChanged("AnodeSideFastCharge");
            }
        }
        /// <summary>
        ///  设置VSYN和GCLK的时间间隔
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
        /// 负载开合路检测次数
        /// </summary>
        public byte EnLEDOpenShortDet
        {
            get
            {
                return _enLEDOpenShortDet;
            }
            set
            {
                _enLEDOpenShortDet = value;
                NotifyPropertyChanged("EnLEDOpenShortDet");
            }
        }

        private bool _sLowFrame = false;
        private bool _outPutCurRange = false;
        private bool _f50_25Hz = false;
        private bool _dtbig = false;
        /// <summary>
        /// Same store-then-notify pattern as above. The skew starts at 0 and is not limited here.
        /// </summary>
        private byte _gclkSkewValue = 0;
        /// <summary>
        /// 自动低频模式
        /// </summary>
        public bool SLowFrame
        {
            get
            {
                return _sLowFrame;
            }
            set
            {
                _sLowFrame = value;
                NotifyPropertyChanged("SLowFrame");
            }
        }
        /// <summary>
        /// 360mA最大输出电流
        /// </summary>
        public bool OutPutCurRange
        {
            get
            {
                return _outPutCurRange;
            }
            set
            {
                _outPutCurRange = value;
                NotifyPropertyChanged("OutPutCurRange");
            }
        }
        /// <summary>
        /// 高低频隔行扫描模式
        /// </summary>
        public bool F50_25Hz
        {
            get
            {
                return _f50_25Hz;
            }
            set
            {
                _f50_25Hz = value;
                NotifyPropertyChanged("F50_25Hz");
            }
        }
        /// <summary>
        /// 死区800显示模式
        /// </summary>
        public bool Dtbig
        {
            get
            {
                return _dtbig;
            }
            set
            {
                _dtbig = value;
                NotifyPropertyChanged("Dtbig");
            }
        }
        /// <summary>
        /// gclk相位偏移
        /// </summary>
        public byte GclkSkewValue
        {
            get
            {
                return _gclkSkewValue;
            }
            set
            {
                _gclkSkewValue = value;
                NotifyPropertyChanged("GclkSkewValue");
            }
        }

        private bool _enLEDShortProtect = false;//是否开启上下拉短路保护功能

        public bool EnLEDShortProtect
        {
            get
            {
                return _enLEDShortProtect;
            }
            set
            {
                _enLEDShortProtect = value;
                NotifyPropertyChanged("EnLEDShortProtect");
            }
        }
        private bool _gclkE1A0A2Source =  false; //GCLK信号源是否为E1A0A2
        public bool GclkE1A0A2Source
        {
            get
            {
                return _gclkE1A0A2Source;
            }
            set
            {
                _gclkE1A0A2Source = value;
                NotifyPropertyChanged("GclkE1A0A2Source");
            }
        }

        /// <summary>
        /// This is the only boolean field in this class that starts out true.
        /// </summary>
        private bool _longWaitB = true;//预充电加长使能

        public bool LongWaitB
        {
            get { return _longWaitB; }
            set
            {
                _longWaitB = value;
                NotifyPropertyChanged("LongWaitB");
            }
        }
        private bool _enOverTemprDect = false;//使能过温检测
        public bool EnOverTemprDect
        {
            get
            {
                return _enOverTemprDect;
            }
            set
            {
                _enOverTemprDect = value;
                NotifyPropertyChanged("EnOverTemprDect");
            }
        }
        private bool _grayScaleMode = false;//灰阶刷新模式
        public bool GrayScaleMode
        {
            get
            {
                return _grayScaleMode;
            }
            set
            {
                _grayScaleMode = value;
                NotifyPropertyChanged("GrayScaleMode");
            }
        }

        /// <summary>
        /// 厂商扩展属性_复制到方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target yields false rather than an exception, so the caller learns of the
            // failure only from the return value.
            if (obj == null)
            {
                return false;
            }

            // The is test also accepts subclasses of this type. Any other type, including the
            // other chip extension classes, gets false and is left untouched.
            if (!(obj is ChipSCL8060ExtendProperty))
            {
                return false;
            }

            ChipSCL8060ExtendProperty p = (ChipSCL8060ExtendProperty)obj;
            // Values go through the target's public setters rather than its fields. The target
            // therefore raises one notification per property, sixteen in all, in the order written
            // here. base.CopyTo is not called, so only members declared in this class are copied.
            p.AnodeSideFastCharge = AnodeSideFastCharge;
            p.BlueDtVoltage = BlueDtVoltage;
            p.DeadTimeGCLKVsync = DeadTimeGCLKVsync;
            p.Dtbig = Dtbig;
            p.EnLEDOpenShortDet = EnLEDOpenShortDet;
            p.EnLEDShortProtect = EnLEDShortProtect;
            p.EnOverTemprDect = EnOverTemprDect;
            p.F50_25Hz = F50_25Hz;
            p.GclkE1A0A2Source = GclkE1A0A2Source;
            p.GclkSkewValue = GclkSkewValue;
            p.GreenDtVoltage = GreenDtVoltage;
            p.LongWaitB = LongWaitB;
            p.OutPutCurRange = OutPutCurRange;
            p.RedDtVoltage = RedDtVoltage;
            p.SLowFrame = SLowFrame;
            p.GrayScaleMode = GrayScaleMode;
            return true;
        }
        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new object starts from the field defaults, and CopyTo then overwrites each of
            // them. All values are bool or byte, so the clone shares no state with the source.
            ChipSCL8060ExtendProperty ret = new ChipSCL8060ExtendProperty();
            if (CopyTo(ret))
            {
                return ret;
            }
            // With this class's CopyTo, this line is not reached, since ret is non-null and of the
            // right type. The result is typed object, so callers cast it back.
            return null;
        }
    }
}
