namespace SyveTra.GigabitSystem.UI
{
    partial class UC_OneCombineScreen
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ScreenCount = new System.Windows.Forms.Label();
            this.numericUpDown_ScreenCnt = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Config = new Nova.Control.CrystalButton();
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_ScalingRate = new System.Windows.Forms.Label();
            this.hScrollBar_PixelLength = new System.Windows.Forms.HScrollBar();
            this.label_Value = new System.Windows.Forms.Label();
            this.crystalButton_Reset = new Nova.Control.CrystalButton();
            this.label_size = new System.Windows.Forms.Label();
            this.label_CombinSize = new System.Windows.Forms.Label();
            this.dragRectangleGridLayout_Screen = new Nova.Control.DragRectangleGridLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScreenCnt)).BeginInit();
            this.SuspendLayout();
            // 
            // label_ScreenCount
            // 
            this.label_ScreenCount.AutoEllipsis = true;
            this.label_ScreenCount.Location = new System.Drawing.Point(6, 36);
            this.label_ScreenCount.Name = "label_ScreenCount";
            this.label_ScreenCount.Size = new System.Drawing.Size(140, 20);
            this.label_ScreenCount.TabIndex = 6;
            this.label_ScreenCount.Text = "屏个数:";
            // 
            // numericUpDown_ScreenCnt
            // 
            this.numericUpDown_ScreenCnt.Location = new System.Drawing.Point(169, 33);
            this.numericUpDown_ScreenCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScreenCnt.Name = "numericUpDown_ScreenCnt";
            this.numericUpDown_ScreenCnt.Size = new System.Drawing.Size(105, 21);
            this.numericUpDown_ScreenCnt.TabIndex = 1;
            this.numericUpDown_ScreenCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // crystalButton_Config
            // 
            this.crystalButton_Config.AutoEllipsis = true;
            this.crystalButton_Config.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Config.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Config.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Config.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Config.ButtonCornorRadius = 3;
            this.crystalButton_Config.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Config.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Config.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Config.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Config.IsButtonFoucs = false;
            this.crystalButton_Config.Location = new System.Drawing.Point(288, 25);
            this.crystalButton_Config.Name = "crystalButton_Config";
            this.crystalButton_Config.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Config.TabIndex = 2;
            this.crystalButton_Config.Text = "配置";
            this.crystalButton_Config.Transparency = ((byte)(50));
            this.crystalButton_Config.UseVisualStyleBackColor = false;
            this.crystalButton_Config.Click += new System.EventHandler(this.crystalButton_Config_Click);
            // 
            // label_Name
            // 
            this.label_Name.AutoEllipsis = true;
            this.label_Name.Location = new System.Drawing.Point(6, 9);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(140, 20);
            this.label_Name.TabIndex = 60;
            this.label_Name.Text = "名称:";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(169, 6);
            this.textBox_Name.MaxLength = 100;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(105, 21);
            this.textBox_Name.TabIndex = 0;
            this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
            // 
            // label_ScalingRate
            // 
            this.label_ScalingRate.AutoEllipsis = true;
            this.label_ScalingRate.Location = new System.Drawing.Point(6, 62);
            this.label_ScalingRate.Name = "label_ScalingRate";
            this.label_ScalingRate.Size = new System.Drawing.Size(140, 20);
            this.label_ScalingRate.TabIndex = 66;
            this.label_ScalingRate.Text = "缩放率:";
            // 
            // hScrollBar_PixelLength
            // 
            this.hScrollBar_PixelLength.LargeChange = 1;
            this.hScrollBar_PixelLength.Location = new System.Drawing.Point(169, 61);
            this.hScrollBar_PixelLength.Minimum = 1;
            this.hScrollBar_PixelLength.Name = "hScrollBar_PixelLength";
            this.hScrollBar_PixelLength.Size = new System.Drawing.Size(200, 20);
            this.hScrollBar_PixelLength.TabIndex = 4;
            this.hScrollBar_PixelLength.TabStop = true;
            this.hScrollBar_PixelLength.Value = 20;
            this.hScrollBar_PixelLength.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_PixelLength_Scroll);
            // 
            // label_Value
            // 
            this.label_Value.AutoSize = true;
            this.label_Value.Location = new System.Drawing.Point(372, 67);
            this.label_Value.Name = "label_Value";
            this.label_Value.Size = new System.Drawing.Size(23, 12);
            this.label_Value.TabIndex = 64;
            this.label_Value.Text = "0.1";
            // 
            // crystalButton_Reset
            // 
            this.crystalButton_Reset.AutoEllipsis = true;
            this.crystalButton_Reset.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Reset.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Reset.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Reset.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Reset.ButtonCornorRadius = 3;
            this.crystalButton_Reset.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Reset.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Reset.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Reset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Reset.IsButtonFoucs = false;
            this.crystalButton_Reset.Location = new System.Drawing.Point(389, 25);
            this.crystalButton_Reset.Name = "crystalButton_Reset";
            this.crystalButton_Reset.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Reset.TabIndex = 3;
            this.crystalButton_Reset.Text = "重置";
            this.crystalButton_Reset.Transparency = ((byte)(50));
            this.crystalButton_Reset.UseVisualStyleBackColor = false;
            this.crystalButton_Reset.Click += new System.EventHandler(this.crystalButton_Reset_Click);
            // 
            // label_size
            // 
            this.label_size.AutoSize = true;
            this.label_size.Location = new System.Drawing.Point(167, 94);
            this.label_size.Name = "label_size";
            this.label_size.Size = new System.Drawing.Size(0, 12);
            this.label_size.TabIndex = 82;
            // 
            // label_CombinSize
            // 
            this.label_CombinSize.AutoEllipsis = true;
            this.label_CombinSize.Location = new System.Drawing.Point(6, 94);
            this.label_CombinSize.Name = "label_CombinSize";
            this.label_CombinSize.Size = new System.Drawing.Size(140, 20);
            this.label_CombinSize.TabIndex = 83;
            this.label_CombinSize.Text = "组合屏大小:";
            // 
            // dragRectangleGridLayout_Screen
            // 
            this.dragRectangleGridLayout_Screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dragRectangleGridLayout_Screen.BackColor = System.Drawing.Color.AliceBlue;
            this.dragRectangleGridLayout_Screen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dragRectangleGridLayout_Screen.DefaultGridSize = new System.Drawing.Size(100, 100);
            this.dragRectangleGridLayout_Screen.IsDoControl = false;
            this.dragRectangleGridLayout_Screen.LengthForOnePixel = 1F;
            this.dragRectangleGridLayout_Screen.Location = new System.Drawing.Point(1, 127);
            this.dragRectangleGridLayout_Screen.Name = "dragRectangleGridLayout_Screen";
            this.dragRectangleGridLayout_Screen.Size = new System.Drawing.Size(540, 380);
            this.dragRectangleGridLayout_Screen.TabIndex = 5;
            this.dragRectangleGridLayout_Screen.GridMouseMove += new Nova.Control.DragRectGridMouseEventHandler(this.dragRectangleGridLayout_Screen_GridMouseMove);
            this.dragRectangleGridLayout_Screen.GridMouseClick += new System.Windows.Forms.MouseEventHandler(this.dragRectangleGridLayout_Screen_GridMouseClick);
            // 
            // UC_OneCombineScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label_CombinSize);
            this.Controls.Add(this.label_size);
            this.Controls.Add(this.crystalButton_Reset);
            this.Controls.Add(this.label_ScalingRate);
            this.Controls.Add(this.hScrollBar_PixelLength);
            this.Controls.Add(this.label_Value);
            this.Controls.Add(this.dragRectangleGridLayout_Screen);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.crystalButton_Config);
            this.Controls.Add(this.label_ScreenCount);
            this.Controls.Add(this.numericUpDown_ScreenCnt);
            this.Name = "UC_OneCombineScreen";
            this.Size = new System.Drawing.Size(543, 508);
            this.Load += new System.EventHandler(this.UC_Display_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScreenCnt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_ScreenCount;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScreenCnt;
        private Nova.Control.CrystalButton crystalButton_Config;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox textBox_Name;
        private Nova.Control.DragRectangleGridLayout dragRectangleGridLayout_Screen;
        private System.Windows.Forms.Label label_ScalingRate;
        private System.Windows.Forms.HScrollBar hScrollBar_PixelLength;
        private System.Windows.Forms.Label label_Value;
        private Nova.Control.CrystalButton crystalButton_Reset;
        private System.Windows.Forms.Label label_size;
        private System.Windows.Forms.Label label_CombinSize;
    }
}
