/*
 * Defines the serializable base for a chip's automatic refresh-rate adjustment settings and the
 * per-frequency entry it keeps in a list. The base answers each query with a fixed default
 * (ChipLibVersion 0, ConfigMode AllCurrentField, no parameter, no copy), and its setters do
 * nothing, so chip-specific subclasses override them to give real values. SingleRefreshRateParam
 * pairs one frequency type with its parameter object and a configured flag, and its Clone builds a
 * new entry and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    [ChipAutoAdjustRefreshRateParamXmlInclude(121, null)]
    [ChipAutoAdjustRefreshRateParamXmlInclude(151, null)]
    [XmlInclude(typeof(SingleRefreshRateParam))]
    public class ChipAutoAdjustRefreshRateParamBase : NotificationObject, ICopy, ICloneable
    {
        #region 接口
        /// <summary>
        /// The base implementation copies nothing and reports success, so subclasses that carry
        /// data override it.
        /// </summary>
        public virtual bool CopyTo(object obj)
        {
            return true;
        }
        /// <summary>
        /// The base returns null, so cloning through this type yields null unless a subclass
        /// overrides it.
        /// </summary>
        public virtual object Clone()
        {
            return null;
        }

        #endregion
        /// <summary>
        /// 场数目。
        /// </summary>
        public byte ScanCount { get; set; }

        /// <summary>
        /// 芯片库版本。
        /// </summary>
        [XmlIgnore]
        public virtual byte ChipLibVersion
        {
            // Excluded from XML and fixed at 0 here, so a subclass supplies its own version by
            // overriding.
            get { return 0; }
        }

        /// <summary>
        /// 芯片的配置模式。
        /// </summary>
        public virtual AutoAdjustFreqConfigMode ConfigMode
        {
            get { return AutoAdjustFreqConfigMode.AllCurrentField; }
        }

        /// <summary>
        /// 支持调速的场频和帧频列表。
        /// </summary>
        public List<SingleRefreshRateParam> ChipAutoRefreshRateParamList { get; set; }

        /// <summary>
        /// 获取一个场频刷新率发送卡配置参数。
        /// </summary>
        /// <param name="freqType">场频类型。
        /// 与IndustryConfigConstants.cs中的下列常量匹配：
        /// INDEX_FIELD_RATE_PARAM_SEND;
        /// INDEX_FRAME_RATE_PARAM_SEND;
        /// </param>
        /// <returns></returns>
        public virtual SingleRefreshRateParam GetAutoAdjustRefreshRateParam(AutoAdjustFreqType freqType)
        {
            // The base has no entries to search and yields null for any freqType.
            return null;
        }

        public virtual void SetAutoAdjustRefreshRateParam(SingleRefreshRateParam param)
        {

        }

        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void InitialRefrehRateParam(ChipBaseExtendPropey chipProperty)
        {
        }

        public virtual void SetOneRefreshRateConfigStatus(AutoAdjustFreqType freqType, bool isConfig)
        {

        }
        /// <summary>
        /// 芯片类型。
        /// </summary>
        [XmlIgnore]
        public virtual ChipType ChipType { get; set; }  = ChipType.Unknown;
    }



    /// <summary>
    /// 所有刷新率参数。
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ChipBaseExtendPropey))]
    public class SingleRefreshRateParam : ICopy, ICloneable
    {
        /// <summary>
        /// 自动搜索的频率类型。
        /// </summary>
        public AutoAdjustFreqType AutoAdjustFreqType { get; set; }

        /// <summary>
        /// 场频参数。
        /// </summary>
        public ChipBaseExtendPropey RefreshRateParam { get; set; }
    
        /// <summary>
        /// 是否配置当前场频。
        /// </summary>
        public bool IsConfigCurrentField { get; set; }

        /// <summary>
        /// Builds an empty entry and fills its three properties through CopyTo, returning null only
        /// if CopyTo reports failure.
        /// </summary>
        public object Clone()
        {
            SingleRefreshRateParam newObj = new SingleRefreshRateParam();
            if (CopyTo(newObj))
            {
                return newObj;
            }

            return null;
        }

        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return true;
            }

            // An object of any other type is rejected with false, so Clone and other callers can
            // tell a type mismatch apart from success.
            if (!(obj is SingleRefreshRateParam))
            {
                return false;
            }

            (obj as SingleRefreshRateParam).AutoAdjustFreqType = this.AutoAdjustFreqType;
            (obj as SingleRefreshRateParam).RefreshRateParam = this.RefreshRateParam;
            (obj as SingleRefreshRateParam).IsConfigCurrentField = this.IsConfigCurrentField;

            return true;
        }
    }
}
