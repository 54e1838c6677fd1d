namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_ICN2065Extend
    {
        private void InitializeComponentPart5()
        {



            this.label_ThirtyThreeRed.AutoEllipsis = true;
            this.label_ThirtyThreeRed.Location = new System.Drawing.Point(11, 41);
            this.label_ThirtyThreeRed.Name = "label_ThirtyThreeRed";
            this.label_ThirtyThreeRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyThreeRed.TabIndex = 1;
            this.label_ThirtyThreeRed.Text = "红芯片：";

            this.textBox_ThirtyThreeBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_ThirtyThreeBlueHighReg.Name = "textBox_ThirtyThreeBlueHighReg";
            this.textBox_ThirtyThreeBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyThreeBlueHighReg.TabIndex = 5;
            this.textBox_ThirtyThreeBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_EighteenReg.Controls.Add(this.textBox_EighteenGreenHighReg);
            this.groupBox_EighteenReg.Controls.Add(this.textBox_EighteenBlueLowReg);
            this.groupBox_EighteenReg.Controls.Add(this.label_EighteenLowByte);
            this.groupBox_EighteenReg.Controls.Add(this.textBox_EighteenGreenLowReg);
            this.groupBox_EighteenReg.Controls.Add(this.label_EighteenHightByte);
            this.groupBox_EighteenReg.Controls.Add(this.textBox_EighteenRedHighReg);
            this.groupBox_EighteenReg.Controls.Add(this.label_EighteenBlue);
            this.groupBox_EighteenReg.Controls.Add(this.textBox_EighteenRedLowReg);
            this.groupBox_EighteenReg.Controls.Add(this.label_EighteenGreen);
            this.groupBox_EighteenReg.Controls.Add(this.label_EighteenRed);
            this.groupBox_EighteenReg.Controls.Add(this.textBox_EighteenBlueHighReg);
            this.groupBox_EighteenReg.Location = new System.Drawing.Point(334, 1122);
            this.groupBox_EighteenReg.Name = "groupBox_EighteenReg";
            this.groupBox_EighteenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_EighteenReg.TabIndex = 8;
            this.groupBox_EighteenReg.TabStop = false;
            this.groupBox_EighteenReg.Text = "第十八组寄存器";

            this.textBox_EighteenGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_EighteenGreenHighReg.Name = "textBox_EighteenGreenHighReg";
            this.textBox_EighteenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_EighteenGreenHighReg.TabIndex = 3;
            this.textBox_EighteenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_EighteenBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_EighteenBlueLowReg.Name = "textBox_EighteenBlueLowReg";
            this.textBox_EighteenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_EighteenBlueLowReg.TabIndex = 6;
            this.textBox_EighteenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_EighteenLowByte.AutoEllipsis = true;

            this.label_EighteenLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_EighteenLowByte.Name = "label_EighteenLowByte";
            this.label_EighteenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_EighteenLowByte.TabIndex = 5;
            this.label_EighteenLowByte.Text = "低字节(Hex)";

            this.textBox_EighteenGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_EighteenGreenLowReg.Name = "textBox_EighteenGreenLowReg";
            this.textBox_EighteenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_EighteenGreenLowReg.TabIndex = 4;
            this.textBox_EighteenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_EighteenHightByte.AutoEllipsis = true;

            this.label_EighteenHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_EighteenHightByte.Name = "label_EighteenHightByte";
            this.label_EighteenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_EighteenHightByte.TabIndex = 4;
            this.label_EighteenHightByte.Text = "高字节(Hex)";

            this.textBox_EighteenRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_EighteenRedHighReg.Name = "textBox_EighteenRedHighReg";
            this.textBox_EighteenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_EighteenRedHighReg.TabIndex = 1;
            this.textBox_EighteenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_EighteenBlue.AutoEllipsis = true;

            this.label_EighteenBlue.Location = new System.Drawing.Point(11, 94);
            this.label_EighteenBlue.Name = "label_EighteenBlue";
            this.label_EighteenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_EighteenBlue.TabIndex = 3;
            this.label_EighteenBlue.Text = "蓝芯片：";

            this.textBox_EighteenRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_EighteenRedLowReg.Name = "textBox_EighteenRedLowReg";
            this.textBox_EighteenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_EighteenRedLowReg.TabIndex = 2;
            this.textBox_EighteenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_EighteenGreen.AutoEllipsis = true;

            this.label_EighteenGreen.Location = new System.Drawing.Point(11, 68);
            this.label_EighteenGreen.Name = "label_EighteenGreen";
            this.label_EighteenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_EighteenGreen.TabIndex = 2;
            this.label_EighteenGreen.Text = "绿芯片：";
            this.label_EighteenRed.AutoEllipsis = true;

            this.label_EighteenRed.Location = new System.Drawing.Point(11, 41);
            this.label_EighteenRed.Name = "label_EighteenRed";
            this.label_EighteenRed.Size = new System.Drawing.Size(99, 20);
            this.label_EighteenRed.TabIndex = 1;
            this.label_EighteenRed.Text = "红芯片：";

            this.textBox_EighteenBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_EighteenBlueHighReg.Name = "textBox_EighteenBlueHighReg";
            this.textBox_EighteenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_EighteenBlueHighReg.TabIndex = 5;
            this.textBox_EighteenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_TwentyFiveReg.Controls.Add(this.textBox_TwentyFiveGreenHighReg);
            this.groupBox_TwentyFiveReg.Controls.Add(this.textBox_TwentyFiveBlueLowReg);
            this.groupBox_TwentyFiveReg.Controls.Add(this.label_TwentyFiveLowByte);
            this.groupBox_TwentyFiveReg.Controls.Add(this.textBox_TwentyFiveGreenLowReg);
            this.groupBox_TwentyFiveReg.Controls.Add(this.label_TwentyFiveHightByte);
            this.groupBox_TwentyFiveReg.Controls.Add(this.textBox_TwentyFiveRedHighReg);
            this.groupBox_TwentyFiveReg.Controls.Add(this.label_TwentyFiveBlue);
            this.groupBox_TwentyFiveReg.Controls.Add(this.textBox_TwentyFiveRedLowReg);
            this.groupBox_TwentyFiveReg.Controls.Add(this.label_TwentyFiveGreen);
            this.groupBox_TwentyFiveReg.Controls.Add(this.label_TwentyFiveRed);
            this.groupBox_TwentyFiveReg.Controls.Add(this.textBox_TwentyFiveBlueHighReg);
            this.groupBox_TwentyFiveReg.Location = new System.Drawing.Point(10, 1681);
            this.groupBox_TwentyFiveReg.Name = "groupBox_TwentyFiveReg";
            this.groupBox_TwentyFiveReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_TwentyFiveReg.TabIndex = 8;
            this.groupBox_TwentyFiveReg.TabStop = false;
            this.groupBox_TwentyFiveReg.Text = "第二十五组寄存器";

            this.textBox_TwentyFiveGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_TwentyFiveGreenHighReg.Name = "textBox_TwentyFiveGreenHighReg";
            this.textBox_TwentyFiveGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyFiveGreenHighReg.TabIndex = 3;
            this.textBox_TwentyFiveGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_TwentyFiveBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_TwentyFiveBlueLowReg.Name = "textBox_TwentyFiveBlueLowReg";
            this.textBox_TwentyFiveBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyFiveBlueLowReg.TabIndex = 6;
            this.textBox_TwentyFiveBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_TwentyFiveLowByte.AutoEllipsis = true;

            this.label_TwentyFiveLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_TwentyFiveLowByte.Name = "label_TwentyFiveLowByte";
            this.label_TwentyFiveLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyFiveLowByte.TabIndex = 5;
            this.label_TwentyFiveLowByte.Text = "低字节(Hex)";

            this.textBox_TwentyFiveGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_TwentyFiveGreenLowReg.Name = "textBox_TwentyFiveGreenLowReg";
            this.textBox_TwentyFiveGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyFiveGreenLowReg.TabIndex = 4;
            this.textBox_TwentyFiveGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_TwentyFiveHightByte.AutoEllipsis = true;

            this.label_TwentyFiveHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_TwentyFiveHightByte.Name = "label_TwentyFiveHightByte";
            this.label_TwentyFiveHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyFiveHightByte.TabIndex = 4;
            this.label_TwentyFiveHightByte.Text = "高字节(Hex)";

            this.textBox_TwentyFiveRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_TwentyFiveRedHighReg.Name = "textBox_TwentyFiveRedHighReg";
            this.textBox_TwentyFiveRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyFiveRedHighReg.TabIndex = 1;
            this.textBox_TwentyFiveRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_TwentyFiveBlue.AutoEllipsis = true;

            this.label_TwentyFiveBlue.Location = new System.Drawing.Point(11, 94);
            this.label_TwentyFiveBlue.Name = "label_TwentyFiveBlue";
            this.label_TwentyFiveBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyFiveBlue.TabIndex = 3;
            this.label_TwentyFiveBlue.Text = "蓝芯片：";

            this.textBox_TwentyFiveRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_TwentyFiveRedLowReg.Name = "textBox_TwentyFiveRedLowReg";
            this.textBox_TwentyFiveRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyFiveRedLowReg.TabIndex = 2;
            this.textBox_TwentyFiveRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_TwentyFiveGreen.AutoEllipsis = true;

            this.label_TwentyFiveGreen.Location = new System.Drawing.Point(11, 68);
            this.label_TwentyFiveGreen.Name = "label_TwentyFiveGreen";
            this.label_TwentyFiveGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyFiveGreen.TabIndex = 2;
            this.label_TwentyFiveGreen.Text = "绿芯片：";
            this.label_TwentyFiveRed.AutoEllipsis = true;

            this.label_TwentyFiveRed.Location = new System.Drawing.Point(11, 41);
            this.label_TwentyFiveRed.Name = "label_TwentyFiveRed";
            this.label_TwentyFiveRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyFiveRed.TabIndex = 1;
            this.label_TwentyFiveRed.Text = "红芯片：";

            this.textBox_TwentyFiveBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_TwentyFiveBlueHighReg.Name = "textBox_TwentyFiveBlueHighReg";
            this.textBox_TwentyFiveBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyFiveBlueHighReg.TabIndex = 5;
            this.textBox_TwentyFiveBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_TenReg.Controls.Add(this.textBox_TenGreenHighReg);
            this.groupBox_TenReg.Controls.Add(this.textBox_TenBlueLowReg);
            this.groupBox_TenReg.Controls.Add(this.label_TenLowByte);
            this.groupBox_TenReg.Controls.Add(this.textBox_TenGreenLowReg);
            this.groupBox_TenReg.Controls.Add(this.label_TenHightByte);
            this.groupBox_TenReg.Controls.Add(this.textBox_TenRedHighReg);
            this.groupBox_TenReg.Controls.Add(this.label_TenBlue);
            this.groupBox_TenReg.Controls.Add(this.textBox_TenRedLowReg);
            this.groupBox_TenReg.Controls.Add(this.label_TenGreen);
            this.groupBox_TenReg.Controls.Add(this.label_TenRed);
            this.groupBox_TenReg.Controls.Add(this.textBox_TeenBlueHighReg);
            this.groupBox_TenReg.Location = new System.Drawing.Point(334, 566);
            this.groupBox_TenReg.Name = "groupBox_TenReg";
            this.groupBox_TenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_TenReg.TabIndex = 8;
            this.groupBox_TenReg.TabStop = false;
            this.groupBox_TenReg.Text = "第十组寄存器";

            this.textBox_TenGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_TenGreenHighReg.Name = "textBox_TenGreenHighReg";
            this.textBox_TenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TenGreenHighReg.TabIndex = 3;
            this.textBox_TenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_TenBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_TenBlueLowReg.Name = "textBox_TenBlueLowReg";
            this.textBox_TenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TenBlueLowReg.TabIndex = 6;
            this.textBox_TenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_TenLowByte.AutoEllipsis = true;

            this.label_TenLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_TenLowByte.Name = "label_TenLowByte";
            this.label_TenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TenLowByte.TabIndex = 5;
            this.label_TenLowByte.Text = "低字节(Hex)";

            this.textBox_TenGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_TenGreenLowReg.Name = "textBox_TenGreenLowReg";
            this.textBox_TenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TenGreenLowReg.TabIndex = 4;
            this.textBox_TenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_TenHightByte.AutoEllipsis = true;

            this.label_TenHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_TenHightByte.Name = "label_TenHightByte";
            this.label_TenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TenHightByte.TabIndex = 4;
            this.label_TenHightByte.Text = "高字节(Hex)";

            this.textBox_TenRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_TenRedHighReg.Name = "textBox_TenRedHighReg";
            this.textBox_TenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TenRedHighReg.TabIndex = 1;
            this.textBox_TenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_TenBlue.AutoEllipsis = true;

            this.label_TenBlue.Location = new System.Drawing.Point(11, 94);
            this.label_TenBlue.Name = "label_TenBlue";
            this.label_TenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TenBlue.TabIndex = 3;
            this.label_TenBlue.Text = "蓝芯片：";

            this.textBox_TenRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_TenRedLowReg.Name = "textBox_TenRedLowReg";
            this.textBox_TenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TenRedLowReg.TabIndex = 2;
            this.textBox_TenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_TenGreen.AutoEllipsis = true;

            this.label_TenGreen.Location = new System.Drawing.Point(11, 68);
            this.label_TenGreen.Name = "label_TenGreen";
            this.label_TenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TenGreen.TabIndex = 2;
            this.label_TenGreen.Text = "绿芯片：";
            this.label_TenRed.AutoEllipsis = true;

            this.label_TenRed.Location = new System.Drawing.Point(11, 41);
            this.label_TenRed.Name = "label_TenRed";
            this.label_TenRed.Size = new System.Drawing.Size(99, 20);
            this.label_TenRed.TabIndex = 1;
            this.label_TenRed.Text = "红芯片：";

            this.textBox_TeenBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_TeenBlueHighReg.Name = "textBox_TeenBlueHighReg";
            this.textBox_TeenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TeenBlueHighReg.TabIndex = 5;
            this.textBox_TeenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_SeveteenReg.Controls.Add(this.textBox_SeveteenGreenHighReg);
            this.groupBox_SeveteenReg.Controls.Add(this.textBox_SeveteenBlueLowReg);
            this.groupBox_SeveteenReg.Controls.Add(this.label_SeveteenLowByte);
            this.groupBox_SeveteenReg.Controls.Add(this.textBox_SeveteenGreenLowReg);
            this.groupBox_SeveteenReg.Controls.Add(this.label_SeveteenHightByte);
            this.groupBox_SeveteenReg.Controls.Add(this.textBox_SeveteenRedHighReg);
            this.groupBox_SeveteenReg.Controls.Add(this.label_SeveteenBlue);
            this.groupBox_SeveteenReg.Controls.Add(this.textBox_SeveteenRedLowReg);
            this.groupBox_SeveteenReg.Controls.Add(this.label_SeveteenGreen);
            this.groupBox_SeveteenReg.Controls.Add(this.label_SeveteenRed);
            this.groupBox_SeveteenReg.Controls.Add(this.textBox_SeveteenBlueHighReg);
            this.groupBox_SeveteenReg.Location = new System.Drawing.Point(10, 1122);
            this.groupBox_SeveteenReg.Name = "groupBox_SeveteenReg";
            this.groupBox_SeveteenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_SeveteenReg.TabIndex = 8;
            this.groupBox_SeveteenReg.TabStop = false;
            this.groupBox_SeveteenReg.Text = "第十七组寄存器";

            this.textBox_SeveteenGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_SeveteenGreenHighReg.Name = "textBox_SeveteenGreenHighReg";
            this.textBox_SeveteenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SeveteenGreenHighReg.TabIndex = 3;
            this.textBox_SeveteenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_SeveteenBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_SeveteenBlueLowReg.Name = "textBox_SeveteenBlueLowReg";
            this.textBox_SeveteenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SeveteenBlueLowReg.TabIndex = 6;
            this.textBox_SeveteenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SeveteenLowByte.AutoEllipsis = true;

            this.label_SeveteenLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_SeveteenLowByte.Name = "label_SeveteenLowByte";
            this.label_SeveteenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_SeveteenLowByte.TabIndex = 5;
            this.label_SeveteenLowByte.Text = "低字节(Hex)";

            this.textBox_SeveteenGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_SeveteenGreenLowReg.Name = "textBox_SeveteenGreenLowReg";
            this.textBox_SeveteenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SeveteenGreenLowReg.TabIndex = 4;
            this.textBox_SeveteenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SeveteenHightByte.AutoEllipsis = true;

            this.label_SeveteenHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_SeveteenHightByte.Name = "label_SeveteenHightByte";
            this.label_SeveteenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_SeveteenHightByte.TabIndex = 4;
            this.label_SeveteenHightByte.Text = "高字节(Hex)";

            this.textBox_SeveteenRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_SeveteenRedHighReg.Name = "textBox_SeveteenRedHighReg";
            this.textBox_SeveteenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SeveteenRedHighReg.TabIndex = 1;
            this.textBox_SeveteenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SeveteenBlue.AutoEllipsis = true;

            this.label_SeveteenBlue.Location = new System.Drawing.Point(11, 94);
            this.label_SeveteenBlue.Name = "label_SeveteenBlue";
            this.label_SeveteenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_SeveteenBlue.TabIndex = 3;
            this.label_SeveteenBlue.Text = "蓝芯片：";

            this.textBox_SeveteenRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_SeveteenRedLowReg.Name = "textBox_SeveteenRedLowReg";
            this.textBox_SeveteenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SeveteenRedLowReg.TabIndex = 2;
            this.textBox_SeveteenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SeveteenGreen.AutoEllipsis = true;

            this.label_SeveteenGreen.Location = new System.Drawing.Point(11, 68);
            this.label_SeveteenGreen.Name = "label_SeveteenGreen";
            this.label_SeveteenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_SeveteenGreen.TabIndex = 2;
            this.label_SeveteenGreen.Text = "绿芯片：";
            this.label_SeveteenRed.AutoEllipsis = true;

            this.label_SeveteenRed.Location = new System.Drawing.Point(11, 41);
            this.label_SeveteenRed.Name = "label_SeveteenRed";
            this.label_SeveteenRed.Size = new System.Drawing.Size(99, 20);
            this.label_SeveteenRed.TabIndex = 1;
            this.label_SeveteenRed.Text = "红芯片：";

            this.textBox_SeveteenBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_SeveteenBlueHighReg.Name = "textBox_SeveteenBlueHighReg";
            this.textBox_SeveteenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SeveteenBlueHighReg.TabIndex = 5;
            this.textBox_SeveteenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_NineReg.Controls.Add(this.textBox_NineGreenHighReg);
            this.groupBox_NineReg.Controls.Add(this.textBox_NineBlueLowReg);
            this.groupBox_NineReg.Controls.Add(this.label_NineLowByte);
            this.groupBox_NineReg.Controls.Add(this.textBox_NineGreenLowReg);
            this.groupBox_NineReg.Controls.Add(this.label_NineHightByte);
            this.groupBox_NineReg.Controls.Add(this.textBox_NineRedHighReg);
            this.groupBox_NineReg.Controls.Add(this.label_NineBlue);
            this.groupBox_NineReg.Controls.Add(this.textBox_NineRedLowReg);
            this.groupBox_NineReg.Controls.Add(this.label_NineGreen);
            this.groupBox_NineReg.Controls.Add(this.label_NineRed);
            this.groupBox_NineReg.Controls.Add(this.textBox_NineBlueHighReg);
            this.groupBox_NineReg.Location = new System.Drawing.Point(10, 566);
            this.groupBox_NineReg.Name = "groupBox_NineReg";
            this.groupBox_NineReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_NineReg.TabIndex = 8;
            this.groupBox_NineReg.TabStop = false;
            this.groupBox_NineReg.Text = "第九组寄存器";

            this.textBox_NineGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_NineGreenHighReg.Name = "textBox_NineGreenHighReg";
            this.textBox_NineGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_NineGreenHighReg.TabIndex = 3;
            this.textBox_NineGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_NineBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_NineBlueLowReg.Name = "textBox_NineBlueLowReg";
            this.textBox_NineBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_NineBlueLowReg.TabIndex = 6;
            this.textBox_NineBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_NineLowByte.AutoEllipsis = true;

            this.label_NineLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_NineLowByte.Name = "label_NineLowByte";
            this.label_NineLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_NineLowByte.TabIndex = 5;
            this.label_NineLowByte.Text = "低字节(Hex)";

            this.textBox_NineGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_NineGreenLowReg.Name = "textBox_NineGreenLowReg";
            this.textBox_NineGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_NineGreenLowReg.TabIndex = 4;
            this.textBox_NineGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_NineHightByte.AutoEllipsis = true;

            this.label_NineHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_NineHightByte.Name = "label_NineHightByte";
            this.label_NineHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_NineHightByte.TabIndex = 4;
            this.label_NineHightByte.Text = "高字节(Hex)";

            this.textBox_NineRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_NineRedHighReg.Name = "textBox_NineRedHighReg";
            this.textBox_NineRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_NineRedHighReg.TabIndex = 1;
            this.textBox_NineRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_NineBlue.AutoEllipsis = true;

            this.label_NineBlue.Location = new System.Drawing.Point(11, 94);
            this.label_NineBlue.Name = "label_NineBlue";
            this.label_NineBlue.Size = new System.Drawing.Size(99, 20);
            this.label_NineBlue.TabIndex = 3;
            this.label_NineBlue.Text = "蓝芯片：";

            this.textBox_NineRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_NineRedLowReg.Name = "textBox_NineRedLowReg";
            this.textBox_NineRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_NineRedLowReg.TabIndex = 2;
            this.textBox_NineRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_NineGreen.AutoEllipsis = true;

            this.label_NineGreen.Location = new System.Drawing.Point(11, 68);
            this.label_NineGreen.Name = "label_NineGreen";
            this.label_NineGreen.Size = new System.Drawing.Size(99, 20);
            this.label_NineGreen.TabIndex = 2;
            this.label_NineGreen.Text = "绿芯片：";
            this.label_NineRed.AutoEllipsis = true;

            this.label_NineRed.Location = new System.Drawing.Point(11, 41);
            this.label_NineRed.Name = "label_NineRed";
            this.label_NineRed.Size = new System.Drawing.Size(99, 20);
            this.label_NineRed.TabIndex = 1;
            this.label_NineRed.Text = "红芯片：";

            this.textBox_NineBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_NineBlueHighReg.Name = "textBox_NineBlueHighReg";
            this.textBox_NineBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_NineBlueHighReg.TabIndex = 5;
            this.textBox_NineBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_SixteenReg.Controls.Add(this.textBox_SixteenGreenHighReg);
            this.groupBox_SixteenReg.Controls.Add(this.textBox_SixteenBlueLowReg);
            this.groupBox_SixteenReg.Controls.Add(this.label_SixteenLowByte);
            this.groupBox_SixteenReg.Controls.Add(this.textBox_SixteenGreenLowReg);
            this.groupBox_SixteenReg.Controls.Add(this.label_SixteenHightByte);
            this.groupBox_SixteenReg.Controls.Add(this.textBox_SixteenRedHighReg);
            this.groupBox_SixteenReg.Controls.Add(this.label_SixteenBlue);
            this.groupBox_SixteenReg.Controls.Add(this.textBox_SixteenRedLowReg);
            this.groupBox_SixteenReg.Controls.Add(this.label_SixteenGreen);
            this.groupBox_SixteenReg.Controls.Add(this.label_SixteenRed);
            this.groupBox_SixteenReg.Controls.Add(this.textBox_SixteenBlueHighReg);
            this.groupBox_SixteenReg.Location = new System.Drawing.Point(334, 983);
            this.groupBox_SixteenReg.Name = "groupBox_SixteenReg";
            this.groupBox_SixteenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_SixteenReg.TabIndex = 8;
            this.groupBox_SixteenReg.TabStop = false;
            this.groupBox_SixteenReg.Text = "第十六组寄存器";

            this.textBox_SixteenGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_SixteenGreenHighReg.Name = "textBox_SixteenGreenHighReg";
            this.textBox_SixteenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SixteenGreenHighReg.TabIndex = 3;
            this.textBox_SixteenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_SixteenBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_SixteenBlueLowReg.Name = "textBox_SixteenBlueLowReg";
            this.textBox_SixteenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SixteenBlueLowReg.TabIndex = 6;
            this.textBox_SixteenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SixteenLowByte.AutoEllipsis = true;

            this.label_SixteenLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_SixteenLowByte.Name = "label_SixteenLowByte";
            this.label_SixteenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_SixteenLowByte.TabIndex = 5;
            this.label_SixteenLowByte.Text = "低字节(Hex)";

            this.textBox_SixteenGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_SixteenGreenLowReg.Name = "textBox_SixteenGreenLowReg";
            this.textBox_SixteenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SixteenGreenLowReg.TabIndex = 4;
            this.textBox_SixteenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SixteenHightByte.AutoEllipsis = true;

            this.label_SixteenHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_SixteenHightByte.Name = "label_SixteenHightByte";
            this.label_SixteenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_SixteenHightByte.TabIndex = 4;
            this.label_SixteenHightByte.Text = "高字节(Hex)";

            this.textBox_SixteenRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_SixteenRedHighReg.Name = "textBox_SixteenRedHighReg";
            this.textBox_SixteenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SixteenRedHighReg.TabIndex = 1;
            this.textBox_SixteenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SixteenBlue.AutoEllipsis = true;

            this.label_SixteenBlue.Location = new System.Drawing.Point(11, 94);
            this.label_SixteenBlue.Name = "label_SixteenBlue";
            this.label_SixteenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_SixteenBlue.TabIndex = 3;
            this.label_SixteenBlue.Text = "蓝芯片：";

            this.textBox_SixteenRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_SixteenRedLowReg.Name = "textBox_SixteenRedLowReg";
            this.textBox_SixteenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SixteenRedLowReg.TabIndex = 2;
            this.textBox_SixteenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SixteenGreen.AutoEllipsis = true;

            this.label_SixteenGreen.Location = new System.Drawing.Point(11, 68);
            this.label_SixteenGreen.Name = "label_SixteenGreen";
            this.label_SixteenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_SixteenGreen.TabIndex = 2;
            this.label_SixteenGreen.Text = "绿芯片：";
            this.label_SixteenRed.AutoEllipsis = true;

            this.label_SixteenRed.Location = new System.Drawing.Point(11, 41);
            this.label_SixteenRed.Name = "label_SixteenRed";
            this.label_SixteenRed.Size = new System.Drawing.Size(99, 20);
            this.label_SixteenRed.TabIndex = 1;
            this.label_SixteenRed.Text = "红芯片：";

            this.textBox_SixteenBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_SixteenBlueHighReg.Name = "textBox_SixteenBlueHighReg";
            this.textBox_SixteenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SixteenBlueHighReg.TabIndex = 5;
            this.textBox_SixteenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_EightReg.Controls.Add(this.textBox_EightGreenHighReg);
            this.groupBox_EightReg.Controls.Add(this.textBox_EightBlueLowReg);
            this.groupBox_EightReg.Controls.Add(this.label_EightLowByte);
            this.groupBox_EightReg.Controls.Add(this.textBox_EightGreenLowReg);
            this.groupBox_EightReg.Controls.Add(this.label_EightHightByte);
            this.groupBox_EightReg.Controls.Add(this.textBox_EightRedHighReg);
            this.groupBox_EightReg.Controls.Add(this.label_EightBlue);
            this.groupBox_EightReg.Controls.Add(this.textBox_EightRedLowReg);
            this.groupBox_EightReg.Controls.Add(this.label_EightGreen);
            this.groupBox_EightReg.Controls.Add(this.label_EightRed);
            this.groupBox_EightReg.Controls.Add(this.textBox_EightBlueHighReg);
            this.groupBox_EightReg.Location = new System.Drawing.Point(334, 427);
            this.groupBox_EightReg.Name = "groupBox_EightReg";
            this.groupBox_EightReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_EightReg.TabIndex = 8;
            this.groupBox_EightReg.TabStop = false;
            this.groupBox_EightReg.Text = "第八组寄存器";

            this.textBox_EightGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_EightGreenHighReg.Name = "textBox_EightGreenHighReg";
            this.textBox_EightGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_EightGreenHighReg.TabIndex = 3;
            this.textBox_EightGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_EightBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_EightBlueLowReg.Name = "textBox_EightBlueLowReg";
            this.textBox_EightBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_EightBlueLowReg.TabIndex = 6;
            this.textBox_EightBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_EightLowByte.AutoEllipsis = true;

            this.label_EightLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_EightLowByte.Name = "label_EightLowByte";
            this.label_EightLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_EightLowByte.TabIndex = 5;
            this.label_EightLowByte.Text = "低字节(Hex)";

            this.textBox_EightGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_EightGreenLowReg.Name = "textBox_EightGreenLowReg";
            this.textBox_EightGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_EightGreenLowReg.TabIndex = 4;
            this.textBox_EightGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_EightHightByte.AutoEllipsis = true;

            this.label_EightHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_EightHightByte.Name = "label_EightHightByte";
            this.label_EightHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_EightHightByte.TabIndex = 4;
            this.label_EightHightByte.Text = "高字节(Hex)";

            this.textBox_EightRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_EightRedHighReg.Name = "textBox_EightRedHighReg";
            this.textBox_EightRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_EightRedHighReg.TabIndex = 1;
            this.textBox_EightRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_EightBlue.AutoEllipsis = true;

            this.label_EightBlue.Location = new System.Drawing.Point(11, 94);
            this.label_EightBlue.Name = "label_EightBlue";
            this.label_EightBlue.Size = new System.Drawing.Size(99, 20);
            this.label_EightBlue.TabIndex = 3;
            this.label_EightBlue.Text = "蓝芯片：";

            this.textBox_EightRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_EightRedLowReg.Name = "textBox_EightRedLowReg";
            this.textBox_EightRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_EightRedLowReg.TabIndex = 2;
            this.textBox_EightRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_EightGreen.AutoEllipsis = true;

            this.label_EightGreen.Location = new System.Drawing.Point(11, 68);
            this.label_EightGreen.Name = "label_EightGreen";
            this.label_EightGreen.Size = new System.Drawing.Size(99, 20);
            this.label_EightGreen.TabIndex = 2;
            this.label_EightGreen.Text = "绿芯片：";
            this.label_EightRed.AutoEllipsis = true;

            this.label_EightRed.Location = new System.Drawing.Point(11, 41);
            this.label_EightRed.Name = "label_EightRed";
            this.label_EightRed.Size = new System.Drawing.Size(99, 20);
            this.label_EightRed.TabIndex = 1;
            this.label_EightRed.Text = "红芯片：";

            this.textBox_EightBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_EightBlueHighReg.Name = "textBox_EightBlueHighReg";
            this.textBox_EightBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_EightBlueHighReg.TabIndex = 5;
            this.textBox_EightBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_FifteenReg.Controls.Add(this.textBox_FifteenGreenHighReg);
            this.groupBox_FifteenReg.Controls.Add(this.textBox_FifteenBlueLowReg);
            this.groupBox_FifteenReg.Controls.Add(this.label_FifteenLowByte);
            this.groupBox_FifteenReg.Controls.Add(this.textBox_FifteenGreenLowReg);
            this.groupBox_FifteenReg.Controls.Add(this.label_FifteenHightByte);
            this.groupBox_FifteenReg.Controls.Add(this.textBox_FifteenRedHighReg);
            this.groupBox_FifteenReg.Controls.Add(this.label_FifteenBlue);
            this.groupBox_FifteenReg.Controls.Add(this.textBox_FifteenRedLowReg);
            this.groupBox_FifteenReg.Controls.Add(this.label_FifteenGreen);
            this.groupBox_FifteenReg.Controls.Add(this.label_FifteenRed);
            this.groupBox_FifteenReg.Controls.Add(this.textBox_FifteenBlueHighReg);
            this.groupBox_FifteenReg.Location = new System.Drawing.Point(10, 983);
            this.groupBox_FifteenReg.Name = "groupBox_FifteenReg";
            this.groupBox_FifteenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FifteenReg.TabIndex = 8;
            this.groupBox_FifteenReg.TabStop = false;
            this.groupBox_FifteenReg.Text = "第十五组寄存器";

            this.textBox_FifteenGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_FifteenGreenHighReg.Name = "textBox_FifteenGreenHighReg";
            this.textBox_FifteenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FifteenGreenHighReg.TabIndex = 3;
            this.textBox_FifteenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_FifteenBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_FifteenBlueLowReg.Name = "textBox_FifteenBlueLowReg";
            this.textBox_FifteenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FifteenBlueLowReg.TabIndex = 6;
            this.textBox_FifteenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_FifteenLowByte.AutoEllipsis = true;

            this.label_FifteenLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_FifteenLowByte.Name = "label_FifteenLowByte";
            this.label_FifteenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FifteenLowByte.TabIndex = 5;
            this.label_FifteenLowByte.Text = "低字节(Hex)";

            this.textBox_FifteenGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_FifteenGreenLowReg.Name = "textBox_FifteenGreenLowReg";
            this.textBox_FifteenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FifteenGreenLowReg.TabIndex = 4;
            this.textBox_FifteenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_FifteenHightByte.AutoEllipsis = true;

            this.label_FifteenHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_FifteenHightByte.Name = "label_FifteenHightByte";
            this.label_FifteenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FifteenHightByte.TabIndex = 4;
            this.label_FifteenHightByte.Text = "高字节(Hex)";

            this.textBox_FifteenRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_FifteenRedHighReg.Name = "textBox_FifteenRedHighReg";
            this.textBox_FifteenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FifteenRedHighReg.TabIndex = 1;
            this.textBox_FifteenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_FifteenBlue.AutoEllipsis = true;

            this.label_FifteenBlue.Location = new System.Drawing.Point(11, 94);
            this.label_FifteenBlue.Name = "label_FifteenBlue";
            this.label_FifteenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FifteenBlue.TabIndex = 3;
            this.label_FifteenBlue.Text = "蓝芯片：";

            this.textBox_FifteenRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_FifteenRedLowReg.Name = "textBox_FifteenRedLowReg";
            this.textBox_FifteenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FifteenRedLowReg.TabIndex = 2;
            this.textBox_FifteenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_FifteenGreen.AutoEllipsis = true;

            this.label_FifteenGreen.Location = new System.Drawing.Point(11, 68);
            this.label_FifteenGreen.Name = "label_FifteenGreen";
            this.label_FifteenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FifteenGreen.TabIndex = 2;
            this.label_FifteenGreen.Text = "绿芯片：";
            this.label_FifteenRed.AutoEllipsis = true;

            this.label_FifteenRed.Location = new System.Drawing.Point(11, 41);
            this.label_FifteenRed.Name = "label_FifteenRed";
            this.label_FifteenRed.Size = new System.Drawing.Size(99, 20);
            this.label_FifteenRed.TabIndex = 1;
            this.label_FifteenRed.Text = "红芯片：";

            this.textBox_FifteenBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_FifteenBlueHighReg.Name = "textBox_FifteenBlueHighReg";
            this.textBox_FifteenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FifteenBlueHighReg.TabIndex = 5;
            this.textBox_FifteenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_SevenReg.Controls.Add(this.textBox_SevenGreenHighReg);
            this.groupBox_SevenReg.Controls.Add(this.textBox_SevenBlueLowReg);
            this.groupBox_SevenReg.Controls.Add(this.label_SevenLowByte);
            this.groupBox_SevenReg.Controls.Add(this.textBox_SevenGreenLowReg);
            this.groupBox_SevenReg.Controls.Add(this.label_SevenHightByte);
            this.groupBox_SevenReg.Controls.Add(this.textBox_SevenRedHighReg);
            this.groupBox_SevenReg.Controls.Add(this.label_SevenBlue);
            this.groupBox_SevenReg.Controls.Add(this.textBox_SevenRedLowReg);
            this.groupBox_SevenReg.Controls.Add(this.label_SevenGreen);
            this.groupBox_SevenReg.Controls.Add(this.label_SevenRed);
            this.groupBox_SevenReg.Controls.Add(this.textBox_SevenBlueHighReg);
            this.groupBox_SevenReg.Location = new System.Drawing.Point(10, 427);
            this.groupBox_SevenReg.Name = "groupBox_SevenReg";
            this.groupBox_SevenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_SevenReg.TabIndex = 8;
            this.groupBox_SevenReg.TabStop = false;
            this.groupBox_SevenReg.Text = "第七组寄存器";

            this.textBox_SevenGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_SevenGreenHighReg.Name = "textBox_SevenGreenHighReg";
            this.textBox_SevenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SevenGreenHighReg.TabIndex = 3;
            this.textBox_SevenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_SevenBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_SevenBlueLowReg.Name = "textBox_SevenBlueLowReg";
            this.textBox_SevenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SevenBlueLowReg.TabIndex = 6;
            this.textBox_SevenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SevenLowByte.AutoEllipsis = true;

            this.label_SevenLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_SevenLowByte.Name = "label_SevenLowByte";
            this.label_SevenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_SevenLowByte.TabIndex = 5;
            this.label_SevenLowByte.Text = "低字节(Hex)";

            this.textBox_SevenGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_SevenGreenLowReg.Name = "textBox_SevenGreenLowReg";
            this.textBox_SevenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SevenGreenLowReg.TabIndex = 4;
            this.textBox_SevenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SevenHightByte.AutoEllipsis = true;

            this.label_SevenHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_SevenHightByte.Name = "label_SevenHightByte";
            this.label_SevenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_SevenHightByte.TabIndex = 4;
            this.label_SevenHightByte.Text = "高字节(Hex)";

            this.textBox_SevenRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_SevenRedHighReg.Name = "textBox_SevenRedHighReg";
            this.textBox_SevenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SevenRedHighReg.TabIndex = 1;
            this.textBox_SevenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SevenBlue.AutoEllipsis = true;

            this.label_SevenBlue.Location = new System.Drawing.Point(11, 94);
            this.label_SevenBlue.Name = "label_SevenBlue";
            this.label_SevenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_SevenBlue.TabIndex = 3;
            this.label_SevenBlue.Text = "蓝芯片：";

            this.textBox_SevenRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_SevenRedLowReg.Name = "textBox_SevenRedLowReg";
            this.textBox_SevenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SevenRedLowReg.TabIndex = 2;
            this.textBox_SevenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_SevenGreen.AutoEllipsis = true;

            this.label_SevenGreen.Location = new System.Drawing.Point(11, 68);
            this.label_SevenGreen.Name = "label_SevenGreen";
            this.label_SevenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_SevenGreen.TabIndex = 2;
            this.label_SevenGreen.Text = "绿芯片：";
            this.label_SevenRed.AutoEllipsis = true;

            this.label_SevenRed.Location = new System.Drawing.Point(11, 41);
            this.label_SevenRed.Name = "label_SevenRed";
            this.label_SevenRed.Size = new System.Drawing.Size(99, 20);
            this.label_SevenRed.TabIndex = 1;
            this.label_SevenRed.Text = "红芯片：";

            this.textBox_SevenBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_SevenBlueHighReg.Name = "textBox_SevenBlueHighReg";
            this.textBox_SevenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SevenBlueHighReg.TabIndex = 5;
            this.textBox_SevenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_ForteenReg.Controls.Add(this.textBox_ForteenGreenHighReg);
            this.groupBox_ForteenReg.Controls.Add(this.textBox_FourteenBlueLowReg);
            this.groupBox_ForteenReg.Controls.Add(this.label_ForteenLowByte);
            this.groupBox_ForteenReg.Controls.Add(this.textBox_ForteenGreenLowReg);
            this.groupBox_ForteenReg.Controls.Add(this.label_ForteenHightByte);
            this.groupBox_ForteenReg.Controls.Add(this.textBox_ForteenRedHighReg);
            this.groupBox_ForteenReg.Controls.Add(this.label_ForteenBlue);
            this.groupBox_ForteenReg.Controls.Add(this.textBox_ForteenRedLowReg);
            this.groupBox_ForteenReg.Controls.Add(this.label_ForteenGreen);
            this.groupBox_ForteenReg.Controls.Add(this.label_ForteenRed);
            this.groupBox_ForteenReg.Controls.Add(this.textBox_ForteenBlueHighReg);
            this.groupBox_ForteenReg.Location = new System.Drawing.Point(334, 844);
            this.groupBox_ForteenReg.Name = "groupBox_ForteenReg";
            this.groupBox_ForteenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ForteenReg.TabIndex = 8;
            this.groupBox_ForteenReg.TabStop = false;
            this.groupBox_ForteenReg.Text = "第十四组寄存器";

            this.textBox_ForteenGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_ForteenGreenHighReg.Name = "textBox_ForteenGreenHighReg";
            this.textBox_ForteenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ForteenGreenHighReg.TabIndex = 3;
            this.textBox_ForteenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_FourteenBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_FourteenBlueLowReg.Name = "textBox_FourteenBlueLowReg";
            this.textBox_FourteenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FourteenBlueLowReg.TabIndex = 6;
            this.textBox_FourteenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_ForteenLowByte.AutoEllipsis = true;

            this.label_ForteenLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_ForteenLowByte.Name = "label_ForteenLowByte";
            this.label_ForteenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ForteenLowByte.TabIndex = 5;
            this.label_ForteenLowByte.Text = "低字节(Hex)";

            this.textBox_ForteenGreenLowReg.Location = new System.Drawing.Point(220, 65);
            this.textBox_ForteenGreenLowReg.Name = "textBox_ForteenGreenLowReg";
            this.textBox_ForteenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ForteenGreenLowReg.TabIndex = 4;
            this.textBox_ForteenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_ForteenHightByte.AutoEllipsis = true;

            this.label_ForteenHightByte.Location = new System.Drawing.Point(118, 15);
            this.label_ForteenHightByte.Name = "label_ForteenHightByte";
            this.label_ForteenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ForteenHightByte.TabIndex = 4;
            this.label_ForteenHightByte.Text = "高字节(Hex)";

            this.textBox_ForteenRedHighReg.Location = new System.Drawing.Point(120, 38);
            this.textBox_ForteenRedHighReg.Name = "textBox_ForteenRedHighReg";
            this.textBox_ForteenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ForteenRedHighReg.TabIndex = 1;
            this.textBox_ForteenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_ForteenBlue.AutoEllipsis = true;

            this.label_ForteenBlue.Location = new System.Drawing.Point(11, 94);
            this.label_ForteenBlue.Name = "label_ForteenBlue";
            this.label_ForteenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ForteenBlue.TabIndex = 3;
            this.label_ForteenBlue.Text = "蓝芯片：";

            this.textBox_ForteenRedLowReg.Location = new System.Drawing.Point(220, 38);
            this.textBox_ForteenRedLowReg.Name = "textBox_ForteenRedLowReg";
            this.textBox_ForteenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ForteenRedLowReg.TabIndex = 2;
            this.textBox_ForteenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_ForteenGreen.AutoEllipsis = true;

            this.label_ForteenGreen.Location = new System.Drawing.Point(11, 68);
            this.label_ForteenGreen.Name = "label_ForteenGreen";
            this.label_ForteenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ForteenGreen.TabIndex = 2;
            this.label_ForteenGreen.Text = "绿芯片：";
            this.label_ForteenRed.AutoEllipsis = true;

            this.label_ForteenRed.Location = new System.Drawing.Point(11, 41);
            this.label_ForteenRed.Name = "label_ForteenRed";
            this.label_ForteenRed.Size = new System.Drawing.Size(99, 20);
            this.label_ForteenRed.TabIndex = 1;
            this.label_ForteenRed.Text = "红芯片：";

            this.textBox_ForteenBlueHighReg.Location = new System.Drawing.Point(120, 91);
            this.textBox_ForteenBlueHighReg.Name = "textBox_ForteenBlueHighReg";
            this.textBox_ForteenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ForteenBlueHighReg.TabIndex = 5;
            this.textBox_ForteenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);




            this.groupBox_ThirteenReg.Controls.Add(this.textBox_ThirteenGreenHighReg);
            this.groupBox_ThirteenReg.Controls.Add(this.textBox_ThirteenBlueLowReg);
            this.groupBox_ThirteenReg.Controls.Add(this.label_ThirteenLowByte);
            this.groupBox_ThirteenReg.Controls.Add(this.textBox_ThirteenGreenLowReg);
            this.groupBox_ThirteenReg.Controls.Add(this.label_ThirteenHightByte);
            this.groupBox_ThirteenReg.Controls.Add(this.textBox_ThirteenRedHighReg);
            this.groupBox_ThirteenReg.Controls.Add(this.label_ThirteenBlue);
            this.groupBox_ThirteenReg.Controls.Add(this.textBox_ThirteenRedLowReg);
            this.groupBox_ThirteenReg.Controls.Add(this.label_ThirteenGreen);
            this.groupBox_ThirteenReg.Controls.Add(this.label_ThirteenRed);
            this.groupBox_ThirteenReg.Controls.Add(this.textBox_ThirteenBlueHighReg);
            this.groupBox_ThirteenReg.Location = new System.Drawing.Point(10, 844);
            this.groupBox_ThirteenReg.Name = "groupBox_ThirteenReg";
            this.groupBox_ThirteenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ThirteenReg.TabIndex = 8;
            this.groupBox_ThirteenReg.TabStop = false;
            this.groupBox_ThirteenReg.Text = "第十三组寄存器";

            this.textBox_ThirteenGreenHighReg.Location = new System.Drawing.Point(120, 65);
            this.textBox_ThirteenGreenHighReg.Name = "textBox_ThirteenGreenHighReg";
            this.textBox_ThirteenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirteenGreenHighReg.TabIndex = 3;
            this.textBox_ThirteenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

            this.textBox_ThirteenBlueLowReg.Location = new System.Drawing.Point(220, 91);
            this.textBox_ThirteenBlueLowReg.Name = "textBox_ThirteenBlueLowReg";
            this.textBox_ThirteenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirteenBlueLowReg.TabIndex = 6;
            this.textBox_ThirteenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.label_ThirteenLowByte.AutoEllipsis = true;

            this.label_ThirteenLowByte.Location = new System.Drawing.Point(218, 15);
            this.label_ThirteenLowByte.Name = "label_ThirteenLowByte";
            this.label_ThirteenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirteenLowByte.TabIndex = 5;
        }
    }
}
