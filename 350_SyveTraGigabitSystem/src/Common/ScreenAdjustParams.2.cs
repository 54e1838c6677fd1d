/*
 * Carries a screen's adjustment settings: zoom type and scale for each axis, virtual map size,
 * name and a 3D byte. CopyTo copies them field by field, and Clone reuses it on a fresh instance.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    //add by 20120619  LED显示屏调节参数：显存缩放类型、X方向显存缩放倍数、Y方向显存缩放倍数、虚拟显存大小、屏名称、是否开启3D模式  
    public class ScreenAdjustParams : ICopy, ICloneable
    {
        /// <summary>
        /// Returns false and changes nothing when the target is not a ScreenAdjustParams, null
        /// included; otherwise it overwrites all seven fields.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is ScreenAdjustParams))
            {
                return false;
            }

            ScreenAdjustParams screenParamsTemp = (ScreenAdjustParams)obj;
            screenParamsTemp.ScreenXZoomType = this.ScreenXZoomType;
            screenParamsTemp.ScreenXScale = this.ScreenXScale;
            screenParamsTemp.ScreenYZoomType = this.ScreenYZoomType;
            screenParamsTemp.ScreenYScale = this.ScreenYScale;
            screenParamsTemp.VirtualMap = this.VirtualMap;
            screenParamsTemp.ScreenName = this.ScreenName;
            screenParamsTemp.ThreeD = this.ThreeD;

            return true;
        }

        public object Clone()
        {
            ScreenAdjustParams newItem = new ScreenAdjustParams();

            CopyTo(newItem);

            return newItem;
        }

        /// <summary>
        /// The defaults mean no zoom and scale 1 on both axes, with the 3D byte cleared.
        /// </summary>
        public ZoomType ScreenXZoomType = ZoomType.NoneZoom;
        public ZoomType ScreenYZoomType = ZoomType.NoneZoom;
        public int ScreenXScale = 1;
        public int ScreenYScale = 1;
        public int VirtualMap = 228;
        public string ScreenName = "";
        public byte ThreeD = 0x00;
    }
}
