using Nova.SampleFrameWork.Utilities.Helper;
using Common.Public.Models;
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.ObjectModel;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// Per-channel grey-scale coefficients with colour-gamut settings.
    /// </summary>
    [Serializable]
    public partial class PreciseGrayscaleCoef : IDeepCopyReferenceType<PreciseGrayscaleCoef>, IDeepCloneable<PreciseGrayscaleCoef>
    {
        /// <summary>
        /// 红色
        /// </summary>
        public byte[] RGrayCoefData { get; set; }
        /// <summary>
        /// 绿色
        /// </summary>
        public byte[] GGrayCoefData { get; set; }
        /// <summary>
        /// 蓝色
        /// </summary>
        public byte[] BGrayCoefData { get; set; }
        /// <summary>
        /// 幅度
        /// </summary>
        public byte[] Magnitude { get; set; }
        /// <summary>
        /// 色彩管理
        /// </summary>
        public byte[] ColorManageData { get; set; }

        /// <summary>
        /// 是否包含色域
        /// </summary>
        public bool IsHaveColorGamut { get; set; }
        /// <summary>
        /// 是否包含精准灰度
        /// </summary>
        public bool IsHavePreciseGray { get; set; }
        /// <summary>
        /// 是否打开色域
        /// </summary>
        public bool IsOpenColorGamut { get; set; }
        /// <summary>
        /// 亮度模式
        /// </summary>
        public FrequencyTypeEnum FrequencyType { get; set; }
        /// <summary>
        /// 固定值
        /// </summary>
        public float FixedValue { get; set; }

        /// <summary>
        /// 范围值（最小值）
        /// </summary>
        public float RangeValueMin { get; set; }

        /// <summary>
        /// 范围值（最大值）
        /// </summary>
        public float RangeValueMax { get; set; }

        /// <summary>
        /// LED设计调光参数
        /// </summary>
        public string LEDBrightInfo { get; set; }
        /// <summary>
        /// LED色域
        /// </summary>
        public ColorGamutExtend LEDColorGamnut { get; set; } = new ColorGamutExtend();

        /// <summary>
        /// 目标色域
        /// </summary>
        public ColorGamutExtend TargetColorGamnut { get; set; } = new ColorGamutExtend();

        /// <summary>
        /// 增益设置下拉集合
        /// </summary>
        public ObservableCollection<KeyAndValue> ColourGamut_ItemSource { get; set; } = new ObservableCollection<KeyAndValue>();

        public PreciseGrayscaleCoef Clone()
        {
            var obj = new PreciseGrayscaleCoef();
            if (CopyTo(obj) == false) return null;
            return obj;
        }

        /// <summary>
        /// There is no null check, so a null target throws. The arrays and the gamut objects are
        /// shared by reference, not duplicated, so editing a copy's arrays changes the source.
        /// </summary>
        public bool CopyTo(PreciseGrayscaleCoef obj)
        {
            var desObj = obj;
            desObj.RGrayCoefData = this.RGrayCoefData;
            desObj.GGrayCoefData = this.GGrayCoefData;
            desObj.BGrayCoefData = this.BGrayCoefData;
            desObj.Magnitude = this.Magnitude;
            desObj.FrequencyType = this.FrequencyType;
            desObj.FixedValue = this.FixedValue;
            desObj.RangeValueMin = this.RangeValueMin;
            desObj.RangeValueMax = this.RangeValueMax;
            desObj.IsHaveColorGamut = this.IsHaveColorGamut;
            desObj.IsHavePreciseGray = this.IsHavePreciseGray;
            desObj.IsOpenColorGamut = this.IsOpenColorGamut;
            desObj.LEDBrightInfo = this.LEDBrightInfo;
            // An empty or null ColorManageData is copied as well, so the target's colour data
            // always matches the copied flags.
            desObj.ColorManageData = this.ColorManageData;
            // ColourGamut_ItemSource is not copied, so the target keeps its own collection.
            desObj.LEDColorGamnut = this.LEDColorGamnut;
            desObj.TargetColorGamnut = this.TargetColorGamnut;

            return true;
        }
    }
}
