/*
 * Pairs a DVI port index with a sender board index, both bytes, and copies them between instances.
 * Clone fills a new object through CopyTo and returns null only if that copy reports failure.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    #region DVISenderBoardPortConnectInfo
    [Serializable]
    public class DVISenderBoardPortConnectInfo : ICloneable, ICopy
    {
        //主程序DVI实际连接的发送卡的DVI走线索引号
        public byte DVIPortIndex;
        //主程序DVI实际连接的发送卡索引号
        public byte SenderBoardIndex;
        #region object ICloneable.Clone()
        public object Clone()
        {
            DVISenderBoardPortConnectInfo dvisenderboardportconnectinfo = new DVISenderBoardPortConnectInfo();
            // A fresh instance of this type passes both checks in CopyTo, so with the CopyTo below
            // this branch is not taken.
            if (!(this.CopyTo(dvisenderboardportconnectinfo)))
            {
                return null;
            }
            return dvisenderboardportconnectinfo;
            
        }
        #endregion

        #region 【复制功能】bool CopyTo(object obj);相互深拷贝方法
        /// <summary>
        /// Null, or an object of another type, returns false with nothing written; otherwise both
        /// indexes are overwritten on the target and true comes back.
        /// </summary>
        public bool CopyTo(object obj)
        {
            DVISenderBoardPortConnectInfo item;
            if (obj == null)
            {
                return false;
            }
            if (!(obj is DVISenderBoardPortConnectInfo))
            {
                return false;
            }
            else
            {
                item= (DVISenderBoardPortConnectInfo)obj;
                item.DVIPortIndex = this.DVIPortIndex;
                item.SenderBoardIndex = this.SenderBoardIndex;
                return true;     
            }     
        }
        #endregion
    }
    #endregion
}
