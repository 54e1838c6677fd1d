/*
 * Holds one sender's per-DVI bounds, which GetSenderDVIScreenOffset measures from scan-board
 * origins; CorrectSingleDVISenderDviRegion later subtracts each region's X1/Y1 from that DVI's
 * origin.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 发送卡DVI偏移调节 这个在一对多情况下无效
    /// </summary>
    public class SenderDVIScreenOffset
    {
        /// <summary>
        /// 发送卡ID
        /// </summary>
        private byte _senderIndex;
        public byte SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }
        /// <summary>
        /// 发送卡带的DVI所占的宽高信息列表
        /// </summary>
        private Dictionary<byte, RegionInfoUpdataBase.Region> _dviRegion = new Dictionary<byte, RegionInfoUpdataBase.Region>();
        /// <summary>
        /// Keyed by DVI index; X2/Y2 hold the largest board origin, not the far edge.
        /// </summary>
        public Dictionary<byte, RegionInfoUpdataBase.Region> DVIRegions
        {
            get { return _dviRegion; }
            set { _dviRegion = value; }
        }

    }
}
