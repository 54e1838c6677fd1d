/*
 * Gives a sender's port a region with position and size, 400 by 400 by default, a DVI index, and a
 * count of loaded scan boards that defaults to 1024. CopyTo writes all eight fields onto the
 * target, and Clone uses it on a fresh instance.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    #region SenderPortRegionInfo
    /// <summary>
    /// 发送卡分区信息
    /// </summary>
    [Serializable]
    public class SenderPortRegionInfo : ICloneable, ICopy
    {

        #region 【字段】SenderIndex、PortIndex、X、Y
        public byte SenderIndex;

        public byte PortIndex;

        public ushort X;

        public ushort Y;
        #endregion

        #region object ICloneable.Clone()
        public object Clone()
        {
            SenderPortRegionInfo item = new SenderPortRegionInfo();
            this.CopyTo(item);

            return item;
        }
        #endregion

        #region 【复制功能】bool CopyTo(object obj);相互深拷贝方法
        public bool CopyTo(object obj)
        {
            // Null returns false; an object of another type makes the cast throw
            // InvalidCastException.
            SenderPortRegionInfo item = (SenderPortRegionInfo)obj;

            if (item == null)
            {
                return false;
            }
            item.SenderIndex = this.SenderIndex;
            item.PortIndex = this.PortIndex;
            item.X = this.X;
            item.Y = this.Y;
            item.Width = this.Width;
            item.Height = this.Height;
            item.LoadScanBoardCount = this.LoadScanBoardCount;
            item.DVIIndex = this.DVIIndex;
            return true;
        }
        #endregion

        public ushort Width = 400;
        public ushort Height = 400;

        public ushort LoadScanBoardCount = 1024;
        public byte DVIIndex;
    }
    #endregion
}
