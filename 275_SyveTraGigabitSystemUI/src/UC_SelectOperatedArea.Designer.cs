namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SelectOperatedArea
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
            this.seperatePanel_headText = new Nova.Control.Panel.SeperatePanel();
            this.uC_ScreenAreaAcquirer_screenArea = new SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer();
            this.SuspendLayout();
            // 
            // seperatePanel_headText
            // 
            this.seperatePanel_headText.BackColor = System.Drawing.Color.AliceBlue;
            this.seperatePanel_headText.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.TopToBottom;
            this.seperatePanel_headText.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperatePanel_headText.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_headText.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_headText.Location = new System.Drawing.Point(0, 0);
            this.seperatePanel_headText.Name = "seperatePanel_headText";
            this.seperatePanel_headText.SeperateLineHeight = 2;
            this.seperatePanel_headText.Size = new System.Drawing.Size(747, 19);
            this.seperatePanel_headText.TabIndex = 0;
            this.seperatePanel_headText.Text = "选择要操作的系数区域";
            // 
            // uC_ScreenAreaAcquirer_screenArea
            // 
            this.uC_ScreenAreaAcquirer_screenArea.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ScreenAreaAcquirer_screenArea.CurrentScreenIndex = 0;
            this.uC_ScreenAreaAcquirer_screenArea.CurSelectType = SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer.AreaSelectType.ScreenSelect;
            this.uC_ScreenAreaAcquirer_screenArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_ScreenAreaAcquirer_screenArea.HWCardType = SyveTra.GigabitSystem.Common.NSCardType.Unknown;
            this.uC_ScreenAreaAcquirer_screenArea.IsCtrlUse = true;
            this.uC_ScreenAreaAcquirer_screenArea.LEDDisplayInfoList = null;
            this.uC_ScreenAreaAcquirer_screenArea.Location = new System.Drawing.Point(0, 19);
            this.uC_ScreenAreaAcquirer_screenArea.Name = "uC_ScreenAreaAcquirer_screenArea";
            this.uC_ScreenAreaAcquirer_screenArea.SelectByPixelsEnable = true;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedPixelHeight = 10;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedPixelStartX = 0;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedPixelStartY = 0;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedPixelWidth = 10;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedType = null;
            this.uC_ScreenAreaAcquirer_screenArea.Size = new System.Drawing.Size(747, 507);
            this.uC_ScreenAreaAcquirer_screenArea.TabIndex = 1;
            // 
            // UC_SelectOperatedArea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_ScreenAreaAcquirer_screenArea);
            this.Controls.Add(this.seperatePanel_headText);
            this.Name = "UC_SelectOperatedArea";
            this.Size = new System.Drawing.Size(747, 526);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UC_SelectOperatedArea_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UC_SelectOperatedArea_KeyUp);
            this.ResumeLayout(false);

        }

        #endregion

        private UC_ScreenAreaAcquirer uC_ScreenAreaAcquirer_screenArea;
        private Nova.Control.Panel.SeperatePanel seperatePanel_headText;


    }
}
