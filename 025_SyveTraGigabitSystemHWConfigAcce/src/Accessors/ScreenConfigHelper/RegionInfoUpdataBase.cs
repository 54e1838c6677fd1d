/*
 * Provides a bounding-box type and a base for nodes that hold two boxes, one over all their scan
 * boards and one over valid boards only, which subclasses recompute in UpData.
 */
using System;
using System.Linq;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 区域信息接口
    /// </summary>
    public abstract class RegionInfoUpdataBase
    {
        public abstract void UpData();
        /// <summary>
        /// 这个区域内所有扫描板所占的区域
        /// </summary>
        public Region region_All { get; protected set; }
        /// <summary>
        /// 这个区域内所有“有效”扫描板所占的区域
        /// </summary>
        public Region region_Valid { get; protected set; }
        protected RegionInfoUpdataBase() { }
        public class Region
        {
            public ushort X1;
            public ushort X2;
            public ushort Y1;
            public ushort Y2;
            /// <summary>
            /// Grows this box so it covers both boxes: the smaller X1/Y1 and the larger X2/Y2 win,
            /// so adding an empty Region changes nothing.
            /// </summary>
            public void ADD(Region bRegion)
            {
                X1 = Math.Min(X1, bRegion.X1);
                X2 = Math.Max(X2, bRegion.X2);
                Y1 = Math.Min(Y1, bRegion.Y1);
                Y2 = Math.Max(Y2, bRegion.Y2);
            }
            /// <summary>
            /// Starts inverted, with the minimums at 65535 and the maximums at 0, so the first ADD
            /// copies the other box; for example, adding X1=10, X2=50 yields X1=10, X2=50.
            /// </summary>
            public Region()
            {
                X1 = ushort.MaxValue;
                X2 = ushort.MinValue;
                Y1 = ushort.MaxValue;
                Y2 = ushort.MinValue;
            }
        }

    }
}
