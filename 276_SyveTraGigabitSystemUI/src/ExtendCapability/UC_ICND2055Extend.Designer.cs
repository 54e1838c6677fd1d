using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 接收卡扩展控件
    /// </summary>
    public partial class UC_ICND2055Extend : UserControl
    {
        /// <summary>
        /// UI组件初始化
        /// </summary>
        void InitializeComponentPart2()
        {
            this.textBox_FirstBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FirstLowByte
            // 
            this.label_FirstLowByte.AutoEllipsis = true;
            this.label_FirstLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FirstLowByte.Name = "label_FirstLowByte";
            this.label_FirstLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FirstLowByte.TabIndex = 5;
            this.label_FirstLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FirstGreenLowReg
            // 
            this.textBox_FirstGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FirstGreenLowReg.Name = "textBox_FirstGreenLowReg";
            this.textBox_FirstGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FirstGreenLowReg.TabIndex = 4;
            this.textBox_FirstGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FirstHightByte
            // 
            this.label_FirstHightByte.AutoEllipsis = true;
            this.label_FirstHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FirstHightByte.Name = "label_FirstHightByte";
            this.label_FirstHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FirstHightByte.TabIndex = 4;
            this.label_FirstHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FirstRedHighReg
            // 
            this.textBox_FirstRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FirstRedHighReg.Name = "textBox_FirstRedHighReg";
            this.textBox_FirstRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FirstRedHighReg.TabIndex = 1;
            this.textBox_FirstRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FirstBlue
            // 
            this.label_FirstBlue.AutoEllipsis = true;
            this.label_FirstBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FirstBlue.Name = "label_FirstBlue";
            this.label_FirstBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FirstBlue.TabIndex = 3;
            this.label_FirstBlue.Text = "蓝芯片：";
            // 
            // textBox_FirstRedLowReg
            // 
            this.textBox_FirstRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FirstRedLowReg.Name = "textBox_FirstRedLowReg";
            this.textBox_FirstRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FirstRedLowReg.TabIndex = 2;
            this.textBox_FirstRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FirstGreen
            // 
            this.label_FirstGreen.AutoEllipsis = true;
            this.label_FirstGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FirstGreen.Name = "label_FirstGreen";
            this.label_FirstGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FirstGreen.TabIndex = 2;
            this.label_FirstGreen.Text = "绿芯片：";
            // 
            // label_FirstRed
            // 
            this.label_FirstRed.AutoEllipsis = true;
            this.label_FirstRed.Location = new System.Drawing.Point(11, 44);
            this.label_FirstRed.Name = "label_FirstRed";
            this.label_FirstRed.Size = new System.Drawing.Size(99, 20);
            this.label_FirstRed.TabIndex = 1;
            this.label_FirstRed.Text = "红芯片：";
            // 
            // textBox_FirstBlueHighReg
            // 
            this.textBox_FirstBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FirstBlueHighReg.Name = "textBox_FirstBlueHighReg";
            this.textBox_FirstBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FirstBlueHighReg.TabIndex = 5;
            this.textBox_FirstBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FortySevenReg
            // 
            this.groupBox_FortySevenReg.Controls.Add(this.textBox_FortySevenGreenHighReg);
            this.groupBox_FortySevenReg.Controls.Add(this.textBox_FortySevenBlueLowReg);
            this.groupBox_FortySevenReg.Controls.Add(this.label_FortySevenLowByte);
            this.groupBox_FortySevenReg.Controls.Add(this.textBox_FortySevenGreenLowReg);
            this.groupBox_FortySevenReg.Controls.Add(this.label_FortySevenHightByte);
            this.groupBox_FortySevenReg.Controls.Add(this.textBox_FortySevenRedHighReg);
            this.groupBox_FortySevenReg.Controls.Add(this.label_FortySevenBlue);
            this.groupBox_FortySevenReg.Controls.Add(this.textBox_FortySevenRedLowReg);
            this.groupBox_FortySevenReg.Controls.Add(this.label_FortySevenGreen);
            this.groupBox_FortySevenReg.Controls.Add(this.label_FortySevenRed);
            this.groupBox_FortySevenReg.Controls.Add(this.textBox_FortySevenBlueHighReg);
            this.groupBox_FortySevenReg.Location = new System.Drawing.Point(10, 3216);
            this.groupBox_FortySevenReg.Name = "groupBox_FortySevenReg";
            this.groupBox_FortySevenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FortySevenReg.TabIndex = 9;
            this.groupBox_FortySevenReg.TabStop = false;
            this.groupBox_FortySevenReg.Text = "第四十七组寄存器";
            // 
            // textBox_FortySevenGreenHighReg
            // 
            this.textBox_FortySevenGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FortySevenGreenHighReg.Name = "textBox_FortySevenGreenHighReg";
            this.textBox_FortySevenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortySevenGreenHighReg.TabIndex = 3;
            this.textBox_FortySevenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FortySevenBlueLowReg
            // 
            this.textBox_FortySevenBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FortySevenBlueLowReg.Name = "textBox_FortySevenBlueLowReg";
            this.textBox_FortySevenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortySevenBlueLowReg.TabIndex = 6;
            this.textBox_FortySevenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortySevenLowByte
            // 
            this.label_FortySevenLowByte.AutoEllipsis = true;
            this.label_FortySevenLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FortySevenLowByte.Name = "label_FortySevenLowByte";
            this.label_FortySevenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortySevenLowByte.TabIndex = 5;
            this.label_FortySevenLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FortySevenGreenLowReg
            // 
            this.textBox_FortySevenGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FortySevenGreenLowReg.Name = "textBox_FortySevenGreenLowReg";
            this.textBox_FortySevenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortySevenGreenLowReg.TabIndex = 4;
            this.textBox_FortySevenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortySevenHightByte
            // 
            this.label_FortySevenHightByte.AutoEllipsis = true;
            this.label_FortySevenHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FortySevenHightByte.Name = "label_FortySevenHightByte";
            this.label_FortySevenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortySevenHightByte.TabIndex = 4;
            this.label_FortySevenHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FortySevenRedHighReg
            // 
            this.textBox_FortySevenRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FortySevenRedHighReg.Name = "textBox_FortySevenRedHighReg";
            this.textBox_FortySevenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortySevenRedHighReg.TabIndex = 1;
            this.textBox_FortySevenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortySevenBlue
            // 
            this.label_FortySevenBlue.AutoEllipsis = true;
            this.label_FortySevenBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FortySevenBlue.Name = "label_FortySevenBlue";
            this.label_FortySevenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FortySevenBlue.TabIndex = 3;
            this.label_FortySevenBlue.Text = "蓝芯片：";
            // 
            // textBox_FortySevenRedLowReg
            // 
            this.textBox_FortySevenRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FortySevenRedLowReg.Name = "textBox_FortySevenRedLowReg";
            this.textBox_FortySevenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortySevenRedLowReg.TabIndex = 2;
            this.textBox_FortySevenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortySevenGreen
            // 
            this.label_FortySevenGreen.AutoEllipsis = true;
            this.label_FortySevenGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FortySevenGreen.Name = "label_FortySevenGreen";
            this.label_FortySevenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FortySevenGreen.TabIndex = 2;
            this.label_FortySevenGreen.Text = "绿芯片：";
            // 
            // label_FortySevenRed
            // 
            this.label_FortySevenRed.AutoEllipsis = true;
            this.label_FortySevenRed.Location = new System.Drawing.Point(11, 44);
            this.label_FortySevenRed.Name = "label_FortySevenRed";
            this.label_FortySevenRed.Size = new System.Drawing.Size(99, 20);
            this.label_FortySevenRed.TabIndex = 1;
            this.label_FortySevenRed.Text = "红芯片：";
            // 
            // textBox_FortySevenBlueHighReg
            // 
            this.textBox_FortySevenBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FortySevenBlueHighReg.Name = "textBox_FortySevenBlueHighReg";
            this.textBox_FortySevenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortySevenBlueHighReg.TabIndex = 5;
            this.textBox_FortySevenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_ThirtyEightReg
            // 
            this.groupBox_ThirtyEightReg.Controls.Add(this.textBox_ThirtyEightGreenHighReg);
            this.groupBox_ThirtyEightReg.Controls.Add(this.textBox_ThirtyEightBlueLowReg);
            this.groupBox_ThirtyEightReg.Controls.Add(this.label_ThirtyEightLowByte);
            this.groupBox_ThirtyEightReg.Controls.Add(this.textBox_ThirtyEightGreenLowReg);
            this.groupBox_ThirtyEightReg.Controls.Add(this.label_ThirtyEightHightByte);
            this.groupBox_ThirtyEightReg.Controls.Add(this.textBox_ThirtyEightRedHighReg);
            this.groupBox_ThirtyEightReg.Controls.Add(this.label_ThirtyEightBlue);
            this.groupBox_ThirtyEightReg.Controls.Add(this.textBox_ThirtyEightRedLowReg);
            this.groupBox_ThirtyEightReg.Controls.Add(this.label_ThirtyEightGreen);
            this.groupBox_ThirtyEightReg.Controls.Add(this.label_ThirtyEightRed);
            this.groupBox_ThirtyEightReg.Controls.Add(this.textBox_ThirtyEightBlueHighReg);
            this.groupBox_ThirtyEightReg.Location = new System.Drawing.Point(334, 2521);
            this.groupBox_ThirtyEightReg.Name = "groupBox_ThirtyEightReg";
            this.groupBox_ThirtyEightReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ThirtyEightReg.TabIndex = 8;
            this.groupBox_ThirtyEightReg.TabStop = false;
            this.groupBox_ThirtyEightReg.Text = "第三十八组寄存器";
            // 
            // textBox_ThirtyEightGreenHighReg
            // 
            this.textBox_ThirtyEightGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtyEightGreenHighReg.Name = "textBox_ThirtyEightGreenHighReg";
            this.textBox_ThirtyEightGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyEightGreenHighReg.TabIndex = 3;
            this.textBox_ThirtyEightGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_ThirtyEightBlueLowReg
            // 
            this.textBox_ThirtyEightBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtyEightBlueLowReg.Name = "textBox_ThirtyEightBlueLowReg";
            this.textBox_ThirtyEightBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyEightBlueLowReg.TabIndex = 6;
            this.textBox_ThirtyEightBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyEightLowByte
            // 
            this.label_ThirtyEightLowByte.AutoEllipsis = true;
            this.label_ThirtyEightLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtyEightLowByte.Name = "label_ThirtyEightLowByte";
            this.label_ThirtyEightLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyEightLowByte.TabIndex = 5;
            this.label_ThirtyEightLowByte.Text = "低字节(Hex)";
            // 
            // textBox_ThirtyEightGreenLowReg
            // 
            this.textBox_ThirtyEightGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtyEightGreenLowReg.Name = "textBox_ThirtyEightGreenLowReg";
            this.textBox_ThirtyEightGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyEightGreenLowReg.TabIndex = 4;
            this.textBox_ThirtyEightGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyEightHightByte
            // 
            this.label_ThirtyEightHightByte.AutoEllipsis = true;
            this.label_ThirtyEightHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtyEightHightByte.Name = "label_ThirtyEightHightByte";
            this.label_ThirtyEightHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyEightHightByte.TabIndex = 4;
            this.label_ThirtyEightHightByte.Text = "高字节(Hex)";
            // 
            // textBox_ThirtyEightRedHighReg
            // 
            this.textBox_ThirtyEightRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtyEightRedHighReg.Name = "textBox_ThirtyEightRedHighReg";
            this.textBox_ThirtyEightRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyEightRedHighReg.TabIndex = 1;
            this.textBox_ThirtyEightRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyEightBlue
            // 
            this.label_ThirtyEightBlue.AutoEllipsis = true;
            this.label_ThirtyEightBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtyEightBlue.Name = "label_ThirtyEightBlue";
            this.label_ThirtyEightBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyEightBlue.TabIndex = 3;
            this.label_ThirtyEightBlue.Text = "蓝芯片：";
            // 
            // textBox_ThirtyEightRedLowReg
            // 
            this.textBox_ThirtyEightRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirtyEightRedLowReg.Name = "textBox_ThirtyEightRedLowReg";
            this.textBox_ThirtyEightRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyEightRedLowReg.TabIndex = 2;
            this.textBox_ThirtyEightRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyEightGreen
            // 
            this.label_ThirtyEightGreen.AutoEllipsis = true;
            this.label_ThirtyEightGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirtyEightGreen.Name = "label_ThirtyEightGreen";
            this.label_ThirtyEightGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyEightGreen.TabIndex = 2;
            this.label_ThirtyEightGreen.Text = "绿芯片：";
            // 
            // label_ThirtyEightRed
            // 
            this.label_ThirtyEightRed.AutoEllipsis = true;
            this.label_ThirtyEightRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThirtyEightRed.Name = "label_ThirtyEightRed";
            this.label_ThirtyEightRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyEightRed.TabIndex = 1;
            this.label_ThirtyEightRed.Text = "红芯片：";
            // 
            // textBox_ThirtyEightBlueHighReg
            // 
            this.textBox_ThirtyEightBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThirtyEightBlueHighReg.Name = "textBox_ThirtyEightBlueHighReg";
            this.textBox_ThirtyEightBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyEightBlueHighReg.TabIndex = 5;
            this.textBox_ThirtyEightBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_ThirtyReg
            // 
            this.groupBox_ThirtyReg.Controls.Add(this.textBox_ThirtyGreenHighReg);
            this.groupBox_ThirtyReg.Controls.Add(this.textBox_ThirtyBlueLowReg);
            this.groupBox_ThirtyReg.Controls.Add(this.label_ThirtyLowByte);
            this.groupBox_ThirtyReg.Controls.Add(this.textBox_ThirtyGreenLowReg);
            this.groupBox_ThirtyReg.Controls.Add(this.label_ThirtyHightByte);
            this.groupBox_ThirtyReg.Controls.Add(this.textBox_ThirtyRedHighReg);
            this.groupBox_ThirtyReg.Controls.Add(this.label_ThirtyBlue);
            this.groupBox_ThirtyReg.Controls.Add(this.textBox_ThirtyRedLowReg);
            this.groupBox_ThirtyReg.Controls.Add(this.label_ThirtyGreen);
            this.groupBox_ThirtyReg.Controls.Add(this.label_ThirtyRed);
            this.groupBox_ThirtyReg.Controls.Add(this.textBox_ThirtyBlueHighReg);
            this.groupBox_ThirtyReg.Location = new System.Drawing.Point(334, 1962);
            this.groupBox_ThirtyReg.Name = "groupBox_ThirtyReg";
            this.groupBox_ThirtyReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ThirtyReg.TabIndex = 8;
            this.groupBox_ThirtyReg.TabStop = false;
            this.groupBox_ThirtyReg.Text = "第三十组寄存器";
            // 
            // textBox_ThirtyGreenHighReg
            // 
            this.textBox_ThirtyGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtyGreenHighReg.Name = "textBox_ThirtyGreenHighReg";
            this.textBox_ThirtyGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyGreenHighReg.TabIndex = 3;
            this.textBox_ThirtyGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_ThirtyBlueLowReg
            // 
            this.textBox_ThirtyBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtyBlueLowReg.Name = "textBox_ThirtyBlueLowReg";
            this.textBox_ThirtyBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyBlueLowReg.TabIndex = 6;
            this.textBox_ThirtyBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyLowByte
            // 
            this.label_ThirtyLowByte.AutoEllipsis = true;
            this.label_ThirtyLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtyLowByte.Name = "label_ThirtyLowByte";
            this.label_ThirtyLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyLowByte.TabIndex = 5;
            this.label_ThirtyLowByte.Text = "低字节(Hex)";
            // 
            // textBox_ThirtyGreenLowReg
            // 
            this.textBox_ThirtyGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtyGreenLowReg.Name = "textBox_ThirtyGreenLowReg";
            this.textBox_ThirtyGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyGreenLowReg.TabIndex = 4;
            this.textBox_ThirtyGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyHightByte
            // 
            this.label_ThirtyHightByte.AutoEllipsis = true;
            this.label_ThirtyHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtyHightByte.Name = "label_ThirtyHightByte";
            this.label_ThirtyHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyHightByte.TabIndex = 4;
            this.label_ThirtyHightByte.Text = "高字节(Hex)";
            // 
            // textBox_ThirtyRedHighReg
            // 
            this.textBox_ThirtyRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtyRedHighReg.Name = "textBox_ThirtyRedHighReg";
            this.textBox_ThirtyRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyRedHighReg.TabIndex = 1;
            this.textBox_ThirtyRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyBlue
            // 
            this.label_ThirtyBlue.AutoEllipsis = true;
            this.label_ThirtyBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtyBlue.Name = "label_ThirtyBlue";
            this.label_ThirtyBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyBlue.TabIndex = 3;
            this.label_ThirtyBlue.Text = "蓝芯片：";
            // 
            // textBox_ThirtyRedLowReg
            // 
            this.textBox_ThirtyRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirtyRedLowReg.Name = "textBox_ThirtyRedLowReg";
            this.textBox_ThirtyRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyRedLowReg.TabIndex = 2;
            this.textBox_ThirtyRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyGreen
            // 
            this.label_ThirtyGreen.AutoEllipsis = true;
            this.label_ThirtyGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirtyGreen.Name = "label_ThirtyGreen";
            this.label_ThirtyGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyGreen.TabIndex = 2;
            this.label_ThirtyGreen.Text = "绿芯片：";
            // 
            // label_ThirtyRed
            // 
            this.label_ThirtyRed.AutoEllipsis = true;
            this.label_ThirtyRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThirtyRed.Name = "label_ThirtyRed";
            this.label_ThirtyRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyRed.TabIndex = 1;
            this.label_ThirtyRed.Text = "红芯片：";
            // 
            // textBox_ThirtyBlueHighReg
            // 
            this.textBox_ThirtyBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThirtyBlueHighReg.Name = "textBox_ThirtyBlueHighReg";
            this.textBox_ThirtyBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyBlueHighReg.TabIndex = 5;
            this.textBox_ThirtyBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_TwentyTwoReg
            // 
            this.groupBox_TwentyTwoReg.Controls.Add(this.textBox_TwentyTwoGreenHighReg);
            this.groupBox_TwentyTwoReg.Controls.Add(this.textBox_TwentyTwoBlueLowReg);
            this.groupBox_TwentyTwoReg.Controls.Add(this.label_TwentyTwoLowByte);
            this.groupBox_TwentyTwoReg.Controls.Add(this.textBox_TwentyTwoGreenLowReg);
            this.groupBox_TwentyTwoReg.Controls.Add(this.label_TwentyTwoHightByte);
            this.groupBox_TwentyTwoReg.Controls.Add(this.textBox_TwentyTwoRedHighReg);
            this.groupBox_TwentyTwoReg.Controls.Add(this.label_TwentyTwoBlue);
            this.groupBox_TwentyTwoReg.Controls.Add(this.textBox_TwentyTwoRedLowReg);
            this.groupBox_TwentyTwoReg.Controls.Add(this.label_TwentyTwoGreen);
            this.groupBox_TwentyTwoReg.Controls.Add(this.label_TwentyTwoRed);
            this.groupBox_TwentyTwoReg.Controls.Add(this.textBox_TwentyTwoBlueHighReg);
            this.groupBox_TwentyTwoReg.Location = new System.Drawing.Point(334, 1403);
            this.groupBox_TwentyTwoReg.Name = "groupBox_TwentyTwoReg";
            this.groupBox_TwentyTwoReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_TwentyTwoReg.TabIndex = 8;
            this.groupBox_TwentyTwoReg.TabStop = false;
            this.groupBox_TwentyTwoReg.Text = "第二十二组寄存器";
            // 
            // textBox_TwentyTwoGreenHighReg
            // 
            this.textBox_TwentyTwoGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwentyTwoGreenHighReg.Name = "textBox_TwentyTwoGreenHighReg";
            this.textBox_TwentyTwoGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyTwoGreenHighReg.TabIndex = 3;
            this.textBox_TwentyTwoGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_TwentyTwoBlueLowReg
            // 
            this.textBox_TwentyTwoBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwentyTwoBlueLowReg.Name = "textBox_TwentyTwoBlueLowReg";
            this.textBox_TwentyTwoBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyTwoBlueLowReg.TabIndex = 6;
            this.textBox_TwentyTwoBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyTwoLowByte
            // 
            this.label_TwentyTwoLowByte.AutoEllipsis = true;
            this.label_TwentyTwoLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwentyTwoLowByte.Name = "label_TwentyTwoLowByte";
            this.label_TwentyTwoLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyTwoLowByte.TabIndex = 5;
            this.label_TwentyTwoLowByte.Text = "低字节(Hex)";
            // 
            // textBox_TwentyTwoGreenLowReg
            // 
            this.textBox_TwentyTwoGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwentyTwoGreenLowReg.Name = "textBox_TwentyTwoGreenLowReg";
            this.textBox_TwentyTwoGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyTwoGreenLowReg.TabIndex = 4;
            this.textBox_TwentyTwoGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyTwoHightByte
            // 
            this.label_TwentyTwoHightByte.AutoEllipsis = true;
            this.label_TwentyTwoHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwentyTwoHightByte.Name = "label_TwentyTwoHightByte";
            this.label_TwentyTwoHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyTwoHightByte.TabIndex = 4;
            this.label_TwentyTwoHightByte.Text = "高字节(Hex)";
            // 
            // textBox_TwentyTwoRedHighReg
            // 
            this.textBox_TwentyTwoRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwentyTwoRedHighReg.Name = "textBox_TwentyTwoRedHighReg";
            this.textBox_TwentyTwoRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyTwoRedHighReg.TabIndex = 1;
            this.textBox_TwentyTwoRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyTwoBlue
            // 
            this.label_TwentyTwoBlue.AutoEllipsis = true;
            this.label_TwentyTwoBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwentyTwoBlue.Name = "label_TwentyTwoBlue";
            this.label_TwentyTwoBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyTwoBlue.TabIndex = 3;
            this.label_TwentyTwoBlue.Text = "蓝芯片：";
            // 
            // textBox_TwentyTwoRedLowReg
            // 
            this.textBox_TwentyTwoRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwentyTwoRedLowReg.Name = "textBox_TwentyTwoRedLowReg";
            this.textBox_TwentyTwoRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyTwoRedLowReg.TabIndex = 2;
            this.textBox_TwentyTwoRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyTwoGreen
            // 
            this.label_TwentyTwoGreen.AutoEllipsis = true;
            this.label_TwentyTwoGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwentyTwoGreen.Name = "label_TwentyTwoGreen";
            this.label_TwentyTwoGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyTwoGreen.TabIndex = 2;
            this.label_TwentyTwoGreen.Text = "绿芯片：";
            // 
            // label_TwentyTwoRed
            // 
            this.label_TwentyTwoRed.AutoEllipsis = true;
            this.label_TwentyTwoRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwentyTwoRed.Name = "label_TwentyTwoRed";
            this.label_TwentyTwoRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyTwoRed.TabIndex = 1;
            this.label_TwentyTwoRed.Text = "红芯片：";
            // 
            // textBox_TwentyTwoBlueHighReg
            // 
            this.textBox_TwentyTwoBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwentyTwoBlueHighReg.Name = "textBox_TwentyTwoBlueHighReg";
            this.textBox_TwentyTwoBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyTwoBlueHighReg.TabIndex = 5;
            this.textBox_TwentyTwoBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_ThirtySixReg
            // 
            this.groupBox_ThirtySixReg.Controls.Add(this.textBox_ThirtySixGreenHighReg);
            this.groupBox_ThirtySixReg.Controls.Add(this.textBox_ThirtySixBlueLowReg);
            this.groupBox_ThirtySixReg.Controls.Add(this.label_ThirtySixLowByte);
            this.groupBox_ThirtySixReg.Controls.Add(this.textBox_ThirtySixGreenLowReg);
            this.groupBox_ThirtySixReg.Controls.Add(this.label_ThirtySixHightByte);
            this.groupBox_ThirtySixReg.Controls.Add(this.textBox_ThirtySixRedHighReg);
            this.groupBox_ThirtySixReg.Controls.Add(this.label_ThirtySixBlue);
            this.groupBox_ThirtySixReg.Controls.Add(this.textBox_ThirtySixRedLowReg);
            this.groupBox_ThirtySixReg.Controls.Add(this.label_ThirtySixGreen);
            this.groupBox_ThirtySixReg.Controls.Add(this.label_ThirtySixRed);
            this.groupBox_ThirtySixReg.Controls.Add(this.textBox_ThirtySixBlueHighReg);
            this.groupBox_ThirtySixReg.Location = new System.Drawing.Point(334, 2382);
            this.groupBox_ThirtySixReg.Name = "groupBox_ThirtySixReg";
            this.groupBox_ThirtySixReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ThirtySixReg.TabIndex = 8;
            this.groupBox_ThirtySixReg.TabStop = false;
            this.groupBox_ThirtySixReg.Text = "第三十六组寄存器";
            // 
            // textBox_ThirtySixGreenHighReg
            // 
            this.textBox_ThirtySixGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtySixGreenHighReg.Name = "textBox_ThirtySixGreenHighReg";
            this.textBox_ThirtySixGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtySixGreenHighReg.TabIndex = 3;
            this.textBox_ThirtySixGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_ThirtySixBlueLowReg
            // 
            this.textBox_ThirtySixBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtySixBlueLowReg.Name = "textBox_ThirtySixBlueLowReg";
            this.textBox_ThirtySixBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtySixBlueLowReg.TabIndex = 6;
            this.textBox_ThirtySixBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtySixLowByte
            // 
            this.label_ThirtySixLowByte.AutoEllipsis = true;
            this.label_ThirtySixLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtySixLowByte.Name = "label_ThirtySixLowByte";
            this.label_ThirtySixLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtySixLowByte.TabIndex = 5;
            this.label_ThirtySixLowByte.Text = "低字节(Hex)";
            // 
            // textBox_ThirtySixGreenLowReg
            // 
            this.textBox_ThirtySixGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtySixGreenLowReg.Name = "textBox_ThirtySixGreenLowReg";
            this.textBox_ThirtySixGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtySixGreenLowReg.TabIndex = 4;
            this.textBox_ThirtySixGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtySixHightByte
            // 
            this.label_ThirtySixHightByte.AutoEllipsis = true;
            this.label_ThirtySixHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtySixHightByte.Name = "label_ThirtySixHightByte";
            this.label_ThirtySixHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtySixHightByte.TabIndex = 4;
            this.label_ThirtySixHightByte.Text = "高字节(Hex)";
            // 
            // textBox_ThirtySixRedHighReg
            // 
            this.textBox_ThirtySixRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtySixRedHighReg.Name = "textBox_ThirtySixRedHighReg";
            this.textBox_ThirtySixRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtySixRedHighReg.TabIndex = 1;
            this.textBox_ThirtySixRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtySixBlue
            // 
            this.label_ThirtySixBlue.AutoEllipsis = true;
            this.label_ThirtySixBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtySixBlue.Name = "label_ThirtySixBlue";
            this.label_ThirtySixBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtySixBlue.TabIndex = 3;
            this.label_ThirtySixBlue.Text = "蓝芯片：";
            // 
            // textBox_ThirtySixRedLowReg
            // 
            this.textBox_ThirtySixRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirtySixRedLowReg.Name = "textBox_ThirtySixRedLowReg";
            this.textBox_ThirtySixRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtySixRedLowReg.TabIndex = 2;
            this.textBox_ThirtySixRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtySixGreen
            // 
            this.label_ThirtySixGreen.AutoEllipsis = true;
            this.label_ThirtySixGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirtySixGreen.Name = "label_ThirtySixGreen";
            this.label_ThirtySixGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtySixGreen.TabIndex = 2;
            this.label_ThirtySixGreen.Text = "绿芯片：";
            // 
            // label_ThirtySixRed
            // 
            this.label_ThirtySixRed.AutoEllipsis = true;
            this.label_ThirtySixRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThirtySixRed.Name = "label_ThirtySixRed";
            this.label_ThirtySixRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtySixRed.TabIndex = 1;
            this.label_ThirtySixRed.Text = "红芯片：";
            // 
            // textBox_ThirtySixBlueHighReg
            // 
            this.textBox_ThirtySixBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThirtySixBlueHighReg.Name = "textBox_ThirtySixBlueHighReg";
            this.textBox_ThirtySixBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtySixBlueHighReg.TabIndex = 5;
            this.textBox_ThirtySixBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_TwentyEightReg
            // 
            this.groupBox_TwentyEightReg.Controls.Add(this.textBox_TwentyEightGreenHighReg);
            this.groupBox_TwentyEightReg.Controls.Add(this.textBox_TwentyEightBlueLowReg);
            this.groupBox_TwentyEightReg.Controls.Add(this.label_TwentyEightLowByte);
            this.groupBox_TwentyEightReg.Controls.Add(this.textBox_TwentyEightGreenLowReg);
            this.groupBox_TwentyEightReg.Controls.Add(this.label_TwentyEightHightByte);
            this.groupBox_TwentyEightReg.Controls.Add(this.textBox_TwentyEightRedHighReg);
            this.groupBox_TwentyEightReg.Controls.Add(this.label_TwentyEightBlue);
            this.groupBox_TwentyEightReg.Controls.Add(this.textBox_TwentyEightRedLowReg);
            this.groupBox_TwentyEightReg.Controls.Add(this.label_TwentyEightGreen);
            this.groupBox_TwentyEightReg.Controls.Add(this.label_TwentyEightRed);
            this.groupBox_TwentyEightReg.Controls.Add(this.textBox_TwentyEightBlueHighReg);
            this.groupBox_TwentyEightReg.Location = new System.Drawing.Point(334, 1823);
            this.groupBox_TwentyEightReg.Name = "groupBox_TwentyEightReg";
            this.groupBox_TwentyEightReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_TwentyEightReg.TabIndex = 8;
            this.groupBox_TwentyEightReg.TabStop = false;
            this.groupBox_TwentyEightReg.Text = "第二十八组寄存器";
            // 
            // textBox_TwentyEightGreenHighReg
            // 
            this.textBox_TwentyEightGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwentyEightGreenHighReg.Name = "textBox_TwentyEightGreenHighReg";
            this.textBox_TwentyEightGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyEightGreenHighReg.TabIndex = 3;
            this.textBox_TwentyEightGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_TwentyEightBlueLowReg
            // 
            this.textBox_TwentyEightBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwentyEightBlueLowReg.Name = "textBox_TwentyEightBlueLowReg";
            this.textBox_TwentyEightBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyEightBlueLowReg.TabIndex = 6;
            this.textBox_TwentyEightBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyEightLowByte
            // 
            this.label_TwentyEightLowByte.AutoEllipsis = true;
            this.label_TwentyEightLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwentyEightLowByte.Name = "label_TwentyEightLowByte";
            this.label_TwentyEightLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyEightLowByte.TabIndex = 5;
            this.label_TwentyEightLowByte.Text = "低字节(Hex)";
            // 
            // textBox_TwentyEightGreenLowReg
            // 
            this.textBox_TwentyEightGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwentyEightGreenLowReg.Name = "textBox_TwentyEightGreenLowReg";
            this.textBox_TwentyEightGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyEightGreenLowReg.TabIndex = 4;
            this.textBox_TwentyEightGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyEightHightByte
            // 
            this.label_TwentyEightHightByte.AutoEllipsis = true;
            this.label_TwentyEightHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwentyEightHightByte.Name = "label_TwentyEightHightByte";
            this.label_TwentyEightHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyEightHightByte.TabIndex = 4;
            this.label_TwentyEightHightByte.Text = "高字节(Hex)";
            // 
            // textBox_TwentyEightRedHighReg
            // 
            this.textBox_TwentyEightRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwentyEightRedHighReg.Name = "textBox_TwentyEightRedHighReg";
            this.textBox_TwentyEightRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyEightRedHighReg.TabIndex = 1;
            this.textBox_TwentyEightRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyEightBlue
            // 
            this.label_TwentyEightBlue.AutoEllipsis = true;
            this.label_TwentyEightBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwentyEightBlue.Name = "label_TwentyEightBlue";
            this.label_TwentyEightBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyEightBlue.TabIndex = 3;
            this.label_TwentyEightBlue.Text = "蓝芯片：";
            // 
            // textBox_TwentyEightRedLowReg
            // 
            this.textBox_TwentyEightRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwentyEightRedLowReg.Name = "textBox_TwentyEightRedLowReg";
            this.textBox_TwentyEightRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyEightRedLowReg.TabIndex = 2;
            this.textBox_TwentyEightRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyEightGreen
            // 
            this.label_TwentyEightGreen.AutoEllipsis = true;
            this.label_TwentyEightGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwentyEightGreen.Name = "label_TwentyEightGreen";
            this.label_TwentyEightGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyEightGreen.TabIndex = 2;
            this.label_TwentyEightGreen.Text = "绿芯片：";
            // 
            // label_TwentyEightRed
            // 
            this.label_TwentyEightRed.AutoEllipsis = true;
            this.label_TwentyEightRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwentyEightRed.Name = "label_TwentyEightRed";
            this.label_TwentyEightRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyEightRed.TabIndex = 1;
            this.label_TwentyEightRed.Text = "红芯片：";
            // 
            // textBox_TwentyEightBlueHighReg
            // 
            this.textBox_TwentyEightBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwentyEightBlueHighReg.Name = "textBox_TwentyEightBlueHighReg";
            this.textBox_TwentyEightBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyEightBlueHighReg.TabIndex = 5;
            this.textBox_TwentyEightBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_TwentyReg
            // 
            this.groupBox_TwentyReg.Controls.Add(this.textBox_TwentyGreenHighReg);
            this.groupBox_TwentyReg.Controls.Add(this.textBox_TwentyBlueLowReg);
            this.groupBox_TwentyReg.Controls.Add(this.label_TwentyLowByte);
            this.groupBox_TwentyReg.Controls.Add(this.textBox_TwentyGreenLowReg);
            this.groupBox_TwentyReg.Controls.Add(this.label_TwentyHightByte);
            this.groupBox_TwentyReg.Controls.Add(this.textBox_TwentyRedHighReg);
            this.groupBox_TwentyReg.Controls.Add(this.label_TwentyBlue);
            this.groupBox_TwentyReg.Controls.Add(this.textBox_TwentyRedLowReg);
            this.groupBox_TwentyReg.Controls.Add(this.label_TwentyGreen);
            this.groupBox_TwentyReg.Controls.Add(this.label_TwentyRed);
            this.groupBox_TwentyReg.Controls.Add(this.textBox_TwentyBlueHighReg);
            this.groupBox_TwentyReg.Location = new System.Drawing.Point(334, 1264);
            this.groupBox_TwentyReg.Name = "groupBox_TwentyReg";
            this.groupBox_TwentyReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_TwentyReg.TabIndex = 8;
            this.groupBox_TwentyReg.TabStop = false;
            this.groupBox_TwentyReg.Text = "第二十组寄存器";
            // 
            // textBox_TwentyGreenHighReg
            // 
            this.textBox_TwentyGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwentyGreenHighReg.Name = "textBox_TwentyGreenHighReg";
            this.textBox_TwentyGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyGreenHighReg.TabIndex = 3;
            this.textBox_TwentyGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_TwentyBlueLowReg
            // 
            this.textBox_TwentyBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwentyBlueLowReg.Name = "textBox_TwentyBlueLowReg";
            this.textBox_TwentyBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyBlueLowReg.TabIndex = 6;
            this.textBox_TwentyBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyLowByte
            // 
            this.label_TwentyLowByte.AutoEllipsis = true;
            this.label_TwentyLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwentyLowByte.Name = "label_TwentyLowByte";
            this.label_TwentyLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyLowByte.TabIndex = 5;
            this.label_TwentyLowByte.Text = "低字节(Hex)";
            // 
            // textBox_TwentyGreenLowReg
            // 
            this.textBox_TwentyGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwentyGreenLowReg.Name = "textBox_TwentyGreenLowReg";
            this.textBox_TwentyGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyGreenLowReg.TabIndex = 4;
            this.textBox_TwentyGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyHightByte
            // 
            this.label_TwentyHightByte.AutoEllipsis = true;
            this.label_TwentyHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwentyHightByte.Name = "label_TwentyHightByte";
            this.label_TwentyHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyHightByte.TabIndex = 4;
            this.label_TwentyHightByte.Text = "高字节(Hex)";
            // 
            // textBox_TwentyRedHighReg
            // 
            this.textBox_TwentyRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwentyRedHighReg.Name = "textBox_TwentyRedHighReg";
            this.textBox_TwentyRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyRedHighReg.TabIndex = 1;
            this.textBox_TwentyRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyBlue
            // 
            this.label_TwentyBlue.AutoEllipsis = true;
            this.label_TwentyBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwentyBlue.Name = "label_TwentyBlue";
            this.label_TwentyBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyBlue.TabIndex = 3;
            this.label_TwentyBlue.Text = "蓝芯片：";
            // 
            // textBox_TwentyRedLowReg
            // 
            this.textBox_TwentyRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwentyRedLowReg.Name = "textBox_TwentyRedLowReg";
            this.textBox_TwentyRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyRedLowReg.TabIndex = 2;
            this.textBox_TwentyRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyGreen
            // 
            this.label_TwentyGreen.AutoEllipsis = true;
            this.label_TwentyGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwentyGreen.Name = "label_TwentyGreen";
            this.label_TwentyGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyGreen.TabIndex = 2;
            this.label_TwentyGreen.Text = "绿芯片：";
            // 
            // label_TwentyRed
            // 
            this.label_TwentyRed.AutoEllipsis = true;
            this.label_TwentyRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwentyRed.Name = "label_TwentyRed";
            this.label_TwentyRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyRed.TabIndex = 1;
            this.label_TwentyRed.Text = "红芯片：";
            // 
            // textBox_TwentyBlueHighReg
            // 
            this.textBox_TwentyBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwentyBlueHighReg.Name = "textBox_TwentyBlueHighReg";
            this.textBox_TwentyBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyBlueHighReg.TabIndex = 5;
            this.textBox_TwentyBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FortyFourReg
            // 
            this.groupBox_FortyFourReg.Controls.Add(this.textBox_FortyFourGreenHighReg);
            this.groupBox_FortyFourReg.Controls.Add(this.textBox_FortyFourBlueLowReg);
            this.groupBox_FortyFourReg.Controls.Add(this.label_FortyFourLowByte);
            this.groupBox_FortyFourReg.Controls.Add(this.textBox_FortyFourGreenLowReg);
            this.groupBox_FortyFourReg.Controls.Add(this.label_FortyFourHightByte);
            this.groupBox_FortyFourReg.Controls.Add(this.textBox_FortyFourRedHighReg);
            this.groupBox_FortyFourReg.Controls.Add(this.label_FortyFourBlue);
            this.groupBox_FortyFourReg.Controls.Add(this.textBox_FortyFourRedLowReg);
            this.groupBox_FortyFourReg.Controls.Add(this.label_FortyFourGreen);
            this.groupBox_FortyFourReg.Controls.Add(this.label_FortyFourRed);
            this.groupBox_FortyFourReg.Controls.Add(this.textBox_FortyFourBlueHighReg);
            this.groupBox_FortyFourReg.Location = new System.Drawing.Point(334, 2941);
            this.groupBox_FortyFourReg.Name = "groupBox_FortyFourReg";
            this.groupBox_FortyFourReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FortyFourReg.TabIndex = 8;
            this.groupBox_FortyFourReg.TabStop = false;
            this.groupBox_FortyFourReg.Text = "第四十四组寄存器";
            // 
            // textBox_FortyFourGreenHighReg
            // 
            this.textBox_FortyFourGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FortyFourGreenHighReg.Name = "textBox_FortyFourGreenHighReg";
            this.textBox_FortyFourGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyFourGreenHighReg.TabIndex = 3;
            this.textBox_FortyFourGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FortyFourBlueLowReg
            // 
            this.textBox_FortyFourBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FortyFourBlueLowReg.Name = "textBox_FortyFourBlueLowReg";
            this.textBox_FortyFourBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyFourBlueLowReg.TabIndex = 6;
            this.textBox_FortyFourBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyFourLowByte
            // 
            this.label_FortyFourLowByte.AutoEllipsis = true;
            this.label_FortyFourLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FortyFourLowByte.Name = "label_FortyFourLowByte";
            this.label_FortyFourLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyFourLowByte.TabIndex = 5;
            this.label_FortyFourLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FortyFourGreenLowReg
            // 
            this.textBox_FortyFourGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FortyFourGreenLowReg.Name = "textBox_FortyFourGreenLowReg";
            this.textBox_FortyFourGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyFourGreenLowReg.TabIndex = 4;
            this.textBox_FortyFourGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyFourHightByte
            // 
            this.label_FortyFourHightByte.AutoEllipsis = true;
            this.label_FortyFourHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FortyFourHightByte.Name = "label_FortyFourHightByte";
            this.label_FortyFourHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyFourHightByte.TabIndex = 4;
            this.label_FortyFourHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FortyFourRedHighReg
            // 
            this.textBox_FortyFourRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FortyFourRedHighReg.Name = "textBox_FortyFourRedHighReg";
            this.textBox_FortyFourRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyFourRedHighReg.TabIndex = 1;
            this.textBox_FortyFourRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyFourBlue
            // 
            this.label_FortyFourBlue.AutoEllipsis = true;
            this.label_FortyFourBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FortyFourBlue.Name = "label_FortyFourBlue";
            this.label_FortyFourBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FortyFourBlue.TabIndex = 3;
            this.label_FortyFourBlue.Text = "蓝芯片：";
            // 
            // textBox_FortyFourRedLowReg
            // 
            this.textBox_FortyFourRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FortyFourRedLowReg.Name = "textBox_FortyFourRedLowReg";
            this.textBox_FortyFourRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyFourRedLowReg.TabIndex = 2;
            this.textBox_FortyFourRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyFourGreen
            // 
            this.label_FortyFourGreen.AutoEllipsis = true;
            this.label_FortyFourGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FortyFourGreen.Name = "label_FortyFourGreen";
            this.label_FortyFourGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FortyFourGreen.TabIndex = 2;
            this.label_FortyFourGreen.Text = "绿芯片：";
            // 
            // label_FortyFourRed
            // 
            this.label_FortyFourRed.AutoEllipsis = true;
            this.label_FortyFourRed.Location = new System.Drawing.Point(11, 44);
            this.label_FortyFourRed.Name = "label_FortyFourRed";
            this.label_FortyFourRed.Size = new System.Drawing.Size(99, 20);
            this.label_FortyFourRed.TabIndex = 1;
            this.label_FortyFourRed.Text = "红芯片：";
            // 
            // textBox_FortyFourBlueHighReg
            // 
            this.textBox_FortyFourBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FortyFourBlueHighReg.Name = "textBox_FortyFourBlueHighReg";
            this.textBox_FortyFourBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyFourBlueHighReg.TabIndex = 5;
            this.textBox_FortyFourBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FortyTwoReg
            // 
            this.groupBox_FortyTwoReg.Controls.Add(this.textBox_FortyTwoGreenHighReg);
            this.groupBox_FortyTwoReg.Controls.Add(this.textBox_FortyTwoBlueLowReg);
            this.groupBox_FortyTwoReg.Controls.Add(this.label_FortyTwoLowByte);
            this.groupBox_FortyTwoReg.Controls.Add(this.textBox_FortyTwoGreenLowReg);
            this.groupBox_FortyTwoReg.Controls.Add(this.label_FortyTwoHightByte);
            this.groupBox_FortyTwoReg.Controls.Add(this.textBox_FortyTwoRedHighReg);
            this.groupBox_FortyTwoReg.Controls.Add(this.label_FortyTwoBlue);
            this.groupBox_FortyTwoReg.Controls.Add(this.textBox_FortyTwoRedLowReg);
            this.groupBox_FortyTwoReg.Controls.Add(this.label_FortyTwoGreen);
            this.groupBox_FortyTwoReg.Controls.Add(this.label_FortyTwoRed);
            this.groupBox_FortyTwoReg.Controls.Add(this.textBox_FortyTwoBlueHighReg);
            this.groupBox_FortyTwoReg.Location = new System.Drawing.Point(334, 2802);
            this.groupBox_FortyTwoReg.Name = "groupBox_FortyTwoReg";
            this.groupBox_FortyTwoReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FortyTwoReg.TabIndex = 8;
            this.groupBox_FortyTwoReg.TabStop = false;
            this.groupBox_FortyTwoReg.Text = "第四十二组寄存器";
            // 
            // textBox_FortyTwoGreenHighReg
            // 
            this.textBox_FortyTwoGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FortyTwoGreenHighReg.Name = "textBox_FortyTwoGreenHighReg";
            this.textBox_FortyTwoGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyTwoGreenHighReg.TabIndex = 3;
            this.textBox_FortyTwoGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FortyTwoBlueLowReg
            // 
            this.textBox_FortyTwoBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FortyTwoBlueLowReg.Name = "textBox_FortyTwoBlueLowReg";
            this.textBox_FortyTwoBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyTwoBlueLowReg.TabIndex = 6;
            this.textBox_FortyTwoBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyTwoLowByte
            // 
            this.label_FortyTwoLowByte.AutoEllipsis = true;
            this.label_FortyTwoLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FortyTwoLowByte.Name = "label_FortyTwoLowByte";
            this.label_FortyTwoLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyTwoLowByte.TabIndex = 5;
            this.label_FortyTwoLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FortyTwoGreenLowReg
            // 
            this.textBox_FortyTwoGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FortyTwoGreenLowReg.Name = "textBox_FortyTwoGreenLowReg";
            this.textBox_FortyTwoGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyTwoGreenLowReg.TabIndex = 4;
            this.textBox_FortyTwoGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyTwoHightByte
            // 
            this.label_FortyTwoHightByte.AutoEllipsis = true;
            this.label_FortyTwoHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FortyTwoHightByte.Name = "label_FortyTwoHightByte";
            this.label_FortyTwoHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyTwoHightByte.TabIndex = 4;
            this.label_FortyTwoHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FortyTwoRedHighReg
            // 
            this.textBox_FortyTwoRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FortyTwoRedHighReg.Name = "textBox_FortyTwoRedHighReg";
            this.textBox_FortyTwoRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyTwoRedHighReg.TabIndex = 1;
            this.textBox_FortyTwoRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyTwoBlue
            // 
            this.label_FortyTwoBlue.AutoEllipsis = true;
            this.label_FortyTwoBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FortyTwoBlue.Name = "label_FortyTwoBlue";
            this.label_FortyTwoBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FortyTwoBlue.TabIndex = 3;
            this.label_FortyTwoBlue.Text = "蓝芯片：";
            // 
            // textBox_FortyTwoRedLowReg
            // 
            this.textBox_FortyTwoRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FortyTwoRedLowReg.Name = "textBox_FortyTwoRedLowReg";
            this.textBox_FortyTwoRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyTwoRedLowReg.TabIndex = 2;
            this.textBox_FortyTwoRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyTwoGreen
            // 
            this.label_FortyTwoGreen.AutoEllipsis = true;
            this.label_FortyTwoGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FortyTwoGreen.Name = "label_FortyTwoGreen";
            this.label_FortyTwoGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FortyTwoGreen.TabIndex = 2;
            this.label_FortyTwoGreen.Text = "绿芯片：";
            // 
            // label_FortyTwoRed
            // 
            this.label_FortyTwoRed.AutoEllipsis = true;
            this.label_FortyTwoRed.Location = new System.Drawing.Point(11, 44);
            this.label_FortyTwoRed.Name = "label_FortyTwoRed";
            this.label_FortyTwoRed.Size = new System.Drawing.Size(99, 20);
            this.label_FortyTwoRed.TabIndex = 1;
            this.label_FortyTwoRed.Text = "红芯片：";
            // 
            // textBox_FortyTwoBlueHighReg
            // 
            this.textBox_FortyTwoBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FortyTwoBlueHighReg.Name = "textBox_FortyTwoBlueHighReg";
            this.textBox_FortyTwoBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyTwoBlueHighReg.TabIndex = 5;
            this.textBox_FortyTwoBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FortyReg
            // 
            this.groupBox_FortyReg.Controls.Add(this.textBox_FortyGreenHighReg);
            this.groupBox_FortyReg.Controls.Add(this.textBox_FortyBlueLowReg);
            this.groupBox_FortyReg.Controls.Add(this.label_FortyLowByte);
            this.groupBox_FortyReg.Controls.Add(this.textBox_FortyGreenLowReg);
            this.groupBox_FortyReg.Controls.Add(this.label_FortyHightByte);
            this.groupBox_FortyReg.Controls.Add(this.textBox_FortyRedHighReg);
            this.groupBox_FortyReg.Controls.Add(this.label_FortyBlue);
            this.groupBox_FortyReg.Controls.Add(this.textBox_FortyRedLowReg);
            this.groupBox_FortyReg.Controls.Add(this.label_FortyGreen);
            this.groupBox_FortyReg.Controls.Add(this.label_FortyRed);
            this.groupBox_FortyReg.Controls.Add(this.textBox_FortyBlueHighReg);
            this.groupBox_FortyReg.Location = new System.Drawing.Point(334, 2663);
            this.groupBox_FortyReg.Name = "groupBox_FortyReg";
            this.groupBox_FortyReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FortyReg.TabIndex = 8;
            this.groupBox_FortyReg.TabStop = false;
            this.groupBox_FortyReg.Text = "第四十组寄存器";
            // 
            // textBox_FortyGreenHighReg
            // 
            this.textBox_FortyGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FortyGreenHighReg.Name = "textBox_FortyGreenHighReg";
            this.textBox_FortyGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyGreenHighReg.TabIndex = 3;
            this.textBox_FortyGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FortyBlueLowReg
            // 
            this.textBox_FortyBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FortyBlueLowReg.Name = "textBox_FortyBlueLowReg";
            this.textBox_FortyBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyBlueLowReg.TabIndex = 6;
            this.textBox_FortyBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyLowByte
            // 
            this.label_FortyLowByte.AutoEllipsis = true;
            this.label_FortyLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FortyLowByte.Name = "label_FortyLowByte";
            this.label_FortyLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyLowByte.TabIndex = 5;
            this.label_FortyLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FortyGreenLowReg
            // 
            this.textBox_FortyGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FortyGreenLowReg.Name = "textBox_FortyGreenLowReg";
            this.textBox_FortyGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyGreenLowReg.TabIndex = 4;
            this.textBox_FortyGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyHightByte
            // 
            this.label_FortyHightByte.AutoEllipsis = true;
            this.label_FortyHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FortyHightByte.Name = "label_FortyHightByte";
            this.label_FortyHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyHightByte.TabIndex = 4;
            this.label_FortyHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FortyRedHighReg
            // 
            this.textBox_FortyRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FortyRedHighReg.Name = "textBox_FortyRedHighReg";
        }
    }
}
