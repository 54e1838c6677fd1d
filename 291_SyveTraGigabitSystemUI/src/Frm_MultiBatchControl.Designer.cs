using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_MultiBatchControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Top = new System.Windows.Forms.Panel();
            this.checkBox_MultiBatch = new CheckBox();
            this.label_BrightnessPercent = new Label();
            this.label_BrightnessValue = new Label();
            this.hScrollBar_Brightness = new HScrollBar();
            this.label_Brightness = new Label();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.uC_BatchNormalAdjust = new UC_BatchNormalAdjust();
            this.uC_UsingAjustResult = new UC_UsingAjustResult();
            this.uC_ColorTemperatureAdjust = new UC_ColorTemperatureAdjust();
            this.uC_ViewInitResult = new UC_ViewInitResult();
            this.uC_BatchSetting = new UC_BatchSetting();
            this.uC_OpertionColorimiter = new UC_OpertionColorimiter();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.crystalButton_Back = new Nova.Control.CrystalButton();
            this.crystalButton_Next = new Nova.Control.CrystalButton();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Controls.Add(this.checkBox_MultiBatch);
            this.panel_Top.Controls.Add(this.label_BrightnessPercent);
            this.panel_Top.Controls.Add(this.label_BrightnessValue);
            this.panel_Top.Controls.Add(this.hScrollBar_Brightness);
            this.panel_Top.Controls.Add(this.label_Brightness);
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(719, 40);
            this.panel_Top.TabIndex = 2;
            // 
            // checkBox_MultiBatch
            // 
            this.checkBox_MultiBatch.AutoSize = true;
            this.checkBox_MultiBatch.Location = new System.Drawing.Point(474, 13);
            this.checkBox_MultiBatch.Name = "checkBox_MultiBatch";
            this.checkBox_MultiBatch.Size = new System.Drawing.Size(84, 16);
            this.checkBox_MultiBatch.TabIndex = 0;
            this.checkBox_MultiBatch.Text = "多批次开关";
            this.checkBox_MultiBatch.UseVisualStyleBackColor = true;
            this.checkBox_MultiBatch.CheckedChanged += checkBox_MultiBatch_CheckedChanged;
            // 
            // label_BrightnessPercent
            // 
            this.label_BrightnessPercent.AutoSize = true;
            this.label_BrightnessPercent.Location = new System.Drawing.Point(437, 14);
            this.label_BrightnessPercent.Name = "label_BrightnessPercent";
            this.label_BrightnessPercent.Size = new System.Drawing.Size(11, 12);
            this.label_BrightnessPercent.TabIndex = 4;
            this.label_BrightnessPercent.Text = "%";
            // 
            // label_BrightnessValue
            // 
            this.label_BrightnessValue.AutoSize = true;
            this.label_BrightnessValue.Location = new System.Drawing.Point(407, 14);
            this.label_BrightnessValue.Name = "label_BrightnessValue";
            this.label_BrightnessValue.Size = new System.Drawing.Size(17, 12);
            this.label_BrightnessValue.TabIndex = 3;
            this.label_BrightnessValue.Text = "50";
            // 
            // hScrollBar_Brightness
            // 
            this.hScrollBar_Brightness.LargeChange = 1;
            this.hScrollBar_Brightness.Location = new System.Drawing.Point(96, 10);
            this.hScrollBar_Brightness.Maximum = 255;
            this.hScrollBar_Brightness.Name = "hScrollBar_Brightness";
            this.hScrollBar_Brightness.Size = new System.Drawing.Size(304, 20);
            this.hScrollBar_Brightness.TabIndex = 2;
            this.hScrollBar_Brightness.Value = 50;
            this.hScrollBar_Brightness.Scroll += hScrollBar_Brightness_Scroll;
            // 
            // label_Brightness
            // 
            this.label_Brightness.AutoEllipsis = true;
            this.label_Brightness.Location = new System.Drawing.Point(4, 10);
            this.label_Brightness.Name = "label_Brightness";
            this.label_Brightness.Size = new System.Drawing.Size(89, 20);
            this.label_Brightness.TabIndex = 1;
            this.label_Brightness.Text = "亮度：";
            this.label_Brightness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Main
            // 
            this.panel_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Main.Controls.Add(this.uC_BatchNormalAdjust);
            this.panel_Main.Controls.Add(this.uC_UsingAjustResult);
            this.panel_Main.Controls.Add(this.uC_ColorTemperatureAdjust);
            this.panel_Main.Controls.Add(this.uC_ViewInitResult);
            this.panel_Main.Controls.Add(this.uC_BatchSetting);
            this.panel_Main.Controls.Add(this.uC_OpertionColorimiter);
            this.panel_Main.Location = new System.Drawing.Point(0, 40);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(717, 502);
            this.panel_Main.TabIndex = 0;
            // 
            // uC_BatchNormalAdjust
            // 
            this.uC_BatchNormalAdjust.AllCommPortLedDisplayDic = null;
            this.uC_BatchNormalAdjust.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_BatchNormalAdjust.CommonDataEx = null;
            this.uC_BatchNormalAdjust.IsMultipleBatches = false;
            this.uC_BatchNormalAdjust.Location = new System.Drawing.Point(0, 0);
            this.uC_BatchNormalAdjust.MultiBatchSwitch = false;
            this.uC_BatchNormalAdjust.Name = "uC_BatchNormalAdjust";
            this.uC_BatchNormalAdjust.SelectedPortName = "";
            this.uC_BatchNormalAdjust.ServerProxy = null;
            this.uC_BatchNormalAdjust.Size = new System.Drawing.Size(710, 479);
            this.uC_BatchNormalAdjust.strSetRegionCoefNoEffectiveColorT = "样本名称:{0}调节效果不正常，请结合显示屏效果重新进行调节。";
            this.uC_BatchNormalAdjust.TabIndex = 4;
            this.uC_BatchNormalAdjust.Visible = false;
            // 
            // uC_UsingAjustResult
            // 
            this.uC_UsingAjustResult.AllCommPortLedDisplayDic = null;
            this.uC_UsingAjustResult.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_UsingAjustResult.CommonDataEx = null;
            this.uC_UsingAjustResult.IsMultipleBatches = false;
            this.uC_UsingAjustResult.Location = new System.Drawing.Point(1, 1);
            this.uC_UsingAjustResult.MultiBatchSwitch = false;
            this.uC_UsingAjustResult.Name = "uC_UsingAjustResult";
            this.uC_UsingAjustResult.SelectedPortName = "";
            this.uC_UsingAjustResult.ServerProxy = null;
            this.uC_UsingAjustResult.Size = new System.Drawing.Size(710, 466);
            this.uC_UsingAjustResult.TabIndex = 3;
            this.uC_UsingAjustResult.Visible = false;
            // 
            // uC_ColorTemperatureAdjust
            // 
            this.uC_ColorTemperatureAdjust.AllCommPortLedDisplayDic = null;
            this.uC_ColorTemperatureAdjust.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ColorTemperatureAdjust.CommonDataEx = null;
            this.uC_ColorTemperatureAdjust.IsMultipleBatches = false;
            this.uC_ColorTemperatureAdjust.Location = new System.Drawing.Point(1, 1);
            this.uC_ColorTemperatureAdjust.MultiBatchSwitch = false;
            this.uC_ColorTemperatureAdjust.Name = "uC_ColorTemperatureAdjust";
            this.uC_ColorTemperatureAdjust.SelectedPortName = "";
            this.uC_ColorTemperatureAdjust.ServerProxy = null;
            this.uC_ColorTemperatureAdjust.Size = new System.Drawing.Size(710, 466);
            this.uC_ColorTemperatureAdjust.strSetRegionCoefNoEffectiveColorT = "样本名称:{0}调节效果不正常，请结合显示屏效果重新进行调节。";
            this.uC_ColorTemperatureAdjust.TabIndex = 2;
            this.uC_ColorTemperatureAdjust.Visible = false;
            // 
            // uC_ViewInitResult
            // 
            this.uC_ViewInitResult.AllCommPortLedDisplayDic = null;
            this.uC_ViewInitResult.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ViewInitResult.CommonDataEx = null;
            this.uC_ViewInitResult.IsMultipleBatches = false;
            this.uC_ViewInitResult.IsResultAgreen = false;
            this.uC_ViewInitResult.Location = new System.Drawing.Point(0, 0);
            this.uC_ViewInitResult.MultiBatchSwitch = false;
            this.uC_ViewInitResult.Name = "uC_ViewInitResult";
            this.uC_ViewInitResult.SelectedPortName = "";
            this.uC_ViewInitResult.ServerProxy = null;
            this.uC_ViewInitResult.Size = new System.Drawing.Size(710, 466);
            this.uC_ViewInitResult.strSetRegionCoefNoEffectiveColorT = "样本名称:{0}调节效果不正常，请结合显示屏效果重新进行调节。";
            this.uC_ViewInitResult.TabIndex = 5;
            this.uC_ViewInitResult.Visible = false;
            // 
            // uC_BatchSetting
            // 
            this.uC_BatchSetting.AllCommPortLedDisplayDic = null;
            this.uC_BatchSetting.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_BatchSetting.CommonDataEx = null;
            this.uC_BatchSetting.IsMultipleBatches = false;
            this.uC_BatchSetting.IsOperSetting = false;
            this.uC_BatchSetting.Location = new System.Drawing.Point(0, 0);
            this.uC_BatchSetting.MultiBatchSwitch = false;
            this.uC_BatchSetting.Name = "uC_BatchSetting";
            this.uC_BatchSetting.SelectedPortName = "";
            this.uC_BatchSetting.ServerProxy = null;
            this.uC_BatchSetting.Size = new System.Drawing.Size(710, 498);
            this.uC_BatchSetting.TabIndex = 1;
            this.uC_BatchSetting.Visible = false;
            // 
            // uC_OpertionColorimiter
            // 
            this.uC_OpertionColorimiter.AllCommPortLedDisplayDic = null;
            this.uC_OpertionColorimiter.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_OpertionColorimiter.CommonDataEx = null;
            this.uC_OpertionColorimiter.IsMultipleBatches = false;
            this.uC_OpertionColorimiter.Location = new System.Drawing.Point(3, 3);
            this.uC_OpertionColorimiter.MultiBatchSwitch = false;
            this.uC_OpertionColorimiter.Name = "uC_OpertionColorimiter";
            this.uC_OpertionColorimiter.SelectedPortName = "";
            this.uC_OpertionColorimiter.ServerProxy = null;
            this.uC_OpertionColorimiter.Size = new System.Drawing.Size(710, 466);
            this.uC_OpertionColorimiter.strSetRegionCoefNoEffectiveColorT = "样本名称:{0}调节效果不正常，请结合显示屏效果重新进行调节。";
            this.uC_OpertionColorimiter.TabIndex = 0;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Bottom.Controls.Add(this.crystalButton_Back);
            this.panel_Bottom.Controls.Add(this.crystalButton_Next);
            this.panel_Bottom.Location = new System.Drawing.Point(1, 542);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(717, 50);
            this.panel_Bottom.TabIndex = 1;
            // 
            // crystalButton_Back
            // 
            this.crystalButton_Back.AutoEllipsis = true;
            this.crystalButton_Back.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Back.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Back.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Back.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Back.ButtonCornorRadius = 5;
            this.crystalButton_Back.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Back.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Back.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_Back.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Back.IsButtonFoucs = false;
            this.crystalButton_Back.Location = new System.Drawing.Point(472, 9);
            this.crystalButton_Back.Name = "crystalButton_Back";
            this.crystalButton_Back.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_Back.TabIndex = 6;
            this.crystalButton_Back.Text = "上一步";
            this.crystalButton_Back.Transparency = 50;
            this.crystalButton_Back.UseVisualStyleBackColor = false;
            this.crystalButton_Back.Visible = false;
            this.crystalButton_Back.Click += crystalButton_Back_Click;
            // 
            // crystalButton_Next
            // 
            this.crystalButton_Next.AutoEllipsis = true;
            this.crystalButton_Next.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Next.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Next.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Next.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Next.ButtonCornorRadius = 5;
            this.crystalButton_Next.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Next.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Next.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_Next.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Next.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Next.IsButtonFoucs = false;
            this.crystalButton_Next.Location = new System.Drawing.Point(592, 9);
            this.crystalButton_Next.Name = "crystalButton_Next";
            this.crystalButton_Next.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_Next.TabIndex = 7;
            this.crystalButton_Next.Text = "下一步";
            this.crystalButton_Next.Transparency = 50;
            this.crystalButton_Next.UseVisualStyleBackColor = false;
            this.crystalButton_Next.Click += crystalButton_Next_Click;
            // 
            // Frm_MultiBatchControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(719, 592);
            this.Controls.Add(this.panel_Top);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_MultiBatchControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "r";
            this.FormClosing += Frm_MultiBatchControl_FormClosing;
            this.FormClosed += Frm_MultiBatchControl_FormClosed;
            this.Load += new System.EventHandler(this.Frm_MultiBatchControlEx_Load);
            this.VisibleChanged += Frm_MultiBatchControl_VisibleChanged;
            this.KeyPress += Frm_MultiBatchControl_KeyPress;
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Main.ResumeLayout(false);
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }        
        #endregion

        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.CheckBox checkBox_MultiBatch;
        private System.Windows.Forms.Label label_Brightness;
        private System.Windows.Forms.HScrollBar hScrollBar_Brightness;
        private System.Windows.Forms.Label label_BrightnessValue;
        private System.Windows.Forms.Label label_BrightnessPercent;
        private System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.Panel panel_Bottom;
        private Nova.Control.CrystalButton crystalButton_Back;
        private Nova.Control.CrystalButton crystalButton_Next;
        private UC_OpertionColorimiter uC_OpertionColorimiter;
        private UC_BatchSetting uC_BatchSetting;
        private UC_ColorTemperatureAdjust uC_ColorTemperatureAdjust;
        private UC_UsingAjustResult uC_UsingAjustResult;
        private UC_BatchNormalAdjust uC_BatchNormalAdjust;
        private UC_ViewInitResult uC_ViewInitResult;
    }
}
