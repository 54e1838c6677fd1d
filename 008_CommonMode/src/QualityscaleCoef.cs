using Nova.SampleFrameWork.Common;

namespace Common.Mode
{
    /// <summary>
    /// Holds the grayscale coefficients and colour-gamut block read from a calibration package.
    /// Copies share the byte arrays with the source, so editing an array through one instance
    /// changes it in every copy.
    /// </summary>
    public class QualityscaleCoef : IDeepCopyReferenceType<QualityscaleCoef>, IDeepCloneable<QualityscaleCoef>
    {
        /// <summary>
        /// 红灰阶系数
        /// </summary>
        public byte[] RGrayCoefData { get; set; }

        /// <summary>
        /// 绿灰阶系数
        /// </summary>
        public byte[] GGrayCoefData { get; set; }

        /// <summary>
        /// 蓝灰阶系数
        /// </summary>
        public byte[] BGrayCoefData { get; set; }

        /// <summary>
        /// 大小
        /// </summary>
        public byte[] Magnitude { get; set; }

        /// <summary>
        /// 色域数据
        /// </summary>
        public byte[] ColorManageData { get; set; }

        /// <summary>
        /// 是否存在色域数据
        /// </summary>
        public bool IsHaveColorGamut { get; set; }

        /// <summary>
        /// 是否自带精确灰阶数据
        /// </summary>
        public bool IsHavePreciseGray { get; set; }

        /// <summary>
        /// 是否为色域数据打开时
        /// </summary>
        public bool IsOpenColorGamut { get; set; }

        #region 接口实现
        /// <summary>
        /// clone对象，并没有真正的深拷贝。byte[]是引用类型
        /// </summary>
        public QualityscaleCoef Clone()
        {
            // Clone returns null only if CopyTo reports failure; CopyTo as written always returns
            // true.
            QualityscaleCoef retObj = new QualityscaleCoef();
            if (!CopyTo(retObj))
                return null;
            return retObj;
        }

        /// <summary>
        /// Copies by reference into an existing instance. The caller supplies the target, and it is
        /// written in place.
        /// </summary>
        public bool CopyTo(QualityscaleCoef obj)
        {
            QualityscaleCoef currObj = obj;
            currObj.RGrayCoefData = RGrayCoefData;
            currObj.GGrayCoefData = GGrayCoefData;
            currObj.BGrayCoefData = BGrayCoefData;
            currObj.Magnitude = Magnitude;
            currObj.IsHaveColorGamut = IsHaveColorGamut;
            currObj.IsHavePreciseGray = IsHavePreciseGray;
            currObj.IsOpenColorGamut = IsOpenColorGamut;
            
            // An empty or null ColorManageData is copied as well, so the target's colour data
            // always matches the copied flags.
            currObj.ColorManageData = ColorManageData;
            return true;
        }

        #endregion 接口实现
    }
}
