using SyveTra.CorrectionProtocol;
using System;
using System.Drawing;

namespace SyveTra.Correction
{
    /// <summary>
    /// 系数表操作，包括读取、写入、删除同一设定区域下的系数表内容
    /// </summary>
    public class ModuleFlashOperationEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 系数表操作，包括读取、写入、删除
        /// </summary>
        public ModuleFlashOperation ModuleOperation { get; set; }
        /// <summary>
        /// 操作系数表的区域
        /// </summary>
        public Rectangle Area { get; set; }
        /// <summary>
        /// 操作系数表的和值
        /// </summary>
        public UInt16 CheckSum { get; set; }
    }
} 
