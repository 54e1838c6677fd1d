/*
 * Top-level map from sender index to that sender's DVI regions, returned by the DVI helper and
 * corrected in place before packages are built.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public class SingleDVISendersDviRegion : SendersDviRegionBase
    {
        #region  构造函数
        /// <summary>
        /// 如果是1对N的情况，会 初始化返回实例
        /// </summary>
        public SingleDVISendersDviRegion()
        {
            SingleDVIsenderDviRegionDic = new Dictionary<byte, SingleDVISenderDviRegion>();
        }
        #endregion
        /// <summary>
        /// 针对1对n的情况，所有发送卡中DVI所占宽高的信息
        /// </summary>
        public Dictionary<byte, SingleDVISenderDviRegion> SingleDVIsenderDviRegionDic;
    }

}
