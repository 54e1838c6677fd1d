using System;
using Nova.Control;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Nova.Monitoring.UI.MonitorFromDisplay.Properties;


namespace Nova.Monitoring.UI.MonitorFromDisplay
{
    partial class UC_CareOneConfig : UserControl
    {
        private System.Windows.Forms.Label label_ScreenAliaName;
        private System.Windows.Forms.GroupBox groupBox_ScreenCare;
        private TextBox txt_ScreenAliaName;
        private Label label_Longitude;
        private Label label_Latitude;
        private TextBox txt_Latitude;
        private TextBox txt_Longitude;
        private Label label_Height;
        private Label label_Width;
        private TextBox txt_Height;
        private TextBox txt_Width;
        private Label label_ScreenMessage;
        private CrystalButton crystalButton_Cancel;
        private System.ComponentModel.IContainer components = null;
        private BindingSource uCCareOneConfigVMBindingSource;
        private PictureBox pic_Positioning;
        
        /// <summary>
        /// 加载窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_ScreenAliaName = new System.Windows.Forms.Label();
            this.groupBox_ScreenCare = new System.Windows.Forms.GroupBox();
            this.label_Height = new System.Windows.Forms.Label();
            this.label_Width = new System.Windows.Forms.Label();
            this.txt_Height = new System.Windows.Forms.TextBox();
            this.txt_Width = new System.Windows.Forms.TextBox();
            this.label_Latitude = new System.Windows.Forms.Label();
            this.label_Longitude = new System.Windows.Forms.Label();
            this.txt_Latitude = new System.Windows.Forms.TextBox();
            this.txt_Longitude = new System.Windows.Forms.TextBox();
            this.txt_ScreenAliaName = new System.Windows.Forms.TextBox();
            this.label_ScreenMessage = new System.Windows.Forms.Label();
            this.pic_Positioning = new System.Windows.Forms.PictureBox();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.uCCareOneConfigVMBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox_ScreenCare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Positioning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCCareOneConfigVMBindingSource)).BeginInit();
            this.SuspendLayout();
        
            this.label_ScreenAliaName.AutoEllipsis = true;
            this.label_ScreenAliaName.Location = new System.Drawing.Point(18, 43);
            this.label_ScreenAliaName.Name = "label_ScreenAliaName";
            this.label_ScreenAliaName.Size = new System.Drawing.Size(71, 19);
            this.label_ScreenAliaName.TabIndex = 0;
            this.label_ScreenAliaName.Text = "名称:";
            // 
            // groupBox_ScreenCare
            // 
            this.groupBox_ScreenCare.Controls.Add(this.pic_Positioning);
            this.groupBox_ScreenCare.Controls.Add(this.crystalButton_Cancel);
            this.groupBox_ScreenCare.Controls.Add(this.label_Height);
            this.groupBox_ScreenCare.Controls.Add(this.label_Width);
            this.groupBox_ScreenCare.Controls.Add(this.txt_Height);
            this.groupBox_ScreenCare.Controls.Add(this.txt_Width);
            this.groupBox_ScreenCare.Controls.Add(this.label_Latitude);
            this.groupBox_ScreenCare.Controls.Add(this.label_Longitude);
            this.groupBox_ScreenCare.Controls.Add(this.txt_Latitude);
            this.groupBox_ScreenCare.Controls.Add(this.txt_Longitude);
            this.groupBox_ScreenCare.Controls.Add(this.txt_ScreenAliaName);
            this.groupBox_ScreenCare.Controls.Add(this.label_ScreenMessage);
            this.groupBox_ScreenCare.Controls.Add(this.label_ScreenAliaName);
            this.groupBox_ScreenCare.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCCareOneConfigVMBindingSource, "Sn10", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.groupBox_ScreenCare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ScreenCare.Location = new System.Drawing.Point(0, 0);
            this.groupBox_ScreenCare.Name = "groupBox_ScreenCare";
            this.groupBox_ScreenCare.Size = new System.Drawing.Size(500, 128);
            this.groupBox_ScreenCare.TabIndex = 2;
            this.groupBox_ScreenCare.TabStop = false;
            this.groupBox_ScreenCare.Text = "屏SN";
            // 
            // label_Height
            // 
            this.label_Height.AutoEllipsis = true;
            this.label_Height.Location = new System.Drawing.Point(251, 96);
            this.label_Height.Name = "label_Height";
            this.label_Height.Size = new System.Drawing.Size(71, 19);
            this.label_Height.TabIndex = 13;
            this.label_Height.Text = "屏高:";
            // 
            // label_Width
            // 
            this.label_Width.AutoEllipsis = true;
            this.label_Width.Location = new System.Drawing.Point(18, 96);
            this.label_Width.Name = "label_Width";
            this.label_Width.Size = new System.Drawing.Size(71, 19);
            this.label_Width.TabIndex = 14;
            this.label_Width.Text = "屏宽:";
            // 
            // txt_Height
            // 
            this.txt_Height.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCCareOneConfigVMBindingSource, "Height", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.txt_Height.Location = new System.Drawing.Point(326, 96);
            this.txt_Height.MaxLength = 20;
            this.txt_Height.Name = "txt_Height";
            this.txt_Height.ReadOnly = true;
            this.txt_Height.Size = new System.Drawing.Size(152, 21);
            this.txt_Height.TabIndex = 11;
            // 
            // txt_Width
            // 
            this.txt_Width.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCCareOneConfigVMBindingSource, "Width", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.txt_Width.Location = new System.Drawing.Point(95, 96);
            this.txt_Width.MaxLength = 20;
            this.txt_Width.Name = "txt_Width";
            this.txt_Width.ReadOnly = true;
            this.txt_Width.Size = new System.Drawing.Size(152, 21);
            this.txt_Width.TabIndex = 12;
            // 
            // label_Latitude
            // 
            this.label_Latitude.AutoEllipsis = true;
            this.label_Latitude.Location = new System.Drawing.Point(251, 68);
            this.label_Latitude.Name = "label_Latitude";
            this.label_Latitude.Size = new System.Drawing.Size(71, 19);
            this.label_Latitude.TabIndex = 2;
            this.label_Latitude.Text = "纬度:";
            // 
            // label_Longitude
            // 
            this.label_Longitude.AutoEllipsis = true;
            this.label_Longitude.Location = new System.Drawing.Point(18, 68);
            this.label_Longitude.Name = "label_Longitude";
            this.label_Longitude.Size = new System.Drawing.Size(71, 19);
            this.label_Longitude.TabIndex = 2;
            this.label_Longitude.Text = "经度:";
            // 
            // txt_Latitude
            // 
            this.txt_Latitude.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCCareOneConfigVMBindingSource, "Latitude", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txt_Latitude.Location = new System.Drawing.Point(326, 68);
            this.txt_Latitude.MaxLength = 9;
            this.txt_Latitude.Name = "txt_Latitude";
            this.txt_Latitude.Size = new System.Drawing.Size(152, 21);
            this.txt_Latitude.TabIndex = 1;
            this.txt_Latitude.TextChanged += new System.EventHandler(this.txt_Latitude_TextChanged);
            // 
            // txt_Longitude
            // 
            this.txt_Longitude.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCCareOneConfigVMBindingSource, "Longitude", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txt_Longitude.Location = new System.Drawing.Point(95, 68);
            this.txt_Longitude.MaxLength = 9;
            this.txt_Longitude.Name = "txt_Longitude";
            this.txt_Longitude.Size = new System.Drawing.Size(152, 21);
            this.txt_Longitude.TabIndex = 1;
            this.txt_Longitude.TextChanged += new System.EventHandler(this.txt_Latitude_TextChanged);
            // 
            // txt_ScreenAliaName
            // 
            this.txt_ScreenAliaName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCCareOneConfigVMBindingSource, "Led_name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txt_ScreenAliaName.Location = new System.Drawing.Point(95, 41);
            this.txt_ScreenAliaName.MaxLength = 20;
            this.txt_ScreenAliaName.Name = "txt_ScreenAliaName";
            this.txt_ScreenAliaName.Size = new System.Drawing.Size(203, 21);
            this.txt_ScreenAliaName.TabIndex = 1;
            this.txt_ScreenAliaName.TextChanged += new System.EventHandler(this.txt_ScreenAliaName_TextChanged);
            // 
            // label_ScreenMessage
            // 
            this.label_ScreenMessage.AutoEllipsis = true;
            this.label_ScreenMessage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCCareOneConfigVMBindingSource, "Card_Num", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.label_ScreenMessage.Location = new System.Drawing.Point(18, 17);
            this.label_ScreenMessage.Name = "label_ScreenMessage";
            this.label_ScreenMessage.Size = new System.Drawing.Size(280, 19);
            this.label_ScreenMessage.TabIndex = 0;
            this.label_ScreenMessage.Text = "发送卡:1 接收卡:2 监控卡:2";
            // 
            // pic_Positioning
            // 
            this.pic_Positioning.Image = global::Nova.Monitoring.UI.MonitorFromDisplay.Properties.Resources.mapMarker;
            this.pic_Positioning.Location = new System.Drawing.Point(480, 69);
            this.pic_Positioning.Name = "pic_Positioning";
            this.pic_Positioning.Size = new System.Drawing.Size(21, 21);
            this.pic_Positioning.TabIndex = 97;
            this.pic_Positioning.TabStop = false;
            this.pic_Positioning.Click += new System.EventHandler(this.pic_Positioning_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(395, 17);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(80, 23);
            this.crystalButton_Cancel.TabIndex = 96;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // uCCareOneConfigVMBindingSource
            // 
            this.uCCareOneConfigVMBindingSource.DataSource = typeof(Nova.Monitoring.MonitorDataManager.UC_CareOneConfig_VM);
            // 
            // UC_CareOneConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_ScreenCare);
            this.Name = "UC_CareOneConfig";
            this.Size = new System.Drawing.Size(500, 128);
            this.groupBox_ScreenCare.ResumeLayout(false);
            this.groupBox_ScreenCare.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Positioning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCCareOneConfigVMBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
