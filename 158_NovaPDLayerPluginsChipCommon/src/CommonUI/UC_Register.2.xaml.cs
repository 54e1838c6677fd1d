/*
 * Shows chip registers in a grid bound to a UC_RegisterVM. It tracks the selected cell as a row
 * index, a colour column (0 red, 1 green, 2 blue), and that cell's current value and description.
 * Registers come in through Add or AddRange, which hook each register's ActionValue to
 * SetUCPropertyValue. When a hooked register reports a change and it is the selected row, CurItem
 * is read again so the shown value follows the register.
 */
using Common.Log;
using Common.Params;
using LangStrResource;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon.CommonUI
{
    /// <summary>
    /// UC_Register.xaml 的交互逻辑
    /// </summary>
    public partial class UC_Register : UserControl
    {
        #region Field
        private UC_RegisterVM viewModel = new UC_RegisterVM();
        #endregion
        #region Functions

        public UC_Register()
        {
            this.InitializeComponent();
            //ViewModel
            this.DataContext = viewModel;

            // The list starts empty, so registers appear only through Add or AddRange.
            viewModel.Registers = new List<global::ChipCommon.Model.Register>();

            for (int i = 0; i < viewModel.Registers.Count; i++)
            {
                viewModel.Registers[i].ActionValue = SetUCPropertyValue;
            }
            
        }

        public void Add(global::ChipCommon.Model.Register r)
        {
            // The hook uses +=, so adding the same register twice lists it twice and hooks it
            // twice.
            r.ActionValue += new Action<global::ChipCommon.Model.Register>(this.SetUCPropertyValue);
            viewModel.Registers.Add(r);
        }
        /// <summary>
        /// Like Add, hooks each register's ActionValue so that its changes refresh CurItem.
        /// </summary>
        public void AddRange(List<global::ChipCommon.Model.Register> list)
        {
            // A null list is ignored.
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    Add(list[i]);
                }
            }
        }

        /// <summary>
        /// 表格中单元格的选中变化时发生.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void register_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            var reg = this.register.CurrentCell.Item as global::ChipCommon.Model.Register;
            if (reg != null)
            {
                viewModel.IndexRow = viewModel.Registers.IndexOf(reg);
                // Columns are matched by their visible header against the current language's
                // strings, so the headers must keep exactly those texts. Any other column sets
                // IndexCol to -1 and keeps the old CurItem.
                var header = this.register.CurrentCell.Column.Header.ToString();
                if (header == ModeBase.GetLangStrEx("红芯片", "Cabinet_RedChip"))
                {
                    viewModel.IndexCol = 0;
                    viewModel.CurItem = reg.R;
                    viewModel.DescInfo = reg.RDesc;
                }
                else if (header == ModeBase.GetLangStrEx("绿芯片", "Cabinet_GreenChip"))
                {
                    viewModel.IndexCol = 1;
                    viewModel.CurItem = reg.G;
                    viewModel.DescInfo = reg.GDesc;
                }
                else if (header == ModeBase.GetLangStrEx("蓝芯片", "Cabinet_BlueChip"))
                {
                    viewModel.IndexCol = 2;
                    viewModel.CurItem = reg.B;
                    viewModel.DescInfo = reg.BDesc;
                }
                else
                    viewModel.IndexCol = -1;
            }
            else
                viewModel.IndexRow = -1;
        }

        public void SetUCPropertyValue(global::ChipCommon.Model.Register register)
        {
            // Index is 1-based and must equal the register's list position plus one, so Index 3
            // maps to row 2. A null register, an Index below 1, or a row other than the selected
            // one changes nothing.
            if (register == null || register.Index < 1)
                return;
            int RowIndex = register.Index - 1;
            if (viewModel.IndexRow == RowIndex)
            {
                // When IndexCol is -1, no case matches and CurItem stays as it is.
                switch (viewModel.IndexCol)
                {
                    case 0:
                        viewModel.CurItem = viewModel.Registers[RowIndex].R;
                        break;
                    case 1:
                        viewModel.CurItem =  viewModel.Registers[RowIndex].G;
                        break;
                    case 2:
                        viewModel.CurItem =  viewModel.Registers[RowIndex].B;
                        break;
                }
            }
        }
        #endregion
    }
}
