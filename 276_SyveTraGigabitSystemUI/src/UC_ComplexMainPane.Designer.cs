using System.Drawing;
using System.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_ComplexMainPane : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.TableLayoutPanel tableMain;
        internal System.Windows.Forms.Panel panelCenter;
        internal System.Windows.Forms.Panel panelToolbar;
        internal System.Windows.Forms.Panel panelTopologyHost;
        internal System.Windows.Forms.Panel panelRight;
        internal System.Windows.Forms.Panel panelRightContent;
        internal System.Windows.Forms.GroupBox groupBoxCabinetInfo;
        internal System.Windows.Forms.Label lblCabSender;
        internal System.Windows.Forms.ComboBox cmbCabSender;
        internal System.Windows.Forms.Label lblCabPort;
        internal System.Windows.Forms.ComboBox cmbCabPort;
        internal System.Windows.Forms.Label lblCabConnect;
        internal System.Windows.Forms.NumericUpDown nudCabConnect;
        internal System.Windows.Forms.Label lblCabX;
        internal System.Windows.Forms.NumericUpDown nudCabX;
        internal System.Windows.Forms.Label lblCabY;
        internal System.Windows.Forms.NumericUpDown nudCabY;
        internal System.Windows.Forms.Label lblCabW;
        internal System.Windows.Forms.NumericUpDown nudCabW;
        internal System.Windows.Forms.Label lblCabH;
        internal System.Windows.Forms.NumericUpDown nudCabH;
        internal CrystalButton btnCabApply;
        internal System.Windows.Forms.GroupBox groupBoxScreenInfo;
        internal System.Windows.Forms.GroupBox gbScreenTopoSize;
        internal System.Windows.Forms.Label lblScreenTopoW;
        internal System.Windows.Forms.Label lblScreenTopoFlag;
        internal System.Windows.Forms.Label lblScreenTopoH;
        internal System.Windows.Forms.Panel panelHotkeysLink;
        internal System.Windows.Forms.LinkLabel linkHotkeysHelp;

        public UC_ComplexMainPane()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.panelTopologyHost = new System.Windows.Forms.Panel();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelRightContent = new System.Windows.Forms.Panel();
            this.groupBoxScreenInfo = new System.Windows.Forms.GroupBox();
            this.gbScreenTopoSize = new System.Windows.Forms.GroupBox();
            this.lblScreenTopoW = new System.Windows.Forms.Label();
            this.lblScreenTopoFlag = new System.Windows.Forms.Label();
            this.lblScreenTopoH = new System.Windows.Forms.Label();
            this.groupBoxCabinetInfo = new System.Windows.Forms.GroupBox();
            this.lblCabSender = new System.Windows.Forms.Label();
            this.cmbCabSender = new System.Windows.Forms.ComboBox();
            this.lblCabPort = new System.Windows.Forms.Label();
            this.cmbCabPort = new System.Windows.Forms.ComboBox();
            this.lblCabConnect = new System.Windows.Forms.Label();
            this.nudCabConnect = new System.Windows.Forms.NumericUpDown();
            this.lblCabX = new System.Windows.Forms.Label();
            this.nudCabX = new System.Windows.Forms.NumericUpDown();
            this.lblCabY = new System.Windows.Forms.Label();
            this.nudCabY = new System.Windows.Forms.NumericUpDown();
            this.lblCabW = new System.Windows.Forms.Label();
            this.nudCabW = new System.Windows.Forms.NumericUpDown();
            this.lblCabH = new System.Windows.Forms.Label();
            this.nudCabH = new System.Windows.Forms.NumericUpDown();
            this.btnCabApply = new CrystalButton();
            this.panelHotkeysLink = new System.Windows.Forms.Panel();
            this.linkHotkeysHelp = new System.Windows.Forms.LinkLabel();
            this.tableMain.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelRightContent.SuspendLayout();
            this.groupBoxScreenInfo.SuspendLayout();
            this.gbScreenTopoSize.SuspendLayout();
            this.groupBoxCabinetInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabH)).BeginInit();
            this.panelHotkeysLink.SuspendLayout();
            this.SuspendLayout();
            //
            // tableMain  —  TableLayoutPanel 沿宽度拆成 [Fill 中央][168px 右侧栏]。
            //
            this.tableMain.ColumnCount = 2;
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tableMain.Controls.Add(this.panelCenter, 0, 0);
            this.tableMain.Controls.Add(this.panelRight, 1, 0);
            this.tableMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMain.Location = new System.Drawing.Point(0, 0);
            this.tableMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableMain.Name = "tableMain";
            this.tableMain.Padding = new System.Windows.Forms.Padding(0);
            this.tableMain.RowCount = 1;
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.Size = new System.Drawing.Size(800, 500);
            this.tableMain.TabIndex = 0;
            //
            // panelCenter  —  中央工具条 + 屏体拓扑承载区。
            //
            this.panelCenter.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelCenter.Controls.Add(this.panelTopologyHost);
            this.panelCenter.Controls.Add(this.panelToolbar);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(0, 0);
            this.panelCenter.Margin = new System.Windows.Forms.Padding(0);
            this.panelCenter.Name = "panel_ComplexCenter";
            this.panelCenter.Padding = new System.Windows.Forms.Padding(0);
            this.panelCenter.Size = new System.Drawing.Size(632, 500);
            this.panelCenter.TabIndex = 0;
            //
            // panelTopologyHost  —  屏体拓扑承载区。
            //
            this.panelTopologyHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopologyHost.Location = new System.Drawing.Point(0, 30);
            this.panelTopologyHost.Name = "panelTopologyHost";
            this.panelTopologyHost.Size = new System.Drawing.Size(632, 470);
            this.panelTopologyHost.TabIndex = 1;
            //
            // panelToolbar  —  中央工具条容器，Dock=Top 固定高度。
            //
            this.panelToolbar.BackColor = System.Drawing.Color.FromArgb(245, 246, 248);
            this.panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolbar.Location = new System.Drawing.Point(0, 0);
            this.panelToolbar.Name = "panelToolbar";
            this.panelToolbar.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.panelToolbar.Size = new System.Drawing.Size(632, 30);
            this.panelToolbar.TabIndex = 0;
            //
            // panelRight  —  右侧栏，宽度固定 168px，BackColor 为 AliceBlue。
            //
            this.panelRight.BackColor = System.Drawing.Color.AliceBlue;
            this.panelRight.Controls.Add(this.panelRightContent);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(632, 0);
            this.panelRight.Margin = new System.Windows.Forms.Padding(0);
            this.panelRight.Name = "panel_ComplexRight";
            this.panelRight.Size = new System.Drawing.Size(168, 500);
            this.panelRight.TabIndex = 1;
            //
            // panelRightContent  —  右侧栏滚动容器：箱体信息组靠上，屏体信息组填充其余部分；
            //   底部 Dock=Bottom 的「快捷键说明」超链接（高度不足时右侧栏内部滚动）。
            //
            this.panelRightContent.AutoScroll = true;
            this.panelRightContent.BackColor = System.Drawing.Color.AliceBlue;
            this.panelRightContent.Controls.Add(this.groupBoxScreenInfo);
            this.panelRightContent.Controls.Add(this.groupBoxCabinetInfo);
            this.panelRightContent.Controls.Add(this.panelHotkeysLink);
            this.panelRightContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRightContent.Location = new System.Drawing.Point(0, 0);
            this.panelRightContent.Name = "panelRightContent";
            this.panelRightContent.Padding = new System.Windows.Forms.Padding(4, 4, 4, 2);
            this.panelRightContent.Size = new System.Drawing.Size(168, 500);
            this.panelRightContent.TabIndex = 0;
            //
            // groupBoxScreenInfo  —  屏体信息分组：只读「宽高」。
            //
            this.groupBoxScreenInfo.Controls.Add(this.gbScreenTopoSize);
            this.groupBoxScreenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxScreenInfo.Location = new System.Drawing.Point(4, 264);
            this.groupBoxScreenInfo.MinimumSize = new System.Drawing.Size(0, 40);
            this.groupBoxScreenInfo.Name = "groupBoxScreenInfo";
            this.groupBoxScreenInfo.Padding = new System.Windows.Forms.Padding(2, 4, 2, 2);
            this.groupBoxScreenInfo.Size = new System.Drawing.Size(160, 210);
            this.groupBoxScreenInfo.TabIndex = 1;
            this.groupBoxScreenInfo.TabStop = false;
            this.groupBoxScreenInfo.Text = "屏体信息";
            //
            // gbScreenTopoSize  —  宽高子 GroupBox（标题「宽高」），显示一行「宽度 x 高度」。
            //
            this.gbScreenTopoSize.Controls.Add(this.lblScreenTopoW);
            this.gbScreenTopoSize.Controls.Add(this.lblScreenTopoFlag);
            this.gbScreenTopoSize.Controls.Add(this.lblScreenTopoH);
            this.gbScreenTopoSize.Location = new System.Drawing.Point(8, 20);
            this.gbScreenTopoSize.Name = "gbScreenTopoSize";
            this.gbScreenTopoSize.Size = new System.Drawing.Size(140, 44);
            this.gbScreenTopoSize.TabIndex = 0;
            this.gbScreenTopoSize.TabStop = false;
            this.gbScreenTopoSize.Text = "宽高";
            //
            // lblScreenTopoW  —  宽度值（左，居中）。
            //
            this.lblScreenTopoW.Location = new System.Drawing.Point(10, 16);
            this.lblScreenTopoW.Name = "lblScreenTopoW";
            this.lblScreenTopoW.Size = new System.Drawing.Size(40, 18);
            this.lblScreenTopoW.TabIndex = 0;
            this.lblScreenTopoW.Text = "-";
            this.lblScreenTopoW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblScreenTopoFlag  —  「x」分隔号。
            //
            this.lblScreenTopoFlag.Location = new System.Drawing.Point(54, 17);
            this.lblScreenTopoFlag.Name = "lblScreenTopoFlag";
            this.lblScreenTopoFlag.Size = new System.Drawing.Size(12, 16);
            this.lblScreenTopoFlag.TabIndex = 1;
            this.lblScreenTopoFlag.Text = "x";
            this.lblScreenTopoFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblScreenTopoH  —  高度值（右，居中）。
            //
            this.lblScreenTopoH.Location = new System.Drawing.Point(70, 16);
            this.lblScreenTopoH.Name = "lblScreenTopoH";
            this.lblScreenTopoH.Size = new System.Drawing.Size(40, 18);
            this.lblScreenTopoH.TabIndex = 2;
            this.lblScreenTopoH.Text = "-";
            this.lblScreenTopoH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // groupBoxCabinetInfo  —  箱体信息分组（带「箱体信息」标题），Dock=Top。
            //
            this.groupBoxCabinetInfo.Controls.Add(this.lblCabSender);
            this.groupBoxCabinetInfo.Controls.Add(this.cmbCabSender);
            this.groupBoxCabinetInfo.Controls.Add(this.lblCabPort);
            this.groupBoxCabinetInfo.Controls.Add(this.cmbCabPort);
            this.groupBoxCabinetInfo.Controls.Add(this.lblCabConnect);
            this.groupBoxCabinetInfo.Controls.Add(this.nudCabConnect);
            this.groupBoxCabinetInfo.Controls.Add(this.lblCabX);
            this.groupBoxCabinetInfo.Controls.Add(this.nudCabX);
            this.groupBoxCabinetInfo.Controls.Add(this.lblCabY);
            this.groupBoxCabinetInfo.Controls.Add(this.nudCabY);
            this.groupBoxCabinetInfo.Controls.Add(this.lblCabW);
            this.groupBoxCabinetInfo.Controls.Add(this.nudCabW);
            this.groupBoxCabinetInfo.Controls.Add(this.lblCabH);
            this.groupBoxCabinetInfo.Controls.Add(this.nudCabH);
            this.groupBoxCabinetInfo.Controls.Add(this.btnCabApply);
            this.groupBoxCabinetInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxCabinetInfo.Location = new System.Drawing.Point(4, 4);
            this.groupBoxCabinetInfo.Name = "groupBoxCabinetInfo";
            this.groupBoxCabinetInfo.Padding = new System.Windows.Forms.Padding(2, 4, 2, 2);
            this.groupBoxCabinetInfo.Size = new System.Drawing.Size(160, 260);
            this.groupBoxCabinetInfo.TabIndex = 0;
            this.groupBoxCabinetInfo.TabStop = false;
            this.groupBoxCabinetInfo.Text = "箱体信息";
            //
            // lblCabSender/cmbCabSender  —  发送卡（DropDownList）。
            //
            this.lblCabSender.Location = new System.Drawing.Point(2, 18);
            this.lblCabSender.Name = "lblCabSender";
            this.lblCabSender.Size = new System.Drawing.Size(42, 18);
            this.lblCabSender.TabIndex = 0;
            this.lblCabSender.Text = "发送卡";
            this.lblCabSender.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbCabSender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCabSender.Enabled = false;
            this.cmbCabSender.FormattingEnabled = true;
            this.cmbCabSender.Location = new System.Drawing.Point(46, 16);
            this.cmbCabSender.Name = "cmbCabSender";
            this.cmbCabSender.Size = new System.Drawing.Size(68, 20);
            this.cmbCabSender.TabIndex = 1;
            this.cmbCabSender.TabStop = false;
            //
            // lblCabPort/cmbCabPort  —  网口（DropDownList）。
            //
            this.lblCabPort.Location = new System.Drawing.Point(2, 42);
            this.lblCabPort.Name = "lblCabPort";
            this.lblCabPort.Size = new System.Drawing.Size(42, 18);
            this.lblCabPort.TabIndex = 2;
            this.lblCabPort.Text = "网口";
            this.lblCabPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbCabPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCabPort.Enabled = false;
            this.cmbCabPort.FormattingEnabled = true;
            this.cmbCabPort.Location = new System.Drawing.Point(46, 40);
            this.cmbCabPort.Name = "cmbCabPort";
            this.cmbCabPort.Size = new System.Drawing.Size(68, 20);
            this.cmbCabPort.TabIndex = 3;
            this.cmbCabPort.TabStop = false;
            //
            // lblCabConnect/nudCabConnect  —  接收卡（只读）。
            //
            this.lblCabConnect.Location = new System.Drawing.Point(2, 66);
            this.lblCabConnect.Name = "lblCabConnect";
            this.lblCabConnect.Size = new System.Drawing.Size(42, 18);
            this.lblCabConnect.TabIndex = 4;
            this.lblCabConnect.Text = "接收卡";
            this.lblCabConnect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nudCabConnect.Enabled = false;
            this.nudCabConnect.Location = new System.Drawing.Point(46, 64);
            this.nudCabConnect.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.nudCabConnect.Name = "nudCabConnect";
            this.nudCabConnect.Size = new System.Drawing.Size(68, 21);
            this.nudCabConnect.TabIndex = 5;
            //
            // lblCabX/nudCabX  —  起始X。
            //
            this.lblCabX.Location = new System.Drawing.Point(2, 90);
            this.lblCabX.Name = "lblCabX";
            this.lblCabX.Size = new System.Drawing.Size(42, 18);
            this.lblCabX.TabIndex = 6;
            this.lblCabX.Text = "起始X";
            this.lblCabX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nudCabX.Location = new System.Drawing.Point(46, 88);
            this.nudCabX.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudCabX.Name = "nudCabX";
            this.nudCabX.Size = new System.Drawing.Size(68, 21);
            this.nudCabX.TabIndex = 7;
            //
            // lblCabY/nudCabY  —  起始Y。
            //
            this.lblCabY.Location = new System.Drawing.Point(2, 114);
            this.lblCabY.Name = "lblCabY";
            this.lblCabY.Size = new System.Drawing.Size(42, 18);
            this.lblCabY.TabIndex = 8;
            this.lblCabY.Text = "起始Y";
            this.lblCabY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nudCabY.Location = new System.Drawing.Point(46, 112);
            this.nudCabY.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudCabY.Name = "nudCabY";
            this.nudCabY.Size = new System.Drawing.Size(68, 21);
            this.nudCabY.TabIndex = 9;
            //
            // lblCabW/nudCabW  —  宽度。
            //
            this.lblCabW.Location = new System.Drawing.Point(2, 138);
            this.lblCabW.Name = "lblCabW";
            this.lblCabW.Size = new System.Drawing.Size(42, 18);
            this.lblCabW.TabIndex = 10;
            this.lblCabW.Text = "宽度";
            this.lblCabW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nudCabW.Location = new System.Drawing.Point(46, 136);
            this.nudCabW.Maximum = new decimal(new int[] { 8192, 0, 0, 0 });
            this.nudCabW.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCabW.Name = "nudCabW";
            this.nudCabW.Size = new System.Drawing.Size(68, 21);
            this.nudCabW.TabIndex = 11;
            this.nudCabW.Value = new decimal(new int[] { 128, 0, 0, 0 });
            //
            // lblCabH/nudCabH  —  高度。
            //
            this.lblCabH.Location = new System.Drawing.Point(2, 162);
            this.lblCabH.Name = "lblCabH";
            this.lblCabH.Size = new System.Drawing.Size(42, 18);
            this.lblCabH.TabIndex = 12;
            this.lblCabH.Text = "高度";
            this.lblCabH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nudCabH.Location = new System.Drawing.Point(46, 160);
            this.nudCabH.Maximum = new decimal(new int[] { 8192, 0, 0, 0 });
            this.nudCabH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCabH.Name = "nudCabH";
            this.nudCabH.Size = new System.Drawing.Size(68, 21);
            this.nudCabH.TabIndex = 13;
            this.nudCabH.Value = new decimal(new int[] { 128, 0, 0, 0 });
            //
            // btnCabApply  —  应用（AutoSize=false，尺寸固定 68x23）。
            //
            this.btnCabApply.AutoEllipsis = true;
            this.btnCabApply.AutoSize = false;
            this.btnCabApply.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnCabApply.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnCabApply.ButtonClickColor = System.Drawing.Color.Green;
            this.btnCabApply.ButtonCornorRadius = 3;
            this.btnCabApply.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.btnCabApply.Location = new System.Drawing.Point(4, 188);
            this.btnCabApply.MaximumSize = new System.Drawing.Size(68, 23);
            this.btnCabApply.MinimumSize = new System.Drawing.Size(68, 23);
            this.btnCabApply.Name = "btnCabApply";
            this.btnCabApply.Size = new System.Drawing.Size(68, 23);
            this.btnCabApply.TabIndex = 14;
            this.btnCabApply.Text = "应用";
            this.btnCabApply.Transparency = 50;
            this.btnCabApply.UseVisualStyleBackColor = false;
            //
            // panelHotkeysLink  —  快捷键说明容器：Dock=Bottom 钉在右侧栏底部。
            //
            this.panelHotkeysLink.BackColor = System.Drawing.Color.AliceBlue;
            this.panelHotkeysLink.Controls.Add(this.linkHotkeysHelp);
            this.panelHotkeysLink.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHotkeysLink.Location = new System.Drawing.Point(4, 474);
            this.panelHotkeysLink.Name = "panelHotkeysLink";
            this.panelHotkeysLink.Padding = new System.Windows.Forms.Padding(6, 2, 4, 2);
            this.panelHotkeysLink.Size = new System.Drawing.Size(160, 24);
            this.panelHotkeysLink.TabIndex = 2;
            //
            // linkHotkeysHelp  —  右侧栏底端的快捷键说明超链接。
            //
            this.linkHotkeysHelp.AutoSize = true;
            this.linkHotkeysHelp.Location = new System.Drawing.Point(8, 4);
            this.linkHotkeysHelp.Name = "linkHotkeysHelp";
            this.linkHotkeysHelp.Size = new System.Drawing.Size(65, 12);
            this.linkHotkeysHelp.TabIndex = 0;
            this.linkHotkeysHelp.TabStop = false;
            this.linkHotkeysHelp.Text = "快捷键说明";
            //
            // UC_ComplexMainPane
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableMain);
            this.Name = "UC_ComplexMainPane";
            this.Size = new System.Drawing.Size(800, 500);
            this.tableMain.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelRightContent.ResumeLayout(false);
            this.groupBoxScreenInfo.ResumeLayout(false);
            this.gbScreenTopoSize.ResumeLayout(false);
            this.groupBoxCabinetInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCabConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabH)).EndInit();
            this.panelHotkeysLink.ResumeLayout(false);
            this.panelHotkeysLink.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
