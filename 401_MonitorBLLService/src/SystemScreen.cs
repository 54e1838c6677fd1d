/*
 * Holds the system's current screen list together with the object used to fetch screen info, plus
 * the event data that reports screen changes. SystemScreen derives from ConfigBase and
 * SystemScreenChangeEventArgs from ConfigChangeEventArgs. A change is described as a list of
 * address and change-type pairs, one pair per affected screen. The lists are null until they are
 * assigned.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using System.Collections.Generic;
using System.Timers;

namespace Monitor.BLL.Service
{
    /// <summary>
    /// 用于维护系统当前屏体
    /// </summary>
    public class SystemScreen : ConfigBase
    {
        /// <summary>
        /// 当前系统屏体列表
        /// </summary>
        public List<ScreenAddress> Screens
        {
            get;
            set;
        }
        /// <summary>
        /// 屏体信息获取对象
        /// </summary>
        public IScreenInfoGet ScreenGeter
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 屏体窗口变化通知参数
    /// </summary>
    public class SystemScreenChangeEventArgs : ConfigChangeEventArgs
    {
        /// <summary>
        /// 变化屏体列表
        /// </summary>
        public List<SystemScreenChangeInfo> Changes
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 标识屏体变化具体信息
    /// </summary>
    public class SystemScreenChangeInfo
    {
        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress Address
        {
            get;
            set;
        }
        /// <summary>
        /// 屏体变化类型
        /// </summary>
        public ItemChangeType ChangeType
        {
            get;
            set;
        }
    }


}
