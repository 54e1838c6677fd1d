using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 显示标识测试Report报告
    /// </summary>
   public class DisplayMarkInfo 
    {


        /// <summary>
        /// 基础测试文件的名称
        /// </summary>
        public string BasicTestFileName { get; set; }

        /// <summary>
        /// 基础测试数据
        /// </summary>
        public byte[] BasicTestData { get; set; }

    }
}
