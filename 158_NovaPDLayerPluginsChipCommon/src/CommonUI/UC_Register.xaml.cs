/*
 * User control with its own UC_RegisterVM that shows a list of registers in a grid. Each register
 * added through Add or AddRange gets SetUCPropertyValue attached to its ActionValue callback. When
 * that register reports a change while its row is selected, the view model's current value is
 * refreshed from the selected colour column. Cell selection maps the clicked column, found by
 * localized header text, to a column index, current value and description. The hex text boxes are
 * limited to values from 0 to 65535.
 */
using ChipCommon.Model;
using LangStrResource;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.SampleFrameWork.Utilities;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace Nova.PDLayer.Plugins.ChipCommon.CommonUI
{
    /// <summary>
    /// UC_Register.xaml 的交互逻辑
    /// </summary>
    public partial class UC_Register : UserControl
    {
        /// <summary>
        /// Created with the control, so each instance has its own view model.
        /// </summary>
        private UC_RegisterVM viewModel = new UC_RegisterVM();
        public UC_Register()
        {
            InitializeComponent();
            
            this.DataContext = viewModel;

            // Starts with an empty list; registers are attached and appended later through Add or
            // AddRange.
            viewModel.Registers = new List<Register>();
            for (int i = 0; i < viewModel.Registers.Count; i++)
            {
                viewModel.Registers[i].ActionValue = SetUCPropertyValue;
            }
        }

        /// <summary>
        /// 添加单个寄存器
        /// </summary>
        /// <param name="r"></param>
        public void Add(Register r)
        {
            // Uses +=, so adding the same register twice subscribes the handler twice and lists
            // the register twice.
            r.ActionValue += SetUCPropertyValue;
            viewModel.Registers.Add(r);
        }

        /// <summary>
        /// 批量添加寄存器
        /// </summary>
        /// <param name="list"></param>
        public void AddRange(List<Register> list)
        {
            // A null list is ignored rather than treated as an error.
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    Add(list[i]);
                }
            }
        }

        private void register_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            Register r = register.CurrentCell.Item as Register;
            if (r != null)
            {
                viewModel.IndexRow = viewModel.Registers.IndexOf(r);
                // Columns are matched by their displayed header text, so this depends on the
                // headers using the same language lookups as the comparisons below.
                var header = register.CurrentCell.Column.Header.ToString();
                if (header == LangStrResource.ModeBase.GetLangStrEx("红芯片", "Cabinet_RedChip"))
                {
                    viewModel.IndexCol = 0;
                    viewModel.CurItem = r.R;
                    viewModel.DescInfo = r.RDesc;
                }
                else if (header == LangStrResource.ModeBase.GetLangStrEx("绿芯片", "Cabinet_GreenChip"))
                {
                    viewModel.IndexCol = 1;
                    viewModel.CurItem = r.G;
                    viewModel.DescInfo = r.GDesc;
                }
                else if (header == LangStrResource.ModeBase.GetLangStrEx("蓝芯片", "Cabinet_BlueChip"))
                {
                    viewModel.IndexCol = 2;
                    viewModel.CurItem = r.B;
                    viewModel.DescInfo = r.BDesc;
                }
                else
                {
                    // For any other column only IndexCol is reset; CurItem and DescInfo keep their
                    // previous values.
                    viewModel.IndexCol = -1;
                }
            }
            else
            {
                // No register under the current cell means no row is selected.
                viewModel.IndexRow = -1;
            }
        }

        /// <summary>
        /// Callback from a register's ActionValue; it refreshes CurItem only when that register is
        /// the selected row.
        /// </summary>
        public void SetUCPropertyValue(Register register)
        {
            // Index is 1-based; a null register, or an Index of 0 or less, is ignored.
            if (register == null || register.Index < 1)
            {
                return;
            }
            // Converts to a list position; for example, Index 3 refers to Registers[2] and matches
            // IndexRow 2.
            int i = register.Index - 1;
            if (viewModel.IndexRow == i)
            {
                // An IndexCol of -1, or any value outside 0 to 2, leaves CurItem unchanged.
                switch (viewModel.IndexCol)
                {
                    case 0:
                        viewModel.CurItem = viewModel.Registers[i].R;
                        break;
                    case 1:
                        viewModel.CurItem = viewModel.Registers[i].G;
                        break;
                    case 2:
                        viewModel.CurItem = viewModel.Registers[i].B;
                        break;
                }
            }
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Passes 4, 0 and 65535 to the hex helper; 65535 is 0xFFFF, the largest four-hex-digit
            // value.
            HexInputValidationHelper.PreviewTextInput(sender, e, 4, 0, 65535);
        }
        
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Uses the same limits as the text-input handler so that typed text and key presses
            // are checked alike.
            HexInputValidationHelper.PreviewKeyDown(sender, e, 4, 0, 65535);
        }
    }
}
