/*
 * Runs a click action only when no earlier call through this class is still in progress. One
 * static flag is shared by every caller, and a call made while it is set returns without running
 * its action.
 */
using System;
using System.Threading;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCX5720.ServiceUtils
{
    /// <summary>
    /// 避免非法多次点击工具类
    /// </summary>
    internal static class AvoidIllegalMultipleClicks
    {
        /// <summary>
        /// 标志位，用于判断当前是否正在处理按钮点击事件
        /// </summary>
        private static bool isProcessing = false;

        /// <summary>
        /// 防止按钮被非法连续点击，并处理前置和后置操作
        /// </summary>
        public static void HandleButtonClick(Action buttonClickAction)
        {
            if (isProcessing)
            {
                return;
            }
            isProcessing = true;
            try
            {
                buttonClickAction.Invoke();
                // The flag stays set for one more second after the action, so repeat clicks in
                // that window are dropped too.
                Thread.Sleep(1000);
            }
            finally
            {
                // Clearing the flag in finally keeps later clicks working even when the action
                // throws.
                isProcessing = false;
            }
        }
    }
}
