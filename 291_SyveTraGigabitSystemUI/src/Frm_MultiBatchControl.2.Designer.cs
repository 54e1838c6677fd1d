using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_MultiBatchControl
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

            if(correctionAccessor != null)
            {
                correctionAccessor.ExitCorrectionProcessing(new SyveTra.GigabitSystem.HWConfigAccessor.ExitCorrectionPreprocCallback(this.CompletedExitCorrection), null);
                _exitMetux.WaitOne(5000, false);
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Main = new System.Windows.Forms.Panel();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.uC_BatchNormalAdjust = new UC_BatchNormalAdjust();
            this.uC_UsingAjustResult = new UC_UsingAjustResult();
            this.uC_ColorTemperatureAdjust =  new UC_ColorTemperatureAdjust();
            this.uC_ViewInitResult =  new UC_ViewInitResult();
            this.uC_BatchSetting =  new UC_BatchSetting();
            this.uC_OpertionColorimiter =  new UC_OpertionColorimiter();
            
            this.crystalButton_Back =  new Nova.Control.CrystalButton();
            this.crystalButton_Next =  new Nova.Control.CrystalButton();
            this.panel_Main.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();

            this.panel_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Main.Controls.Add(this.uC_BatchNormalAdjust);
            this.panel_Main.Controls.Add(this.uC_UsingAjustResult);
            this.panel_Main.Controls.Add(this.uC_ColorTemperatureAdjust);
            this.panel_Main.Controls.Add(this.uC_ViewInitResult);
            this.panel_Main.Controls.Add(this.uC_BatchSetting);
            this.panel_Main.Controls.Add(this.uC_OpertionColorimiter);
            this.panel_Main.Location = new System.Drawing.Point(0, 0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(717, 470);
            this.panel_Main.TabIndex = 0;
            // 
            // uC_BatchNormalAdjust
            // 
            this.uC_BatchNormalAdjust.AllCommPortLedDisplayDic = null;
            this.uC_BatchNormalAdjust.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_BatchNormalAdjust.CommonDataEx = null;
            this.uC_BatchNormalAdjust.Location = new System.Drawing.Point(0, 0);
            this.uC_BatchNormalAdjust.Name = "uC_BatchNormalAdjust";
            this.uC_BatchNormalAdjust.SelectedPortName = "";
            this.uC_BatchNormalAdjust.ServerProxy = null;
            this.uC_BatchNormalAdjust.Size = new System.Drawing.Size(710, 477);
            this.uC_BatchNormalAdjust.TabIndex = 4;
            this.uC_BatchNormalAdjust.Visible = false;
            // 
            // uC_UsingAjustResult
            // 
            this.uC_UsingAjustResult.AllCommPortLedDisplayDic = null;
            this.uC_UsingAjustResult.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_UsingAjustResult.CommonDataEx = null;
            this.uC_UsingAjustResult.Location = new System.Drawing.Point(1, 1);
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
            this.uC_ColorTemperatureAdjust.Location = new System.Drawing.Point(1, 1);
            this.uC_ColorTemperatureAdjust.Name = "uC_ColorTemperatureAdjust";
            this.uC_ColorTemperatureAdjust.SelectedPortName = "";
            this.uC_ColorTemperatureAdjust.ServerProxy = null;
            this.uC_ColorTemperatureAdjust.Size = new System.Drawing.Size(710, 466);
            this.uC_ColorTemperatureAdjust.TabIndex = 2;
            this.uC_ColorTemperatureAdjust.Visible = false;
            // 
            // uC_ViewInitResult
            // 
            this.uC_ViewInitResult.AllCommPortLedDisplayDic = null;
            this.uC_ViewInitResult.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ViewInitResult.CommonDataEx = null;
            this.uC_ViewInitResult.IsResultAgreen = false;
            this.uC_ViewInitResult.Location = new System.Drawing.Point(0, 0);
            this.uC_ViewInitResult.Name = "uC_ViewInitResult";
            this.uC_ViewInitResult.SelectedPortName = "";
            this.uC_ViewInitResult.ServerProxy = null;
            this.uC_ViewInitResult.Size = new System.Drawing.Size(710, 466);
            this.uC_ViewInitResult.TabIndex = 5;
            this.uC_ViewInitResult.Visible = false;
            // 
            // uC_BatchSetting
            // 
            this.uC_BatchSetting.AllCommPortLedDisplayDic = null;
            this.uC_BatchSetting.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_BatchSetting.CommonDataEx = null;
            this.uC_BatchSetting.IsOperSetting = false;
            this.uC_BatchSetting.Location = new System.Drawing.Point(0, 0);
            this.uC_BatchSetting.Name = "uC_BatchSetting";
            this.uC_BatchSetting.SelectedPortName = "";
            this.uC_BatchSetting.ServerProxy = null;
            this.uC_BatchSetting.Size = new System.Drawing.Size(710, 466);
            this.uC_BatchSetting.TabIndex = 1;
            this.uC_BatchSetting.Visible = false;
            // 
            // uC_OpertionColorimiter
            // 
            this.uC_OpertionColorimiter.AllCommPortLedDisplayDic = null;
            this.uC_OpertionColorimiter.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_OpertionColorimiter.CommonDataEx = null;
            this.uC_OpertionColorimiter.Location = new System.Drawing.Point(3, 3);
            this.uC_OpertionColorimiter.Name = "uC_OpertionColorimiter";
            this.uC_OpertionColorimiter.SelectedPortName = "";
            this.uC_OpertionColorimiter.ServerProxy = null;
            this.uC_OpertionColorimiter.Size = new System.Drawing.Size(710, 466);
            this.uC_OpertionColorimiter.TabIndex = 0;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Bottom.Controls.Add(this.crystalButton_Back);
            this.panel_Bottom.Controls.Add(this.crystalButton_Next);
            this.panel_Bottom.Location = new System.Drawing.Point(1, 474);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(717, 50);
            this.panel_Bottom.TabIndex = 1;
            // 
            // crystalButton_Back
            // 
            this.crystalButton_Back. AutoEllipsis = true;
            this.crystalButton_Back.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Back.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Back.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Back.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Back.ButtonCornorRadius = 5;
            this.crystalButton_Back.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Back.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this. crystalButton_Back.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this. crystalButton_Back.ForeColor = System.Drawing.Color.Black;
            this. crystalButton_Back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this. crystalButton_Back.IsButtonFoucs = false;
            this. crystalButton_Back.Location = new System.Drawing.Point(472, 9);
            this. crystalButton_Back.Name = "crystalButton_Back";
            this. crystalButton_Back.Size = new System.Drawing.Size(100, 29);
            this. crystalButton_Back.TabIndex = 6;
            this. crystalButton_Back.Text = "上一步";
            this. crystalButton_Back.Transparency = 50;
            this. crystalButton_Back.UseVisualStyleBackColor = false;
            this. crystalButton_Back.Visible = false;
            this. crystalButton_Back.Click +=  new System.EventHandler(this.crystalButton_Back_Click);
            // 
            // crystalButton_Next
            // 
            this. crystalButton_Next.AutoEllipsis = true;
            this. crystalButton_Next.BackColor = System.Drawing.Color.DodgerBlue;
            this. crystalButton_Next.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this. crystalButton_Next.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this. crystalButton_Next.ButtonClickColor = System.Drawing.Color.Green;
            this. crystalButton_Next.ButtonCornorRadius = 5;
            this. crystalButton_Next.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this. crystalButton_Next.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this. crystalButton_Next.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this. crystalButton_Next.ForeColor = System.Drawing.Color.Black;
            this. crystalButton_Next.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this. crystalButton_Next.IsButtonFoucs = false;
            this. crystalButton_Next.Location = new System.Drawing.Point(592, 9);
            this. crystalButton_Next.Name = "crystalButton_Next";
            this. crystalButton_Next.Size = new System.Drawing.Size(100, 29);
            this. crystalButton_Next.TabIndex = 7;
            this. crystalButton_Next.Text = "下一步";
            this. crystalButton_Next.Transparency = 50;
            this. crystalButton_Next.UseVisualStyleBackColor = false;
            this. crystalButton_Next.Click +=  new System.EventHandler(this.crystalButton_Next_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(719, 525);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_MultiBatchControl";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "r";
            this.FormClosing +=  new System.Windows.Forms.FormClosingEventHandler(this.Frm_MultiBatchControl_FormClosing);
            this.FormClosed +=  new System.Windows.Forms.FormClosedEventHandler(this.Frm_MultiBatchControl_FormClosed);
            this.Load +=  new System.EventHandler(this.Frm_MultiBatchControlEx_Load);
            this.VisibleChanged +=  new System.EventHandler(this.Frm_MultiBatchControl_VisibleChanged);
            this.KeyPress +=  new System.Windows.Forms.KeyPressEventHandler(this.Frm_MultiBatchControl_KeyPress);
            this.panel_Main.ResumeLayout(false);
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_Main;
         private Nova.Control.CrystalButton  crystalButton_Back;
         private Nova.Control.CrystalButton  crystalButton_Next;
        private System.Windows.Forms.Panel panel_Bottom;
         private UC_OpertionColorimiter  uC_OpertionColorimiter;
         private UC_BatchSetting  uC_BatchSetting;
         private UC_ColorTemperatureAdjust  uC_ColorTemperatureAdjust;
        private UC_UsingAjustResult uC_UsingAjustResult;
        private UC_BatchNormalAdjust uC_BatchNormalAdjust;
 private UC_ViewInitResult uC_ViewInitResult;
    }
}
