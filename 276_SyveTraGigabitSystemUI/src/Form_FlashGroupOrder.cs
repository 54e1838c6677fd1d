using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模组数据组顺序: 一行一组, 每组选它在箱体全部数据组中的序号(0..CabinetGroupNum-1), 序号不可重复.
    /// </summary>
    public class Form_FlashGroupOrder : Form
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly int _groupNum;

        public Form_FlashGroupOrder(int groupNum, byte[] groupOrderInModule)
        {
            _groupNum = groupNum;
            GroupOrderInModule = groupOrderInModule;
            Name = "Form_FlashGroupOrder";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 360);
            _grid.SetBounds(10, 10, 240, 300);
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _grid.Columns.Add("Group", "Group");
            _grid.Columns.Add("Order", "Order");
            _grid.Columns[0].ReadOnly = true;
            Button ok = new Button { Name = "crystalButton_OK", Text = "OK", Location = new Point(50, 320), Size = new Size(75, 28) };
            Button cancel = new Button { Name = "crystalButton_Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(135, 320), Size = new Size(75, 28) };
            ok.Click += Ok_Click;
            Controls.Add(_grid);
            Controls.Add(ok);
            Controls.Add(cancel);
            CancelButton = cancel;
            Load += (s, e) => FillGrid();
        }

        /// <summary>
        /// 箱体内全部数据组数
        /// </summary>
        public int CabinetGroupNum { get; set; }

        public List<FlashTopologyAndMeaasge> FlashOfOneBusList { get; set; }

        public int BusIndex { get; set; }

        /// <summary>
        /// 本Bus每组数据在箱体中的序号
        /// </summary>
        public byte[] GroupOrderInModule { get; private set; }

        public bool UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        private void FillGrid()
        {
            _grid.Rows.Clear();
            for (int i = 0; i < _groupNum; i++)
            {
                int order = GroupOrderInModule != null && i < GroupOrderInModule.Length ? GroupOrderInModule[i] : i;
                _grid.Rows.Add(i + 1, order);
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            byte[] order = new byte[_groupNum];
            for (int i = 0; i < _groupNum; i++)
            {
                int value;
                if (!int.TryParse(Convert.ToString(_grid.Rows[i].Cells[1].Value), out value) || value < 0 || value >= Math.Max(CabinetGroupNum, _groupNum))
                {
                    _grid.CurrentCell = _grid.Rows[i].Cells[1];
                    return;
                }
                order[i] = (byte)value;
            }
            if (order.Distinct().Count() != order.Length)
            {
                return;
            }
            GroupOrderInModule = order;
            DialogResult = DialogResult.OK;
        }
    }
}
