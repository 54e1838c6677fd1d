using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 接收卡数量：one row per sender and one column per port, each cell the number of receiving
    /// cards found behind that port (0 where none answered).
    /// </summary>
    internal sealed class Frm_ScanbdCoutInfo : Form
    {
        public Frm_ScanbdCoutInfo(List<EquipmentStateInfo> portListInfo, int senderCount, int portCount)
        {
            Text = Common.CustomTransform.GetLanguageStringDefault("ScanBoardCountTitle", Form_LEDScreenConfig.HsLangTable, "接收卡数量");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(480, 300);
            Font = new Font("宋体", 9F);

            DataGridView grid = new DataGridView()
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersWidth = 80,
            };
            for (int port = 0; port < portCount; port++)
            {
                grid.Columns.Add("Port" + (port + 1), (port + 1).ToString());
            }
            for (int sender = 0; sender < senderCount; sender++)
            {
                int row = grid.Rows.Add();
                grid.Rows[row].HeaderCell.Value = (sender + 1).ToString();
                for (int port = 0; port < portCount; port++)
                {
                    EquipmentStateInfo info = portListInfo.Find(c => c.SenderIndex == sender && c.PortIndex == port);
                    grid.Rows[row].Cells[port].Value = info == null ? 0 : info.ScandBordCount;
                }
            }
            Controls.Add(grid);
        }
    }
}
