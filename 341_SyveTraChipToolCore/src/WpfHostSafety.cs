/*
 * Turns off WPF tooltips on an element tree hosted in a WinForms ElementHost. The root is disabled
 * at once, and a one-time Loaded handler then walks the whole logical and visual tree, which only
 * exists after loading. Exceptions are logged instead of thrown. All calls must be made on the UI
 * thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.ChipToolCore
{
    /// <summary>WPF 寄宿期间禁用 Tooltip 的安全辅助（须在 UI 线程调用）。</summary>
    internal static class WpfHostSafety
    {
        /// <summary>ElementHost.Child 赋值后要求逻辑根带有自己的 presentation source：根用 IsEnabled=false 压掉虚拟树 ToolTip；异常仅日志，避免抛回导入/切换链路。</summary>
        public static void AttachChildAndDisableToolTips(System.Windows.Forms.Integration.ElementHost host, UIElement child)
        {
            // With a null host, the child is not attached and its tooltips are left alone.
            if (host == null)
            {
                return;
            }

            host.Child = child;
            DisableToolTips(child);
        }

        public static void DisableToolTips(UIElement root)
        {
            if (root == null)
            {
                return;
            }

            try
            {
                ApplyDisable(root);
                FrameworkElement fe = root as FrameworkElement;
                if (fe != null)
                {
                    // Removing the handler before adding it keeps a single subscription even when
                    // this is called more than once on the same root.
                    fe.Loaded -= OnLoadedDisableToolTips;
                    fe.Loaded += OnLoadedDisableToolTips;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("WpfHostSafety.DisableToolTips: " + ex.Message);
            }
        }

        private static void OnLoadedDisableToolTips(object sender, RoutedEventArgs e)
        {
            FrameworkElement fe = sender as FrameworkElement;
            if (fe == null)
            {
                return;
            }

            // The handler unsubscribes itself, so the full walk runs only on the first Loaded
            // after each DisableToolTips call.
            fe.Loaded -= OnLoadedDisableToolTips;
            try
            {
                WalkDisable(fe);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("WpfHostSafety.OnLoadedDisableToolTips: " + ex.Message);
            }
        }

        private static void ApplyDisable(DependencyObject d)
        {
            UIElement ui = d as UIElement;
            if (ui != null)
            {
                // Both steps are applied: the tooltip service is turned off and any ToolTip
                // content is cleared.
                ToolTipService.SetIsEnabled(ui, false);
            }

            FrameworkElement fe = d as FrameworkElement;
            if (fe != null)
            {
                fe.ToolTip = null;
            }
        }

        private static void WalkDisable(DependencyObject parent)
        {
            if (parent == null)
            {
                return;
            }

            ApplyDisable(parent);
            // Logical and visual children are both walked because the two trees can differ; nodes
            // found in both are processed twice, which does no harm because ApplyDisable gives the
            // same result each time.
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                DependencyObject dobj = child as DependencyObject;
                if (dobj != null)
                {
                    WalkDisable(dobj);
                }
            }

            int visualCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < visualCount; i++)
            {
                WalkDisable(VisualTreeHelper.GetChild(parent, i));
            }
        }
    }
}
