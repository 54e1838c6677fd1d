/*
 * Records where one sender card port's picture lies on the frame and how many scan boards its chip
 * may load. It holds sender, port and output indexes, X and Y, a width and height that each
 * default to 400, and a load count that defaults to 1024. Clone creates a default instance and
 * fills all eight fields through CopyTo.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 发送卡端口画面显示位置
    /// </summary>
    [Serializable]
    public class SenderPortRegionInfo : ICloneable, ICopy
    {
        /// <summary>
        /// 发送序号
        /// </summary>
        public Byte SenderIndex = 0;
        /// <summary>
        /// 发送卡接口序号
        /// </summary>
        public Byte PortIndex = 0;
        /// <summary>
        /// 在画面上显示的X位置，0基
        /// </summary>
        public UInt16 X = 0;
        /// <summary>
        /// 在画面上显示的Y位置，0基
        /// </summary>
        public UInt16 Y = 0;
        /// <summary>
        /// 在画面上显示的宽度
        /// </summary>
        public UInt16 Width = 400;
        /// <summary>
        /// 在画面上显示的高度
        /// </summary>
        public UInt16 Height = 400;
        /// <summary>
        /// 发送器芯片最大加载箱体数
        /// </summary>
        public UInt16 LoadScanBoardCount = 1024;
        /// <summary>
        /// 输出接口序号
        /// </summary>
        public Byte DVIIndex = 0;

        #region ICloneable 成员

        /// <summary>
        /// 克隆一个新信息
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            SenderPortRegionInfo newObj = new SenderPortRegionInfo();
            // CopyTo's result is ignored because a new instance of this class always passes.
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
            // A null target gives false, while an object of another type makes the cast throw
            // InvalidCastException.
            SenderPortRegionInfo newObj = (SenderPortRegionInfo)obj;
            if (newObj == null) return false;
            newObj.SenderIndex = this.SenderIndex;
            newObj.PortIndex = this.PortIndex;
            newObj.X = this.X;
            newObj.Y = this.Y;
            newObj.Width = this.Width;
            newObj.Height = this.Height;
            // The load count is copied unchanged. Nothing here compares it with how many boards
            // are actually assigned to the port.
            newObj.LoadScanBoardCount = this.LoadScanBoardCount;
            newObj.DVIIndex = this.DVIIndex;
            return true;
        }

        #endregion
    }
}
