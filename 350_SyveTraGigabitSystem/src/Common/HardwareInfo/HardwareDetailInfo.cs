/*
 * Keeps one hardware entry's interface settings: a network port count, 4 by default, and a
 * dictionary from function name to an enabled flag, which starts empty. CopyTo fills an existing
 * target by value and refills the target's own dictionary rather than handing it the source's.
 * Clone builds a fresh instance and runs CopyTo on it, so a clone can be changed without touching
 * the original.
 */
using System;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common.HardwareInfo
{
    /// <summary>
    /// 硬件在界面上的设置。
    /// </summary>
    public class HardwareDetailInfo : ICopy, ICloneable
    {
        #region 成员变量
        /// <summary>
        /// 网口个数
        /// </summary>
        private int _networkPortNum = 4;
        /// <summary>
        /// 支持功能集合
        /// </summary>
        private SerializableDictionary<string, bool> _functionEnable = new SerializableDictionary<string, bool>();
        #endregion 成员变量

        #region 属性
        /// <summary>
        /// 网口数
        /// </summary>
        public int NetworkPortNum
        {
            get
            {
                return _networkPortNum;
            }
            set
            {
                _networkPortNum = value;
            }
        }

        /// <summary>
        /// 支持功能的集合
        /// </summary>
        public SerializableDictionary<string, bool> FunctionEnable
        {
            get
            {
                return _functionEnable;
            }
            set
            {
                _functionEnable = value;
            }
        }
        #endregion 属性

        #region 接口
        /// <summary>
        /// 拷贝自身到新的硬件设置
        /// </summary>
        /// <returns>True成功，false失败</returns>
        public bool CopyTo(object obj)
        {
            // The is test is also false for null, so a null or foreign target returns false and
            // nothing is copied.
            if (!(obj is HardwareDetailInfo))
            {
                return false;
            }
            HardwareDetailInfo destInfo = (HardwareDetailInfo)obj;

            destInfo.NetworkPortNum = NetworkPortNum;

            if (FunctionEnable == null)
            {
                destInfo.FunctionEnable = null;
            }
            else
            {
                // The target keeps its own dictionary object but is emptied first, so keys the
                // source lacks do not survive; for example, a target of {A:true} and a source of
                // {B:false} end as {B:false}.
                destInfo.FunctionEnable.Clear();
                foreach (string key in FunctionEnable.Keys)
                {
                    destInfo.FunctionEnable.Add(key, FunctionEnable[key]);
                }
            }

            return true;
        }

        /// <summary>
        /// 拷贝到新的
        /// </summary>
        /// <returns>新的</returns>
        public object Clone()
        {
            HardwareDetailInfo hardwareInfoDetail = new HardwareDetailInfo();

            if (CopyTo(hardwareInfoDetail))
            {
                return hardwareInfoDetail;
            }
            else
            {
                return null;
            }
        }
        #endregion 接口
    }
}
