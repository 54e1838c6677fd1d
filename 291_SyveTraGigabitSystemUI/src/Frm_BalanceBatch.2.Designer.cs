using Nova.Control;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_BalanceBatch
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Main = new System.Windows.Forms.Panel();
            this.panel_StepOper = new System.Windows.Forms.Panel();

            this.crystalButton_Back = new Nova.Control.CrystalButton();
            this.crystalButton_Next = new Nova.Control.CrystalButton();

            this.uC_BalanceAdjustRGB = new UC_BalanceAdjustRGB();
            this.uC_BalanceAdjustResultView = new UC_BalanceAdjustResultView();
            this.uC_BalanceChatBatch = new UC_BalanceChatBatch();
            this.uC_BalanceAdjustW = new UC_BalanceAdjustW();
            
            this.panel_Main.SuspendLayout();            
            this.panel_StepOper.SuspendLayout();
            this.SuspendLayout();
            
            // 
            // panel_Main
            // 
            this.panel_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Main.Controls.Add(this.uC_BalanceAdjustRGB);
            this.panel_Main.Controls.Add(this.uC_BalanceAdjustResultView);
            this.panel_Main.Controls.Add(this.uC_BalanceChatBatch);
            this.panel_Main.Controls.Add(this.uC_BalanceAdjustW);
            this.panel_Main.Location = new System.Drawing.Point(1, 2);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(600, 310);
            this.panel_Main.TabIndex = 0;

            // 
            // panel_StepOper
            // 
            this.panel_StepOper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_StepOper.Controls.Add(this.crystalButton_Back);
            this.panel_StepOper.Controls.Add(this.crystalButton_Next);
            this.panel_StepOper.Location = new System.Drawing.Point(2, 316);
            this.panel_StepOper.Name = "panel_StepOper";
            this.panel_StepOper.Size = new System.Drawing.Size(599, 55);
            this.panel_StepOper.TabIndex = 1;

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
            this.crystalButton_Back.Location = new System.Drawing.Point(363, 14);
            this.crystalButton_Back.Name = "crystalButton_Back";
            this.crystalButton_Back.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_Back.TabIndex = 9;
            this.crystalButton_Back.Text = "上一步";
            this.crystalButton_Back.Transparency = 50;
            this.crystalButton_Back.UseVisualStyleBackColor = false;
            this.crystalButton_Back.Visible = false;
            this.crystalButton_Back.Click += new System.EventHandler(this.crystalButton_Back_Click);
            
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
            this.crystalButton_Next.Location = new System.Drawing.Point(483, 14);
            this.crystalButton_Next.Name = "crystalButton_Next";
            this.crystalButton_Next.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_Next.TabIndex = 10;
            this.crystalButton_Next.Text = "下一步";
            this.crystalButton_Next.Transparency = 50;
            this.crystalButton_Next.UseVisualStyleBackColor = false;
            this.crystalButton_Next.Click += new System.EventHandler(this.crystalButton_Next_Click);

            //
            // uC_BalanceAdjustRGB
            //
            this.uC_BalanceAdjustRGB.AllCommPortLedDisplayDic = null;
            this.uC_BalanceAdjustRGB.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_BalanceAdjustRGB.CommonDataEx = null;
            this.uC_BalanceAdjustRGB.CurrentBatchName = null;
            this.uC_BalanceAdjustRGB.Location = new System.Drawing.Point(0, -1);
            this.uC_BalanceAdjustRGB.Name = "uC_BalanceAdjustRGB";
            this.uC_BalanceAdjustRGB.SelectedPortName = "";
            this.uC_BalanceAdjustRGB.ServerProxy = null;
            this.uC_BalanceAdjustRGB.Size = new System.Drawing.Size(600, 310);
            this.uC_BalanceAdjustRGB.TabIndex = 1;
            //
            // uC_BalanceAdjustResultView
            //
            this.uC_BalanceAdjustResultView.AllCommPortLedDisplayDic = null;
            this.uC_BalanceAdjustResultView.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_BalanceAdjustResultView.CommonDataEx = null;
            this.uC_BalanceAdjustResultView.CurrentBatchName = null;
            this.uC_BalanceAdjustResultView.Location = new System.Drawing.Point(-1, -1);
            this.uC_BalanceAdjustResultView.Name = "uC_BalanceAdjustResultView";
            this.uC_BalanceAdjustResultView.SelectedPortName = "";
            this.uC_BalanceAdjustResultView.ServerProxy = null;
            this.uC_BalanceAdjustResultView.Size = new System.Drawing.Size(600, 310);
            this.uC_BalanceAdjustResultView.TabIndex = 4;
            //
            // uC_BalanceChatBatch
            //
            this.uC_BalanceChatBatch.AllCommPortLedDisplayDic = null;
            this.uC_BalanceChatBatch.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_BalanceChatBatch.CommonDataEx = null;
            this.uC_BalanceChatBatch.CurrentBatchName = null;
            this.uC_BalanceChatBatch.Location = new System.Drawing.Point(0, -1);
            this.uC_BalanceChatBatch.Name = "uC_BalanceChatBatch";
            this.uC_BalanceChatBatch.SelectedPortName = "";
            this.uC_BalanceChatBatch.ServerProxy = null;
            this.uC_BalanceChatBatch.Size = new System.Drawing.Size(600, 310);
            this.uC_BalanceChatBatch.TabIndex = 3;
            this.uC_BalanceChatBatch.Visible = false;
            //
            // uC_BalanceAdjustW
            //
            this.uC_BalanceAdjustW.AllCommPortLedDisplayDic = null;
            this.uC_BalanceAdjustW.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_BalanceAdjustW.CommonDataEx = null;
            this.uC_BalanceAdjustW.CurrentBatchName = null;
            this.uC_BalanceAdjustW.Location = new System.Drawing.Point(0, -1);
            this.uC_BalanceAdjustW.Name = "uC_BalanceAdjustW";
            this.uC_BalanceAdjustW.SelectedPortName = "";
            this.uC_BalanceAdjustW.ServerProxy = null;
            this.uC_BalanceAdjustW.Size = new System.Drawing.Size(600, 310);
            this.uC_BalanceAdjustW.TabIndex = 2;
            this.uC_BalanceAdjustW.Visible = false;
            
            //
            // Frm_BalanceBatch
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(604, 372);
            this.Controls.Add(this.panel_StepOper);
            this.Controls.Add(this.panel_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_BalanceBatch";
            this.ShowIcon = false;
            this.Text = "均衡调节";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_BalanceBatch_FormClosing);
            this.Load += new System.EventHandler(this.Frm_BalanceBatch_Load);
            this.panel_Main.ResumeLayout(false);
            this.panel_StepOper.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.Panel panel_StepOper;
        private CrystalButton crystalButton_Back;
        private CrystalButton crystalButton_Next;
        private UC_BalanceAdjustW uC_BalanceAdjustW;
        private UC_BalanceAdjustRGB uC_BalanceAdjustRGB;
        private UC_BalanceAdjustResultView uC_BalanceAdjustResultView;
        private UC_BalanceChatBatch uC_BalanceChatBatch;
    }
}
