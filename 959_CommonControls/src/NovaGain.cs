using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Nova.DMLayer.Object.ChipCommonData;

namespace Common.Controls
{
    /// <summary>
    /// The current-gain setter of one colour on the chip pages (the pages look it up by
    /// ColorTitle "R", "G" or "B"): a slider over the gain steps of GainStepInfo, and the
    /// percentage the step maps to (CurrentGainP, the mapping's ratio ×100 to two places).
    /// Written from its callers (158's UC_FrequencyContent and UC_CurrentGain).
    /// </summary>
    public class NovaGain : UserControl
    {
        public static readonly DependencyProperty ColorTitleProperty = DependencyProperty.Register(
            "ColorTitle", typeof(string), typeof(NovaGain), new PropertyMetadata(string.Empty, (d, e) => ((NovaGain)d)._title.Text = e.NewValue as string));

        public static readonly DependencyProperty CurrentGainProperty = DependencyProperty.Register(
            "CurrentGain", typeof(int), typeof(NovaGain),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnCurrentGainChanged));

        public static readonly DependencyProperty CurrentGainPProperty = DependencyProperty.Register(
            "CurrentGainP", typeof(double), typeof(NovaGain),
            new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((NovaGain)d)._percent.Text = ((double)e.NewValue).ToString("0.##") + "%"));

        public static readonly DependencyProperty MinCurrentGainProperty = DependencyProperty.Register(
            "MinCurrentGain", typeof(int), typeof(NovaGain), new PropertyMetadata(0, (d, e) => ((NovaGain)d)._slider.Minimum = (int)e.NewValue));

        public static readonly DependencyProperty MaxCurrentGainProperty = DependencyProperty.Register(
            "MaxCurrentGain", typeof(int), typeof(NovaGain), new PropertyMetadata(255, (d, e) => ((NovaGain)d)._slider.Maximum = (int)e.NewValue));

        public static readonly DependencyProperty MinCurrentGainPProperty = DependencyProperty.Register(
            "MinCurrentGainP", typeof(double), typeof(NovaGain), new PropertyMetadata(0d));

        public static readonly DependencyProperty MaxCurrentGainPProperty = DependencyProperty.Register(
            "MaxCurrentGainP", typeof(double), typeof(NovaGain), new PropertyMetadata(100d));

        public static readonly DependencyProperty GainStepInfoProperty = DependencyProperty.Register(
            "GainStepInfo", typeof(CurrentGainStepInfo), typeof(NovaGain), new PropertyMetadata(null, OnGainStepInfoChanged));

        private readonly TextBlock _title = new TextBlock { Width = 20, VerticalAlignment = VerticalAlignment.Center };
        private readonly Slider _slider = new Slider { Minimum = 0, Maximum = 255, IsSnapToTickEnabled = true, TickFrequency = 1, Width = 160, VerticalAlignment = VerticalAlignment.Center };
        private readonly TextBlock _percent = new TextBlock { Width = 60, Margin = new Thickness(6, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center };

        public NovaGain()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(_title);
            panel.Children.Add(_slider);
            panel.Children.Add(_percent);
            Content = panel;
            _slider.ValueChanged += (s, e) => CurrentGain = (int)Math.Round(e.NewValue);
        }

        public string ColorTitle { get => (string)GetValue(ColorTitleProperty); set => SetValue(ColorTitleProperty, value); }

        public int CurrentGain { get => (int)GetValue(CurrentGainProperty); set => SetValue(CurrentGainProperty, value); }

        public double CurrentGainP { get => (double)GetValue(CurrentGainPProperty); set => SetValue(CurrentGainPProperty, value); }

        public int MinCurrentGain { get => (int)GetValue(MinCurrentGainProperty); set => SetValue(MinCurrentGainProperty, value); }

        public int MaxCurrentGain { get => (int)GetValue(MaxCurrentGainProperty); set => SetValue(MaxCurrentGainProperty, value); }

        public double MinCurrentGainP { get => (double)GetValue(MinCurrentGainPProperty); set => SetValue(MinCurrentGainPProperty, value); }

        public double MaxCurrentGainP { get => (double)GetValue(MaxCurrentGainPProperty); set => SetValue(MaxCurrentGainPProperty, value); }

        public CurrentGainStepInfo GainStepInfo { get => (CurrentGainStepInfo)GetValue(GainStepInfoProperty); set => SetValue(GainStepInfoProperty, value); }

        private static void OnCurrentGainChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var gain = (NovaGain)d;
            int step = (int)e.NewValue;
            if ((int)Math.Round(gain._slider.Value) != step)
            {
                gain._slider.Value = step;
            }
            if (gain.GainStepInfo?.GainStepMapping != null && gain.GainStepInfo.GainStepMapping.ContainsKey(step))
            {
                gain.CurrentGainP = Math.Round(gain.GainStepInfo.GainStepMapping[step].CurrentGain * 100, 2);
            }
        }

        private static void OnGainStepInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var gain = (NovaGain)d;
            var info = e.NewValue as CurrentGainStepInfo;
            if (info?.GainStepMapping == null || info.GainStepMapping.Count == 0)
            {
                return;
            }
            gain.MinCurrentGain = info.GainStepMapping.Keys.Min();
            gain.MaxCurrentGain = info.GainStepMapping.Keys.Max();
            gain.MinCurrentGainP = Math.Round(info.GainStepMapping.Values.Select(v => v.CurrentGain).Min() * 100, 2);
            gain.MaxCurrentGainP = Math.Round(info.GainStepMapping.Values.Select(v => v.CurrentGain).Max() * 100, 2);
            if (info.GainStepMapping.ContainsKey(gain.CurrentGain))
            {
                gain.CurrentGainP = Math.Round(info.GainStepMapping[gain.CurrentGain].CurrentGain * 100, 2);
            }
        }
    }
}
