using System;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// LED屏的拓补信息
    /// </summary>
    public class SystemScreenTopology
    {
        /// <summary>
        /// 默认发送卡为0
        /// </summary>
        public int SubItemIndex { get; set; }

        /// <summary>
        /// COM口
        /// </summary>
        public string Com { get; set; }

        /// <summary>
        /// 发送卡索引
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// 端口索引
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// 端口连接卡信息
        /// </summary>
        public int ConnectIndex { get; set; }

        /// <summary>
        /// 横坐标
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// 纵坐标
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 第几行
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// 第几列
        /// </summary>
        public int Column { get; set; }

        /// <summary>
        /// 判等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Null, or any object that is not a topology, is unequal.
            if (this==null||obj==null||!(obj is SystemScreenTopology))
            {
                return false;
            }
            SystemScreenTopology target = obj as SystemScreenTopology;
            // string.Equals is ordinal and case-sensitive, and treats two null ports as equal.
            // SubItemIndex is not compared, so topologies that differ only in it are equal.
            // Position, size and row/column all count, so moving or resizing a cabinet breaks
            // equality.
            if (string.Equals(this.Com, target.Com)
                && this.SenderIndex == target.SenderIndex
                && this.PortIndex == target.PortIndex
                && this.ConnectIndex == target.ConnectIndex
                && this.X == target.X
                && this.Y == target.Y
                && this.Width == target.Width
                && this.Height == target.Height
                && this.Row == target.Row
                && this.Column == target.Column)
            {               
                return true ;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取Hash
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }




}
