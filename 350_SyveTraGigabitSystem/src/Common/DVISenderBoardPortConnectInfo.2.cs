/*
 * Holds one pairing of a DVI port number and a sender board number, both stored as bytes. Clone
 * builds a new instance and fills it through CopyTo, which copies both fields by value.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// DVI口与发送卡连接信息
    /// </summary>
    [Serializable]
    public class DVISenderBoardPortConnectInfo : ICloneable, ICopy
    {
        /// <summary>
        /// Dvi口号
        /// </summary>
        public Byte DVIPortIndex = 0;
        /// <summary>
        /// 发送卡号
        /// </summary>
        public Byte SenderBoardIndex = 0;

        #region ICloneable 成员

        /// <summary>
        /// 克隆一个新信息
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            DVISenderBoardPortConnectInfo newObj = new DVISenderBoardPortConnectInfo();
            // A new instance of this type always passes CopyTo's checks, so in practice the null
            // branch is not taken.
            if (!CopyTo(newObj)) return null;
            else return newObj;
        }

        #endregion

        /// <summary>
        /// 复制函数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            if (obj == null) return false;
            // A target of another type returns false instead of throwing InvalidCastException, so
            // callers can pass any object and test the result.
            if (!(obj is DVISenderBoardPortConnectInfo)) return false;
            DVISenderBoardPortConnectInfo newObj = (DVISenderBoardPortConnectInfo)obj;
            newObj.DVIPortIndex = this.DVIPortIndex;
            newObj.SenderBoardIndex = this.SenderBoardIndex;
            return true;
        }
    }
}
