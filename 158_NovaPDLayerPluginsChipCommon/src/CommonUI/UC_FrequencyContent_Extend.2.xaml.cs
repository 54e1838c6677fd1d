/*
 * Loads its XAML layout and adds no behaviour of its own in code.
 */
using System.Windows;
using System.Windows.Controls;
using ChipCommon.Interfaces;
using Common.Controls;
using Common.Params;
using LangStrResource;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipCommonData;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.SampleFrameWork.Utilities;

namespace Nova.PDLayer.Plugins.ChipCommon.CommonUI
{
    /// <summary>
    /// UC_FrequencyContent_Extend.xaml 的交互逻辑
    /// </summary>
    public partial class UC_FrequencyContent_Extend : UserControl
    {
        public UC_FrequencyContent_Extend()
        {
            InitializeComponent();
        }
    }
}
