/*
 * Describes one piece of hardware by module ID, card type and an asynchronous flag, plus a
 * HardwareDetailInfo that holds its port count and function switches. A new instance starts with
 * card type Unknown, marked asynchronous, with an empty detail object. CopyTo and Clone give a
 * copy whose detail object is cloned as well, so HardwareInfoList can store copies that later
 * edits by callers do not reach.
 */
using System;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common.HardwareInfo
{
    /// <summary>
    /// 硬件信息
    /// </summary>
    public class HardwareInfo:ICopy, ICloneable
    {
        #region 成员变量
        /// <summary>
        /// 卡的类型
        /// </summary>
        private NSCardType _carType = NSCardType.Unknown;

        /// <summary>
        /// 模组ID
        /// </summary>
        private int _moduleID;

        /// <summary>
        /// 是否异步工作
        /// </summary>
        private bool _isAsynchronous = true;

        /// <summary>
        /// 支持功能集合
        /// </summary>
        private HardwareDetailInfo _detailInfo = new HardwareDetailInfo();
        #endregion 成员变量

        #region 属性
        /// <summary>
        /// 类型
        /// </summary>
        [XmlIgnoreAttribute]
        public NSCardType CarType
        {
            // The XmlIgnore on this property keeps the card type out of the XML that XmlSerializer
            // writes and reads, so an entry read back from file keeps the Unknown default.
            get
            {
                return _carType;
            }
            set
            {
                _carType = value;
            }
        }

        /// <summary>
        /// 模组ID
        /// </summary>
        public int ModuleID
        {
            get
            {
                return _moduleID;
            }
            set
            {
                _moduleID = value;
            }
        }

        /// <summary>
        /// 是否异步
        /// </summary>
        public bool IsAsynchronous
        {
            get
            {
                return _isAsynchronous;
            }
            set
            {
                _isAsynchronous = value;
            }
        }

        /// <summary>
        /// 详情
        /// </summary>
        public HardwareDetailInfo HardwareDetailInfo
        {
            get
            {
                return _detailInfo;
            }
            set
            {
                _detailInfo = value;
            }
        }
        #endregion 属性

        #region 接口
        /// <summary>
        /// 拷贝自身到新的硬件信息
        /// </summary>
        /// <returns>True成功，false失败</returns>
        public bool CopyTo(object obj)
        {
            // A null or non-HardwareInfo target gives false, with nothing copied.
            if (!(obj is HardwareInfo))
            {
                return false;
            }
            HardwareInfo destInfo = (HardwareInfo)obj;

            destInfo.ModuleID = ModuleID;
            destInfo.CarType = CarType;
            destInfo.IsAsynchronous = IsAsynchronous;
            // Cloning the detail instead of assigning the reference keeps source and target from
            // sharing one port count and one function dictionary.
            destInfo.HardwareDetailInfo = (HardwareDetailInfo)this.HardwareDetailInfo.Clone();

            return true;
        }

        /// <summary>
        /// 拷贝到新的
        /// </summary>
        /// <returns>新的</returns>
        public object Clone()
        {
            HardwareInfo hardwareInfo = new HardwareInfo();

            // CopyTo accepts this freshly made HardwareInfo, so the copy is returned.
            if (CopyTo(hardwareInfo))
            {
                return hardwareInfo;
            }
            else
            {
                return null;
            }
        }
        #endregion 接口
    }
}
