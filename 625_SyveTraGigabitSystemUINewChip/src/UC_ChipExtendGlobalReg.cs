using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 全局寄存器组的编辑控件：与UC_ChipExtendReg相同的三个寄存器（6字节，低字节在前），
    /// 各行名称由Reg1Name、Reg2Name、Reg3Name给出（HS3257扩展页每组显示三个寄存器）。
    /// </summary>
    public class UC_ChipExtendGlobalReg : UC_ChipExtendReg
    {
        public string Reg1Name
        {
            get { return GetRowName(0); }
            set { SetRowName(0, value); }
        }

        public string Reg2Name
        {
            get { return GetRowName(1); }
            set { SetRowName(1, value); }
        }

        public string Reg3Name
        {
            get { return GetRowName(2); }
            set { SetRowName(2, value); }
        }

        private Label RowLabel(int index)
        {
            Control[] found = Controls.Find("label_Reg" + index, true);
            return found.Length > 0 ? found[0] as Label : null;
        }

        private string GetRowName(int index)
        {
            Label label = RowLabel(index);
            return label == null ? string.Empty : label.Text;
        }

        private void SetRowName(int index, string name)
        {
            Label label = RowLabel(index);
            if (label != null)
            {
                label.Text = name;
            }
        }
    }
}
