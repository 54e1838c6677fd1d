/*
 * Defines the shape of a per-chip set of automatic refresh-rate correction parameters and the
 * single entry type that the set holds. In the base class, every virtual member either returns a
 * neutral value (true, null, 0, Unknown) or does nothing, so any real lookup, storage or
 * initialisation comes from derived types. SingleRefreshRateParam pairs a refresh-rate number with
 * its chip parameter object and a flag saying whether it is configured to the selected screen. It
 * clones itself by creating an empty instance and filling it through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SingleRefreshRateParam))]
    public class ChipAutoAdjustRefreshRateParamBase : NotificationObject, ICopy
    {
        /// <summary>
        /// The base version copies nothing and still reports success.
        /// </summary>
        public virtual bool CopyTo(object obj)
        {
            return true;
        }

        /// <summary>
        /// The base version returns null, so a caller cloning a type that does not override this
        /// gets no object back.
        /// </summary>
        public virtual object Clone()
        {
            return null;
        }

        /// <summary>
        /// 扫描数
        /// </summary>
        public byte ScanCount { get; set; }

        /// <summary>
        /// XmlIgnore leaves this out of the XML; it is getter-only, and the base value is 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 设置方式
        /// </summary>
        public virtual AutoAdjustFreqConfigMode ConfigMode
        {
            // There is no setter, so XmlSerializer does not write this property; the base value is
            // always Unknown.
            get { return AutoAdjustFreqConfigMode.Unknown; }
        }

        /// <summary>
        /// Not serialized, so after XML deserialization this keeps its initial Unknown unless a
        /// derived type or caller sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual ChipType ChipType { get; set; } = ChipType.Unknown;

        /// <summary>
        /// 自动修正的刷新率编号列表
        /// </summary>
        public List<SingleRefreshRateParam> ChipAutoRefreshRateParamList { get; set; }

        /// <summary>
        /// 获取指定扫描数、刷新率编号的刷新率参数
        /// </summary>
        /// <param name="freqType"></param>
        /// <returns></returns>
        public virtual SingleRefreshRateParam GetAutoAdjustRefreshRateParam(AutoAdjustFreqType freqType)
        {
            // The base class does no lookup and returns null for every frequency type.
            return null;
        }

        /// <summary>
        /// 设置指定扫描数、刷新率编号的刷新率参数
        /// </summary>
        /// <param name="param"></param>
        public virtual void SetAutoAdjustRefreshRateParam(SingleRefreshRateParam param)
        {
        }
        /// <summary>
        /// 初始化刷新率自动调节数据列表
        /// </summary>
        /// <param name="chipProperty"></param>
        public virtual void InitialRefrehRateParam(ChipBaseExtendPropey chipProperty)
        {
        }

        /// <summary>
        /// 指定扫描数的的参数是否配置成功
        /// </summary>
        /// <param name="isConfig"></param>
        public virtual void SetOneRefreshRateConfigStatus(AutoAdjustFreqType freqType, bool isConfig)
        {
        }
    }

    /// <summary>
    /// 单个刷新率参数
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChipBaseExtendPropey))]
    public class SingleRefreshRateParam : ICopy
    {
        /// <summary>
        /// 刷新率编号
        /// </summary>
        public AutoAdjustFreqType AutoAdjustFreqType { get; set; }

        /// <summary>
        /// 刷新率参数参数
        /// </summary>
        public ChipBaseExtendPropey RefreshRateParam { get; set; }

        /// <summary>
        /// CopyTo only fails for a target of another type, so a fresh SingleRefreshRateParam always
        /// comes back filled and the null branch is not reached from here.
        /// </summary>
        public object Clone()
        {
            SingleRefreshRateParam refRateParam = new SingleRefreshRateParam();
            if (this.CopyTo(refRateParam))
            {
                return refRateParam;
            }

            return null;
        }


        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return true;
            }

            // A target of another type is left untouched and false is returned.
            if (!(obj is SingleRefreshRateParam))
            {
                return false;
            }

            SingleRefreshRateParam refRate = obj as SingleRefreshRateParam;
            refRate.AutoAdjustFreqType = this.AutoAdjustFreqType;
            // The parameter object is assigned as is, without calling its Clone.
            refRate.RefreshRateParam = this.RefreshRateParam;
            refRate.IsConfigCurrentField = this.IsConfigCurrentField;
            return true;
        }

        /// <summary>
        /// 是否被配置到当前所选屏幕, 默认为false
        /// </summary>
        public bool IsConfigCurrentField { get; set; } = false;
    }
}
