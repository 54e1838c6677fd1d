namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_InputScanner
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_indexSel = new System.Windows.Forms.Panel();
            this.numericUpDown_scannerIndex = new System.Windows.Forms.NumericUpDown();
            this.label_scannerIndexStr = new System.Windows.Forms.Label();
            this.numericUpDown_portIndex = new System.Windows.Forms.NumericUpDown();
            this.label_portIndexStr = new System.Windows.Forms.Label();
            this.numericUpDown_sendIndex = new System.Windows.Forms.NumericUpDown();
            this.label_sendIndexStr = new System.Windows.Forms.Label();
            this.button_ok = new Nova.Control.CrystalButton();
            this.button_cancel = new Nova.Control.CrystalButton();
            this.panel_indexSel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_portIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sendIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_indexSel
            // 
            this.panel_indexSel.BackColor = System.Drawing.Color.AliceBlue;
            this.panel_indexSel.Controls.Add(this.numericUpDown_scannerIndex);
            this.panel_indexSel.Controls.Add(this.label_scannerIndexStr);
            this.panel_indexSel.Controls.Add(this.numericUpDown_portIndex);
            this.panel_indexSel.Controls.Add(this.label_portIndexStr);
            this.panel_indexSel.Controls.Add(this.numericUpDown_sendIndex);
            this.panel_indexSel.Controls.Add(this.label_sendIndexStr);
            this.panel_indexSel.Location = new System.Drawing.Point(22, 12);
            this.panel_indexSel.Name = "panel_indexSel";
            this.panel_indexSel.Size = new System.Drawing.Size(240, 118);
            this.panel_indexSel.TabIndex = 2;
            // 
            // numericUpDown_scannerIndex
            // 
            this.numericUpDown_scannerIndex.Location = new System.Drawing.Point(128, 84);
            this.numericUpDown_scannerIndex.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numericUpDown_scannerIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_scannerIndex.Name = "numericUpDown_scannerIndex";
            this.numericUpDown_scannerIndex.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_scannerIndex.TabIndex = 5;
            this.numericUpDown_scannerIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_scannerIndexStr
            // 
            this.label_scannerIndexStr.Location = new System.Drawing.Point(13, 84);
            this.label_scannerIndexStr.Name = "label_scannerIndexStr";
            this.label_scannerIndexStr.Size = new System.Drawing.Size(100, 23);
            this.label_scannerIndexStr.TabIndex = 4;
            this.label_scannerIndexStr.Text = "接收卡：";
            this.label_scannerIndexStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_portIndex
            // 
            this.numericUpDown_portIndex.Location = new System.Drawing.Point(128, 45);
            this.numericUpDown_portIndex.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_portIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_portIndex.Name = "numericUpDown_portIndex";
            this.numericUpDown_portIndex.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_portIndex.TabIndex = 3;
            this.numericUpDown_portIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_portIndexStr
            // 
            this.label_portIndexStr.Location = new System.Drawing.Point(13, 45);
            this.label_portIndexStr.Name = "label_portIndexStr";
            this.label_portIndexStr.Size = new System.Drawing.Size(100, 23);
            this.label_portIndexStr.TabIndex = 2;
            this.label_portIndexStr.Text = "网口：";
            this.label_portIndexStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_sendIndex
            // 
            this.numericUpDown_sendIndex.Location = new System.Drawing.Point(128, 9);
            this.numericUpDown_sendIndex.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_sendIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_sendIndex.Name = "numericUpDown_sendIndex";
            this.numericUpDown_sendIndex.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_sendIndex.TabIndex = 1;
            this.numericUpDown_sendIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_sendIndexStr
            // 
            this.label_sendIndexStr.Location = new System.Drawing.Point(13, 9);
            this.label_sendIndexStr.Name = "label_sendIndexStr";
            this.label_sendIndexStr.Size = new System.Drawing.Size(100, 23);
            this.label_sendIndexStr.TabIndex = 0;
            this.label_sendIndexStr.Text = "发送卡：";
            this.label_sendIndexStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.AutoEllipsis = true;
            this.button_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_ok.ButtonClickColor = System.Drawing.Color.Green;
            this.button_ok.ButtonCornorRadius = 5;
            this.button_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.ForeColor = System.Drawing.Color.Black;
            this.button_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ok.IsButtonFoucs = false;
            this.button_ok.Location = new System.Drawing.Point(37, 136);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 30);
            this.button_ok.TabIndex = 5;
            this.button_ok.Text = "确定";
            this.button_ok.Transparency = 50;
            this.button_ok.UseVisualStyleBackColor = false;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.AutoEllipsis = true;
            this.button_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.button_cancel.ButtonCornorRadius = 5;
            this.button_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.ForeColor = System.Drawing.Color.Black;
            this.button_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_cancel.IsButtonFoucs = false;
            this.button_cancel.Location = new System.Drawing.Point(160, 136);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(80, 30);
            this.button_cancel.TabIndex = 6;
            this.button_cancel.Text = "取消";
            this.button_cancel.Transparency = 50;
            this.button_cancel.UseVisualStyleBackColor = false;
            // 
            // Frm_InputScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(284, 176);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.panel_indexSel);
            this.Name = "Frm_InputScanner";
            this.ShowInTaskbar = false;
            this.Text = "选择接收卡";
            this.panel_indexSel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_portIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sendIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_indexSel;
        private System.Windows.Forms.NumericUpDown numericUpDown_scannerIndex;
        private System.Windows.Forms.Label label_scannerIndexStr;
        private System.Windows.Forms.NumericUpDown numericUpDown_portIndex;
        private System.Windows.Forms.Label label_portIndexStr;
        private System.Windows.Forms.NumericUpDown numericUpDown_sendIndex;
        private System.Windows.Forms.Label label_sendIndexStr;
        private Nova.Control.CrystalButton button_ok;
        private Nova.Control.CrystalButton button_cancel;
    }
}
