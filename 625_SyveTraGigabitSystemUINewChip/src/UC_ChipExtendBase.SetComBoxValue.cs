using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_ChipExtendBase
    {
        /// <summary>
        /// 选中下拉框中数据(ComboBoxDataSet.Data)等于寄存器值的项；没有这样的项时保持原选择
        /// </summary>
        public void SetComBoxValue(ComboBox comboBox, int realValue)
        {
            if (comboBox == null)
            {
                return;
            }
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                ComboBoxDataSet item = comboBox.Items[i] as ComboBoxDataSet;
                if (item != null && item.Data != null && Convert.ToInt32(item.Data) == realValue)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
        }
    }
}
