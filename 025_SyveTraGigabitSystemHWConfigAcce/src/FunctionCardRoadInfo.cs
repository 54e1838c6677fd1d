/*
 * Describes one function card channel: where the card sits, which power supply index under it is
 * meant, and that supply's alias. ToString turns these into a dash-separated label. Clone and
 * CopyTo produce copies that each get their own cloned location.
 */
using System;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 功能卡通道简要信息
    /// </summary>
    [Serializable]
    public class FunctionCardRoadInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 获取或设置功能卡位置信息（主机定位专用）
        /// </summary>
        public FunctionCardLocation FunCardLocation { get; set;}

        /// <summary>
        /// 获取或设置功能卡下挂电源序号
        /// </summary>
        public int PowerIndex { get; set; }

        /// <summary>
        /// 获取或设置功能卡通道对应电源项的别名
        /// </summary>
        public string PowerAliaName { get; set; }

        /// <summary>
        /// 输出 功能卡位置、下挂电源序号、下挂电源别名的组合后的为字符串
        /// </summary>
        /// <returns>返回通道标识信息</returns>
        public override string ToString()
        {
            // Without a location there is nothing to label, so an empty string is returned.
            if (FunCardLocation == null)
            {
                return string.Empty;
            }

            if (FunCardLocation.IsConnectCommPort)
            {
                // Cards reached directly over a comm port have no sender or port index. Indices
                // are zero-based but shown one-based, so CommPort "COM3" with FuncCardIndex 0 and
                // PowerIndex 2 gives "COM3-1-3".
                return string.Format("{0}-{1}-{2}", FunCardLocation.CommPort, FunCardLocation.FuncCardIndex + 1, PowerIndex + 1);
            }
            
            // Example: on "COM3", SenderIndex 0, PortIndex 1, FuncCardIndex 0 and PowerIndex 0
            // give "COM3-1-2-1-1".
            return string.Format("{0}-{1}-{2}-{3}-{4}", FunCardLocation.CommPort, FunCardLocation.SenderIndex + 1, FunCardLocation.PortIndex+1, FunCardLocation.FuncCardIndex + 1, PowerIndex + 1);
        }

        #region ICloneable 成员

        /// <summary>
        /// 复制对象
        /// </summary>
        /// <returns>返回复制产生的新的对象</returns>
        public object Clone()
        {
            FunctionCardRoadInfo obj = new FunctionCardRoadInfo();

            if (CopyTo(obj))
            {
                return obj;
            }

            // Reached only when CopyTo reports failure.
            return null;
        }

        /// <summary>
        /// 复制到指定的对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>操作成功返回true, 否则返回false</returns>
        public bool CopyTo(object obj)
        {
            // Rejects null and any other type, leaving the target unchanged.
            if (!(obj is FunctionCardRoadInfo))
            {
                return false;
            }

            (obj as FunctionCardRoadInfo).FunCardLocation = FunCardLocation == null ? null : (FunctionCardLocation)FunCardLocation.Clone();
            (obj as FunctionCardRoadInfo).PowerIndex = PowerIndex;
            (obj as FunctionCardRoadInfo).PowerAliaName = PowerAliaName;
            // The location is cloned, so the copy can change it independently. The alias string
            // reference is shared, and strings cannot be changed in place.
            return true;
        }

        #endregion
    }
}
