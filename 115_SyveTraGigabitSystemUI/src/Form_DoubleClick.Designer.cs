using Nova.Control;
using System.Windows.Forms;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    partial class Form_DoubleClick
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DoubleClick));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.vistaButton_Ok = new CrystalButton();
            this.vistaButton_Cancel = new CrystalButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(12, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(256, 400);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 10);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 28);
            this.label1.TabIndex = 1;
            this.label1.Text = "提示：单击或框选需要调整的灯点！";
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = ImageLayout.Zoom;
            this.button1.Location = new System.Drawing.Point(235, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 30);
            this.button1.TabIndex = 152;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // vistaButton_Ok
            // 
            this.vistaButton_Ok.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.vistaButton_Ok.AutoEllipsis = true;
            this.vistaButton_Ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_Ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.vistaButton_Ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.vistaButton_Ok.ButtonClickColor = System.Drawing.Color.Green;
            this.vistaButton_Ok.ButtonCornorRadius = 5;
            this.vistaButton_Ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.vistaButton_Ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.vistaButton_Ok.ForeColor = System.Drawing.Color.Black;
            this.vistaButton_Ok.ImageAlign = ContentAlignment.MiddleLeft;
            this.vistaButton_Ok.IsButtonFoucs = false;
            this.vistaButton_Ok.Location = new System.Drawing.Point(111, 451);
            this.vistaButton_Ok.Name = "vistaButton_Ok";
            this.vistaButton_Ok.Size = new System.Drawing.Size(75, 30);
            this.vistaButton_Ok.TabIndex = 153;
            this.vistaButton_Ok.Text = "确定";
            this.vistaButton_Ok.Transparency = 50;
            this.vistaButton_Ok.UseVisualStyleBackColor = false;
            this.vistaButton_Ok.Click += new System.EventHandler(this.vistaButton_Ok_Click);
            // 
            // vistaButton_Cancel
            // 
            this.vistaButton_Cancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.vistaButton_Cancel.AutoEllipsis = true;
            this.vistaButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.vistaButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.vistaButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.vistaButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.vistaButton_Cancel.ButtonCornorRadius = 5;
            this.vistaButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.vistaButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.vistaButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.vistaButton_Cancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.vistaButton_Cancel.IsButtonFoucs = false;
            this.vistaButton_Cancel.Location = new System.Drawing.Point(192, 451);
            this.vistaButton_Cancel.Name = "vistaButton_Cancel";
            this.vistaButton_Cancel.Size = new System.Drawing.Size(75, 30);
            this.vistaButton_Cancel.TabIndex = 154;
            this.vistaButton_Cancel.Text = "取消";
            this.vistaButton_Cancel.Transparency = 50;
            this.vistaButton_Cancel.UseVisualStyleBackColor = false;
            this.vistaButton_Cancel.Click += new System.EventHandler(this.vistaButton_Cancel_Click);
            // 
            // Form_DoubleClick
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(280, 490);
            this.Controls.Add(this.vistaButton_Cancel);
            this.Controls.Add(this.vistaButton_Ok);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Form_DoubleClick";
            this.ShowIcon = false;
            this.Text = "高级选项";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_DoubleClick_FormClosing);
            this.Load += new System.EventHandler(this.Form_DoubleClick_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_DoubleClick_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_DoubleClick_KeyUp);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label1;
        private Button button1;
        private CrystalButton vistaButton_Ok;
        private CrystalButton vistaButton_Cancel;
    }
}
