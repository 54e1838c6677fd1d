/*
 * Records a sender index, a graphics DVI port index, a DVI index and a region given as X, Y, width
 * and height, by default 1024 by 768 at 0,0. Clone fills a new instance through CopyTo, which
 * copies all seven fields.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class SenderDVIRegionInfo : ICloneable, ICopy
    {
        #region New 字段
        public byte SenderIndex;
        public byte graphicsDviPortIndex;
        public byte DVIIndex;
        public ushort X;
        public ushort Y;
        public ushort Width = 1024;
        public ushort Height = 768;
        #endregion

        #region object ICloneable.Clone()
        public object Clone()
        {
            SenderDVIRegionInfo senderdviregion = new SenderDVIRegionInfo();
            this.CopyTo(senderdviregion);
                      
            return senderdviregion;
        }
        #endregion

        #region 【复制功能】bool CopyTo(object obj);相互深拷贝方法
        public bool CopyTo(object obj)
        {
           // Casting before the null check means null returns false, while an object of another
           // type throws InvalidCastException.
           SenderDVIRegionInfo senderDVIRegionInfo = (SenderDVIRegionInfo)obj;

            if (senderDVIRegionInfo == null)
            {
                return false;
            }
            senderDVIRegionInfo.SenderIndex = this.SenderIndex;
            senderDVIRegionInfo.graphicsDviPortIndex = this.graphicsDviPortIndex;
            senderDVIRegionInfo.X = this.X;
            senderDVIRegionInfo.Y = this.Y;
            senderDVIRegionInfo.Width = this.Width;
            senderDVIRegionInfo.Height = this.Height;
            senderDVIRegionInfo.DVIIndex = this.DVIIndex;

            return true;
        }
        #endregion
    }
}
