/*
 * Describes one sub-screen of a super display: the serial number of its first sender card, the
 * port it was resolved to, its index within that sender, and its top-left position and size in
 * pixels. ScreenSN joins the sender serial and the index in the same serial-dash-hex form used for
 * physical screens. Clone builds a new instance and fills it field by field through CopyTo.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LED超大屏信息单屏类
    /// </summary>
    public class OneScreenInfoOfSupperDisplay
    {
        #region 显示屏构成参数
        /// <summary>
        /// 发送控制卡序列号
        /// </summary>
        public String FirstSenderSN = string.Empty;
        /// <summary>
        /// 发送控制的通信串口
        /// </summary>
        public string CommPortName = "";
        /// <summary>
        /// 发送控制卡串号，逻辑屏中的发送卡的显示序号（逻辑屏中的显示屏序号）
        /// </summary>
        public byte ScreenIndex = 0;
        /// <summary>
        /// 显示屏左上坐标(X,Y)
        /// </summary>
        public UInt16 ScreenX = 0;
        public UInt16 ScreenY = 0;
        /// <summary>
        /// 显示屏宽高度(像素)
        /// </summary>
        public UInt16 ScreenWidth = 0;
        public UInt16 ScreenHeight = 0;

        /// <summary>
        /// Example: FirstSenderSN "S1" with ScreenIndex 10 gives "S1-0A".
        /// </summary>
        public String ScreenSN
        {
            get { return FirstSenderSN + "-" + ScreenIndex.ToString("X2"); }
        }
        #endregion

        #region 克隆类
        /// <summary>
        /// Copies every field onto another instance of this type and returns false, changing
        /// nothing, when the target is some other type or null.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is OneScreenInfoOfSupperDisplay))
            {
                return false;
            }

            OneScreenInfoOfSupperDisplay tar = (OneScreenInfoOfSupperDisplay)obj;
            tar.FirstSenderSN = this.FirstSenderSN;
            tar.CommPortName = this.CommPortName;
            tar.ScreenIndex = this.ScreenIndex;
            tar.ScreenX = this.ScreenX;
            tar.ScreenY = this.ScreenY;
            tar.ScreenWidth = this.ScreenWidth;
            tar.ScreenHeight = this.ScreenHeight;

            return true;
        }

        /// <summary>
        /// Every field is a string or a number, so the field copy leaves the clone with nothing
        /// shared that can be changed through the original.
        /// </summary>
        public object Clone()
        {
            OneScreenInfoOfSupperDisplay objClone = new OneScreenInfoOfSupperDisplay();
            if (!CopyTo(objClone))
            {
                return null;
            }
            return objClone;
        }
        #endregion
    }
}
