using Nova.Control;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_FlashModuleInfoDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip_MouseRight = new ContextMenuStrip(this.components);
            this.toolStripMenuItem_MoustRight = new ToolStripMenuItem();
            this.dataGridView_ComplexModuelInfo = new DataGridView();
            this.panel_scale = new Panel();
            this.label_zoonScale = new Label();
            this.label_scaleInfo = new Label();
            this.vScrollBar_zoonScale = new VScrollBar();
            this.panel_UICell = new Panel();
            this.uC_NoScreenInfo_noScreen = new UC_NoScreenInfo();
            this.uC_StatusRectangleLayout_Draw = new UC_StatusRectangleLayout();
            this.contextMenuStrip_MouseRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ComplexModuelInfo)).BeginInit();
            this.panel_scale.SuspendLayout();
            this.panel_UICell.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_MouseRight
            // 
            this.contextMenuStrip_MouseRight.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem_MoustRight});
            this.contextMenuStrip_MouseRight.Name = "contextMenuStrip_MouseRight";
            this.contextMenuStrip_MouseRight.Size = new Size(138, 26);
            // 
            // toolStripMenuItem_MoustRight
            // 
            this.toolStripMenuItem_MoustRight.Name = "toolStripMenuItem_MoustRight";
            this.toolStripMenuItem_MoustRight.Size = new Size(137, 22);
            this.toolStripMenuItem_MoustRight.Text = "设置灯板ID";
            this.toolStripMenuItem_MoustRight.Click += new System.EventHandler(this.toolStripMenuItem_MoustRight_Click);
            // 
            // dataGridView_ComplexModuelInfo
            // 
            this.dataGridView_ComplexModuelInfo.AllowUserToAddRows = false;
            this.dataGridView_ComplexModuelInfo.AllowUserToDeleteRows = false;
            this.dataGridView_ComplexModuelInfo.AllowUserToOrderColumns = true;
            this.dataGridView_ComplexModuelInfo.BackgroundColor = Color.AliceBlue;
            this.dataGridView_ComplexModuelInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ComplexModuelInfo.Location = new Point(0, 0);
            this.dataGridView_ComplexModuelInfo.Name = "dataGridView_ComplexModuelInfo";
            this.dataGridView_ComplexModuelInfo.RowTemplate.Height = 23;
            this.dataGridView_ComplexModuelInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_ComplexModuelInfo.Size = new Size(836, 304);
            this.dataGridView_ComplexModuelInfo.TabIndex = 19;
            this.dataGridView_ComplexModuelInfo.Visible = false;
            // 
            // panel_scale
            // 
            this.panel_scale.BorderStyle = BorderStyle.FixedSingle;
            this.panel_scale.Controls.Add(this.label_zoonScale);
            this.panel_scale.Controls.Add(this.label_scaleInfo);
            this.panel_scale.Controls.Add(this.vScrollBar_zoonScale);
            this.panel_scale.Dock = DockStyle.Right;
            this.panel_scale.Location = new Point(752, 0);
            this.panel_scale.Name = "panel_scale";
            this.panel_scale.Size = new Size(84, 304);
            this.panel_scale.TabIndex = 20;
            // 
            // label_zoonScale
            // 
            this.label_zoonScale.AutoSize = true;
            this.label_zoonScale.Location = new Point(14, 163);
            this.label_zoonScale.Name = "label_zoonScale";
            this.label_zoonScale.Size = new Size(23, 12);
            this.label_zoonScale.TabIndex = 12;
            this.label_zoonScale.Text = "1.0";
            // 
            // label_scaleInfo
            // 
            this.label_scaleInfo.AutoEllipsis = true;
            this.label_scaleInfo.Location = new Point(2, 4);
            this.label_scaleInfo.Name = "label_scaleInfo";
            this.label_scaleInfo.Size = new Size(76, 20);
            this.label_scaleInfo.TabIndex = 11;
            this.label_scaleInfo.Text = "缩放率";
            // 
            // vScrollBar_zoonScale
            // 
            this.vScrollBar_zoonScale.LargeChange = 1;
            this.vScrollBar_zoonScale.Location = new Point(17, 29);
            this.vScrollBar_zoonScale.Maximum = 15;
            this.vScrollBar_zoonScale.Minimum = 5;
            this.vScrollBar_zoonScale.Name = "vScrollBar_zoonScale";
            this.vScrollBar_zoonScale.Size = new Size(17, 121);
            this.vScrollBar_zoonScale.TabIndex = 10;
            this.vScrollBar_zoonScale.Value = 10;
            this.vScrollBar_zoonScale.ValueChanged += new System.EventHandler(this.vScrollBar_zoonScale_ValueChanged);
            // 
            // panel_UICell
            // 
            this.panel_UICell.AutoScroll = true;
            this.panel_UICell.Controls.Add(this.uC_NoScreenInfo_noScreen);
            this.panel_UICell.Dock = DockStyle.Fill;
            this.panel_UICell.Location = new Point(0, 0);
            this.panel_UICell.Name = "panel_UICell";
            this.panel_UICell.Size = new Size(752, 304);
            this.panel_UICell.TabIndex = 22;
            // 
            // uC_NoScreenInfo_noScreen
            // 
            this.uC_NoScreenInfo_noScreen.BackColor = Color.AliceBlue;
            this.uC_NoScreenInfo_noScreen.BorderStyle = BorderStyle.FixedSingle;
            this.uC_NoScreenInfo_noScreen.Location = new Point(18, 20);
            this.uC_NoScreenInfo_noScreen.Name = "uC_NoScreenInfo_noScreen";
            this.uC_NoScreenInfo_noScreen.Size = new Size(119, 58);
            this.uC_NoScreenInfo_noScreen.TabIndex = 21;
            // 
            // uC_StatusRectangleLayout_Draw
            // 
            this.uC_StatusRectangleLayout_Draw.BackColor = Color.AliceBlue;
            this.uC_StatusRectangleLayout_Draw.CorGradePartition = null;
            this.uC_StatusRectangleLayout_Draw.ForeColor = Color.CornflowerBlue;
            this.uC_StatusRectangleLayout_Draw.GridDic = new Dictionary<string, RectangularGridInfo>();
            this.uC_StatusRectangleLayout_Draw.IsCanSelect = true;
            this.uC_StatusRectangleLayout_Draw.IsCanSelectMoreGrid = false;
            this.uC_StatusRectangleLayout_Draw.IsCtrlUse = true;
            this.uC_StatusRectangleLayout_Draw.IsDiplayAllType = false;
            this.uC_StatusRectangleLayout_Draw.IsDrawFocusBackColor = true;
            this.uC_StatusRectangleLayout_Draw.IsDrawFocusBoardLine = true;
            this.uC_StatusRectangleLayout_Draw.IsDrawSelectedBackColor = true;
            this.uC_StatusRectangleLayout_Draw.IsDrawSelectedBoardLine = true;
            this.uC_StatusRectangleLayout_Draw.IsRightMouseClickToSelected = false;
            this.uC_StatusRectangleLayout_Draw.LengthForOnePixel = 1F;
            this.uC_StatusRectangleLayout_Draw.Location = new Point(0, 0);
            this.uC_StatusRectangleLayout_Draw.Name = "uC_StatusRectangleLayout_Draw";
            this.uC_StatusRectangleLayout_Draw.SelectedZoneBorderWidthByMove = 3F;
            this.uC_StatusRectangleLayout_Draw.SelectedZoneColorByMove = Color.Red;
            this.uC_StatusRectangleLayout_Draw.SelectGridKeyList = new List<string>();
            this.uC_StatusRectangleLayout_Draw.Size = new Size(636, 304);
            this.uC_StatusRectangleLayout_Draw.TabIndex = 18;
            this.uC_StatusRectangleLayout_Draw.GridMouseDoubleClick += new RectangularGridMouseEventHandler(this.uC_StatusRectangleLayout_Draw_GridMouseDoubleClick);
            this.uC_StatusRectangleLayout_Draw.GridMouseDown += new RectangularGridMouseEventHandler(this.uC_StatusRectangleLayout_Draw_GridMouseDown);
            this.uC_StatusRectangleLayout_Draw.GridMouseMove += new RectangularGridMouseEventHandler(this.uC_StatusRectangleLayout_Draw_GridMouseMove);
            // 
            // UC_FlashModuleInfoDisplay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.panel_UICell);
            this.Controls.Add(this.panel_scale);
            this.Controls.Add(this.dataGridView_ComplexModuelInfo);
            this.Controls.Add(this.uC_StatusRectangleLayout_Draw);
            this.Name = "UC_FlashModuleInfoDisplay";
            this.Size = new Size(836, 304);
            this.contextMenuStrip_MouseRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ComplexModuelInfo)).EndInit();
            this.panel_scale.ResumeLayout(false);
            this.panel_scale.PerformLayout();
            this.panel_UICell.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private UC_StatusRectangleLayout uC_StatusRectangleLayout_Draw;
        private ContextMenuStrip contextMenuStrip_MouseRight;
        private ToolStripMenuItem toolStripMenuItem_MoustRight;
        private DataGridView dataGridView_ComplexModuelInfo;
        private Panel panel_scale;
        private Label label_zoonScale;
        private Label label_scaleInfo;
        private VScrollBar vScrollBar_zoonScale;
        private UC_NoScreenInfo uC_NoScreenInfo_noScreen;
        private Panel panel_UICell;
    }
}
