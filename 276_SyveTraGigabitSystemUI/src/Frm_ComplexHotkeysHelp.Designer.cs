using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ComplexHotkeysHelp
    {
        private IContainer components;
        private Panel panel_bottom;
        private CrystalButton crystalButton_close;
        private Panel panel_body;
        private DataGridView dataGridView_hotkeys;
        private DataGridViewTextBoxColumn colCategory;
        private DataGridViewTextBoxColumn colAction;
        private DataGridViewTextBoxColumn colShortcut;
        private DataGridViewTextBoxColumn colDesc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel_bottom = new Panel();
            crystalButton_close = new CrystalButton();
            panel_body = new Panel();
            dataGridView_hotkeys = new DataGridView();
            colCategory = new DataGridViewTextBoxColumn();
            colAction = new DataGridViewTextBoxColumn();
            colShortcut = new DataGridViewTextBoxColumn();
            colDesc = new DataGridViewTextBoxColumn();
            panel_bottom.SuspendLayout();
            panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView_hotkeys)).BeginInit();
            SuspendLayout();
            // 
            // panel_bottom
            // 
            panel_bottom.BackColor = Color.AliceBlue;
            panel_bottom.Controls.Add(crystalButton_close);
            panel_bottom.Dock = DockStyle.Bottom;
            panel_bottom.Location = new Point(0, 336);
            panel_bottom.Name = "panel_bottom";
            panel_bottom.Padding = new Padding(0, 6, 10, 6);
            panel_bottom.Size = new Size(560, 44);
            panel_bottom.TabIndex = 1;
            panel_bottom.Resize += panel_bottom_Resize;
            // 
            // crystalButton_close
            // 
            crystalButton_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            crystalButton_close.AutoEllipsis = true;
            crystalButton_close.BackColor = Color.DodgerBlue;
            crystalButton_close.BottonActivatedColor = Color.LimeGreen;
            crystalButton_close.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_close.ButtonClickColor = Color.Green;
            crystalButton_close.ButtonCornorRadius = 5;
            crystalButton_close.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_close.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_close.DialogResult = DialogResult.OK;
            crystalButton_close.ForeColor = Color.Black;
            crystalButton_close.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_close.IsButtonFoucs = false;
            crystalButton_close.Location = new Point(470, 8);
            crystalButton_close.Name = "crystalButton_close";
            crystalButton_close.Size = new Size(80, 28);
            crystalButton_close.TabIndex = 0;
            crystalButton_close.Text = "关闭";
            crystalButton_close.Transparency = 50;
            crystalButton_close.UseVisualStyleBackColor = false;
            // 
            // panel_body
            // 
            panel_body.BackColor = Color.AliceBlue;
            panel_body.Controls.Add(dataGridView_hotkeys);
            panel_body.Dock = DockStyle.Fill;
            panel_body.Location = new Point(0, 0);
            panel_body.Name = "panel_body";
            panel_body.Padding = new Padding(10, 10, 10, 4);
            panel_body.Size = new Size(560, 336);
            panel_body.TabIndex = 0;
            // 
            // dataGridView_hotkeys
            // 
            dataGridView_hotkeys.AllowUserToAddRows = false;
            dataGridView_hotkeys.AllowUserToDeleteRows = false;
            dataGridView_hotkeys.AllowUserToResizeRows = false;
            dataGridView_hotkeys.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.FromArgb(240, 248, 255),
            };
            dataGridView_hotkeys.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView_hotkeys.BackgroundColor = Color.AliceBlue;
            dataGridView_hotkeys.BorderStyle = BorderStyle.FixedSingle;
            dataGridView_hotkeys.ColumnHeadersHeight = 26;
            dataGridView_hotkeys.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView_hotkeys.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = Color.FromArgb(230, 236, 245),
                Font = new Font("宋体", 9F),
                ForeColor = Color.FromArgb(40, 40, 40),
                SelectionBackColor = SystemColors.Highlight,
                SelectionForeColor = SystemColors.HighlightText,
                WrapMode = DataGridViewTriState.True,
            };
            dataGridView_hotkeys.Columns.AddRange(new DataGridViewColumn[] { colCategory, colAction, colShortcut, colDesc });
            dataGridView_hotkeys.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.AliceBlue,
                Font = new Font("宋体", 9F),
                ForeColor = SystemColors.ControlText,
                SelectionBackColor = Color.FromArgb(51, 153, 255),
                SelectionForeColor = Color.White,
                WrapMode = DataGridViewTriState.False,
            };
            dataGridView_hotkeys.Dock = DockStyle.Fill;
            dataGridView_hotkeys.EnableHeadersVisualStyles = false;
            dataGridView_hotkeys.Location = new Point(10, 10);
            dataGridView_hotkeys.MultiSelect = false;
            dataGridView_hotkeys.Name = "dataGridView_hotkeys";
            dataGridView_hotkeys.ReadOnly = true;
            dataGridView_hotkeys.RowHeadersVisible = false;
            dataGridView_hotkeys.RowsDefaultCellStyle = new DataGridViewCellStyle { BackColor = Color.AliceBlue };
            dataGridView_hotkeys.RowTemplate.Height = 24;
            dataGridView_hotkeys.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_hotkeys.Size = new Size(540, 322);
            dataGridView_hotkeys.TabIndex = 0;
            // 
            // colCategory
            // 
            colCategory.FillWeight = 12F;
            colCategory.HeaderText = "分类";
            colCategory.Name = "colCategory";
            colCategory.ReadOnly = true;
            // 
            // colAction
            // 
            colAction.FillWeight = 14F;
            colAction.HeaderText = "操作";
            colAction.Name = "colAction";
            colAction.ReadOnly = true;
            // 
            // colShortcut
            // 
            colShortcut.FillWeight = 22F;
            colShortcut.HeaderText = "快捷键";
            colShortcut.Name = "colShortcut";
            colShortcut.ReadOnly = true;
            // 
            // colDesc
            // 
            colDesc.FillWeight = 52F;
            colDesc.HeaderText = "功能说明";
            colDesc.Name = "colDesc";
            colDesc.ReadOnly = true;
            // 
            // Frm_ComplexHotkeysHelp
            // 
            AcceptButton = crystalButton_close;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.AliceBlue;
            CancelButton = crystalButton_close;
            ClientSize = new Size(560, 380);
            Controls.Add(panel_body);
            Controls.Add(panel_bottom);
            Font = new Font("宋体", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Frm_ComplexHotkeysHelp";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "复杂屏快捷键";
            panel_bottom.ResumeLayout(false);
            panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dataGridView_hotkeys)).EndInit();
            ResumeLayout(false);
        }
    }
}
