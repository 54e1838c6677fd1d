using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 箱体网线型HUB口相关信息
    /// </summary>
    public class CabinetHubInfo : ICopy, ICloneable
    {
        #region 成员变量

        /// <summary>
        /// 多态源模组箱体HUB口位置：取值范围 0 1 2 3 
        /// </summary>
        public int HubIndex { get; set; }

        /// <summary>
        /// 原始数据组，改变输出组也不会改变
        /// </summary>
        public int OriginDataGroupIndex { get; set; }

        /// <summary>
        /// 数据组
        /// </summary>
        public int DataGroupIndex { get; set; }

        #endregion 成员变量

        #region ICopy 成员

        /// <summary>
        /// Returns null only if CopyTo refuses the new instance.
        /// </summary>
        public object Clone()
        {
            CabinetHubInfo obj = new CabinetHubInfo();
            if (!CopyTo(obj))
                return null;
            else
                return obj;
        }

        public bool CopyTo(object obj)
        {
            // A null target is reported as failure rather than thrown.
            if (obj == null)
            {
                return false;
            }
            // The target must be a CabinetHubInfo; any other type leaves target null and the next
            // line throws.
            CabinetHubInfo target = obj as CabinetHubInfo;

            target.HubIndex = HubIndex;
            target.OriginDataGroupIndex = OriginDataGroupIndex;
            target.DataGroupIndex = DataGroupIndex;
            return true;
        }

        #endregion ICopy 成员
    }
}
