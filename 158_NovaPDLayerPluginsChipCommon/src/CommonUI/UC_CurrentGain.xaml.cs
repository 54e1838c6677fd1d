/*
 * Shows red, green and blue current-gain step indexes for a chip, with a percentage beside each
 * that is looked up in the CurrentGainStep mapping. Each index change runs its callback, which
 * turns the mapped CurrentGain fraction into a percent rounded to two places. When IsSynAdjust is
 * on, the callback also copies the index to the other two colours. Setting a new mapping
 * recomputes all three percentages for the indexes already held, so the mapping and the indexes
 * may arrive in either order. The percent properties have no callbacks of their own; they are
 * outputs written by these callbacks.
 */
using ChipCommon;
using ChipCommon.Interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipCommonData;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace Nova.PDLayer.Plugins.ChipCommon.CommonUI
{
    /// <summary>
    /// UC_CurrentGain.xaml 的交互逻辑
    /// </summary>
    public partial class UC_CurrentGain : UserControl
    {
        #region Property

        #region 红芯片电流
        /// <summary>
        /// The index defaults to 0. Until a mapping that holds the index is set, RCurrentGainP
        /// keeps its prior value, which is 0.0 at first.
        /// </summary>
        public static readonly DependencyProperty RCurrentGainProperty = DependencyProperty.Register("RCurrentGain", typeof(int), typeof(UC_CurrentGain), new PropertyMetadata(new PropertyChangedCallback(RCurrentGainPropertyChangedCallback)));
        public int RCurrentGain
        {
            get { return (int)GetValue(RCurrentGainProperty); }
            set { SetValue(RCurrentGainProperty, value); }
        }

        private static void RCurrentGainPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_CurrentGain uc = sender as UC_CurrentGain;
            if (uc != null)
            {
                int CurrentGain = Convert.ToInt32(e.NewValue);
                // If there is no mapping yet, or the index is not a key in it, the percentage is
                // left unchanged rather than cleared.
                if (uc.CurrentGainStep != null && uc.CurrentGainStep.GainStepMapping.ContainsKey(CurrentGain))
                {
                    // Mapping values are fractions: a CurrentGain of 0.4567 gives 45.67, and
                    // 0.12341 gives 12.341, which is shown as 12.34.
                    uc.RCurrentGainP = Math.Round(uc.CurrentGainStep.GainStepMapping[CurrentGain].CurrentGain * 100, 2);
                }

                    // Sync still runs when the index is unmapped. The mutual sets come to an end
                    // because WPF skips the changed callback when a dependency property receives
                    // its current value. Setting R to 5 sets G to 5, and G's callback sets R
                    // (unchanged, so no callback) and B to 5. B's callback then finds R and G
                    // already at 5, and the outer assignment of B also finds 5 and stops.
                    if (uc.IsSynAdjust)
                    {
                        uc.GCurrentGain = CurrentGain;
                        uc.BCurrentGain = CurrentGain;
                    }
            }
        }
        #endregion

        #region 绿芯片电流
        public static readonly DependencyProperty GCurrentGainProperty = DependencyProperty.Register("GCurrentGain", typeof(int), typeof(UC_CurrentGain), new PropertyMetadata(new PropertyChangedCallback(GCurrentGainPropertyChangedCallback)));
        public int GCurrentGain
        {
            get { return (int)GetValue(GCurrentGainProperty); }
            set { SetValue(GCurrentGainProperty, value); }
        }

        private static void GCurrentGainPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_CurrentGain uc = sender as UC_CurrentGain;
            if (uc != null)
            {
                // Works like the red callback: the percentage is updated only for a mapped index,
                // then the index is mirrored into R and B when synchronised.
                int CurrentGain = Convert.ToInt32(e.NewValue);
                if (uc.CurrentGainStep != null && uc.CurrentGainStep.GainStepMapping.ContainsKey(CurrentGain))
                {
                    uc.GCurrentGainP = Math.Round(uc.CurrentGainStep.GainStepMapping[CurrentGain].CurrentGain * 100, 2);
                }
                    if (uc.IsSynAdjust)
                    {
                        uc.RCurrentGain = CurrentGain;
                        uc.BCurrentGain = CurrentGain;
                    }
            }
        }
        #endregion

        #region 蓝芯片电流
        public static readonly DependencyProperty BCurrentGainProperty = DependencyProperty.Register("BCurrentGain", typeof(int), typeof(UC_CurrentGain), new PropertyMetadata(new PropertyChangedCallback(BCurrentGainPropertyChangedCallback)));
        public int BCurrentGain
        {
            get { return (int)GetValue(BCurrentGainProperty); }
            set { SetValue(BCurrentGainProperty, value); }
        }

        private static void BCurrentGainPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_CurrentGain uc = sender as UC_CurrentGain;
            if (uc != null)
            {
                // Works like the red callback, and mirrors the index into R and G when
                // synchronised.
                int CurrentGain = Convert.ToInt32(e.NewValue);
                if (uc.CurrentGainStep != null && uc.CurrentGainStep.GainStepMapping.ContainsKey(CurrentGain))
                {
                        uc.BCurrentGainP = Math.Round(uc.CurrentGainStep.GainStepMapping[CurrentGain].CurrentGain * 100, 2);
                }
                    if (uc.IsSynAdjust)
                    {
                        uc.RCurrentGain = CurrentGain;
                        uc.GCurrentGain = CurrentGain;
                    }
            }
        }
        #endregion

        #region 红芯片电流百分比
        /// <summary>
        /// 红芯片电流百分比
        /// </summary>
        public static readonly DependencyProperty RCurrentGainPProperty = DependencyProperty.Register("RCurrentGainP", typeof(double), typeof(UC_CurrentGain));
        /// <summary>
        /// 红芯片电流百分比
        /// </summary>
        public double RCurrentGainP
        {
            get { return (double)GetValue(RCurrentGainPProperty); }
            set { SetValue(RCurrentGainPProperty, value); }
        }
        #endregion

        #region 绿芯片电流百分比
        /// <summary>
        /// Green percent output, written by the green callback and the mapping callback; it has no
        /// callback of its own.
        /// </summary>
        public static readonly DependencyProperty GCurrentGainPProperty = DependencyProperty.Register("GCurrentGainP", typeof(double), typeof(UC_CurrentGain));
        /// <summary>
        /// 绿芯片电流百分比
        /// </summary>
        public double GCurrentGainP
        {
            get { return (double)GetValue(GCurrentGainPProperty); }
            set { SetValue(GCurrentGainPProperty, value); }
        }
        #endregion

        #region 蓝芯片电流百分比
        public static readonly DependencyProperty BCurrentGainPProperty = DependencyProperty.Register("BCurrentGainP", typeof(double), typeof(UC_CurrentGain));
        /// <summary>
        /// 蓝芯片电流百分比
        /// </summary>
        public double BCurrentGainP
        {
            get { return (double)GetValue(BCurrentGainPProperty); }
            set { SetValue(BCurrentGainPProperty, value); }
        }
        #endregion

        #region 电流映射
        /// <summary>
        /// 电流映射
        /// </summary>
        public static readonly DependencyProperty CurrentGainStepProperty = DependencyProperty.Register("CurrentGainStep", typeof(CurrentGainStepInfo), typeof(UC_CurrentGain),
            new PropertyMetadata(new PropertyChangedCallback(CurrentGainStepPropertyChangedCallback)));
        /// <summary>
        /// 电流映射
        /// </summary>
        public CurrentGainStepInfo CurrentGainStep
        {
            get
            {
                return (CurrentGainStepInfo)GetValue(CurrentGainStepProperty);
            }
            set
            {
                SetValue(CurrentGainStepProperty, value);
            }
        }
        /// <summary>
        /// On this control the R, G and B percentages are refreshed from the new mapping for the
        /// current indexes; the NovaGain branch handles that control type.
        /// </summary>
        private static void CurrentGainStepPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_CurrentGain uc = sender as UC_CurrentGain;
            // The pattern match skips a null mapping, so clearing CurrentGainStep leaves the last
            // percentages in place.
            if (uc != null && e.NewValue is CurrentGainStepInfo info)
            {
                if (info.GainStepMapping.ContainsKey(uc.RCurrentGain))
                    uc.RCurrentGainP = Math.Round(info.GainStepMapping[uc.RCurrentGain].CurrentGain * 100, 2);
                if (info.GainStepMapping.ContainsKey(uc.GCurrentGain))
                    uc.GCurrentGainP = Math.Round(info.GainStepMapping[uc.GCurrentGain].CurrentGain * 100, 2);
                if (info.GainStepMapping.ContainsKey(uc.BCurrentGain))
                    uc.BCurrentGainP = Math.Round(info.GainStepMapping[uc.BCurrentGain].CurrentGain * 100, 2);
            }
            // This part runs only when the sender is a NovaGain control. For such a sender it sets
            // the bounds from the new mapping.
            global::Common.Controls.NovaGain CurrentGain = sender as global::Common.Controls.NovaGain;
            if (null != CurrentGain)
            {
                if (e.NewValue is CurrentGainStepInfo csInfo)
                {
                    var keys = csInfo.GainStepMapping.Keys;
                    var values = csInfo.GainStepMapping.Values;
                    // The index bounds come from the smallest and largest step keys. The mapping
                    // needs at least one entry here, since Min and Max throw on an empty sequence.
                    CurrentGain.MinCurrentGain = keys.Min();
                    CurrentGain.MaxCurrentGain = keys.Max();

                    // The percent bounds are the extremes of the CurrentGain values, which need
                    // not be the values at the extreme keys. Each is scaled by 100 and rounded to
                    // two places.
                    CurrentGain.MinCurrentGainP = Math.Round((values.Select(t => t.CurrentGain)).Min() * 100, 2);
                    CurrentGain.MaxCurrentGainP = Math.Round((values.Select(t => t.CurrentGain)).Max() * 100, 2);

                    // The current percentage is read from the control's own GainStepInfo, and only
                    // when its current index is a key there.
                    if (CurrentGain.GainStepInfo != null && CurrentGain.GainStepInfo.GainStepMapping.ContainsKey(CurrentGain.CurrentGain))
                    {
                        CurrentGain.CurrentGainP = Math.Round(CurrentGain.GainStepInfo.GainStepMapping[CurrentGain.CurrentGain].CurrentGain * 100, 2);
                    }
                }
            }
        }
        #endregion

        #region 是否同步调节
        /// <summary>
        /// 是否同步调节
        /// </summary>
        public static readonly DependencyProperty IsSynAdjustProperty = DependencyProperty.Register("IsSynAdjust", typeof(bool), typeof(UC_CurrentGain));
        /// <summary>
        /// 是否同步调节
        /// </summary>
        public bool IsSynAdjust
        {
            // Turning sync on does not align the colours by itself; the three become equal only
            // when one of them next changes.
            get { return (bool)GetValue(IsSynAdjustProperty); }
            set { SetValue(IsSynAdjustProperty, value); }
        }
        #endregion
        #endregion
        #region Functions

        /// <summary>
        /// 构造
        /// </summary>
        public UC_CurrentGain()
        {
            InitializeComponent();
        }
        #endregion
    }
}
