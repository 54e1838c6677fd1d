/*
 * Data shape for a receive-card function list. A config holds FunctionData entries, each pairing
 * an Address string with a Necessaryfunction string.
 */
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// 接收卡自定义软件功能管理类
    /// </summary>
    public class ReceiveCardFunctionsConfig
    {
        public List<FunctionData> Functions { get; set; }
    }

    /// <summary>
    /// 接收卡自定义软件功能数据类
    /// </summary>
    public class FunctionData
    {
        public string Address { get; set; }

        public string Necessaryfunction { get; set; }
    }
}
