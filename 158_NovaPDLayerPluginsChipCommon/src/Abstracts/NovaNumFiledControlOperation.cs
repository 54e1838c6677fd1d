using System;
using System.Windows;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using WpfControl = System.Windows.Controls.Control;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    /// Changes the limits, unit, enabling and visibility of a frequency-page control found with
    /// ExpandHelper.FindFrequencyControl (a number field of either kind, a NovaTextBlock or any
    /// control), on the control's own thread. A value outside the new limits is brought inside
    /// them. Written from its callers (the chip pages and plug-ins).
    /// </summary>
    public static class NovaNumFiledControlOperation
    {
        private static void OnUi(WpfControl control, Action action)
        {
            if (control == null)
                return;
            if (control.Dispatcher.CheckAccess())
                action();
            else
                control.Dispatcher.Invoke(action);
        }

        public static void SetControlMaxValue(WpfControl control, decimal maxValue)
        {
            OnUi(control, () =>
            {
                switch (control)
                {
                    case Common.Controls.NovaNumberField field:
                        field.SetControlMaxValue(maxValue);
                        break;
                    case NovaNumberField field:
                        field.MaxValue = Math.Max(maxValue, field.MinValue);
                        if (field.Value > field.MaxValue)
                            field.Value = field.MaxValue;
                        break;
                    case NovaNumberFieldEx field:
                        field.MaxValue = Math.Max(maxValue, field.MinValue);
                        if (field.Value > field.MaxValue)
                            field.Value = field.MaxValue;
                        break;
                    case NovaTextBlock block:
                        block.MaxValue = maxValue;
                        break;
                }
            });
        }

        public static void SetControlMinValue(WpfControl control, decimal minValue)
        {
            OnUi(control, () =>
            {
                switch (control)
                {
                    case NovaNumberField field:
                        field.MinValue = Math.Min(minValue, field.MaxValue);
                        if (field.Value < field.MinValue)
                            field.Value = field.MinValue;
                        break;
                    case NovaNumberFieldEx field:
                        field.MinValue = Math.Min(minValue, field.MaxValue);
                        if (field.Value < field.MinValue)
                            field.Value = field.MinValue;
                        break;
                    case NovaTextBlock block:
                        block.MinValue = minValue;
                        break;
                }
            });
        }

        public static void SetControlUint(WpfControl control, string unit)
        {
            OnUi(control, () =>
            {
                switch (control)
                {
                    case NovaNumberField field:
                        field.Unit = unit;
                        break;
                    case NovaNumberFieldEx field:
                        field.Unit = unit;
                        break;
                    case NovaTextBlock block:
                        block.Unit = unit;
                        break;
                }
            });
        }

        public static void SetControlEnableValue(WpfControl control, bool isEnabled)
        {
            OnUi(control, () => control.IsEnabled = isEnabled);
        }

        public static void SetControlVisible(WpfControl control, Visibility visibility)
        {
            OnUi(control, () => control.Visibility = visibility);
        }

        /// <summary>
        /// Shows the number field when isShown is set and collapses it otherwise (the ICND2069S
        /// page shows its custom count only in manual mode).
        /// </summary>
        public static void SetControlCollapsed(this Common.Controls.NovaNumberField field, bool isShown)
        {
            SetControlVisible(field, isShown ? Visibility.Visible : Visibility.Collapsed);
        }
    }
}
