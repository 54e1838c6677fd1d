using Nova.Control;
namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ModifyCabinetID
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 窗体释放资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法.不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.groupBox_MrvIDInfo = new System.Windows.Forms.GroupBox();
            this.panel_pixelAreaSelect = new System.Windows.Forms.Panel();
            this.textBox_MrvID = new System.Windows.Forms.TextBox();
            this.label_MrvID = new System.Windows.Forms.Label();
            this.numericUpDown_areaHeight = new System.Windows.Forms.NumericUpDown();
            this.label_areaHeightSc = new System.Windows.Forms.Label();
            this.numericUpDown_areaWidth = new System.Windows.Forms.NumericUpDown();
            this.label_areaWidthSc = new System.Windows.Forms.Label();
            this.numericUpDown_areaY = new System.Windows.Forms.NumericUpDown();
            this.label_startRowNumSc = new System.Windows.Forms.Label();
            this.numericUpDown_areaX = new System.Windows.Forms.NumericUpDown();
            this.label_startColNumSc = new System.Windows.Forms.Label();
            this.label_MrvIDInfoTitle = new System.Windows.Forms.Label();
            this.groupBox_MrvIDInfo.SuspendLayout();
            this.panel_pixelAreaSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaX)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 5;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(188, 352);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_cancel.TabIndex = 4;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.AutoEllipsis = true;
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ok.ButtonCornorRadius = 5;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(69, 352);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_ok.TabIndex = 3;
            this.crystalButton_ok.Text = "确定";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new System.EventHandler(this.crystalButton_ok_Click);
            // 
            // groupBox_MrvIDInfo
            // 
            this.groupBox_MrvIDInfo.Controls.Add(this.panel_pixelAreaSelect);
            this.groupBox_MrvIDInfo.Controls.Add(this.label_MrvIDInfoTitle);
            this.groupBox_MrvIDInfo.Location = new System.Drawing.Point(13, 25);
            this.groupBox_MrvIDInfo.Name = "groupBox_MrvIDInfo";
            this.groupBox_MrvIDInfo.Size = new System.Drawing.Size(316, 302);
            this.groupBox_MrvIDInfo.TabIndex = 5;
            this.groupBox_MrvIDInfo.TabStop = false;
            this.groupBox_MrvIDInfo.Text = "接收卡ID信息";
            // 
            // panel_pixelAreaSelect
            // 
            this.panel_pixelAreaSelect.Controls.Add(this.textBox_MrvID);
            this.panel_pixelAreaSelect.Controls.Add(this.label_MrvID);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaHeight);
            this.panel_pixelAreaSelect.Controls.Add(this.label_areaHeightSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaWidth);
            this.panel_pixelAreaSelect.Controls.Add(this.label_areaWidthSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaY);
            this.panel_pixelAreaSelect.Controls.Add(this.label_startRowNumSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaX);
            this.panel_pixelAreaSelect.Controls.Add(this.label_startColNumSc);
            this.panel_pixelAreaSelect.Location = new System.Drawing.Point(41, 71);
            this.panel_pixelAreaSelect.Name = "panel_pixelAreaSelect";
            this.panel_pixelAreaSelect.Size = new System.Drawing.Size(234, 207);
            this.panel_pixelAreaSelect.TabIndex = 7;
            // 
            // textBox_MrvID
            // 
            this.textBox_MrvID.Location = new System.Drawing.Point(127, 167);
            this.textBox_MrvID.MaxLength = 25;
            this.textBox_MrvID.Name = "textBox_MrvID";
            this.textBox_MrvID.Size = new System.Drawing.Size(100, 21);
            this.textBox_MrvID.TabIndex = 9;
            this.textBox_MrvID.TextChanged += new System.EventHandler(this.textBox_MrvID_TextChanged);
            this.textBox_MrvID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_MrvID_KeyPress);
            // 
            // label_MrvID
            // 
            this.label_MrvID.AutoEllipsis = true;
            this.label_MrvID.Location = new System.Drawing.Point(13, 170);
            this.label_MrvID.Name = "label_MrvID";
            this.label_MrvID.Size = new System.Drawing.Size(108, 20);
            this.label_MrvID.TabIndex = 8;
            this.label_MrvID.Text = "接收卡ID：";
            // 
            // numericUpDown_areaHeight
            // 
            this.numericUpDown_areaHeight.Location = new System.Drawing.Point(127, 128);
            this.numericUpDown_areaHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_areaHeight.Name = "numericUpDown_areaHeight";
            this.numericUpDown_areaHeight.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaHeight.TabIndex = 7;
            this.numericUpDown_areaHeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_areaHeight.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_areaHeightSc
            // 
            this.label_areaHeightSc.AutoEllipsis = true;
            this.label_areaHeightSc.Location = new System.Drawing.Point(13, 133);
            this.label_areaHeightSc.Name = "label_areaHeightSc";
            this.label_areaHeightSc.Size = new System.Drawing.Size(108, 20);
            this.label_areaHeightSc.TabIndex = 6;
            this.label_areaHeightSc.Text = "区域高度：";
            // 
            // numericUpDown_areaWidth
            // 
            this.numericUpDown_areaWidth.Location = new System.Drawing.Point(127, 91);
            this.numericUpDown_areaWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_areaWidth.Name = "numericUpDown_areaWidth";
            this.numericUpDown_areaWidth.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaWidth.TabIndex = 5;
            this.numericUpDown_areaWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_areaWidth.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_areaWidthSc
            // 
            this.label_areaWidthSc.AutoEllipsis = true;
            this.label_areaWidthSc.Location = new System.Drawing.Point(13, 96);
            this.label_areaWidthSc.Name = "label_areaWidthSc";
            this.label_areaWidthSc.Size = new System.Drawing.Size(108, 20);
            this.label_areaWidthSc.TabIndex = 4;
            this.label_areaWidthSc.Text = "区域宽度：";
            // 
            // numericUpDown_areaY
            // 
            this.numericUpDown_areaY.Location = new System.Drawing.Point(127, 54);
            this.numericUpDown_areaY.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_areaY.Name = "numericUpDown_areaY";
            this.numericUpDown_areaY.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaY.TabIndex = 3;
            this.numericUpDown_areaY.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_startRowNumSc
            // 
            this.label_startRowNumSc.AutoEllipsis = true;
            this.label_startRowNumSc.Location = new System.Drawing.Point(13, 59);
            this.label_startRowNumSc.Name = "label_startRowNumSc";
            this.label_startRowNumSc.Size = new System.Drawing.Size(108, 20);
            this.label_startRowNumSc.TabIndex = 2;
            this.label_startRowNumSc.Text = "起始像素行号：";
            // 
            // numericUpDown_areaX
            // 
            this.numericUpDown_areaX.Location = new System.Drawing.Point(127, 17);
            this.numericUpDown_areaX.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_areaX.Name = "numericUpDown_areaX";
            this.numericUpDown_areaX.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaX.TabIndex = 1;
            this.numericUpDown_areaX.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_startColNumSc
            // 
            this.label_startColNumSc.AutoEllipsis = true;
            this.label_startColNumSc.Location = new System.Drawing.Point(13, 22);
            this.label_startColNumSc.Name = "label_startColNumSc";
            this.label_startColNumSc.Size = new System.Drawing.Size(108, 20);
            this.label_startColNumSc.TabIndex = 0;
            this.label_startColNumSc.Text = "起始像素列号：";
            // 
            // label_MrvIDInfoTitle
            // 
            this.label_MrvIDInfoTitle.ForeColor = System.Drawing.Color.Red;
            this.label_MrvIDInfoTitle.Location = new System.Drawing.Point(19, 27);
            this.label_MrvIDInfoTitle.Name = "label_MrvIDInfoTitle";
            this.label_MrvIDInfoTitle.Size = new System.Drawing.Size(291, 32);
            this.label_MrvIDInfoTitle.TabIndex = 0;
            this.label_MrvIDInfoTitle.Text = "注：位置信息为相对箱体的位置";
            this.label_MrvIDInfoTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Frm_ModifyCabinetID
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(346, 395);
            this.Controls.Add(this.groupBox_MrvIDInfo);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ModifyCabinetID";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改接收卡ID";
            this.Load += new System.EventHandler(this.Frm_ModifyCabinetID_Load);
            this.groupBox_MrvIDInfo.ResumeLayout(false);
            this.panel_pixelAreaSelect.ResumeLayout(false);
            this.panel_pixelAreaSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Nova.Control.CrystalButton crystalButton_cancel;
        private Nova.Control.CrystalButton crystalButton_ok;
        private System.Windows.Forms.GroupBox groupBox_MrvIDInfo;
        private System.Windows.Forms.Label label_MrvIDInfoTitle;
        private System.Windows.Forms.Panel panel_pixelAreaSelect;
        private System.Windows.Forms.Label label_MrvID;
        private System.Windows.Forms.NumericUpDown numericUpDown_areaHeight;
        private System.Windows.Forms.Label label_areaHeightSc;
        private System.Windows.Forms.NumericUpDown numericUpDown_areaWidth;
        private System.Windows.Forms.Label label_areaWidthSc;
        private System.Windows.Forms.NumericUpDown numericUpDown_areaY;
        private System.Windows.Forms.Label label_startRowNumSc;
        private System.Windows.Forms.NumericUpDown numericUpDown_areaX;
        private System.Windows.Forms.Label label_startColNumSc;
        private System.Windows.Forms.TextBox textBox_MrvID;
    }
}
