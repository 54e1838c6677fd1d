using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 硬件信息的状态基类
    /// </summary>
    public class SoftwareInfoStateBase
    {
        /// <summary>
        /// 基本信息的硬件状态
        /// </summary>
        public CommonInfoCompeleteResult HWInfoState
        {
            get
            {
                return _hwInfoState;
            }
            set
            {
                _hwInfoState = value;
            }
        }
        /// <summary>
        /// 基本信息的硬件状态
        /// </summary>
        private CommonInfoCompeleteResult _hwInfoState = CommonInfoCompeleteResult.ReadOK;
    }
    /// <summary>
    /// 屏信息对象状态
}
