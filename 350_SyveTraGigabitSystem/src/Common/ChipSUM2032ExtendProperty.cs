/*
 * Extends the ChipSUM2030ExtendProperty settings with sixteen byte values: four kinds of setting,
 * each held for red, green, blue and virtual red. The four kinds are column ghost cancelling mode,
 * column ghost cancelling, low-gray mode and low-gray compensation. Each setter stores the value
 * and raises a change notification. CopyTo writes the sixteen values into the target and then
 * defers to the inherited copy, whose result it returns. Clone and the GetRealTypeObj factory both
 * produce a ChipSUM2032ExtendProperty.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM2032芯片的扩展属性类
    /// </summary>
    public class ChipSUM2032ExtendProperty : ChipSUM2030ExtendProperty
    {
        #region 属性字段
        /// <summary>
        /// All four mode bytes start at 0x38, so the channels share the same mode by default.
        /// </summary>
        private byte _rColumnGhostCancelingMode = 0x38;
        private byte _gColumnGhostCancelingMode = 0x38;
        private byte _bColumnGhostCancelingMode = 0x38;
        private byte _vrColumnGhostCancelingMode = 0x38;

        /// <summary>
        /// Cancelling defaults step down from red to blue: 0x07 for red and virtual red, 0x05 for
        /// green and 0x03 for blue.
        /// </summary>
        private byte _rColumnGhostCanceling = 0x07;
        private byte _gColumnGhostCanceling = 0x05;
        private byte _bColumnGhostCanceling = 0x03;
        private byte _vrColumnGhostCanceling = 0x07;

        /// <summary>
        /// Low-gray mode starts at 0x07 for red and virtual red but at 0x01 for green and blue, so
        /// a fresh object already treats the channels differently.
        /// </summary>
        private byte _rLowGrayMode = 0x07;
        private byte _gLowGrayMode = 0x01;
        private byte _bLowGrayMode = 0x01;
        private byte _vrLowGrayMode = 0x07;

        /// <summary>
        /// Compensation defaults follow the same split: 0x01 for red and virtual red, and 0x04 for
        /// green and blue.
        /// </summary>
        private byte _rLowGrayCompensation = 0x01;
        private byte _gLowGrayCompensation = 0x04;
        private byte _bLowGrayCompensation = 0x04;
        private byte _vrLowGrayCompensation = 0x01;
        #endregion

        #region 属性访问器

        /// <summary>
        /// R列鬼影消除模式
        /// </summary>
        public byte RColumnGhostCancelingMode
        {
            get { return _rColumnGhostCancelingMode; }
            set { _rColumnGhostCancelingMode = value; NotifyPropertyChanged("RColumnGhostCancelingMode"); }
        }

        /// <summary>
        /// G列鬼影消除模式
        /// </summary>
        public byte GColumnGhostCancelingMode
        {
            get { return _gColumnGhostCancelingMode; }
            set { _gColumnGhostCancelingMode = value; NotifyPropertyChanged("GColumnGhostCancelingMode"); }
        }

        /// <summary>
        /// B列鬼影消除模式
        /// </summary>
        public byte BColumnGhostCancelingMode
        {
            get { return _bColumnGhostCancelingMode; }
            set { _bColumnGhostCancelingMode = value; NotifyPropertyChanged("BColumnGhostCancelingMode"); }
        }

        /// <summary>
        /// VR列鬼影消除模式
        /// </summary>
        public byte VRColumnGhostCancelingMode
        {
            get { return _vrColumnGhostCancelingMode; }
            set { _vrColumnGhostCancelingMode = value; NotifyPropertyChanged("VRColumnGhostCancelingMode"); }
        }

        /// <summary>
        /// R列鬼影消除
        /// </summary>
        public byte RColumnGhostCanceling
        {
            get { return _rColumnGhostCanceling; }
            set { _rColumnGhostCanceling = value; NotifyPropertyChanged("RColumnGhostCanceling"); }
        }

        /// <summary>
        /// G列鬼影消除
        /// </summary>
        public byte GColumnGhostCanceling
        {
            get { return _gColumnGhostCanceling; }
            set { _gColumnGhostCanceling = value; NotifyPropertyChanged("GColumnGhostCanceling"); }
        }

        /// <summary>
        /// B列鬼影消除
        /// </summary>
        public byte BColumnGhostCanceling
        {
            get { return _bColumnGhostCanceling; }
            set { _bColumnGhostCanceling = value; NotifyPropertyChanged("BColumnGhostCanceling"); }
        }

        /// <summary>
        /// VR列鬼影消除
        /// </summary>
        public byte VRColumnGhostCanceling
        {
            get { return _vrColumnGhostCanceling; }
            set { _vrColumnGhostCanceling = value; NotifyPropertyChanged("VRColumnGhostCanceling"); }
        }

        /// <summary>
        /// R额外关闭的Dummy周期
        /// </summary>
        public byte RLowGrayMode
        {
            get { return _rLowGrayMode; }
            set { _rLowGrayMode = value; NotifyPropertyChanged("RLowGrayMode"); }
        }

        /// <summary>
        /// G低灰度PWM时分的额外补偿值
        /// </summary>
        public byte GLowGrayMode
        {
            get { return _gLowGrayMode; }
            set { _gLowGrayMode = value; NotifyPropertyChanged("GLowGrayMode"); }
        }

        /// <summary>
        /// B低灰度PWM时分的额外补偿值
        /// </summary>
        public byte BLowGrayMode
        {
            get { return _bLowGrayMode; }
            set { _bLowGrayMode = value; NotifyPropertyChanged("BLowGrayMode"); }
        }

        /// <summary>
        /// VR额外关闭的Dummy周期
        /// </summary>
        public byte VRLowGrayMode
        {
            get { return _vrLowGrayMode; }
            set { _vrLowGrayMode = value; NotifyPropertyChanged("VRLowGrayMode"); }
        }

        /// <summary>
        /// R低灰度电流输出偏移（用来控制过渡时间以及额外升高灰度）
        /// </summary>
        public byte RLowGrayCompensation
        {
            get { return _rLowGrayCompensation; }
            set { _rLowGrayCompensation = value; NotifyPropertyChanged("RLowGrayCompensation"); }
        }

        /// <summary>
        /// G低灰度电流输出偏移（用来控制过渡时间以及额外升高灰度）
        /// </summary>
        public byte GLowGrayCompensation
        {
            get { return _gLowGrayCompensation; }
            set { _gLowGrayCompensation = value; NotifyPropertyChanged("GLowGrayCompensation"); }
        }

        /// <summary>
        /// B低灰度电流输出偏移（用来控制过渡时间以及额外升高灰度）
        /// </summary>
        public byte BLowGrayCompensation
        {
            get { return _bLowGrayCompensation; }
            set { _bLowGrayCompensation = value; NotifyPropertyChanged("BLowGrayCompensation"); }
        }

        /// <summary>
        /// VR低灰度电流输出偏移（用来控制过渡时间以及额外升高灰度）
        /// </summary>
        public byte VRLowGrayCompensation
        {
            get { return _vrLowGrayCompensation; }
            set { _vrLowGrayCompensation = value; NotifyPropertyChanged("VRLowGrayCompensation"); }
        }

        #endregion

        #region 接口实现
        /// <summary>
        /// 获取实际类型的新对象
        /// </summary>
        /// <returns>新建的同类型对象</returns>
        protected override object GetRealTypeObj()
        {
            // Returns a new object of this exact type. Base-class code that creates instances
            // through this virtual method therefore gets a ChipSUM2032ExtendProperty rather than
            // its parent type.
            return new ChipSUM2032ExtendProperty();
        }

        /// <summary>
        /// 对象复制
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>true表示成功,false表示失败</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A target that is only a ChipSUM2030ExtendProperty lacks the sixteen properties, so
            // it is refused here with false and nothing is written.
            if (!(obj is ChipSUM2032ExtendProperty))
            {
                return false;
            }

            ChipSUM2032ExtendProperty extendProperty = (ChipSUM2032ExtendProperty)obj;

            // Every assignment uses the target's setter, so the target raises sixteen change
            // notifications before the base copy runs.
            extendProperty.RColumnGhostCancelingMode = RColumnGhostCancelingMode;
            extendProperty.GColumnGhostCancelingMode = GColumnGhostCancelingMode;
            extendProperty.BColumnGhostCancelingMode = BColumnGhostCancelingMode;
            extendProperty.VRColumnGhostCancelingMode = VRColumnGhostCancelingMode;

            // Within this group virtual red is copied first. The order does not matter, since each
            // setter only stores its value and notifies.
            extendProperty.VRColumnGhostCanceling = VRColumnGhostCanceling;
            extendProperty.RColumnGhostCanceling = RColumnGhostCanceling;
            extendProperty.GColumnGhostCanceling = GColumnGhostCanceling;
            extendProperty.BColumnGhostCanceling = BColumnGhostCanceling;

            extendProperty.RLowGrayMode = RLowGrayMode;
            extendProperty.GLowGrayMode = GLowGrayMode;
            extendProperty.BLowGrayMode = BLowGrayMode;
            extendProperty.VRLowGrayMode = VRLowGrayMode;

            extendProperty.RLowGrayCompensation = RLowGrayCompensation;
            extendProperty.GLowGrayCompensation = GLowGrayCompensation;
            extendProperty.BLowGrayCompensation = BLowGrayCompensation;
            extendProperty.VRLowGrayCompensation = VRLowGrayCompensation;

            // The inherited values are copied last. If that call returns false, the sixteen values
            // above are already written to the target.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆实现
        /// </summary>
        /// <returns>克隆对象,失败返回null</returns>
        public override object Clone()
        {
            // The copy is built with new rather than through GetRealTypeObj; both give the same
            // type here.
            ChipSUM2032ExtendProperty copy = new ChipSUM2032ExtendProperty();

            // The new object passes both checks, so the result depends only on the inherited copy.
            // On failure, null is returned and the partly filled copy is dropped.
            if (CopyTo(copy))
            {
                return copy;
            }
            return null;
        }

        #endregion
    }
}
