/*
 * Lays out a register editor control: six two-character hex text boxes in pairs, labelled from
 * Reg[47:40] down to Reg[7:0], inside a group box on a panel, plus a defaults button and a send
 * button along the bottom edge. Text box N sits beside label N, so Reg1/Reg2, Reg3/Reg4 and
 * Reg5/Reg6 hold the high and low bytes of three 16-bit registers. All six boxes share one
 * Validating handler, and each button and the control's Load event have their own handler.
 */
namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI6033Extend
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
            // The container is only disposed when managed cleanup is requested and a container
            // exists.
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
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_Register = new System.Windows.Forms.GroupBox();
            this.label_Reg6 = new System.Windows.Forms.Label();
            this.label_Reg5 = new System.Windows.Forms.Label();
            this.label_Reg4 = new System.Windows.Forms.Label();
            this.label_Reg3 = new System.Windows.Forms.Label();
            this.label_Reg2 = new System.Windows.Forms.Label();
            this.textBox_Reg2 = new System.Windows.Forms.TextBox();
            this.textBox_Reg4 = new System.Windows.Forms.TextBox();
            this.textBox_Reg6 = new System.Windows.Forms.TextBox();
            this.textBox_Reg5 = new System.Windows.Forms.TextBox();
            this.textBox_Reg3 = new System.Windows.Forms.TextBox();
            this.textBox_Reg1 = new System.Windows.Forms.TextBox();
            this.label_Reg1 = new System.Windows.Forms.Label();
            this.panel_expert.SuspendLayout();
            this.groupBox_Register.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(253, 309);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 201;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(376, 309);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 200;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_Register);
            this.panel_expert.Location = new System.Drawing.Point(15, 16);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(468, 261);
            this.panel_expert.TabIndex = 202;
            // 
            // groupBox_Register
            // 
            this.groupBox_Register.Controls.Add(this.label_Reg6);
            this.groupBox_Register.Controls.Add(this.label_Reg4);
            this.groupBox_Register.Controls.Add(this.label_Reg2);
            this.groupBox_Register.Controls.Add(this.label_Reg5);
            this.groupBox_Register.Controls.Add(this.textBox_Reg3);
            this.groupBox_Register.Controls.Add(this.label_Reg3);
            this.groupBox_Register.Controls.Add(this.textBox_Reg1);
            this.groupBox_Register.Controls.Add(this.textBox_Reg5);
            this.groupBox_Register.Controls.Add(this.label_Reg1);
            this.groupBox_Register.Controls.Add(this.textBox_Reg6);
            this.groupBox_Register.Controls.Add(this.textBox_Reg2);
            this.groupBox_Register.Controls.Add(this.textBox_Reg4);
            this.groupBox_Register.Location = new System.Drawing.Point(24, 22);
            this.groupBox_Register.Name = "groupBox_Register";
            this.groupBox_Register.Size = new System.Drawing.Size(417, 233);
            this.groupBox_Register.TabIndex = 0;
            this.groupBox_Register.TabStop = false;
            this.groupBox_Register.Text = "寄存器";
            // 
            // label_Reg6
            // 
            this.label_Reg6.Location = new System.Drawing.Point(193, 120);
            this.label_Reg6.Name = "label_Reg6";
            this.label_Reg6.Size = new System.Drawing.Size(68, 18);
            this.label_Reg6.TabIndex = 20;
            this.label_Reg6.Text = "Reg[7:0]";
            this.label_Reg6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Reg5
            // 
            this.label_Reg5.Location = new System.Drawing.Point(18, 117);
            this.label_Reg5.Name = "label_Reg5";
            this.label_Reg5.Size = new System.Drawing.Size(71, 21);
            this.label_Reg5.TabIndex = 19;
            this.label_Reg5.Text = "Reg[15:8]";
            this.label_Reg5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Reg4
            // 
            this.label_Reg4.Location = new System.Drawing.Point(193, 80);
            this.label_Reg4.Name = "label_Reg4";
            this.label_Reg4.Size = new System.Drawing.Size(68, 18);
            this.label_Reg4.TabIndex = 18;
            this.label_Reg4.Text = "Reg[23:16]";
            this.label_Reg4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Reg3
            // 
            this.label_Reg3.Location = new System.Drawing.Point(18, 77);
            this.label_Reg3.Name = "label_Reg3";
            this.label_Reg3.Size = new System.Drawing.Size(71, 21);
            this.label_Reg3.TabIndex = 17;
            this.label_Reg3.Text = "Reg[31:24]";
            this.label_Reg3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Reg2
            // 
            this.label_Reg2.Location = new System.Drawing.Point(193, 36);
            this.label_Reg2.Name = "label_Reg2";
            this.label_Reg2.Size = new System.Drawing.Size(68, 18);
            this.label_Reg2.TabIndex = 16;
            this.label_Reg2.Text = "Reg[39:32]";
            this.label_Reg2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Reg2
            // 
            this.textBox_Reg2.Location = new System.Drawing.Point(277, 33);
            this.textBox_Reg2.Name = "textBox_Reg2";
            this.textBox_Reg2.Size = new System.Drawing.Size(66, 21);
            this.textBox_Reg2.TabIndex = 8;
            this.textBox_Reg2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Reg1_Validating);
            // 
            // textBox_Reg4
            // 
            this.textBox_Reg4.Location = new System.Drawing.Point(277, 77);
            this.textBox_Reg4.Name = "textBox_Reg4";
            this.textBox_Reg4.Size = new System.Drawing.Size(66, 21);
            this.textBox_Reg4.TabIndex = 12;
            this.textBox_Reg4.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Reg1_Validating);
            // 
            // textBox_Reg6
            // 
            this.textBox_Reg6.Location = new System.Drawing.Point(277, 117);
            this.textBox_Reg6.Name = "textBox_Reg6";
            this.textBox_Reg6.Size = new System.Drawing.Size(66, 21);
            this.textBox_Reg6.TabIndex = 11;
            this.textBox_Reg6.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Reg1_Validating);
            // 
            // textBox_Reg5
            // 
            this.textBox_Reg5.Location = new System.Drawing.Point(97, 117);
            this.textBox_Reg5.Name = "textBox_Reg5";
            this.textBox_Reg5.Size = new System.Drawing.Size(63, 21);
            this.textBox_Reg5.TabIndex = 13;
            this.textBox_Reg5.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Reg1_Validating);
            // 
            // textBox_Reg3
            // 
            this.textBox_Reg3.Location = new System.Drawing.Point(97, 77);
            this.textBox_Reg3.Name = "textBox_Reg3";
            this.textBox_Reg3.Size = new System.Drawing.Size(63, 21);
            this.textBox_Reg3.TabIndex = 10;
            this.textBox_Reg3.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Reg1_Validating);
            // 
            // textBox_Reg1
            // 
            this.textBox_Reg1.Location = new System.Drawing.Point(97, 36);
            this.textBox_Reg1.Name = "textBox_Reg1";
            this.textBox_Reg1.Size = new System.Drawing.Size(63, 21);
            this.textBox_Reg1.TabIndex = 14;
            this.textBox_Reg1.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Reg1_Validating);
            // 
            // label_Reg1
            // 
            this.label_Reg1.Location = new System.Drawing.Point(18, 35);
            this.label_Reg1.Name = "label_Reg1";
            this.label_Reg1.Size = new System.Drawing.Size(71, 21);
            this.label_Reg1.TabIndex = 15;
            this.label_Reg1.Text = "Reg[47:40]";
            this.label_Reg1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_MBI6033Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_MBI6033Extend";
            this.Size = new System.Drawing.Size(511, 353);
            this.Load += new System.EventHandler(this.UC_MBI6033Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_Register.ResumeLayout(false);
            this.groupBox_Register.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_Register;
        /// <summary>
        /// Each box holds one byte as hex text: odd-numbered boxes take a register's high byte and
        /// even-numbered boxes its low byte.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Reg1;
        private System.Windows.Forms.TextBox textBox_Reg2;
        private System.Windows.Forms.TextBox textBox_Reg3;
        private System.Windows.Forms.TextBox textBox_Reg4;
        private System.Windows.Forms.TextBox textBox_Reg5;
        private System.Windows.Forms.TextBox textBox_Reg6;
        private System.Windows.Forms.Label label_Reg6;
        private System.Windows.Forms.Label label_Reg5;
        private System.Windows.Forms.Label label_Reg4;
        private System.Windows.Forms.Label label_Reg3;
        private System.Windows.Forms.Label label_Reg2;
        private System.Windows.Forms.Label label_Reg1;


    }
}
