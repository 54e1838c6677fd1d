using System;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// IO口扩展
    /// </summary>
    public class IOExtendParam
    {
        /// <summary>
        /// 功能位1
        /// </summary>
        public int FunOne { get; set; }
        /// <summary>
        /// 功能位2
        /// </summary>
        public int FunTwo { get; set; }
    }
}
