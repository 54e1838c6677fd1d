using System;
using System.Windows;
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.SampleFrameWork.UI.Wpf;

namespace ChipCommon.Attributes
{
    /// <summary>
    /// Marks a chip, code-chip or data-group property as a parameter that the frequency page
    /// (FrequencyMVVM.SetProperty) builds an input control for. Written from the readers in
    /// FrequencyMVVM.6/.8 and ChipAbstract: what kind of control (ParamTypeEnum), the caption
    /// (Name, or the resource under SourceKeyName), limits and unit of a number field, the group
    /// list the control goes into (FreqyencyGroupEnum) and the order in it (Group).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class FrequencyAttribute : Attribute
    {
        public FrequencyAttribute()
        {
        }

        public FrequencyAttribute(string name)
        {
            Name = name;
        }

        public FrequencyAttribute(string name, string sourceKeyName)
        {
            Name = name;
            SourceKeyName = sourceKeyName;
        }

        /// <summary>Caption text; also the fallback when SourceKeyName names no resource.</summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>Language resource key of the caption; "" means Name is shown as it is.</summary>
        public string SourceKeyName { get; set; } = string.Empty;

        /// <summary>Name given to the built control; FindFrequencyControl looks controls up by it.</summary>
        public string BindProName { get; set; } = string.Empty;

        public bool IsEnable { get; set; } = true;

        public double MinValue { get; set; } = 0;

        public double MaxValue { get; set; } = ushort.MaxValue;

        public double StepValue { get; set; } = 1;

        public string Unit { get; set; } = string.Empty;

        public VerifyModeEnum VerifyMode { get; set; } = VerifyModeEnum.FixedRange;

        /// <summary>Description shown beside a text block or check box (resource key or text).</summary>
        public string TextBlockDesc { get; set; } = string.Empty;

        public Visibility TextBlockDescVisibility { get; set; } = Visibility.Collapsed;

        public Visibility TitleTipVisibility { get; set; } = Visibility.Collapsed;

        public Visibility ParamVisibility { get; set; } = Visibility.Visible;

        public double TextMaxWidth { get; set; } = double.PositiveInfinity;

        /// <summary>BindProName of the check box whose state enables this control, if any.</summary>
        public string IsEnableBindingElementName { get; set; } = string.Empty;

        /// <summary>BindProName of the control whose value is this control's maximum, if any.</summary>
        public string IsMaxValueBindingElementName { get; set; } = string.Empty;

        public string TipKeyName { get; set; } = string.Empty;

        public string StrToolTip { get; set; } = string.Empty;

        /// <summary>Member path shown by an Option (combo box) control.</summary>
        public string DisplayName { get; set; }

        public ParamTypeEnum ParamTypeEnum { get; set; } = ParamTypeEnum.Number;

        public FreqyencyGroupEnum FreqyencyGroupEnum { get; set; } = FreqyencyGroupEnum.Global;

        /// <summary>Controls are built in ascending Group order.</summary>
        public int Group { get; set; }

        public int Index { get; set; }

        /// <summary>Only controls flagged here go into the data-group-extension list.</summary>
        public bool IsBPDataGroupExtend { get; set; }

        /// <summary>Module mode the parameter belongs to; All shows it in every mode.</summary>
        public Nova.SampleFrameWork.UI.Wpf.ChipMode ChipModeEnum { get; set; } = Nova.SampleFrameWork.UI.Wpf.ChipMode.All;
    }
}
