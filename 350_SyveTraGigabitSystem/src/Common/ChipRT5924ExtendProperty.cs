/*
 * Keeps eight per-channel settings for one chip: a byte range value and an on/off flag for each of
 * red, green, blue and virtual red. Unlike the other property classes alongside it, its setters
 * only store the value and raise no change notification. CopyTo copies all eight values into
 * another instance, and Clone builds a new instance through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// RT5924芯片的扩展属性类
    /// </summary>
    public class ChipRT5924ExtendProperty : ChipBaseExtendPropey
    {
        #region 属性字段
        /// <summary>
        /// All four range values start at 0x04, and all four flags start as true.
        /// </summary>
        private byte _rLowAshRange = 0x04;

        private byte _gLowAshRange = 0x04;

        private byte _bLowAshRange = 0x04;

        private byte _vRLowAshRange = 0x04;

        private bool _rPrechargeFun = true;

        private bool _gPrechargeFun = true;

        private bool _bPrechargeFun = true;

        private bool _vRPrechargeFun = true;

        #endregion

        #region 属性访问器

        public byte RLowAshRange
        {
            get { return _rLowAshRange; }
            set { _rLowAshRange = value; }
        }

        public byte GLowAshRange
        {
            get { return _gLowAshRange; }
            set { _gLowAshRange = value; }

        }

        public byte BLowAshRange
        {
            get { return _bLowAshRange; }
            set { _bLowAshRange = value; }
        }

        public byte VRLowAshRange
        {
            get { return _vRLowAshRange; }
            set { _vRLowAshRange = value; }
        }

        public bool RPrechargeFun
        {
            get { return _rPrechargeFun; }
            set { _rPrechargeFun = value; }
        }

        public bool GPrechargeFun
        {
            get { return _gPrechargeFun; }
            set { _gPrechargeFun = value; }
        }

        public bool BPrechargeFun
        {
            get { return _bPrechargeFun; }
            set { _bPrechargeFun = value; }
        }

        public bool VRPrechargeFun
        {
            get { return _vRPrechargeFun; }
            set { _vRPrechargeFun = value; }
        }

        #endregion

        #region 接口实现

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

            // Subclasses of this type also pass. Any other type gives false and leaves the target
            // unchanged.
            if (!(obj is ChipRT5924ExtendProperty))
            {
                return false;
            }

            ChipRT5924ExtendProperty extendProperty = (ChipRT5924ExtendProperty)obj;

            // The order of these assignments has no effect, because the setters do nothing beyond
            // storing the value.
            extendProperty.BLowAshRange = BLowAshRange;
            extendProperty.BPrechargeFun = BPrechargeFun;
            extendProperty.RLowAshRange = RLowAshRange;
            extendProperty.RPrechargeFun = RPrechargeFun;
            extendProperty.GLowAshRange = GLowAshRange;
            extendProperty.GPrechargeFun = GPrechargeFun;
            extendProperty.VRLowAshRange = VRLowAshRange;
            extendProperty.VRPrechargeFun = VRPrechargeFun;

            // Returns true directly without calling the base CopyTo, so state held by the base
            // class is not copied by this method.
            return true;
        }

        /// <summary>
        /// 克隆实现
        /// </summary>
        /// <returns>克隆对象,失败返回null</returns>
        public override object Clone()
        {
            ChipRT5924ExtendProperty copy = new ChipRT5924ExtendProperty();

            // The fresh instance always passes CopyTo's checks, and CopyTo then returns true. This
            // branch therefore always returns the copy, and the null path is not reached.
            if (CopyTo(copy))
            {
                return copy;
            }
            return null;
        }

        #endregion
    }
}
