/*
 * Holds screen-parameter settings: zoom type and scale for each axis, VirtualMap, ScreenName and
 * ThreeD, with defaults of equal-ratio zoom, scale 1 and ThreeD 0. CopyTo overwrites every field
 * of another instance and Clone builds a fresh instance through it.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 说明：屏参的设置信息
    /// </summary>
    public class ScreenAdjustParams : ICopy, ICloneable
    {

        /// <summary>
        /// 屏参X的放大或缩小类型
        /// </summary>
        public ZoomType ScreenXZoomType=ZoomType.EqualRatio;        

        /// <summary>
        /// 屏参X的放大或缩小比例
        /// </summary>
        public Int32 ScreenXScale = 1;


        /// <summary>
        /// 屏参Y的放大或缩小类型
        /// </summary>
        public ZoomType ScreenYZoomType = ZoomType.EqualRatio;

        /// <summary>
        /// 屏参Y的放大或缩小比例
        /// </summary>
        public Int32 ScreenYScale = 1;
        /// <summary>
        /// 虚拟连接
        /// </summary>
        public int VirtualMap = 228;
        public string ScreenName = "";

        /// <summary>
        /// 0：关闭；1：BAR3D；2X2 3D 
        /// </summary>
        public byte ThreeD = 0;

        /// <summary>
        /// 拷贝方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Returns false without copying when the argument is null or not a ScreenAdjustParams;
            // otherwise all seven fields are copied and it returns true.
            if (!(obj is ScreenAdjustParams))
            {
                return false;
            }
            ScreenAdjustParams dest = (ScreenAdjustParams)obj;
            dest.ScreenXZoomType = this.ScreenXZoomType;
            dest.ScreenXScale = this.ScreenXScale;
            dest.ScreenYZoomType = this.ScreenYZoomType;
            dest.ScreenYScale = this.ScreenYScale;
            dest.VirtualMap = this.VirtualMap;
            dest.ScreenName = this.ScreenName;
            dest.ThreeD = this.ThreeD;
            return true;
        }

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            ScreenAdjustParams res = new ScreenAdjustParams();
            // The return value is not checked because copying into a new ScreenAdjustParams always
            // succeeds.
            this.CopyTo(res);
            return res;
        }
    }
}
