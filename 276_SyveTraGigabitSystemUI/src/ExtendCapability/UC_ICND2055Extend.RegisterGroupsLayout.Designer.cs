using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_ICND2055Extend
    {
        private void InitializeComponentPart6()
        {
            this.label_ThirteenLowByte.TabIndex = 5;
            this.label_ThirteenLowByte.Text = "低字节(Hex)";

            this.textBox_ThirteenGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirteenGreenLowReg.Name = "textBox_ThirteenGreenLowReg";
            this.textBox_ThirteenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirteenGreenLowReg.TabIndex = 4;
            this.textBox_ThirteenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);

            this.label_ThirteenHightByte.AutoEllipsis = true;
            this.label_ThirteenHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirteenHightByte.Name = "label_ThirteenHightByte";
            this.label_ThirteenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirteenHightByte.TabIndex = 4;
            this.label_ThirteenHightByte.Text = "高字节(Hex)";

            this.textBox_ThirteenRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirteenRedHighReg.Name = "textBox_ThirteenRedHighReg";
            this.textBox_ThirteenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirteenRedHighReg.TabIndex = 1;
            this.textBox_ThirteenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);

            this.label_ThirteenBlue.AutoEllipsis = true;
            this.label_ThirteenBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirteenBlue.Name = "label_ThirteenBlue";
            this.label_ThirteenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirteenBlue.TabIndex = 3;
            this.label_ThirteenBlue.Text = "蓝芯片：";

            this.textBox_ThirteenRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirteenRedLowReg.Name = "textBox_ThirteenRedLowReg";
            this.textBox_ThirteenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirteenRedLowReg.TabIndex = 2;
            this.textBox_ThirteenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);

            this.label_ThirteenGreen.AutoEllipsis = true;
            this.label_ThirteenGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirteenGreen.Name = "label_ThirteenGreen";
            this.label_ThirteenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirteenGreen.TabIndex = 2;
            this.label_ThirteenGreen.Text = "绿芯片：";

            this.label_ThirteenRed.AutoEllipsis = true;
            this.label_ThirteenRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThirteenRed.Name = "label_ThirteenRed";
            this.label_ThirteenRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirteenRed.TabIndex = 1;
            this.label_ThirteenRed.Text = "红芯片：";

            this.textBox_ThirteenBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThirteenBlueHighReg.Name = "textBox_ThirteenBlueHighReg";
            this.textBox_ThirteenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirteenBlueHighReg.TabIndex = 5;
            this.textBox_ThirteenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);

            // 
            // groupBox_SixReg
            // 
            this.groupBox_SixReg.Controls.Add(this.textBox_SixGreenHighReg);
            this.groupBox_SixReg.Controls.Add(this.textBox_SixBlueLowReg);
            this.groupBox_SixReg.Controls.Add(this.label_SixLowByte);
            this.groupBox_SixReg.Controls.Add(this.textBox_SixGreenLowReg);
            this.groupBox_SixReg.Controls.Add(this.label_SixHightByte);
            this.groupBox_SixReg.Controls.Add(this.textBox_SixRedHighReg);
            this.groupBox_SixReg.Controls.Add(this.label_SixBlue);
            this.groupBox_SixReg.Controls.Add(this.textBox_SixRedLowReg);
            this.groupBox_SixReg.Controls.Add(this.label_SixGreen);
            this.groupBox_SixReg.Controls.Add(this.label_SixRed);
            this.groupBox_SixReg.Controls.Add(this.textBox_SixBlueHighReg);
            this.groupBox_SixReg.Location = new System.Drawing.Point(334, 291);
            this.groupBox_SixReg.Name = "groupBox_SixReg";
            this.groupBox_SixReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_SixReg.TabIndex = 8;
            this.groupBox_SixReg.TabStop = false;
            this.groupBox_SixReg.Text = "第六组寄存器";
            // 
            // textBox_SixGreenHighReg
            // 
            this.textBox_SixGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_SixGreenHighReg.Name = "textBox_SixGreenHighReg";
            this.textBox_SixGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SixGreenHighReg.TabIndex = 3;
            this.textBox_SixGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_SixBlueLowReg
            // 
            this.textBox_SixBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_SixBlueLowReg.Name = "textBox_SixBlueLowReg";
            this.textBox_SixBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SixBlueLowReg.TabIndex = 6;
            this.textBox_SixBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_SixLowByte
            // 
            this.label_SixLowByte.AutoEllipsis = true;
            this.label_SixLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_SixLowByte.Name = "label_SixLowByte";
            this.label_SixLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_SixLowByte.TabIndex = 5;
            this.label_SixLowByte.Text = "低字节(Hex)";
            // 
            // textBox_SixGreenLowReg
            // 
            this.textBox_SixGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_SixGreenLowReg.Name = "textBox_SixGreenLowReg";
            this.textBox_SixGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SixGreenLowReg.TabIndex = 4;
            this.textBox_SixGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_SixHightByte
            // 
            this.label_SixHightByte.AutoEllipsis = true;
            this.label_SixHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_SixHightByte.Name = "label_SixHightByte";
            this.label_SixHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_SixHightByte.TabIndex = 4;
            this.label_SixHightByte.Text = "高字节(Hex)";
            // 
            // textBox_SixRedHighReg
            // 
            this.textBox_SixRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_SixRedHighReg.Name = "textBox_SixRedHighReg";
            this.textBox_SixRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SixRedHighReg.TabIndex = 1;
            this.textBox_SixRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_SixBlue
            // 
            this.label_SixBlue.AutoEllipsis = true;
            this.label_SixBlue.Location = new System.Drawing.Point(11, 97);
            this.label_SixBlue.Name = "label_SixBlue";
            this.label_SixBlue.Size = new System.Drawing.Size(99, 20);
            this.label_SixBlue.TabIndex = 3;
            this.label_SixBlue.Text = "蓝芯片：";
            // 
            // textBox_SixRedLowReg
            // 
            this.textBox_SixRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_SixRedLowReg.Name = "textBox_SixRedLowReg";
            this.textBox_SixRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SixRedLowReg.TabIndex = 2;
            this.textBox_SixRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_SixGreen
            // 
            this.label_SixGreen.AutoEllipsis = true;
            this.label_SixGreen.Location = new System.Drawing.Point(11, 71);
            this.label_SixGreen.Name = "label_SixGreen";
            this.label_SixGreen.Size = new System.Drawing.Size(99, 20);
            this.label_SixGreen.TabIndex = 2;
            this.label_SixGreen.Text = "绿芯片：";
            // 
            // label_SixRed
            // 
            this.label_SixRed.AutoEllipsis = true;
            this.label_SixRed.Location = new System.Drawing.Point(11, 44);
            this.label_SixRed.Name = "label_SixRed";
            this.label_SixRed.Size = new System.Drawing.Size(99, 20);
            this.label_SixRed.TabIndex = 1;
            this.label_SixRed.Text = "红芯片：";
            // 
            // textBox_SixBlueHighReg
            // 
            this.textBox_SixBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_SixBlueHighReg.Name = "textBox_SixBlueHighReg";
            this.textBox_SixBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SixBlueHighReg.TabIndex = 5;
            this.textBox_SixBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FiveReg
            // 
            this.groupBox_FiveReg.Controls.Add(this.textBox_FiveGreenHighReg);
            this.groupBox_FiveReg.Controls.Add(this.textBox_FiveBlueLowReg);
            this.groupBox_FiveReg.Controls.Add(this.label_FiveLowByte);
            this.groupBox_FiveReg.Controls.Add(this.textBox_FiveGreenLowReg);
            this.groupBox_FiveReg.Controls.Add(this.label_FiveHightByte);
            this.groupBox_FiveReg.Controls.Add(this.textBox_FiveRedHighReg);
            this.groupBox_FiveReg.Controls.Add(this.label_FiveBlue);
            this.groupBox_FiveReg.Controls.Add(this.textBox_FiveRedLowReg);
            this.groupBox_FiveReg.Controls.Add(this.label_FiveGreen);
            this.groupBox_FiveReg.Controls.Add(this.label_FiveRed);
            this.groupBox_FiveReg.Controls.Add(this.textBox_FiveBlueHighReg);
            this.groupBox_FiveReg.Location = new System.Drawing.Point(10, 291);
            this.groupBox_FiveReg.Name = "groupBox_FiveReg";
            this.groupBox_FiveReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FiveReg.TabIndex = 8;
            this.groupBox_FiveReg.TabStop = false;
            this.groupBox_FiveReg.Text = "第五组寄存器";
            // 
            // textBox_FiveGreenHighReg
            // 
            this.textBox_FiveGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FiveGreenHighReg.Name = "textBox_FiveGreenHighReg";
            this.textBox_FiveGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FiveGreenHighReg.TabIndex = 3;
            this.textBox_FiveGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FiveBlueLowReg
            // 
            this.textBox_FiveBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FiveBlueLowReg.Name = "textBox_FiveBlueLowReg";
            this.textBox_FiveBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FiveBlueLowReg.TabIndex = 6;
            this.textBox_FiveBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FiveLowByte
            // 
            this.label_FiveLowByte.AutoEllipsis = true;
            this.label_FiveLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FiveLowByte.Name = "label_FiveLowByte";
            this.label_FiveLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FiveLowByte.TabIndex = 5;
            this.label_FiveLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FiveGreenLowReg
            // 
            this.textBox_FiveGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FiveGreenLowReg.Name = "textBox_FiveGreenLowReg";
            this.textBox_FiveGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FiveGreenLowReg.TabIndex = 4;
            this.textBox_FiveGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FiveHightByte
            // 
            this.label_FiveHightByte.AutoEllipsis = true;
            this.label_FiveHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FiveHightByte.Name = "label_FiveHightByte";
            this.label_FiveHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FiveHightByte.TabIndex = 4;
            this.label_FiveHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FiveRedHighReg
            // 
            this.textBox_FiveRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FiveRedHighReg.Name = "textBox_FiveRedHighReg";
            this.textBox_FiveRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FiveRedHighReg.TabIndex = 1;
            this.textBox_FiveRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FiveBlue
            // 
            this.label_FiveBlue.AutoEllipsis = true;
            this.label_FiveBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FiveBlue.Name = "label_FiveBlue";
            this.label_FiveBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FiveBlue.TabIndex = 3;
            this.label_FiveBlue.Text = "蓝芯片：";
            // 
            // textBox_FiveRedLowReg
            // 
            this.textBox_FiveRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FiveRedLowReg.Name = "textBox_FiveRedLowReg";
            this.textBox_FiveRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FiveRedLowReg.TabIndex = 2;
            this.textBox_FiveRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FiveGreen
            // 
            this.label_FiveGreen.AutoEllipsis = true;
            this.label_FiveGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FiveGreen.Name = "label_FiveGreen";
            this.label_FiveGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FiveGreen.TabIndex = 2;
            this.label_FiveGreen.Text = "绿芯片：";
            // 
            // label_FiveRed
            // 
            this.label_FiveRed.AutoEllipsis = true;
            this.label_FiveRed.Location = new System.Drawing.Point(11, 44);
            this.label_FiveRed.Name = "label_FiveRed";
            this.label_FiveRed.Size = new System.Drawing.Size(99, 20);
            this.label_FiveRed.TabIndex = 1;
            this.label_FiveRed.Text = "红芯片：";
            // 
            // textBox_FiveBlueHighReg
            // 
            this.textBox_FiveBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FiveBlueHighReg.Name = "textBox_FiveBlueHighReg";
            this.textBox_FiveBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FiveBlueHighReg.TabIndex = 5;
            this.textBox_FiveBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FourReg
            // 
            this.groupBox_FourReg.Controls.Add(this.textBox_FourGreenHighReg);
            this.groupBox_FourReg.Controls.Add(this.textBox_FourBlueLowReg);
            this.groupBox_FourReg.Controls.Add(this.label_FourLowByte);
            this.groupBox_FourReg.Controls.Add(this.textBox_FourGreenLowReg);
            this.groupBox_FourReg.Controls.Add(this.label_FourHightByte);
            this.groupBox_FourReg.Controls.Add(this.textBox_FourRedHighReg);
            this.groupBox_FourReg.Controls.Add(this.label_FourBlue);
            this.groupBox_FourReg.Controls.Add(this.textBox_FourRedLowReg);
            this.groupBox_FourReg.Controls.Add(this.label_FourGreen);
            this.groupBox_FourReg.Controls.Add(this.label_FourRed);
            this.groupBox_FourReg.Controls.Add(this.textBox_FourBlueHighReg);
            this.groupBox_FourReg.Location = new System.Drawing.Point(334, 152);
            this.groupBox_FourReg.Name = "groupBox_FourReg";
            this.groupBox_FourReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FourReg.TabIndex = 8;
            this.groupBox_FourReg.TabStop = false;
            this.groupBox_FourReg.Text = "第四组寄存器";
            // 
            // textBox_FourGreenHighReg
            // 
            this.textBox_FourGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FourGreenHighReg.Name = "textBox_FourGreenHighReg";
            this.textBox_FourGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FourGreenHighReg.TabIndex = 3;
            this.textBox_FourGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FourBlueLowReg
            // 
            this.textBox_FourBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FourBlueLowReg.Name = "textBox_FourBlueLowReg";
            this.textBox_FourBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FourBlueLowReg.TabIndex = 6;
            this.textBox_FourBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FourLowByte
            // 
            this.label_FourLowByte.AutoEllipsis = true;
            this.label_FourLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FourLowByte.Name = "label_FourLowByte";
            this.label_FourLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FourLowByte.TabIndex = 5;
            this.label_FourLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FourGreenLowReg
            // 
            this.textBox_FourGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FourGreenLowReg.Name = "textBox_FourGreenLowReg";
            this.textBox_FourGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FourGreenLowReg.TabIndex = 4;
            this.textBox_FourGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FourHightByte
            // 
            this.label_FourHightByte.AutoEllipsis = true;
            this.label_FourHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FourHightByte.Name = "label_FourHightByte";
            this.label_FourHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FourHightByte.TabIndex = 4;
            this.label_FourHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FourRedHighReg
            // 
            this.textBox_FourRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FourRedHighReg.Name = "textBox_FourRedHighReg";
            this.textBox_FourRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FourRedHighReg.TabIndex = 1;
            this.textBox_FourRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FourBlue
            // 
            this.label_FourBlue.AutoEllipsis = true;
            this.label_FourBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FourBlue.Name = "label_FourBlue";
            this.label_FourBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FourBlue.TabIndex = 3;
            this.label_FourBlue.Text = "蓝芯片：";
            // 
            // textBox_FourRedLowReg
            // 
            this.textBox_FourRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FourRedLowReg.Name = "textBox_FourRedLowReg";
            this.textBox_FourRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FourRedLowReg.TabIndex = 2;
            this.textBox_FourRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FourGreen
            // 
            this.label_FourGreen.AutoEllipsis = true;
            this.label_FourGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FourGreen.Name = "label_FourGreen";
            this.label_FourGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FourGreen.TabIndex = 2;
            this.label_FourGreen.Text = "绿芯片：";
            // 
            // label_FourRed
            // 
            this.label_FourRed.AutoEllipsis = true;
            this.label_FourRed.Location = new System.Drawing.Point(11, 44);
            this.label_FourRed.Name = "label_FourRed";
            this.label_FourRed.Size = new System.Drawing.Size(99, 20);
            this.label_FourRed.TabIndex = 1;
            this.label_FourRed.Text = "红芯片：";
            // 
            // textBox_FourBlueHighReg
            // 
            this.textBox_FourBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FourBlueHighReg.Name = "textBox_FourBlueHighReg";
            this.textBox_FourBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FourBlueHighReg.TabIndex = 5;
            this.textBox_FourBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_ThreeReg
            // 
            this.groupBox_ThreeReg.Controls.Add(this.textBox_ThreeGreenHighReg);
            this.groupBox_ThreeReg.Controls.Add(this.textBox_ThreeBlueLowReg);
            this.groupBox_ThreeReg.Controls.Add(this.label_ThreeLowByte);
            this.groupBox_ThreeReg.Controls.Add(this.textBox_ThreeGreenLowReg);
            this.groupBox_ThreeReg.Controls.Add(this.label_ThreeHightByte);
            this.groupBox_ThreeReg.Controls.Add(this.textBox_ThreeRedHighReg);
            this.groupBox_ThreeReg.Controls.Add(this.label_ThreeBlue);
            this.groupBox_ThreeReg.Controls.Add(this.textBox_ThreeRedLowReg);
            this.groupBox_ThreeReg.Controls.Add(this.label_ThreeGreen);
            this.groupBox_ThreeReg.Controls.Add(this.label_ThreeRed);
            this.groupBox_ThreeReg.Controls.Add(this.textBox_ThreeBlueHighReg);
            this.groupBox_ThreeReg.Location = new System.Drawing.Point(10, 152);
            this.groupBox_ThreeReg.Name = "groupBox_ThreeReg";
            this.groupBox_ThreeReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ThreeReg.TabIndex = 8;
            this.groupBox_ThreeReg.TabStop = false;
            this.groupBox_ThreeReg.Text = "第三组寄存器";
            // 
            // textBox_ThreeGreenHighReg
            // 
            this.textBox_ThreeGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThreeGreenHighReg.Name = "textBox_ThreeGreenHighReg";
            this.textBox_ThreeGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThreeGreenHighReg.TabIndex = 3;
            this.textBox_ThreeGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_ThreeBlueLowReg
            // 
            this.textBox_ThreeBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThreeBlueLowReg.Name = "textBox_ThreeBlueLowReg";
            this.textBox_ThreeBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThreeBlueLowReg.TabIndex = 6;
            this.textBox_ThreeBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThreeLowByte
            // 
            this.label_ThreeLowByte.AutoEllipsis = true;
            this.label_ThreeLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThreeLowByte.Name = "label_ThreeLowByte";
            this.label_ThreeLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThreeLowByte.TabIndex = 5;
            this.label_ThreeLowByte.Text = "低字节(Hex)";
            // 
            // textBox_ThreeGreenLowReg
            // 
            this.textBox_ThreeGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThreeGreenLowReg.Name = "textBox_ThreeGreenLowReg";
            this.textBox_ThreeGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThreeGreenLowReg.TabIndex = 4;
            this.textBox_ThreeGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThreeHightByte
            // 
            this.label_ThreeHightByte.AutoEllipsis = true;
            this.label_ThreeHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThreeHightByte.Name = "label_ThreeHightByte";
            this.label_ThreeHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThreeHightByte.TabIndex = 4;
            this.label_ThreeHightByte.Text = "高字节(Hex)";
            // 
            // textBox_ThreeRedHighReg
            // 
            this.textBox_ThreeRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThreeRedHighReg.Name = "textBox_ThreeRedHighReg";
            this.textBox_ThreeRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThreeRedHighReg.TabIndex = 1;
            this.textBox_ThreeRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThreeBlue
            // 
            this.label_ThreeBlue.AutoEllipsis = true;
            this.label_ThreeBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThreeBlue.Name = "label_ThreeBlue";
            this.label_ThreeBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThreeBlue.TabIndex = 3;
            this.label_ThreeBlue.Text = "蓝芯片：";
            // 
            // textBox_ThreeRedLowReg
            // 
            this.textBox_ThreeRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThreeRedLowReg.Name = "textBox_ThreeRedLowReg";
            this.textBox_ThreeRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThreeRedLowReg.TabIndex = 2;
            this.textBox_ThreeRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThreeGreen
            // 
            this.label_ThreeGreen.AutoEllipsis = true;
            this.label_ThreeGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThreeGreen.Name = "label_ThreeGreen";
            this.label_ThreeGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThreeGreen.TabIndex = 2;
            this.label_ThreeGreen.Text = "绿芯片：";
            // 
            // label_ThreeRed
            // 
            this.label_ThreeRed.AutoEllipsis = true;
            this.label_ThreeRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThreeRed.Name = "label_ThreeRed";
            this.label_ThreeRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThreeRed.TabIndex = 1;
            this.label_ThreeRed.Text = "红芯片：";
            // 
            // textBox_ThreeBlueHighReg
            // 
            this.textBox_ThreeBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThreeBlueHighReg.Name = "textBox_ThreeBlueHighReg";
            this.textBox_ThreeBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThreeBlueHighReg.TabIndex = 5;
            this.textBox_ThreeBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_SecondReg
            // 
            this.groupBox_SecondReg.Controls.Add(this.textBox_SecondGreenHighReg);
            this.groupBox_SecondReg.Controls.Add(this.textBox_SecondBlueLowReg);
            this.groupBox_SecondReg.Controls.Add(this.label_SecondLowByte);
            this.groupBox_SecondReg.Controls.Add(this.textBox_SecondGreenLowReg);
            this.groupBox_SecondReg.Controls.Add(this.label_SecondHightByte);
            this.groupBox_SecondReg.Controls.Add(this.textBox_SecondRedHighReg);
            this.groupBox_SecondReg.Controls.Add(this.label_SecondBlue);
            this.groupBox_SecondReg.Controls.Add(this.textBox_SecondRedLowReg);
            this.groupBox_SecondReg.Controls.Add(this.label_SecondGreen);
            this.groupBox_SecondReg.Controls.Add(this.label_SecondRed);
            this.groupBox_SecondReg.Controls.Add(this.textBox_SecondBlueHighReg);
            this.groupBox_SecondReg.Location = new System.Drawing.Point(334, 13);
            this.groupBox_SecondReg.Name = "groupBox_SecondReg";
            this.groupBox_SecondReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_SecondReg.TabIndex = 8;
            this.groupBox_SecondReg.TabStop = false;
            this.groupBox_SecondReg.Text = "第二组寄存器";
            // 
            // textBox_SecondGreenHighReg
            // 
            this.textBox_SecondGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_SecondGreenHighReg.Name = "textBox_SecondGreenHighReg";
            this.textBox_SecondGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SecondGreenHighReg.TabIndex = 3;
            this.textBox_SecondGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_SecondBlueLowReg
            // 
            this.textBox_SecondBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_SecondBlueLowReg.Name = "textBox_SecondBlueLowReg";
            this.textBox_SecondBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SecondBlueLowReg.TabIndex = 6;
            this.textBox_SecondBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_SecondLowByte
            // 
            this.label_SecondLowByte.AutoEllipsis = true;
            this.label_SecondLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_SecondLowByte.Name = "label_SecondLowByte";
            this.label_SecondLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_SecondLowByte.TabIndex = 5;
            this.label_SecondLowByte.Text = "低字节(Hex)";
            // 
            // textBox_SecondGreenLowReg
            // 
            this.textBox_SecondGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_SecondGreenLowReg.Name = "textBox_SecondGreenLowReg";
            this.textBox_SecondGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SecondGreenLowReg.TabIndex = 4;
            this.textBox_SecondGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_SecondHightByte
            // 
            this.label_SecondHightByte.AutoEllipsis = true;
            this.label_SecondHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_SecondHightByte.Name = "label_SecondHightByte";
            this.label_SecondHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_SecondHightByte.TabIndex = 4;
            this.label_SecondHightByte.Text = "高字节(Hex)";
            // 
            // textBox_SecondRedHighReg
            // 
            this.textBox_SecondRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_SecondRedHighReg.Name = "textBox_SecondRedHighReg";
            this.textBox_SecondRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SecondRedHighReg.TabIndex = 1;
            this.textBox_SecondRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_SecondBlue
            // 
            this.label_SecondBlue.AutoEllipsis = true;
            this.label_SecondBlue.Location = new System.Drawing.Point(11, 97);
            this.label_SecondBlue.Name = "label_SecondBlue";
            this.label_SecondBlue.Size = new System.Drawing.Size(99, 20);
            this.label_SecondBlue.TabIndex = 3;
            this.label_SecondBlue.Text = "蓝芯片：";
            // 
            // textBox_SecondRedLowReg
            // 
            this.textBox_SecondRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_SecondRedLowReg.Name = "textBox_SecondRedLowReg";
            this.textBox_SecondRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SecondRedLowReg.TabIndex = 2;
            this.textBox_SecondRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_SecondGreen
            // 
            this.label_SecondGreen.AutoEllipsis = true;
            this.label_SecondGreen.Location = new System.Drawing.Point(11, 71);
            this.label_SecondGreen.Name = "label_SecondGreen";
            this.label_SecondGreen.Size = new System.Drawing.Size(99, 20);
            this.label_SecondGreen.TabIndex = 2;
            this.label_SecondGreen.Text = "绿芯片：";
            // 
            // label_SecondRed
            // 
            this.label_SecondRed.AutoEllipsis = true;
            this.label_SecondRed.Location = new System.Drawing.Point(11, 44);
            this.label_SecondRed.Name = "label_SecondRed";
            this.label_SecondRed.Size = new System.Drawing.Size(99, 20);
            this.label_SecondRed.TabIndex = 1;
            this.label_SecondRed.Text = "红芯片：";
            // 
            // textBox_SecondBlueHighReg
            // 
            this.textBox_SecondBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_SecondBlueHighReg.Name = "textBox_SecondBlueHighReg";
            this.textBox_SecondBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SecondBlueHighReg.TabIndex = 5;
            this.textBox_SecondBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(10, 509);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 185;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(5, 30);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(92, 16);
            this.label_ShadowEliminationLevel1.TabIndex = 186;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(5, 54);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(92, 16);
            this.label_ShadowEliminationTime.TabIndex = 186;
            this.label_ShadowEliminationTime.Text = "消影时间";
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.Location = new System.Drawing.Point(5, 79);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(173, 16);
            this.label_LowAshUniformity.TabIndex = 186;
            this.label_LowAshUniformity.Text = "低灰均匀性";
            // 
            // label_TheFirstSweepDarkCompensation
            // 
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(5, 102);
            this.label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            this.label_TheFirstSweepDarkCompensation.Size = new System.Drawing.Size(156, 16);
            this.label_TheFirstSweepDarkCompensation.TabIndex = 186;
            this.label_TheFirstSweepDarkCompensation.Text = "第一扫偏暗补偿";
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(5, 126);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(156, 16);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 186;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间";
            // 
            // label_LowAshColorCompensation
            // 
            this.label_LowAshColorCompensation.Location = new System.Drawing.Point(5, 150);
            this.label_LowAshColorCompensation.Name = "label_LowAshColorCompensation";
            this.label_LowAshColorCompensation.Size = new System.Drawing.Size(173, 16);
            this.label_LowAshColorCompensation.TabIndex = 186;
            this.label_LowAshColorCompensation.Text = "低灰偏色补偿";
            // 
            // label_CouplingToAdjust
            // 
            this.label_CouplingToAdjust.Location = new System.Drawing.Point(5, 170);
            this.label_CouplingToAdjust.Name = "label_CouplingToAdjust";
            this.label_CouplingToAdjust.Size = new System.Drawing.Size(128, 16);
            this.label_CouplingToAdjust.TabIndex = 186;
            this.label_CouplingToAdjust.Text = "耦合调节";
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(5, 191);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(118, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 186;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1";
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(190, 4);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 16);
            this.label_RedReg.TabIndex = 186;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(340, 3);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 16);
            this.label_GreenReg.TabIndex = 186;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(487, 4);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 16);
            this.label_BlueReg.TabIndex = 186;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(184, 21);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 187;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] {
            29,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(335, 21);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 187;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(483, 21);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 187;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(184, 45);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 187;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationTime.ValueChanged += new System.EventHandler(this.numericUpDown_RShadowEliminationTime_ValueChanged);
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(335, 45);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 187;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationTime.ValueChanged += new System.EventHandler(this.numericUpDown_GShadowEliminationTime_ValueChanged);
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(483, 45);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 187;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationTime.ValueChanged += new System.EventHandler(this.numericUpDown_BShadowEliminationTime_ValueChanged);
            // 
            // numericUpDown_LowAshUniformity
            // 
            this.numericUpDown_LowAshUniformity.Location = new System.Drawing.Point(184, 69);
            this.numericUpDown_LowAshUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformity.Name = "numericUpDown_LowAshUniformity";
            this.numericUpDown_LowAshUniformity.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_LowAshUniformity.TabIndex = 187;
            this.numericUpDown_LowAshUniformity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformity.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshUniformity_ValueChanged);
            // 
            // numericUpDown_RTheFirstSweepDarkCompensation
            // 
            this.numericUpDown_RTheFirstSweepDarkCompensation.Location = new System.Drawing.Point(184, 93);
            this.numericUpDown_RTheFirstSweepDarkCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstSweepDarkCompensation.Name = "numericUpDown_RTheFirstSweepDarkCompensation";
            this.numericUpDown_RTheFirstSweepDarkCompensation.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RTheFirstSweepDarkCompensation.TabIndex = 187;
            this.numericUpDown_RTheFirstSweepDarkCompensation.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GTheFirstSweepDarkCompensation
            // 
            this.numericUpDown_GTheFirstSweepDarkCompensation.Location = new System.Drawing.Point(335, 93);
            this.numericUpDown_GTheFirstSweepDarkCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstSweepDarkCompensation.Name = "numericUpDown_GTheFirstSweepDarkCompensation";
            this.numericUpDown_GTheFirstSweepDarkCompensation.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GTheFirstSweepDarkCompensation.TabIndex = 187;
            this.numericUpDown_GTheFirstSweepDarkCompensation.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown_BTheFirstSweepDarkCompensation
            // 
            this.numericUpDown_BTheFirstSweepDarkCompensation.Location = new System.Drawing.Point(483, 93);
            this.numericUpDown_BTheFirstSweepDarkCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstSweepDarkCompensation.Name = "numericUpDown_BTheFirstSweepDarkCompensation";
            this.numericUpDown_BTheFirstSweepDarkCompensation.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BTheFirstSweepDarkCompensation.TabIndex = 187;
            this.numericUpDown_BTheFirstSweepDarkCompensation.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDown_RTheFirstLineSlantsDarkCompensationTime
            // 
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(184, 117);
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Name = "numericUpDown_RTheFirstLineSlantsDarkCompensationTime";
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.TabIndex = 187;
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.ValueChanged += new System.EventHandler(this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime_ValueChanged);
            // 
            // numericUpDown_GTheFirstLineSlantsDarkCompensationTime
            // 
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(335, 117);
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Name = "numericUpDown_GTheFirstLineSlantsDarkCompensationTime";
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.TabIndex = 187;
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.ValueChanged += new System.EventHandler(this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime_ValueChanged);
            // 
            // numericUpDown_BTheFirstLineSlantsDarkCompensationTime
            // 
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(483, 117);
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Name = "numericUpDown_BTheFirstLineSlantsDarkCompensationTime";
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.TabIndex = 187;
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.ValueChanged += new System.EventHandler(this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime_ValueChanged);
            // 
            // numericUpDown_RLowAshColorCompensation
            // 
            this.numericUpDown_RLowAshColorCompensation.Location = new System.Drawing.Point(184, 141);
            this.numericUpDown_RLowAshColorCompensation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCompensation.Name = "numericUpDown_RLowAshColorCompensation";
            this.numericUpDown_RLowAshColorCompensation.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RLowAshColorCompensation.TabIndex = 187;
            // 
            // numericUpDown_GLowAshColorCompensation
            // 
            this.numericUpDown_GLowAshColorCompensation.Location = new System.Drawing.Point(335, 141);
            this.numericUpDown_GLowAshColorCompensation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCompensation.Name = "numericUpDown_GLowAshColorCompensation";
            this.numericUpDown_GLowAshColorCompensation.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GLowAshColorCompensation.TabIndex = 187;
            // 
            // numericUpDown_BLowAshColorCompensation
            // 
            this.numericUpDown_BLowAshColorCompensation.Location = new System.Drawing.Point(483, 141);
            this.numericUpDown_BLowAshColorCompensation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCompensation.Name = "numericUpDown_BLowAshColorCompensation";
            this.numericUpDown_BLowAshColorCompensation.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BLowAshColorCompensation.TabIndex = 187;
            // 
            // numericUpDown_RCouplingToAdjust
            // 
            this.numericUpDown_RCouplingToAdjust.Location = new System.Drawing.Point(184, 210);
            this.numericUpDown_RCouplingToAdjust.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingToAdjust.Name = "numericUpDown_RCouplingToAdjust";
            this.numericUpDown_RCouplingToAdjust.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RCouplingToAdjust.TabIndex = 187;
            this.numericUpDown_RCouplingToAdjust.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingToAdjust
            // 
            this.numericUpDown_GCouplingToAdjust.Location = new System.Drawing.Point(334, 208);
            this.numericUpDown_GCouplingToAdjust.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingToAdjust.Name = "numericUpDown_GCouplingToAdjust";
            this.numericUpDown_GCouplingToAdjust.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GCouplingToAdjust.TabIndex = 187;
            this.numericUpDown_GCouplingToAdjust.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingToAdjust
            // 
            this.numericUpDown_BCouplingToAdjust.Location = new System.Drawing.Point(483, 207);
            this.numericUpDown_BCouplingToAdjust.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingToAdjust.Name = "numericUpDown_BCouplingToAdjust";
            this.numericUpDown_BCouplingToAdjust.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BCouplingToAdjust.TabIndex = 187;
            this.numericUpDown_BCouplingToAdjust.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDown__RCrossCouplingToAdjust
            // 
            this.numericUpDown__RCrossCouplingToAdjust.Location = new System.Drawing.Point(184, 186);
            this.numericUpDown__RCrossCouplingToAdjust.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown__RCrossCouplingToAdjust.Name = "numericUpDown__RCrossCouplingToAdjust";
            this.numericUpDown__RCrossCouplingToAdjust.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown__RCrossCouplingToAdjust.TabIndex = 187;
            this.numericUpDown__RCrossCouplingToAdjust.ValueChanged += new System.EventHandler(this.numericUpDown__RCrossCouplingToAdjust_ValueChanged);
            // 
            // numericUpDown_GCrossCouplingToAdjust
            // 
            this.numericUpDown_GCrossCouplingToAdjust.Location = new System.Drawing.Point(335, 185);
            this.numericUpDown_GCrossCouplingToAdjust.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GCrossCouplingToAdjust.Name = "numericUpDown_GCrossCouplingToAdjust";
            this.numericUpDown_GCrossCouplingToAdjust.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GCrossCouplingToAdjust.TabIndex = 187;
            // 
            // numericUpDown_BCrossCouplingToAdjust
            // 
            this.numericUpDown_BCrossCouplingToAdjust.Location = new System.Drawing.Point(483, 182);
            this.numericUpDown_BCrossCouplingToAdjust.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BCrossCouplingToAdjust.Name = "numericUpDown_BCrossCouplingToAdjust";
            this.numericUpDown_BCrossCouplingToAdjust.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BCrossCouplingToAdjust.TabIndex = 187;
            // 
            // checkBox_RFineTuningTheFirstSweepDarkCompensation
            // 
            this.checkBox_RFineTuningTheFirstSweepDarkCompensation.AutoEllipsis = true;
            this.checkBox_RFineTuningTheFirstSweepDarkCompensation.Location = new System.Drawing.Point(251, 98);
            this.checkBox_RFineTuningTheFirstSweepDarkCompensation.Name = "checkBox_RFineTuningTheFirstSweepDarkCompensation";
            this.checkBox_RFineTuningTheFirstSweepDarkCompensation.Size = new System.Drawing.Size(78, 18);
            this.checkBox_RFineTuningTheFirstSweepDarkCompensation.TabIndex = 188;
            this.checkBox_RFineTuningTheFirstSweepDarkCompensation.Text = "微调";
            this.checkBox_RFineTuningTheFirstSweepDarkCompensation.UseVisualStyleBackColor = true;
            this.checkBox_RFineTuningTheFirstSweepDarkCompensation.CheckedChanged += new System.EventHandler(this.checkBox_RFineTuningTheFirstSweepDarkCompensation_CheckedChanged);
            // 
            // checkBox_GFineTuningTheFirstSweepDarkCompensation
            // 
            this.checkBox_GFineTuningTheFirstSweepDarkCompensation.AutoEllipsis = true;
            this.checkBox_GFineTuningTheFirstSweepDarkCompensation.Location = new System.Drawing.Point(401, 98);
            this.checkBox_GFineTuningTheFirstSweepDarkCompensation.Name = "checkBox_GFineTuningTheFirstSweepDarkCompensation";
            this.checkBox_GFineTuningTheFirstSweepDarkCompensation.Size = new System.Drawing.Size(78, 18);
            this.checkBox_GFineTuningTheFirstSweepDarkCompensation.TabIndex = 188;
            this.checkBox_GFineTuningTheFirstSweepDarkCompensation.Text = "微调";
            this.checkBox_GFineTuningTheFirstSweepDarkCompensation.UseVisualStyleBackColor = true;
            this.checkBox_GFineTuningTheFirstSweepDarkCompensation.CheckedChanged += new System.EventHandler(this.checkBox_GFineTuningTheFirstSweepDarkCompensation_CheckedChanged);
            // 
            // checkBox_BFineTuningTheFirstSweepDarkCompensation
            // 
            this.checkBox_BFineTuningTheFirstSweepDarkCompensation.AutoEllipsis = true;
            this.checkBox_BFineTuningTheFirstSweepDarkCompensation.Location = new System.Drawing.Point(550, 98);
            this.checkBox_BFineTuningTheFirstSweepDarkCompensation.Name = "checkBox_BFineTuningTheFirstSweepDarkCompensation";
            this.checkBox_BFineTuningTheFirstSweepDarkCompensation.Size = new System.Drawing.Size(78, 18);
            this.checkBox_BFineTuningTheFirstSweepDarkCompensation.TabIndex = 188;
            this.checkBox_BFineTuningTheFirstSweepDarkCompensation.Text = "微调";
            this.checkBox_BFineTuningTheFirstSweepDarkCompensation.UseVisualStyleBackColor = true;
            this.checkBox_BFineTuningTheFirstSweepDarkCompensation.CheckedChanged += new System.EventHandler(this.checkBox_BFineTuningTheFirstSweepDarkCompensation_CheckedChanged);
            // 
            // checkBox_CouplingEnhancedMode
            // 
            this.checkBox_CouplingEnhancedMode.AutoEllipsis = true;
            this.checkBox_CouplingEnhancedMode.Location = new System.Drawing.Point(184, 166);
            this.checkBox_CouplingEnhancedMode.Name = "checkBox_CouplingEnhancedMode";
            this.checkBox_CouplingEnhancedMode.Size = new System.Drawing.Size(111, 18);
            this.checkBox_CouplingEnhancedMode.TabIndex = 188;
            this.checkBox_CouplingEnhancedMode.Text = "增强模式";
            this.checkBox_CouplingEnhancedMode.UseVisualStyleBackColor = true;
            this.checkBox_CouplingEnhancedMode.CheckedChanged += new System.EventHandler(this.checkBox_CouplingEnhancedMode_CheckedChanged);
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(251, 213);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new System.Drawing.Size(67, 18);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 188;
            this.checkBox_REnableCouplingToAdjust.Text = "启用";
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Checked = true;
            this.checkBox_GEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(401, 211);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(66, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 188;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Checked = true;
            this.checkBox_BEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(550, 211);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(70, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 188;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                                         | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_Gain.Controls.Add(this.crystalButton_SewndData);
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(3, 279);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(647, 131);
            this.groupBox_Gain.TabIndex = 189;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right));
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(524, 102);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(102, 28);
            this.crystalButton_SewndData.TabIndex = 186;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 108);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right));
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(391, 102);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(99, 28);
            this.crystalButton_DefaultCurrent.TabIndex = 37;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
        }
    }
}
