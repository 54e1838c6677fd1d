namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_DehumidificationStrategyMain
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_DehumidInfo = new System.Windows.Forms.Panel();
            this.label_contentFive = new System.Windows.Forms.Label();
            this.radioButton_EveryOnExcute = new System.Windows.Forms.RadioButton();
            this.label_contentFour = new System.Windows.Forms.Label();
            this.checkBox_NotWorkTimeLength = new System.Windows.Forms.CheckBox();
            this.label_AttentionContent = new System.Windows.Forms.Label();
            this.radioButton_GetOnPowerNextTime = new System.Windows.Forms.RadioButton();
            this.label_ExecuteStrategy = new System.Windows.Forms.Label();
            this.label_contentThree = new System.Windows.Forms.Label();
            this.label_contentTwo = new System.Windows.Forms.Label();
            this.label_ExecuteWay = new System.Windows.Forms.Label();
            this.label_contentone = new System.Windows.Forms.Label();
            this.panel_DehumidStrategy = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_DehumidStrategy = new System.Windows.Forms.TableLayoutPanel();
            this.panel_strategy4 = new System.Windows.Forms.Panel();
            this.dehumidificationStrategShow4 = new SyveTra.GigabitSystem.UI.UC_DehumidificationStrategShow();
            this.panel_strategy3 = new System.Windows.Forms.Panel();
            this.dehumidificationStrategShow3 = new SyveTra.GigabitSystem.UI.UC_DehumidificationStrategShow();
            this.label1 = new System.Windows.Forms.Label();
            this.label_TimeAndLight = new System.Windows.Forms.Label();
            this.label_NotWorkTime = new System.Windows.Forms.Label();
            this.label_Opration = new System.Windows.Forms.Label();
            this.panel_strategy1 = new System.Windows.Forms.Panel();
            this.dehumidificationStrategShow1 = new SyveTra.GigabitSystem.UI.UC_DehumidificationStrategShow();
            this.panel_strategy2 = new System.Windows.Forms.Panel();
            this.dehumidificationStrategShow2 = new SyveTra.GigabitSystem.UI.UC_DehumidificationStrategShow();
            this.panel_strategy5 = new System.Windows.Forms.Panel();
            this.dehumidificationStrategShow5 = new SyveTra.GigabitSystem.UI.UC_DehumidificationStrategShow();
            this.radioButton_strategy5 = new System.Windows.Forms.RadioButton();
            this.radioButton_strategy4 = new System.Windows.Forms.RadioButton();
            this.radioButton_strategy3 = new System.Windows.Forms.RadioButton();
            this.radioButton_strategy2 = new System.Windows.Forms.RadioButton();
            this.radioButton_strategy1 = new System.Windows.Forms.RadioButton();
            this.label_dehumidStaategyName = new System.Windows.Forms.Label();
            this.radioButton_ExecuteImmediate = new System.Windows.Forms.RadioButton();
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.checkBox_BoxDehumidificationMain = new System.Windows.Forms.CheckBox();
            this.label_dehumid = new System.Windows.Forms.Label();
            this.label_Flag = new System.Windows.Forms.Label();
            this.panel_DehumidInfo.SuspendLayout();
            this.panel_DehumidStrategy.SuspendLayout();
            this.tableLayoutPanel_DehumidStrategy.SuspendLayout();
            this.panel_strategy4.SuspendLayout();
            this.panel_strategy3.SuspendLayout();
            this.panel_strategy1.SuspendLayout();
            this.panel_strategy2.SuspendLayout();
            this.panel_strategy5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_DehumidInfo
            // 
            this.panel_DehumidInfo.Controls.Add(this.label_contentFive);
            this.panel_DehumidInfo.Controls.Add(this.radioButton_EveryOnExcute);
            this.panel_DehumidInfo.Controls.Add(this.label_contentFour);
            this.panel_DehumidInfo.Controls.Add(this.checkBox_NotWorkTimeLength);
            this.panel_DehumidInfo.Controls.Add(this.label_AttentionContent);
            this.panel_DehumidInfo.Controls.Add(this.radioButton_GetOnPowerNextTime);
            this.panel_DehumidInfo.Controls.Add(this.label_ExecuteStrategy);
            this.panel_DehumidInfo.Controls.Add(this.label_contentThree);
            this.panel_DehumidInfo.Controls.Add(this.label_contentTwo);
            this.panel_DehumidInfo.Controls.Add(this.label_ExecuteWay);
            this.panel_DehumidInfo.Controls.Add(this.label_contentone);
            this.panel_DehumidInfo.Controls.Add(this.panel_DehumidStrategy);
            this.panel_DehumidInfo.Controls.Add(this.label_dehumidStaategyName);
            this.panel_DehumidInfo.Controls.Add(this.radioButton_ExecuteImmediate);
            this.panel_DehumidInfo.Location = new System.Drawing.Point(12, 30);
            this.panel_DehumidInfo.Name = "panel_DehumidInfo";
            this.panel_DehumidInfo.Size = new System.Drawing.Size(879, 624);
            this.panel_DehumidInfo.TabIndex = 0;
            // 
            // label_contentFive
            // 
            this.label_contentFive.AutoEllipsis = true;
            this.label_contentFive.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_contentFive.Location = new System.Drawing.Point(88, 526);
            this.label_contentFive.MaximumSize = new System.Drawing.Size(575, 0);
            this.label_contentFive.Name = "label_contentFive";
            this.label_contentFive.Size = new System.Drawing.Size(575, 12);
            this.label_contentFive.TabIndex = 13;
            this.label_contentFive.Text = "2、每一次上电执行：在每一次上电时自动进入除湿模式";
            // 
            // radioButton_EveryOnExcute
            // 
            this.radioButton_EveryOnExcute.AutoEllipsis = true;
            this.radioButton_EveryOnExcute.Location = new System.Drawing.Point(229, 452);
            this.radioButton_EveryOnExcute.Name = "radioButton_EveryOnExcute";
            this.radioButton_EveryOnExcute.Size = new System.Drawing.Size(117, 16);
            this.radioButton_EveryOnExcute.TabIndex = 12;
            this.radioButton_EveryOnExcute.TabStop = true;
            this.radioButton_EveryOnExcute.Text = "每一次上电执行";
            this.radioButton_EveryOnExcute.UseVisualStyleBackColor = true;
            this.radioButton_EveryOnExcute.CheckedChanged += new System.EventHandler(this.radioButton_EveryOnExcute_CheckedChanged);
            // 
            // label_contentFour
            // 
            this.label_contentFour.AutoEllipsis = true;
            this.label_contentFour.Location = new System.Drawing.Point(88, 598);
            this.label_contentFour.Name = "label_contentFour";
            this.label_contentFour.Size = new System.Drawing.Size(750, 12);
            this.label_contentFour.TabIndex = 11;
            this.label_contentFour.Text = "5、注意：发送卡在光电转换器模式下不能生效除湿策略，只能在控制器模式下生效";
            // 
            // checkBox_NotWorkTimeLength
            // 
            this.checkBox_NotWorkTimeLength.AutoEllipsis = true;
            this.checkBox_NotWorkTimeLength.Location = new System.Drawing.Point(90, 476);
            this.checkBox_NotWorkTimeLength.Name = "checkBox_NotWorkTimeLength";
            this.checkBox_NotWorkTimeLength.Size = new System.Drawing.Size(157, 16);
            this.checkBox_NotWorkTimeLength.TabIndex = 10;
            this.checkBox_NotWorkTimeLength.Text = "依据发送卡未工作时长";
            this.checkBox_NotWorkTimeLength.UseVisualStyleBackColor = true;
            this.checkBox_NotWorkTimeLength.CheckedChanged += new System.EventHandler(this.checkBox_NotWorkTimeLength_CheckedChanged);
            // 
            // label_AttentionContent
            // 
            this.label_AttentionContent.AutoEllipsis = true;
            this.label_AttentionContent.Location = new System.Drawing.Point(19, 502);
            this.label_AttentionContent.Name = "label_AttentionContent";
            this.label_AttentionContent.Size = new System.Drawing.Size(65, 12);
            this.label_AttentionContent.TabIndex = 11;
            this.label_AttentionContent.Text = "注意事项：";
            // 
            // radioButton_GetOnPowerNextTime
            // 
            this.radioButton_GetOnPowerNextTime.AutoEllipsis = true;
            this.radioButton_GetOnPowerNextTime.Location = new System.Drawing.Point(90, 451);
            this.radioButton_GetOnPowerNextTime.Name = "radioButton_GetOnPowerNextTime";
            this.radioButton_GetOnPowerNextTime.Size = new System.Drawing.Size(132, 16);
            this.radioButton_GetOnPowerNextTime.TabIndex = 7;
            this.radioButton_GetOnPowerNextTime.TabStop = true;
            this.radioButton_GetOnPowerNextTime.Text = "仅下一次上电执行";
            this.radioButton_GetOnPowerNextTime.UseVisualStyleBackColor = true;
            this.radioButton_GetOnPowerNextTime.CheckedChanged += new System.EventHandler(this.radioButton_GetOnPowerNextTime_CheckedChanged);
            // 
            // label_ExecuteStrategy
            // 
            this.label_ExecuteStrategy.AutoEllipsis = true;
            this.label_ExecuteStrategy.Location = new System.Drawing.Point(19, 476);
            this.label_ExecuteStrategy.Name = "label_ExecuteStrategy";
            this.label_ExecuteStrategy.Size = new System.Drawing.Size(65, 12);
            this.label_ExecuteStrategy.TabIndex = 9;
            this.label_ExecuteStrategy.Text = "执行策略：";
            // 
            // label_contentThree
            // 
            this.label_contentThree.Location = new System.Drawing.Point(88, 574);
            this.label_contentThree.Name = "label_contentThree";
            this.label_contentThree.Size = new System.Drawing.Size(750, 12);
            this.label_contentThree.TabIndex = 10;
            this.label_contentThree.Text = "4、依据发送卡未工作时长：根据发送卡上电前实际的未工作时长，在上电时自动选择并执" +
    "行相应除湿策略";
            // 
            // label_contentTwo
            // 
            this.label_contentTwo.AutoEllipsis = true;
            this.label_contentTwo.Location = new System.Drawing.Point(88, 550);
            this.label_contentTwo.Name = "label_contentTwo";
            this.label_contentTwo.Size = new System.Drawing.Size(750, 12);
            this.label_contentTwo.TabIndex = 9;
            this.label_contentTwo.Text = "3、立即执行：立即进入除湿模式";
            // 
            // label_ExecuteWay
            // 
            this.label_ExecuteWay.AutoEllipsis = true;
            this.label_ExecuteWay.Location = new System.Drawing.Point(19, 451);
            this.label_ExecuteWay.Name = "label_ExecuteWay";
            this.label_ExecuteWay.Size = new System.Drawing.Size(65, 12);
            this.label_ExecuteWay.TabIndex = 6;
            this.label_ExecuteWay.Text = "执行方式：";
            // 
            // label_contentone
            // 
            this.label_contentone.AutoEllipsis = true;
            this.label_contentone.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_contentone.Location = new System.Drawing.Point(88, 502);
            this.label_contentone.MaximumSize = new System.Drawing.Size(575, 0);
            this.label_contentone.Name = "label_contentone";
            this.label_contentone.Size = new System.Drawing.Size(575, 12);
            this.label_contentone.TabIndex = 8;
            this.label_contentone.Text = "1、仅下一次上电执行：在下一次上电时自动进入除湿模式";
            // 
            // panel_DehumidStrategy
            // 
            this.panel_DehumidStrategy.Controls.Add(this.tableLayoutPanel_DehumidStrategy);
            this.panel_DehumidStrategy.Location = new System.Drawing.Point(22, 41);
            this.panel_DehumidStrategy.Name = "panel_DehumidStrategy";
            this.panel_DehumidStrategy.Size = new System.Drawing.Size(835, 392);
            this.panel_DehumidStrategy.TabIndex = 7;
            // 
            // tableLayoutPanel_DehumidStrategy
            // 
            this.tableLayoutPanel_DehumidStrategy.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_DehumidStrategy.ColumnCount = 5;
            this.tableLayoutPanel_DehumidStrategy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.316832F));
            this.tableLayoutPanel_DehumidStrategy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 91.68317F));
            this.tableLayoutPanel_DehumidStrategy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tableLayoutPanel_DehumidStrategy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tableLayoutPanel_DehumidStrategy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.panel_strategy4, 1, 4);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.panel_strategy3, 1, 3);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.label_TimeAndLight, 1, 0);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.label_NotWorkTime, 2, 0);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.label_Opration, 4, 0);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.panel_strategy1, 1, 1);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.panel_strategy2, 1, 2);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.panel_strategy5, 1, 5);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.radioButton_strategy5, 0, 5);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.radioButton_strategy4, 0, 4);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.radioButton_strategy3, 0, 3);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.radioButton_strategy2, 0, 2);
            this.tableLayoutPanel_DehumidStrategy.Controls.Add(this.radioButton_strategy1, 0, 1);
            this.tableLayoutPanel_DehumidStrategy.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_DehumidStrategy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tableLayoutPanel_DehumidStrategy.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_DehumidStrategy.Name = "tableLayoutPanel_DehumidStrategy";
            this.tableLayoutPanel_DehumidStrategy.RowCount = 6;
            this.tableLayoutPanel_DehumidStrategy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DehumidStrategy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_DehumidStrategy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_DehumidStrategy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel_DehumidStrategy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel_DehumidStrategy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel_DehumidStrategy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_DehumidStrategy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_DehumidStrategy.Size = new System.Drawing.Size(835, 392);
            this.tableLayoutPanel_DehumidStrategy.TabIndex = 1;
            // 
            // panel_strategy4
            // 
            this.tableLayoutPanel_DehumidStrategy.SetColumnSpan(this.panel_strategy4, 4);
            this.panel_strategy4.Controls.Add(this.dehumidificationStrategShow4);
            this.panel_strategy4.Location = new System.Drawing.Point(42, 263);
            this.panel_strategy4.Name = "panel_strategy4";
            this.panel_strategy4.Size = new System.Drawing.Size(789, 59);
            this.panel_strategy4.TabIndex = 19;
            // 
            // dehumidificationStrategShow4
            // 
            this.dehumidificationStrategShow4.Location = new System.Drawing.Point(-7, -2);
            this.dehumidificationStrategShow4.Name = "dehumidificationStrategShow4";
            this.dehumidificationStrategShow4.NotWorkTimeList = null;
            this.dehumidificationStrategShow4.RowID = 0;
            this.dehumidificationStrategShow4.SelectedPortName = null;
            this.dehumidificationStrategShow4.Size = new System.Drawing.Size(800, 63);
            this.dehumidificationStrategShow4.TabIndex = 1;
            // 
            // panel_strategy3
            // 
            this.tableLayoutPanel_DehumidStrategy.SetColumnSpan(this.panel_strategy3, 4);
            this.panel_strategy3.Controls.Add(this.dehumidificationStrategShow3);
            this.panel_strategy3.Location = new System.Drawing.Point(42, 198);
            this.panel_strategy3.Name = "panel_strategy3";
            this.panel_strategy3.Size = new System.Drawing.Size(789, 58);
            this.panel_strategy3.TabIndex = 18;
            // 
            // dehumidificationStrategShow3
            // 
            this.dehumidificationStrategShow3.Location = new System.Drawing.Point(-7, -2);
            this.dehumidificationStrategShow3.Name = "dehumidificationStrategShow3";
            this.dehumidificationStrategShow3.NotWorkTimeList = null;
            this.dehumidificationStrategShow3.RowID = 0;
            this.dehumidificationStrategShow3.SelectedPortName = null;
            this.dehumidificationStrategShow3.Size = new System.Drawing.Size(800, 63);
            this.dehumidificationStrategShow3.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(599, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "显示内容";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_TimeAndLight
            // 
            this.label_TimeAndLight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_TimeAndLight.AutoEllipsis = true;
            this.label_TimeAndLight.Location = new System.Drawing.Point(87, 24);
            this.label_TimeAndLight.Name = "label_TimeAndLight";
            this.label_TimeAndLight.Size = new System.Drawing.Size(313, 12);
            this.label_TimeAndLight.TabIndex = 0;
            this.label_TimeAndLight.Text = "时长(min)及亮度(%)";
            this.label_TimeAndLight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_NotWorkTime
            // 
            this.label_NotWorkTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_NotWorkTime.AutoEllipsis = true;
            this.label_NotWorkTime.Location = new System.Drawing.Point(462, 24);
            this.label_NotWorkTime.Name = "label_NotWorkTime";
            this.label_NotWorkTime.Size = new System.Drawing.Size(113, 12);
            this.label_NotWorkTime.TabIndex = 1;
            this.label_NotWorkTime.Text = "未工作时长(天)";
            this.label_NotWorkTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Opration
            // 
            this.label_Opration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_Opration.AutoEllipsis = true;
            this.label_Opration.Location = new System.Drawing.Point(724, 24);
            this.label_Opration.Name = "label_Opration";
            this.label_Opration.Size = new System.Drawing.Size(87, 12);
            this.label_Opration.TabIndex = 2;
            this.label_Opration.Text = "操作";
            this.label_Opration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_strategy1
            // 
            this.tableLayoutPanel_DehumidStrategy.SetColumnSpan(this.panel_strategy1, 4);
            this.panel_strategy1.Controls.Add(this.dehumidificationStrategShow1);
            this.panel_strategy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_strategy1.Location = new System.Drawing.Point(42, 64);
            this.panel_strategy1.Name = "panel_strategy1";
            this.panel_strategy1.Size = new System.Drawing.Size(789, 60);
            this.panel_strategy1.TabIndex = 8;
            // 
            // dehumidificationStrategShow1
            // 
            this.dehumidificationStrategShow1.Location = new System.Drawing.Point(-7, -2);
            this.dehumidificationStrategShow1.Name = "dehumidificationStrategShow1";
            this.dehumidificationStrategShow1.NotWorkTimeList = null;
            this.dehumidificationStrategShow1.RowID = 0;
            this.dehumidificationStrategShow1.SelectedPortName = null;
            this.dehumidificationStrategShow1.Size = new System.Drawing.Size(800, 63);
            this.dehumidificationStrategShow1.TabIndex = 0;
            // 
            // panel_strategy2
            // 
            this.tableLayoutPanel_DehumidStrategy.SetColumnSpan(this.panel_strategy2, 4);
            this.panel_strategy2.Controls.Add(this.dehumidificationStrategShow2);
            this.panel_strategy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_strategy2.Location = new System.Drawing.Point(42, 131);
            this.panel_strategy2.Name = "panel_strategy2";
            this.panel_strategy2.Size = new System.Drawing.Size(789, 60);
            this.panel_strategy2.TabIndex = 17;
            // 
            // dehumidificationStrategShow2
            // 
            this.dehumidificationStrategShow2.Location = new System.Drawing.Point(-7, -1);
            this.dehumidificationStrategShow2.Name = "dehumidificationStrategShow2";
            this.dehumidificationStrategShow2.NotWorkTimeList = null;
            this.dehumidificationStrategShow2.RowID = 0;
            this.dehumidificationStrategShow2.SelectedPortName = null;
            this.dehumidificationStrategShow2.Size = new System.Drawing.Size(800, 63);
            this.dehumidificationStrategShow2.TabIndex = 1;
            // 
            // panel_strategy5
            // 
            this.tableLayoutPanel_DehumidStrategy.SetColumnSpan(this.panel_strategy5, 4);
            this.panel_strategy5.Controls.Add(this.dehumidificationStrategShow5);
            this.panel_strategy5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_strategy5.Location = new System.Drawing.Point(42, 329);
            this.panel_strategy5.Name = "panel_strategy5";
            this.panel_strategy5.Size = new System.Drawing.Size(789, 59);
            this.panel_strategy5.TabIndex = 20;
            // 
            // dehumidificationStrategShow5
            // 
            this.dehumidificationStrategShow5.Location = new System.Drawing.Point(-7, -2);
            this.dehumidificationStrategShow5.Name = "dehumidificationStrategShow5";
            this.dehumidificationStrategShow5.NotWorkTimeList = null;
            this.dehumidificationStrategShow5.RowID = 0;
            this.dehumidificationStrategShow5.SelectedPortName = null;
            this.dehumidificationStrategShow5.Size = new System.Drawing.Size(800, 63);
            this.dehumidificationStrategShow5.TabIndex = 1;
            // 
            // radioButton_strategy5
            // 
            this.radioButton_strategy5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_strategy5.AutoSize = true;
            this.radioButton_strategy5.Location = new System.Drawing.Point(12, 352);
            this.radioButton_strategy5.Name = "radioButton_strategy5";
            this.radioButton_strategy5.Size = new System.Drawing.Size(14, 13);
            this.radioButton_strategy5.TabIndex = 16;
            this.radioButton_strategy5.TabStop = true;
            this.radioButton_strategy5.UseVisualStyleBackColor = true;
            // 
            // radioButton_strategy4
            // 
            this.radioButton_strategy4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_strategy4.AutoSize = true;
            this.radioButton_strategy4.Location = new System.Drawing.Point(12, 286);
            this.radioButton_strategy4.Name = "radioButton_strategy4";
            this.radioButton_strategy4.Size = new System.Drawing.Size(14, 13);
            this.radioButton_strategy4.TabIndex = 15;
            this.radioButton_strategy4.TabStop = true;
            this.radioButton_strategy4.UseVisualStyleBackColor = true;
            // 
            // radioButton_strategy3
            // 
            this.radioButton_strategy3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_strategy3.AutoSize = true;
            this.radioButton_strategy3.Location = new System.Drawing.Point(12, 220);
            this.radioButton_strategy3.Name = "radioButton_strategy3";
            this.radioButton_strategy3.Size = new System.Drawing.Size(14, 13);
            this.radioButton_strategy3.TabIndex = 14;
            this.radioButton_strategy3.TabStop = true;
            this.radioButton_strategy3.UseVisualStyleBackColor = true;
            // 
            // radioButton_strategy2
            // 
            this.radioButton_strategy2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_strategy2.AutoSize = true;
            this.radioButton_strategy2.Location = new System.Drawing.Point(12, 154);
            this.radioButton_strategy2.Name = "radioButton_strategy2";
            this.radioButton_strategy2.Size = new System.Drawing.Size(14, 13);
            this.radioButton_strategy2.TabIndex = 13;
            this.radioButton_strategy2.TabStop = true;
            this.radioButton_strategy2.UseVisualStyleBackColor = true;
            // 
            // radioButton_strategy1
            // 
            this.radioButton_strategy1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_strategy1.Location = new System.Drawing.Point(12, 64);
            this.radioButton_strategy1.Name = "radioButton_strategy1";
            this.radioButton_strategy1.Size = new System.Drawing.Size(14, 60);
            this.radioButton_strategy1.TabIndex = 1;
            this.radioButton_strategy1.TabStop = true;
            this.radioButton_strategy1.UseVisualStyleBackColor = true;
            // 
            // label_dehumidStaategyName
            // 
            this.label_dehumidStaategyName.AutoSize = true;
            this.label_dehumidStaategyName.Location = new System.Drawing.Point(19, 16);
            this.label_dehumidStaategyName.Name = "label_dehumidStaategyName";
            this.label_dehumidStaategyName.Size = new System.Drawing.Size(53, 12);
            this.label_dehumidStaategyName.TabIndex = 6;
            this.label_dehumidStaategyName.Text = "除湿策略";
            // 
            // radioButton_ExecuteImmediate
            // 
            this.radioButton_ExecuteImmediate.AutoEllipsis = true;
            this.radioButton_ExecuteImmediate.Location = new System.Drawing.Point(376, 451);
            this.radioButton_ExecuteImmediate.Name = "radioButton_ExecuteImmediate";
            this.radioButton_ExecuteImmediate.Size = new System.Drawing.Size(71, 16);
            this.radioButton_ExecuteImmediate.TabIndex = 8;
            this.radioButton_ExecuteImmediate.TabStop = true;
            this.radioButton_ExecuteImmediate.Text = "立即执行";
            this.radioButton_ExecuteImmediate.UseVisualStyleBackColor = true;
            this.radioButton_ExecuteImmediate.CheckedChanged += new System.EventHandler(this.radioButton_ExecuteImmediate_CheckedChanged);
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_ok.ButtonCornorRadius = 3;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(639, 661);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_ok.TabIndex = 12;
            this.crystalButton_ok.Text = "确认";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new System.EventHandler(this.crystalButton_ok_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(771, 661);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_cancel.TabIndex = 13;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // checkBox_BoxDehumidificationMain
            // 
            this.checkBox_BoxDehumidificationMain.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_BoxDehumidificationMain.Location = new System.Drawing.Point(69, 6);
            this.checkBox_BoxDehumidificationMain.Name = "checkBox_BoxDehumidificationMain";
            this.checkBox_BoxDehumidificationMain.Size = new System.Drawing.Size(30, 16);
            this.checkBox_BoxDehumidificationMain.TabIndex = 3;
            this.checkBox_BoxDehumidificationMain.UseVisualStyleBackColor = false;
            this.checkBox_BoxDehumidificationMain.CheckedChanged += new System.EventHandler(this.checkBox_BoxDehumidificationMain_CheckedChanged);
            // 
            // label_dehumid
            // 
            this.label_dehumid.AutoEllipsis = true;
            this.label_dehumid.Location = new System.Drawing.Point(14, 7);
            this.label_dehumid.Name = "label_dehumid";
            this.label_dehumid.Size = new System.Drawing.Size(53, 12);
            this.label_dehumid.TabIndex = 14;
            this.label_dehumid.Text = "箱体除湿";
            // 
            // label_Flag
            // 
            this.label_Flag.AutoEllipsis = true;
            this.label_Flag.Location = new System.Drawing.Point(105, 7);
            this.label_Flag.Name = "label_Flag";
            this.label_Flag.Size = new System.Drawing.Size(29, 12);
            this.label_Flag.TabIndex = 15;
            this.label_Flag.Text = "开启";
            // 
            // Frm_DehumidificationStrategyMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(908, 700);
            this.Controls.Add(this.label_Flag);
            this.Controls.Add(this.label_dehumid);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_ok);
            this.Controls.Add(this.checkBox_BoxDehumidificationMain);
            this.Controls.Add(this.panel_DehumidInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DehumidificationStrategyMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "箱体除湿";
            this.Load += new System.EventHandler(this.DehumidificationStrategyMain_Load);
            this.panel_DehumidInfo.ResumeLayout(false);
            this.panel_DehumidInfo.PerformLayout();
            this.panel_DehumidStrategy.ResumeLayout(false);
            this.tableLayoutPanel_DehumidStrategy.ResumeLayout(false);
            this.tableLayoutPanel_DehumidStrategy.PerformLayout();
            this.panel_strategy4.ResumeLayout(false);
            this.panel_strategy3.ResumeLayout(false);
            this.panel_strategy1.ResumeLayout(false);
            this.panel_strategy2.ResumeLayout(false);
            this.panel_strategy5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_DehumidInfo;
        private Nova.Control.CrystalButton crystalButton_ok;
        private Nova.Control.CrystalButton crystalButton_cancel;
        private System.Windows.Forms.CheckBox checkBox_BoxDehumidificationMain;

        private System.Windows.Forms.Label label_dehumid;

        private System.Windows.Forms.Label label_contentFive;
        private System.Windows.Forms.RadioButton radioButton_EveryOnExcute;
        private System.Windows.Forms.Label label_contentFour;

        private System.Windows.Forms.Label label_contentThree;
        private System.Windows.Forms.Label label_contentTwo;
        private System.Windows.Forms.Label label_contentone;
        private System.Windows.Forms.Panel panel_DehumidStrategy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_DehumidStrategy;
        private System.Windows.Forms.Panel panel_strategy4;
        private UC_DehumidificationStrategShow dehumidificationStrategShow4;
        private System.Windows.Forms.Panel panel_strategy3;
        private UC_DehumidificationStrategShow dehumidificationStrategShow3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_TimeAndLight;
        private System.Windows.Forms.Label label_NotWorkTime;
        private System.Windows.Forms.Label label_Opration;
        private System.Windows.Forms.Panel panel_strategy1;
        private UC_DehumidificationStrategShow dehumidificationStrategShow1;
        private System.Windows.Forms.Panel panel_strategy2;
        private UC_DehumidificationStrategShow dehumidificationStrategShow2;
        private System.Windows.Forms.Panel panel_strategy5;
        private UC_DehumidificationStrategShow dehumidificationStrategShow5;
        private System.Windows.Forms.RadioButton radioButton_strategy5;
        private System.Windows.Forms.RadioButton radioButton_strategy4;
        private System.Windows.Forms.RadioButton radioButton_strategy3;
        private System.Windows.Forms.RadioButton radioButton_strategy2;
        private System.Windows.Forms.RadioButton radioButton_strategy1;
        private System.Windows.Forms.Label label_dehumidStaategyName;
        private System.Windows.Forms.RadioButton radioButton_ExecuteImmediate;
        private System.Windows.Forms.Label label_ExecuteWay;
        private System.Windows.Forms.Label label_ExecuteStrategy;
        private System.Windows.Forms.RadioButton radioButton_GetOnPowerNextTime;
        private System.Windows.Forms.Label label_AttentionContent;
        private System.Windows.Forms.CheckBox checkBox_NotWorkTimeLength;
        private System.Windows.Forms.Label label_Flag;
    }
}
