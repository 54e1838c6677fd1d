namespace SyveTra.GigabitSystem.UI
{
    partial class UC_DehumidificationStrategShow
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tableLayoutPanel_straset = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_notTime = new System.Windows.Forms.Label();
            this.label_SignnotWorkTime = new System.Windows.Forms.Label();
            this.panel_display = new System.Windows.Forms.Panel();
            this.label_display = new System.Windows.Forms.Label();
            this.panel_edit = new System.Windows.Forms.Panel();
            this.linkLabel_edit = new System.Windows.Forms.LinkLabel();
            this.panel_timeBright = new System.Windows.Forms.Panel();
            this.fiveIntervalLine1 = new SyveTra.GigabitSystem.UI.UC_FiveIntervalLine();
            this.tableLayoutPanel_straset.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_display.SuspendLayout();
            this.panel_edit.SuspendLayout();
            this.panel_timeBright.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_straset
            // 
            this.tableLayoutPanel_straset.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_straset.ColumnCount = 4;
            this.tableLayoutPanel_straset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 413F));
            this.tableLayoutPanel_straset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.45621F));
            this.tableLayoutPanel_straset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.3279F));
            this.tableLayoutPanel_straset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.41955F));
            this.tableLayoutPanel_straset.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel_straset.Controls.Add(this.panel_display, 2, 0);
            this.tableLayoutPanel_straset.Controls.Add(this.panel_edit, 3, 0);
            this.tableLayoutPanel_straset.Controls.Add(this.panel_timeBright, 0, 0);
            this.tableLayoutPanel_straset.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel_straset.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_straset.Name = "tableLayoutPanel_straset";
            this.tableLayoutPanel_straset.RowCount = 1;
            this.tableLayoutPanel_straset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_straset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel_straset.Size = new System.Drawing.Size(800, 61);
            this.tableLayoutPanel_straset.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_notTime);
            this.panel1.Controls.Add(this.label_SignnotWorkTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(418, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(132, 53);
            this.panel1.TabIndex = 3;
            // 
            // label_notTime
            // 
            this.label_notTime.AutoSize = true;
            this.label_notTime.Location = new System.Drawing.Point(64, 22);
            this.label_notTime.Name = "label_notTime";
            this.label_notTime.Size = new System.Drawing.Size(0, 12);
            this.label_notTime.TabIndex = 2;
            // 
            // label_SignnotWorkTime
            // 
            this.label_SignnotWorkTime.AutoSize = true;
            this.label_SignnotWorkTime.Location = new System.Drawing.Point(41, 22);
            this.label_SignnotWorkTime.Name = "label_SignnotWorkTime";
            this.label_SignnotWorkTime.Size = new System.Drawing.Size(17, 12);
            this.label_SignnotWorkTime.TabIndex = 1;
            this.label_SignnotWorkTime.Text = "≥";
            // 
            // panel_display
            // 
            this.panel_display.Controls.Add(this.label_display);
            this.panel_display.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_display.Location = new System.Drawing.Point(557, 4);
            this.panel_display.Name = "panel_display";
            this.panel_display.Size = new System.Drawing.Size(105, 53);
            this.panel_display.TabIndex = 4;
            // 
            // label_display
            // 
            this.label_display.AutoEllipsis = true;
            this.label_display.Location = new System.Drawing.Point(17, 22);
            this.label_display.Name = "label_display";
            this.label_display.Size = new System.Drawing.Size(75, 12);
            this.label_display.TabIndex = 3;
            this.label_display.Text = "0";
            this.label_display.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_edit
            // 
            this.panel_edit.Controls.Add(this.linkLabel_edit);
            this.panel_edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_edit.Location = new System.Drawing.Point(669, 4);
            this.panel_edit.Name = "panel_edit";
            this.panel_edit.Size = new System.Drawing.Size(127, 53);
            this.panel_edit.TabIndex = 6;
            // 
            // linkLabel_edit
            // 
            this.linkLabel_edit.AutoEllipsis = true;
            this.linkLabel_edit.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel_edit.Location = new System.Drawing.Point(14, 22);
            this.linkLabel_edit.Name = "linkLabel_edit";
            this.linkLabel_edit.Size = new System.Drawing.Size(96, 12);
            this.linkLabel_edit.TabIndex = 0;
            this.linkLabel_edit.TabStop = true;
            this.linkLabel_edit.Text = "编辑";
            this.linkLabel_edit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel_edit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_edit_LinkClicked);
            // 
            // panel_timeBright
            // 
            this.panel_timeBright.Controls.Add(this.fiveIntervalLine1);
            this.panel_timeBright.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_timeBright.Location = new System.Drawing.Point(4, 4);
            this.panel_timeBright.Name = "panel_timeBright";
            this.panel_timeBright.Size = new System.Drawing.Size(407, 53);
            this.panel_timeBright.TabIndex = 7;
            // 
            // fiveIntervalLine1
            // 
            this.fiveIntervalLine1.LengthOfTimeFive = null;
            this.fiveIntervalLine1.LengthOfTimeFour = null;
            this.fiveIntervalLine1.LengthOfTimeOne = null;
            this.fiveIntervalLine1.LengthOfTimeThree = null;
            this.fiveIntervalLine1.LengthOfTimeTwo = null;
            this.fiveIntervalLine1.LineName = null;
            this.fiveIntervalLine1.Location = new System.Drawing.Point(0, 4);
            this.fiveIntervalLine1.Name = "fiveIntervalLine1";
            this.fiveIntervalLine1.NotWorkLengthOfTimeFive = null;
            this.fiveIntervalLine1.Size = new System.Drawing.Size(396, 46);
            this.fiveIntervalLine1.TabIndex = 0;
            // 
            // UC_DehumidificationStrategShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_straset);
            this.Name = "UC_DehumidificationStrategShow";
            this.Size = new System.Drawing.Size(800, 61);
            this.tableLayoutPanel_straset.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_display.ResumeLayout(false);
            this.panel_edit.ResumeLayout(false);
            this.panel_timeBright.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_straset;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_SignnotWorkTime;
        private System.Windows.Forms.Panel panel_display;
        private System.Windows.Forms.Panel panel_edit;
        private System.Windows.Forms.LinkLabel linkLabel_edit;
        private System.Windows.Forms.Panel panel_timeBright;
        public System.Windows.Forms.Label label_notTime;
        public System.Windows.Forms.Label label_display;
        public UC_FiveIntervalLine fiveIntervalLine1;
    }
}
