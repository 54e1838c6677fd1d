/*
 * Bundles the screen list, the target screen index and the per-scan-board coefficient data into
 * one object for a coefficient-sending thread.
 */
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系数发送线程使用的参数类
    /// </summary>
    public class DVIThreadPara
    {
        public List<ILEDDisplayInfo> ledDisplayList; //逻辑屏的链表。
        public int screenIndex; //写系数的屏的所引
        public List<WriteCoefficientInfo> coefficientInfo; //要写系数的扫描板信息
    }
}
