namespace SyveTra.GigabitSystem.UI.View
{
    partial class UC_FlashModuleInfoDisplay
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_FlashModuleInfoDisplay));
            this.panel_UICell = new System.Windows.Forms.Panel();
            this.uC_StatusRectangleLayout = new Nova.Control.UC_StatusRectangleLayout();
            this.SuspendLayout();
            // 
            // panel_UICell
            // 
            this.panel_UICell.AutoScroll = true;
            this.panel_UICell.Location = new System.Drawing.Point(237, 102);
            this.panel_UICell.Name = "panel_UICell";
            this.panel_UICell.Size = new System.Drawing.Size(522, 398);
            this.panel_UICell.TabIndex = 23;
            // 
            // uC_StatusRectangleLayout
            // 
            this.uC_StatusRectangleLayout.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_StatusRectangleLayout.CorGradePartition = null;
            this.uC_StatusRectangleLayout.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.uC_StatusRectangleLayout.GridDic = ((System.Collections.Generic.Dictionary<string, Nova.Control.RectangularGridInfo>)(resources.GetObject("uC_StatusRectangleLayout.GridDic")));
            this.uC_StatusRectangleLayout.IsCanSelect = true;
            this.uC_StatusRectangleLayout.IsCanSelectMoreGrid = false;
            this.uC_StatusRectangleLayout.IsCtrlUse = true;
            this.uC_StatusRectangleLayout.IsDiplayAllType = false;
            this.uC_StatusRectangleLayout.IsDrawFocusBackColor = true;
            this.uC_StatusRectangleLayout.IsDrawFocusBoardLine = true;
            this.uC_StatusRectangleLayout.IsDrawSelectedBackColor = true;
            this.uC_StatusRectangleLayout.IsDrawSelectedBoardLine = true;
            this.uC_StatusRectangleLayout.IsRightMouseClickToSelected = false;
            this.uC_StatusRectangleLayout.LengthForOnePixel = 1F;
            this.uC_StatusRectangleLayout.Location = new System.Drawing.Point(12, 14);
            this.uC_StatusRectangleLayout.Name = "uC_StatusRectangleLayout";
            this.uC_StatusRectangleLayout.SelectedZoneBorderWidthByMove = 3F;
            this.uC_StatusRectangleLayout.SelectedZoneColorByMove = System.Drawing.Color.Red;
            this.uC_StatusRectangleLayout.Size = new System.Drawing.Size(636, 304);
            this.uC_StatusRectangleLayout.TabIndex = 24;
            // 
            // UC_FlashModuleInfoDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uC_StatusRectangleLayout);
            this.Controls.Add(this.panel_UICell);
            this.Name = "UC_FlashModuleInfoDisplay";
            this.Size = new System.Drawing.Size(840, 520);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_UICell;
        private Nova.Control.UC_StatusRectangleLayout uC_StatusRectangleLayout;
    }
}
