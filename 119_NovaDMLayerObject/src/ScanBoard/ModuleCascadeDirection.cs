using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 扫描板级联方向
    /// </summary>
    public enum ModuleCascadeDirection : byte
    {
        /// <summary>
        /// 从右向左
        /// </summary>
        RightLeft = 0,

        /// <summary>
        /// 从左向右
        /// </summary>
        LeftRight = 1,

        /// <summary>
        /// 从下向上
        /// </summary>
        DownUp = 2,

        /// <summary>
        /// 从上向下
        /// </summary>
        UpDown = 3,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xff,
    }
}
