using System.Collections.Generic;
using Nova.Control;

namespace SyveTra.GigabitSystem.Control
{
    partial class UC_FlashInfoDisplay
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_FlashInfoDisplay));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip_MouseRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_MoustRight = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView_ComplexModuelInfo = new System.Windows.Forms.DataGridView();
            this.uC_StatusRectangleLayout_Draw = new UC_StatusRectangleLayout();
            this.contextMenuStrip_MouseRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ComplexModuelInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip_MouseRight
            // 
            this.contextMenuStrip_MouseRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_MoustRight});
            this.contextMenuStrip_MouseRight.Name = "contextMenuStrip_MouseRight";
            this.contextMenuStrip_MouseRight.Size = new System.Drawing.Size(138, 26);
            this.contextMenuStrip_MouseRight.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_MouseRight_Opening);
            // 
            // toolStripMenuItem_MoustRight
            // 
            this.toolStripMenuItem_MoustRight.Name = "toolStripMenuItem_MoustRight";
            this.toolStripMenuItem_MoustRight.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_MoustRight.Text = "设置灯板ID";
            this.toolStripMenuItem_MoustRight.Click += new System.EventHandler(this.toolStripMenuItem_MoustRight_Click);
            // 
            // dataGridView_ComplexModuelInfo
            // 
            this.dataGridView_ComplexModuelInfo.AllowUserToAddRows = false;
            this.dataGridView_ComplexModuelInfo.AllowUserToDeleteRows = false;
            this.dataGridView_ComplexModuelInfo.AllowUserToOrderColumns = true;
            this.dataGridView_ComplexModuelInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dataGridView_ComplexModuelInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ComplexModuelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_ComplexModuelInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_ComplexModuelInfo.Name = "dataGridView_ComplexModuelInfo";
            this.dataGridView_ComplexModuelInfo.RowTemplate.Height = 23;
            this.dataGridView_ComplexModuelInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_ComplexModuelInfo.Size = new System.Drawing.Size(636, 465);
            this.dataGridView_ComplexModuelInfo.TabIndex = 19;
            this.dataGridView_ComplexModuelInfo.Visible = false;
            this.dataGridView_ComplexModuelInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ComplexModuelInfo_CellEndEdit);
            this.dataGridView_ComplexModuelInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_ComplexModuelInfo_EditingControlShowing);
            // 
            // uC_StatusRectangleLayout_Draw
            // 
            this.uC_StatusRectangleLayout_Draw.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_StatusRectangleLayout_Draw.CorGradePartition = null;
            this.uC_StatusRectangleLayout_Draw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_StatusRectangleLayout_Draw.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.uC_StatusRectangleLayout_Draw.GridDic = ((Dictionary<string, RectangularGridInfo>)(resources.GetObject("uC_StatusRectangleLayout_Draw.GridDic")));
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
            this.uC_StatusRectangleLayout_Draw.Location = new System.Drawing.Point(0, 0);
            this.uC_StatusRectangleLayout_Draw.Name = "uC_StatusRectangleLayout_Draw";
            this.uC_StatusRectangleLayout_Draw.SelectedZoneBorderWidthByMove = 3F;
            this.uC_StatusRectangleLayout_Draw.SelectedZoneColorByMove = System.Drawing.Color.Red;
            this.uC_StatusRectangleLayout_Draw.Size = new System.Drawing.Size(636, 465);
            this.uC_StatusRectangleLayout_Draw.TabIndex = 18;
            this.uC_StatusRectangleLayout_Draw.GridMouseDown += new RectangularGridMouseEventHandler(this.uC_StatusRectangleLayout_Draw_GridMouseDown);
            this.uC_StatusRectangleLayout_Draw.GridMouseMove += new RectangularGridMouseEventHandler(this.uC_StatusRectangleLayout_Draw_GridMouseMove);
            this.uC_StatusRectangleLayout_Draw.GridMouseDoubleClick += new RectangularGridMouseEventHandler(this.uC_StatusRectangleLayout_Draw_GridMouseDoubleClick);
            // 
            // UC_FlashInfoDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.dataGridView_ComplexModuelInfo);
            this.Controls.Add(this.uC_StatusRectangleLayout_Draw);
            this.Name = "UC_FlashInfoDisplay";
            this.Size = new System.Drawing.Size(636, 465);
            this.contextMenuStrip_MouseRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ComplexModuelInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private UC_StatusRectangleLayout uC_StatusRectangleLayout_Draw;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_MouseRight;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MoustRight;
        private System.Windows.Forms.DataGridView dataGridView_ComplexModuelInfo;
    }
}
