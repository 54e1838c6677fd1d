/*
 * Places one sender card's DVI interface picture on the overall frame. It holds the sender, port
 * and output indexes, plus X, Y, width and height that default to 0, 0, 1024 and 768. Clone builds
 * a default instance and overwrites all seven fields through CopyTo.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 发送卡DVI接口画面显示位置(此函数与单模块配置不同)
    /// </summary>
    [Serializable]
    public class SenderDVIRegionInfo : ICloneable, ICopy
    {
        /// <summary>
        /// 发送序号
        /// </summary>
        public Byte SenderIndex = 0;
        /// <summary>
        /// 发送卡端口序号
        /// </summary>
        public Byte graphicsDviPortIndex = 0;
        /// <summary>
        /// 输出接口序号
        /// </summary>
        public Byte DVIIndex = 0;
        /// <summary>
        /// 在画面上显示的X位置，0基
        /// </summary>
        public UInt16 X = 0;
        /// <summary>
        /// 在画面上显示的Y位置，0基
        /// </summary>
        public UInt16 Y = 0;
        /// <summary>
        /// 在画面上显示的宽度，1024为单位
        /// </summary>
        public UInt16 Width = 1024;
        /// <summary>
        /// 在画面上显示的高度，768为单位
        /// </summary>
        public UInt16 Height = 768;
        #region ICloneable 成员

        /// <summary>
        /// 克隆一个新信息
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            SenderDVIRegionInfo newObj = new SenderDVIRegionInfo();
            // The boolean from CopyTo is discarded because a new instance of this type always
            // passes.
            CopyTo(newObj);
            return newObj;
        }

        #endregion
        #region ICopy Members
        /// <summary>
        /// 复制到指定的信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // A null target returns false, but an object of another type throws
            // InvalidCastException from this cast.
            SenderDVIRegionInfo newObj = (SenderDVIRegionInfo)obj;
            if (newObj == null) return false;
            newObj.SenderIndex = this.SenderIndex;
            newObj.graphicsDviPortIndex = this.graphicsDviPortIndex;
            // Position and size are copied straight across, with no check against the frame size
            // or against each other.
            newObj.X = this.X;
            newObj.Y = this.Y;
            newObj.Width = this.Width;
            newObj.Height = this.Height;
            newObj.DVIIndex = this.DVIIndex;
            return true;
        }
        #endregion
    }
}
