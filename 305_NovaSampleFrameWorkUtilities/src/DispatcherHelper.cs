/*
 * Lets the WPF dispatcher handle its pending work, then returns to the caller. It pushes a nested
 * DispatcherFrame and queues ExitFrames at Background priority. Work queued at a higher priority
 * runs first, then the frame stops.
 */
using System;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Threading;

namespace Nova.SampleFrameWork.Utilities
{
    public static class DispatcherHelper
    {
        #region 主UI线程

        /// <summary>
        /// 主UI线程
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                new DispatcherOperationCallback(ExitFrames), frame);

            try
            {
                // PushFrame blocks until ExitFrames sets Continue to false. An
                // InvalidOperationException raised here is only logged.
                Dispatcher.PushFrame(frame);
            }
            catch (InvalidOperationException ex)
            {
                Common.Log.LogHelper.WriteLog("ThreadNewUtils.DoEvents", ex);
            }
        }
        private static object ExitFrames(object frame)
        {
            ((DispatcherFrame)frame).Continue = false;
            return null;
        }

        #endregion
    }
}
