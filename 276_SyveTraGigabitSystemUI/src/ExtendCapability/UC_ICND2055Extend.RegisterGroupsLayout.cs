/*
 * Lays out register groups of red, green and blue high/low hex byte boxes; most share one
 * Validating handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 屏扩展功能—ICND2055芯片
    /// </summary>
    public partial class UC_ICND2055Extend : UserControl
    {
        /// <summary>
        /// Needs every referenced control already constructed, or property assignments throw.
        /// </summary>
        private void InitializeComponentPart4()
        {
            #region 2.29 第二十九组寄存器
            label_ThirtySevenBlue.TabIndex = 3;
            label_ThirtySevenBlue.Text = "蓝芯片：";
            textBox_ThirtySevenRedLowReg.Location = new System.Drawing.Point(220, 41);
            textBox_ThirtySevenRedLowReg.Name = "textBox_ThirtySevenRedLowReg";
            textBox_ThirtySevenRedLowReg.Size = new System.Drawing.Size(66, 21);
            textBox_ThirtySevenRedLowReg.TabIndex = 2;
            textBox_ThirtySevenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            label_ThirtySevenGreen.AutoEllipsis = true;
            label_ThirtySevenGreen.Location = new System.Drawing.Point(11, 71);
            label_ThirtySevenGreen.Name = "label_ThirtySevenGreen";
            label_ThirtySevenGreen.Size = new System.Drawing.Size(99, 20);
            label_ThirtySevenGreen.TabIndex = 2;
            label_ThirtySevenGreen.Text = "绿芯片：";
            label_ThirtySevenRed.AutoEllipsis = true;
            label_ThirtySevenRed.Location = new System.Drawing.Point(11, 44);
            label_ThirtySevenRed.Name = "label_ThirtySevenRed";
            label_ThirtySevenRed.Size = new System.Drawing.Size(99, 20);
            label_ThirtySevenRed.TabIndex = 1;
            label_ThirtySevenRed.Text = "红芯片：";
            textBox_ThirtySevensBlueHighReg.Location = new System.Drawing.Point(120, 94);
            textBox_ThirtySevensBlueHighReg.Name = "textBox_ThirtySevensBlueHighReg";
            textBox_ThirtySevensBlueHighReg.Size = new System.Drawing.Size(65, 21);
            textBox_ThirtySevensBlueHighReg.TabIndex = 5;
            textBox_ThirtySevensBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);


            groupBox_TwentyNineReg.Controls.Add(this.textBox_TwentyNineGreenHighReg);
            groupBox_TwentyNineReg.Controls.Add(this.textBox_TwentyNineBlueLowReg);
            groupBox_TwentyNineReg.Controls.Add(this.label_TwentyNineLowByte);
            groupBox_TwentyNineReg.Controls.Add(this.textBox_TwentyNineGreenLowReg);
            groupBox_TwentyNineReg.Controls.Add(this.label_TwentyNineHightByte);
            groupBox_TwentyNineReg.Controls.Add(this.textBox_TwentyNineRedHighReg);
            groupBox_TwentyNineReg.Controls.Add(this.label_TwentyNineBlue);
            groupBox_TwentyNineReg.Controls.Add(this.textBox_TwentyNineRedLowReg);
            groupBox_TwentyNineReg.Controls.Add(this.label_TwentyNineGreen);
            groupBox_TwentyNineReg.Controls.Add(this.label_TwentyNineRed);
            groupBox_TwentyNineReg.Controls.Add(this.textBox_TwentyNineBlueHighReg);
            groupBox_TwentyNineReg.Location = new System.Drawing.Point(10, 1962);
            groupBox_TwentyNineReg.Name = "groupBox_TwentyNineReg";
            groupBox_TwentyNineReg.Size = new System.Drawing.Size(315, 133);
            groupBox_TwentyNineReg.TabIndex = 8;
            groupBox_TwentyNineReg.TabStop = false;
            groupBox_TwentyNineReg.Text = "第二十九组寄存器";

            this.textBox_TwentyNineGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwentyNineGreenHighReg.Name = "textBox_TwentyNineGreenHighReg";
            this.textBox_TwentyNineGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyNineGreenHighReg.TabIndex = 3;
            this.textBox_TwentyNineGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);

            //
            // textBox_TwentyNineBlueLowReg
            // 
            this.textBox_TwentyNineBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwentyNineBlueLowReg.Name = "textBox_TwentyNineBlueLowReg";
            this.textBox_TwentyNineBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyNineBlueLowReg.TabIndex = 6;
            this.textBox_TwentyNineBlueLowReg.Validated += new System.EventHandler(this.textBox_TwentyNineBlueLowReg_Validated);
            //
            // label_TwentyNineLowByte
            // 
            this.label_TwentyNineLowByte.AutoEllipsis = true;
            this.label_TwentyNineLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwentyNineLowByte.Name = "label_TwentyNineLowByte";
            this.label_TwentyNineLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyNineLowByte.TabIndex = 5;
            this.label_TwentyNineLowByte.Text = "低字节(Hex)";
            //
            // textBox_TwentyNineGreenLowReg
            // 
            this.textBox_TwentyNineGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwentyNineGreenLowReg.Name = "textBox_TwentyNineGreenLowReg";
            this.textBox_TwentyNineGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyNineGreenLowReg.TabIndex = 4;
            this.textBox_TwentyNineGreenLowReg.Validated += new System.EventHandler(this.textBox_TwentyNineGreenLowReg_Validated);
            //
            // label_TwentyNineHightByte
            // 
            this.label_TwentyNineHightByte.AutoEllipsis = true;
            this.label_TwentyNineHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwentyNineHightByte.Name = "label_TwentyNineHightByte";
            this.label_TwentyNineHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyNineHightByte.TabIndex = 4;
            this.label_TwentyNineHightByte.Text = "高字节(Hex)";
            //
            // textBox_TwentyNineRedHighReg
            // 
            this.textBox_TwentyNineRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwentyNineRedHighReg.Name = "textBox_TwentyNineRedHighReg";
            this.textBox_TwentyNineRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyNineRedHighReg.TabIndex = 1;
            this.textBox_TwentyNineRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentyNineBlue
            // 
            this.label_TwentyNineBlue.AutoEllipsis = true;
            this.label_TwentyNineBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwentyNineBlue.Name = "label_TwentyNineBlue";
            this.label_TwentyNineBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyNineBlue.TabIndex = 3;
            this.label_TwentyNineBlue.Text = "蓝芯片：";
            //
            // textBox_TwentyNineRedLowReg
            // 
            this.textBox_TwentyNineRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwentyNineRedLowReg.Name = "textBox_TwentyNineRedLowReg";
            this.textBox_TwentyNineRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyNineRedLowReg.TabIndex = 2;
            this.textBox_TwentyNineRedLowReg.Validated += new System.EventHandler(this.textBox_TwentyNineRedLowReg_Validated);
            //
            // label_TwentyNineGreen
            // 
            this.label_TwentyNineGreen.AutoEllipsis = true;
            this.label_TwentyNineGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwentyNineGreen.Name = "label_TwentyNineGreen";
            this.label_TwentyNineGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyNineGreen.TabIndex = 2;
            this.label_TwentyNineGreen.Text = "绿芯片：";
            //
            // label_TwentyNineRed
            // 
            this.label_TwentyNineRed.AutoEllipsis = true;
            this.label_TwentyNineRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwentyNineRed.Name = "label_TwentyNineRed";
            this.label_TwentyNineRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyNineRed.TabIndex = 1;
            this.label_TwentyNineRed.Text = "红芯片：";
            //
            // textBox_TwentyNineBlueHighReg
            // 
            this.textBox_TwentyNineBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwentyNineBlueHighReg.Name = "textBox_TwentyNineBlueHighReg";
            this.textBox_TwentyNineBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyNineBlueHighReg.TabIndex = 5;
            this.textBox_TwentyNineBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            #endregion

            #region 2.21 第二十一组寄存器
            groupBox_TwentyOneReg.Controls.Add(this.textBox_TwentyOneGreenHighReg);
            groupBox_TwentyOneReg.Controls.Add(this.textBox_TwentyOneBlueLowReg);
            groupBox_TwentyOneReg.Controls.Add(this.label_TwentyOneLowByte);
            groupBox_TwentyOneReg.Controls.Add(this.textBox_TwentyOneGreenLowReg);
            groupBox_TwentyOneReg.Controls.Add(this.label_TwentyOneHightByte);
            groupBox_TwentyOneReg.Controls.Add(this.textBox_TwentyOneRedHighReg);
            groupBox_TwentyOneReg.Controls.Add(this.label_TwentyOneBlue);
            groupBox_TwentyOneReg.Controls.Add(this.textBox_TwentyOneRedLowReg);
            groupBox_TwentyOneReg.Controls.Add(this.label_TwentyOneGreen);
            groupBox_TwentyOneReg.Controls.Add(this.label_TwentyOneRed);
            groupBox_TwentyOneReg.Controls.Add(this.textBox_TwentyOneBlueHighReg);
            groupBox_TwentyOneReg.Location = new System.Drawing.Point(10, 1403);
            groupBox_TwentyOneReg.Name = "groupBox_TwentyOneReg";
            groupBox_TwentyOneReg.Size = new System.Drawing.Size(315, 133);
            groupBox_TwentyOneReg.TabIndex = 8;
            groupBox_TwentyOneReg.TabStop = false;
            groupBox_TwentyOneReg.Text = "第二十一组寄存器";

            //
            // textBox_TwentyOneGreenHighReg
            // 
            this.textBox_TwentyOneGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwentyOneGreenHighReg.Name = "textBox_TwentyOneGreenHighReg";
            this.textBox_TwentyOneGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyOneGreenHighReg.TabIndex = 3;
            this.textBox_TwentyOneGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);

            //
            // textBox_TwentyOneBlueLowReg
            // 
            this.textBox_TwentyOneBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwentyOneBlueLowReg.Name = "textBox_TwentyOneBlueLowReg";
            this.textBox_TwentyOneBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyOneBlueLowReg.TabIndex = 6;
            this.textBox_TwentyOneBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentyOneLowByte
            // 
            this.label_TwentyOneLowByte.AutoEllipsis = true;
            this.label_TwentyOneLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwentyOneLowByte.Name = "label_TwentyOneLowByte";
            this.label_TwentyOneLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyOneLowByte.TabIndex = 5;
            this.label_TwentyOneLowByte.Text = "低字节(Hex)";
            //
            // textBox_TwentyOneGreenLowReg
            // 
            this.textBox_TwentyOneGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwentyOneGreenLowReg.Name = "textBox_TwentyOneGreenLowReg";
            this.textBox_TwentyOneGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyOneGreenLowReg.TabIndex = 4;
            this.textBox_TwentyOneGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentyOneHightByte
            // 
            this.label_TwentyOneHightByte.AutoEllipsis = true;
            this.label_TwentyOneHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwentyOneHightByte.Name = "label_TwentyOneHightByte";
            this.label_TwentyOneHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyOneHightByte.TabIndex = 4;
            this.label_TwentyOneHightByte.Text = "高字节(Hex)";
            //
            // textBox_TwentyOneRedHighReg
            // 
            this.textBox_TwentyOneRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwentyOneRedHighReg.Name = "textBox_TwentyOneRedHighReg";
            this.textBox_TwentyOneRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyOneRedHighReg.TabIndex = 1;
            this.textBox_TwentyOneRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentyOneBlue
            // 
            this.label_TwentyOneBlue.AutoEllipsis = true;
            this.label_TwentyOneBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwentyOneBlue.Name = "label_TwentyOneBlue";
            this.label_TwentyOneBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyOneBlue.TabIndex = 3;
            this.label_TwentyOneBlue.Text = "蓝芯片：";
            //
            // textBox_TwentyOneRedLowReg
            // 
            this.textBox_TwentyOneRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwentyOneRedLowReg.Name = "textBox_TwentyOneRedLowReg";
            this.textBox_TwentyOneRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyOneRedLowReg.TabIndex = 2;
            this.textBox_TwentyOneRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentyOneGreen
            // 
            this.label_TwentyOneGreen.AutoEllipsis = true;
            this.label_TwentyOneGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwentyOneGreen.Name = "label_TwentyOneGreen";
            this.label_TwentyOneGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyOneGreen.TabIndex = 2;
            this.label_TwentyOneGreen.Text = "绿芯片：";
            //
            // label_TwentyOneRed
            // 
            this.label_TwentyOneRed.AutoEllipsis = true;
            this.label_TwentyOneRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwentyOneRed.Name = "label_TwentyOneRed";
            this.label_TwentyOneRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyOneRed.TabIndex = 1;
            this.label_TwentyOneRed.Text = "红芯片：";
            //
            // textBox_TwentyOneBlueHighReg
            // 
            this.textBox_TwentyOneBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwentyOneBlueHighReg.Name = "textBox_TwentyOneBlueHighReg";
            this.textBox_TwentyOneBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyOneBlueHighReg.TabIndex = 5;
            this.textBox_TwentyOneBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            #endregion

            #region 2.12第十二组寄存器
            groupBox_TwelveReg.Controls.Add(this.textBox_TwelveGreenHighReg);
            groupBox_TwelveReg.Controls.Add(this.textBox_TwelveBlueLowReg);
            groupBox_TwelveReg.Controls.Add(this.label_TwelveLowByte);
            groupBox_TwelveReg.Controls.Add(this.textBox_TwelveGreenLowReg);
            groupBox_TwelveReg.Controls.Add(this.label_TwelveHightByte);
            groupBox_TwelveReg.Controls.Add(this.textBox_TwelveRedHighReg);
            groupBox_TwelveReg.Controls.Add(this.label_TwelveBlue);
            groupBox_TwelveReg.Controls.Add(this.textBox_TwelveRedLowReg);
            groupBox_TwelveReg.Controls.Add(this.label_TwelveGreen);
            groupBox_TwelveReg.Controls.Add(this.label_TwelveRed);
            groupBox_TwelveReg.Controls.Add(this.textBox_TwelveBlueHighReg);
            groupBox_TwelveReg.Location = new System.Drawing.Point(334, 708);
            groupBox_TwelveReg.Name = "groupBox_TwelveReg";
            groupBox_TwelveReg.Size = new System.Drawing.Size(315, 133);
            groupBox_TwelveReg.TabIndex = 8;
            groupBox_TwelveReg.TabStop = false;
            groupBox_TwelveReg.Text = "第十二组寄存器";

            //
            // textBox_TwelveGreenHighReg
            // 
            this.textBox_TwelveGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwelveGreenHighReg.Name = "textBox_TwelveGreenHighReg";
            this.textBox_TwelveGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwelveGreenHighReg.TabIndex = 3;
            this.textBox_TwelveGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // textBox_TwelveBlueLowReg
            // 
            this.textBox_TwelveBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwelveBlueLowReg.Name = "textBox_TwelveBlueLowReg";
            this.textBox_TwelveBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwelveBlueLowReg.TabIndex = 6;
            this.textBox_TwelveBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwelveLowByte
            // 
            this.label_TwelveLowByte.AutoEllipsis = true;
            this.label_TwelveLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwelveLowByte.Name = "label_TwelveLowByte";
            this.label_TwelveLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwelveLowByte.TabIndex = 5;
            this.label_TwelveLowByte.Text = "低字节(Hex)";
            //
            // textBox_TwelveGreenLowReg
            // 
            this.textBox_TwelveGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwelveGreenLowReg.Name = "textBox_TwelveGreenLowReg";
            this.textBox_TwelveGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwelveGreenLowReg.TabIndex = 4;
            this.textBox_TwelveGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwelveHightByte
            // 
            this.label_TwelveHightByte.AutoEllipsis = true;
            this.label_TwelveHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwelveHightByte.Name = "label_TwelveHightByte";
            this.label_TwelveHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwelveHightByte.TabIndex = 4;
            this.label_TwelveHightByte.Text = "高字节(Hex)";
            //
            // textBox_TwelveRedHighReg
            // 
            this.textBox_TwelveRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwelveRedHighReg.Name = "textBox_TwelveRedHighReg";
            this.textBox_TwelveRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwelveRedHighReg.TabIndex = 1;
            this.textBox_TwelveRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwelveBlue
            // 
            this.label_TwelveBlue.AutoEllipsis = true;
            this.label_TwelveBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwelveBlue.Name = "label_TwelveBlue";
            this.label_TwelveBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwelveBlue.TabIndex = 3;
            this.label_TwelveBlue.Text = "蓝芯片：";
            //
            // textBox_TwelveRedLowReg
            // 
            this.textBox_TwelveRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwelveRedLowReg.Name = "textBox_TwelveRedLowReg";
            this.textBox_TwelveRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwelveRedLowReg.TabIndex = 2;
            this.textBox_TwelveRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwelveGreen
            // 
            this.label_TwelveGreen.AutoEllipsis = true;
            this.label_TwelveGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwelveGreen.Name = "label_TwelveGreen";
            this.label_TwelveGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwelveGreen.TabIndex = 2;
            this.label_TwelveGreen.Text = "绿芯片：";
            //
            // label_TwelveRed
            // 
            this.label_TwelveRed.AutoEllipsis = true;
            this.label_TwelveRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwelveRed.Name = "label_TwelveRed";
            this.label_TwelveRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwelveRed.TabIndex = 1;
            this.label_TwelveRed.Text = "红芯片：";
            //
            // textBox_TwelveBlueHighReg
            // 
            this.textBox_TwelveBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwelveBlueHighReg.Name = "textBox_TwelveBlueHighReg";
            this.textBox_TwelveBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwelveBlueHighReg.TabIndex = 5;
            this.textBox_TwelveBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            #endregion

            #region 2.35 第三十五组寄存器
            groupBox_ThirtyFiveReg.Controls.Add(this.textBox_ThirtyFiveGreenHighReg);
            groupBox_ThirtyFiveReg.Controls.Add(this.textBox_ThirtyFiveBlueLowReg);
            groupBox_ThirtyFiveReg.Controls.Add(this.label_ThirtyFiveLowByte);
            groupBox_ThirtyFiveReg.Controls.Add(this.textBox_ThirtyFiveGreenLowReg);
            groupBox_ThirtyFiveReg.Controls.Add(this.label_ThirtyFiveHightByte);
            groupBox_ThirtyFiveReg.Controls.Add(this.textBox_ThirtyFiveRedHighReg);
            groupBox_ThirtyFiveReg.Controls.Add(this.label_ThirtyFiveBlue);
            groupBox_ThirtyFiveReg.Controls.Add(this.textBox_ThirtyFiveRedLowReg);
            groupBox_ThirtyFiveReg.Controls.Add(this.label_ThirtyFiveGreen);
            groupBox_ThirtyFiveReg.Controls.Add(this.label_ThirtyFiveRed);
            groupBox_ThirtyFiveReg.Controls.Add(this.textBox_ThirtyFiveBlueHighReg);
            groupBox_ThirtyFiveReg.Location = new System.Drawing.Point(10, 2382);
            groupBox_ThirtyFiveReg.Name = "groupBox_ThirtyFiveReg";
            groupBox_ThirtyFiveReg.Size = new System.Drawing.Size(315, 133);
            groupBox_ThirtyFiveReg.TabIndex = 8;
            groupBox_ThirtyFiveReg.TabStop = false;
            groupBox_ThirtyFiveReg.Text = "第三十五组寄存器";

            //
            // textBox_ThirtyFiveGreenHighReg
            // 
            this.textBox_ThirtyFiveGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtyFiveGreenHighReg.Name = "textBox_ThirtyFiveGreenHighReg";
            this.textBox_ThirtyFiveGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyFiveGreenHighReg.TabIndex = 3;
            this.textBox_ThirtyFiveGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // textBox_ThirtyFiveBlueLowReg
            // 
            this.textBox_ThirtyFiveBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtyFiveBlueLowReg.Name = "textBox_ThirtyFiveBlueLowReg";
            this.textBox_ThirtyFiveBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyFiveBlueLowReg.TabIndex = 6;
            this.textBox_ThirtyFiveBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyFiveLowByte
            // 
            this.label_ThirtyFiveLowByte.AutoEllipsis = true;
            this.label_ThirtyFiveLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtyFiveLowByte.Name = "label_ThirtyFiveLowByte";
            this.label_ThirtyFiveLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyFiveLowByte.TabIndex = 5;
            this.label_ThirtyFiveLowByte.Text = "低字节(Hex)";
            //
            // textBox_ThirtyFiveGreenLowReg
            // 
            this.textBox_ThirtyFiveGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtyFiveGreenLowReg.Name = "textBox_ThirtyFiveGreenLowReg";
            this.textBox_ThirtyFiveGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyFiveGreenLowReg.TabIndex = 4;
            this.textBox_ThirtyFiveGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyFiveHightByte
            // 
            this.label_ThirtyFiveHightByte.AutoEllipsis = true;
            this.label_ThirtyFiveHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtyFiveHightByte.Name = "label_ThirtyFiveHightByte";
            this.label_ThirtyFiveHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyFiveHightByte.TabIndex = 4;
            this.label_ThirtyFiveHightByte.Text = "高字节(Hex)";
            //
            // textBox_ThirtyFiveRedHighReg
            // 
            this.textBox_ThirtyFiveRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtyFiveRedHighReg.Name = "textBox_ThirtyFiveRedHighReg";
            this.textBox_ThirtyFiveRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyFiveRedHighReg.TabIndex = 1;
            this.textBox_ThirtyFiveRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyFiveBlue
            // 
            this.label_ThirtyFiveBlue.AutoEllipsis = true;
            this.label_ThirtyFiveBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtyFiveBlue.Name = "label_ThirtyFiveBlue";
            this.label_ThirtyFiveBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyFiveBlue.TabIndex = 3;
            this.label_ThirtyFiveBlue.Text = "蓝芯片：";
            //
            // textBox_ThirtyFiveRedLowReg
            // 
            this.textBox_ThirtyFiveRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirtyFiveRedLowReg.Name = "textBox_ThirtyFiveRedLowReg";
            this.textBox_ThirtyFiveRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyFiveRedLowReg.TabIndex = 2;
            this.textBox_ThirtyFiveRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyFiveGreen
            // 
            this.label_ThirtyFiveGreen.AutoEllipsis = true;
            this.label_ThirtyFiveGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirtyFiveGreen.Name = "label_ThirtyFiveGreen";
            this.label_ThirtyFiveGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyFiveGreen.TabIndex = 2;
            this.label_ThirtyFiveGreen.Text = "绿芯片：";
            //
            // label_ThirtyFiveRed
            // 
            this.label_ThirtyFiveRed.AutoEllipsis = true;
            this.label_ThirtyFiveRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThirtyFiveRed.Name = "label_ThirtyFiveRed";
            this.label_ThirtyFiveRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyFiveRed.TabIndex = 1;
            this.label_ThirtyFiveRed.Text = "红芯片：";
            //
            // textBox_ThirtyFiveBlueHighReg
            // 
            this.textBox_ThirtyFiveBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThirtyFiveBlueHighReg.Name = "textBox_ThirtyFiveBlueHighReg";
            this.textBox_ThirtyFiveBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyFiveBlueHighReg.TabIndex = 5;
            this.textBox_ThirtyFiveBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            #endregion

            #region 2.27 第二十七组寄存器
            groupBox_TwentySevenReg.Controls.Add(this.textBox_TwentySevenGreenHighReg);
            groupBox_TwentySevenReg.Controls.Add(this.textBox_TwentySevenBlueLowReg);
            groupBox_TwentySevenReg.Controls.Add(this.label_TwentySevenLowByte);
            groupBox_TwentySevenReg.Controls.Add(this.textBox_TwentySevenGreenLowReg);
            groupBox_TwentySevenReg.Controls.Add(this.label_TwentySevenHightByte);
            groupBox_TwentySevenReg.Controls.Add(this.textBox_TwentySevenRedHighReg);
            groupBox_TwentySevenReg.Controls.Add(this.label_TwentySevenBlue);
            groupBox_TwentySevenReg.Controls.Add(this.textBox_TwentySevenRedLowReg);
            groupBox_TwentySevenReg.Controls.Add(this.label_TwentySevenGreen);
            groupBox_TwentySevenReg.Controls.Add(this.label_TwentySevenRed);
            groupBox_TwentySevenReg.Controls.Add(this.textBox_TwentySevenBlueHighReg);
            groupBox_TwentySevenReg.Location = new System.Drawing.Point(10, 1823);
            groupBox_TwentySevenReg.Name = "groupBox_TwentySevenReg";
            groupBox_TwentySevenReg.Size = new System.Drawing.Size(315, 133);
            groupBox_TwentySevenReg.TabIndex = 8;
            groupBox_TwentySevenReg.TabStop = false;
            groupBox_TwentySevenReg.Text = "第二十七组寄存器";

            //
            // textBox_TwentySevenGreenHighReg
            // 
            this.textBox_TwentySevenGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwentySevenGreenHighReg.Name = "textBox_TwentySevenGreenHighReg";
            this.textBox_TwentySevenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentySevenGreenHighReg.TabIndex = 3;
            this.textBox_TwentySevenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // textBox_TwentySevenBlueLowReg
            // 
            this.textBox_TwentySevenBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwentySevenBlueLowReg.Name = "textBox_TwentySevenBlueLowReg";
            this.textBox_TwentySevenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentySevenBlueLowReg.TabIndex = 6;
            this.textBox_TwentySevenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentySevenLowByte
            // 
            this.label_TwentySevenLowByte.AutoEllipsis = true;
            this.label_TwentySevenLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwentySevenLowByte.Name = "label_TwentySevenLowByte";
            this.label_TwentySevenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentySevenLowByte.TabIndex = 5;
            this.label_TwentySevenLowByte.Text = "低字节(Hex)";
            //
            // textBox_TwentySevenGreenLowReg
            // 
            this.textBox_TwentySevenGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwentySevenGreenLowReg.Name = "textBox_TwentySevenGreenLowReg";
            this.textBox_TwentySevenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentySevenGreenLowReg.TabIndex = 4;
            this.textBox_TwentySevenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentySevenHightByte
            // 
            this.label_TwentySevenHightByte.AutoEllipsis = true;
            this.label_TwentySevenHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwentySevenHightByte.Name = "label_TwentySevenHightByte";
            this.label_TwentySevenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentySevenHightByte.TabIndex = 4;
            this.label_TwentySevenHightByte.Text = "高字节(Hex)";
            //
            // textBox_TwentySevenRedHighReg
            // 
            this.textBox_TwentySevenRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwentySevenRedHighReg.Name = "textBox_TwentySevenRedHighReg";
            this.textBox_TwentySevenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentySevenRedHighReg.TabIndex = 1;
            this.textBox_TwentySevenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentySevenBlue
            // 
            this.label_TwentySevenBlue.AutoEllipsis = true;
            this.label_TwentySevenBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwentySevenBlue.Name = "label_TwentySevenBlue";
            this.label_TwentySevenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentySevenBlue.TabIndex = 3;
            this.label_TwentySevenBlue.Text = "蓝芯片：";
            //
            // textBox_TwentySevenRedLowReg
            // 
            this.textBox_TwentySevenRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwentySevenRedLowReg.Name = "textBox_TwentySevenRedLowReg";
            this.textBox_TwentySevenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentySevenRedLowReg.TabIndex = 2;
            this.textBox_TwentySevenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentySevenGreen
            // 
            this.label_TwentySevenGreen.AutoEllipsis = true;
            this.label_TwentySevenGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwentySevenGreen.Name = "label_TwentySevenGreen";
            this.label_TwentySevenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentySevenGreen.TabIndex = 2;
            this.label_TwentySevenGreen.Text = "绿芯片：";
            //
            // label_TwentySevenRed
            // 
            this.label_TwentySevenRed.AutoEllipsis = true;
            this.label_TwentySevenRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwentySevenRed.Name = "label_TwentySevenRed";
            this.label_TwentySevenRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentySevenRed.TabIndex = 1;
            this.label_TwentySevenRed.Text = "红芯片：";
            //
            // textBox_TwentySevenBlueHighReg
            // 
            this.textBox_TwentySevenBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwentySevenBlueHighReg.Name = "textBox_TwentySevenBlueHighReg";
            this.textBox_TwentySevenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentySevenBlueHighReg.TabIndex = 5;
            this.textBox_TwentySevenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            #endregion

            #region 2.19 第十九组寄存器
            groupBox_NineteenReg.Controls.Add(this.textBox_NineteenGreenHighReg);
            groupBox_NineteenReg.Controls.Add(this.textBox_NineteenBlueLowReg);
            groupBox_NineteenReg.Controls.Add(this.label_NineteenLowByte);
            groupBox_NineteenReg.Controls.Add(this.textBox_NineteenGreenLowReg);
            groupBox_NineteenReg.Controls.Add(this.label_NineteenHightByte);
            groupBox_NineteenReg.Controls.Add(this.textBox_NineteenRedHighReg);
            groupBox_NineteenReg.Controls.Add(this.label_NineteenBlue);
            groupBox_NineteenReg.Controls.Add(this.textBox_NineteenRedLowReg);
            groupBox_NineteenReg.Controls.Add(this.label_NineteenGreen);
            groupBox_NineteenReg.Controls.Add(this.label_NineteenRed);
            groupBox_NineteenReg.Controls.Add(this.textBox_NineteenBlueHighReg);
            groupBox_NineteenReg.Location = new System.Drawing.Point(10, 1264);
            groupBox_NineteenReg.Name = "groupBox_NineteenReg";
            groupBox_NineteenReg.Size = new System.Drawing.Size(315, 133);
            groupBox_NineteenReg.TabIndex = 8;
            groupBox_NineteenReg.TabStop = false;
            groupBox_NineteenReg.Text = "第十九组寄存器";

            //
            // textBox_NineteenGreenHighReg
            // 
            this.textBox_NineteenGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_NineteenGreenHighReg.Name = "textBox_NineteenGreenHighReg";
            this.textBox_NineteenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_NineteenGreenHighReg.TabIndex = 3;
            this.textBox_NineteenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // textBox_NineteenBlueLowReg
            // 
            this.textBox_NineteenBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_NineteenBlueLowReg.Name = "textBox_NineteenBlueLowReg";
            this.textBox_NineteenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_NineteenBlueLowReg.TabIndex = 6;
            this.textBox_NineteenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_NineteenLowByte
            // 
            this.label_NineteenLowByte.AutoEllipsis = true;
            this.label_NineteenLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_NineteenLowByte.Name = "label_NineteenLowByte";
            this.label_NineteenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_NineteenLowByte.TabIndex = 5;
            this.label_NineteenLowByte.Text = "低字节(Hex)";
            //
            // textBox_NineteenGreenLowReg
            // 
            this.textBox_NineteenGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_NineteenGreenLowReg.Name = "textBox_NineteenGreenLowReg";
            this.textBox_NineteenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_NineteenGreenLowReg.TabIndex = 4;
            this.textBox_NineteenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_NineteenHightByte
            // 
            this.label_NineteenHightByte.AutoEllipsis = true;
            this.label_NineteenHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_NineteenHightByte.Name = "label_NineteenHightByte";
            this.label_NineteenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_NineteenHightByte.TabIndex = 4;
            this.label_NineteenHightByte.Text = "高字节(Hex)";
            //
            // textBox_NineteenRedHighReg
            // 
            this.textBox_NineteenRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_NineteenRedHighReg.Name = "textBox_NineteenRedHighReg";
            this.textBox_NineteenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_NineteenRedHighReg.TabIndex = 1;
            this.textBox_NineteenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_NineteenBlue
            // 
            this.label_NineteenBlue.AutoEllipsis = true;
            this.label_NineteenBlue.Location = new System.Drawing.Point(11, 97);
            this.label_NineteenBlue.Name = "label_NineteenBlue";
            this.label_NineteenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_NineteenBlue.TabIndex = 3;
            this.label_NineteenBlue.Text = "蓝芯片：";
            //
            // textBox_NineteenRedLowReg
            // 
            this.textBox_NineteenRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_NineteenRedLowReg.Name = "textBox_NineteenRedLowReg";
            this.textBox_NineteenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_NineteenRedLowReg.TabIndex = 2;
            this.textBox_NineteenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_NineteenGreen
            // 
            this.label_NineteenGreen.AutoEllipsis = true;
            this.label_NineteenGreen.Location = new System.Drawing.Point(11, 71);
            this.label_NineteenGreen.Name = "label_NineteenGreen";
            this.label_NineteenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_NineteenGreen.TabIndex = 2;
            this.label_NineteenGreen.Text = "绿芯片：";
            //
            // label_NineteenRed
            // 
            this.label_NineteenRed.AutoEllipsis = true;
            this.label_NineteenRed.Location = new System.Drawing.Point(11, 44);
            this.label_NineteenRed.Name = "label_NineteenRed";
            this.label_NineteenRed.Size = new System.Drawing.Size(99, 20);
            this.label_NineteenRed.TabIndex = 1;
            this.label_NineteenRed.Text = "红芯片：";
            //
            // textBox_NineteenBlueHighReg
            // 
            this.textBox_NineteenBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_NineteenBlueHighReg.Name = "textBox_NineteenBlueHighReg";
            this.textBox_NineteenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_NineteenBlueHighReg.TabIndex = 5;
            this.textBox_NineteenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            #endregion

            #region 2.11 第十一组寄存器
            groupBox_ElevenReg.Controls.Add(this.textBox_ElevenGreenHighReg);
            groupBox_ElevenReg.Controls.Add(this.textBox_ElevenBlueLowReg);
            groupBox_ElevenReg.Controls.Add(this.label_ElevenLowByte);
            groupBox_ElevenReg.Controls.Add(this.textBox_ElevenGreenLowReg);
            groupBox_ElevenReg.Controls.Add(this.label_ElevenHightByte);
            groupBox_ElevenReg.Controls.Add(this.textBox_ElevenRedHighReg);
            groupBox_ElevenReg.Controls.Add(this.label_ElevenBlue);
            groupBox_ElevenReg.Controls.Add(this.textBox_ElevenRedLowReg);
            groupBox_ElevenReg.Controls.Add(this.label_ElevenGreen);
            groupBox_ElevenReg.Controls.Add(this.label_ElevenRed);
            groupBox_ElevenReg.Controls.Add(this.textBox_ElevenBlueHighReg);
            groupBox_ElevenReg.Location = new System.Drawing.Point(10, 708);
            groupBox_ElevenReg.Name = "groupBox_ElevenReg";
            groupBox_ElevenReg.Size = new System.Drawing.Size(315, 133);
            groupBox_ElevenReg.TabIndex = 8;
            groupBox_ElevenReg.TabStop = false;
            groupBox_ElevenReg.Text = "第十一组寄存器";

            //
            // textBox_ElevenGreenHighReg
            // 
            this.textBox_ElevenGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ElevenGreenHighReg.Name = "textBox_ElevenGreenHighReg";
            this.textBox_ElevenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ElevenGreenHighReg.TabIndex = 3;
            this.textBox_ElevenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // textBox_ElevenBlueLowReg
            // 
            this.textBox_ElevenBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ElevenBlueLowReg.Name = "textBox_ElevenBlueLowReg";
            this.textBox_ElevenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ElevenBlueLowReg.TabIndex = 6;
            this.textBox_ElevenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ElevenLowByte
            // 
            this.label_ElevenLowByte.AutoEllipsis = true;
            this.label_ElevenLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ElevenLowByte.Name = "label_ElevenLowByte";
            this.label_ElevenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ElevenLowByte.TabIndex = 5;
            this.label_ElevenLowByte.Text = "低字节(Hex)";
            //
            // textBox_ElevenGreenLowReg
            // 
            this.textBox_ElevenGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ElevenGreenLowReg.Name = "textBox_ElevenGreenLowReg";
            this.textBox_ElevenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ElevenGreenLowReg.TabIndex = 4;
            this.textBox_ElevenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ElevenHightByte
            // 
            this.label_ElevenHightByte.AutoEllipsis = true;
            this.label_ElevenHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ElevenHightByte.Name = "label_ElevenHightByte";
            this.label_ElevenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ElevenHightByte.TabIndex = 4;
            this.label_ElevenHightByte.Text = "高字节(Hex)";
            //
            // textBox_ElevenRedHighReg
            // 
            this.textBox_ElevenRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ElevenRedHighReg.Name = "textBox_ElevenRedHighReg";
            this.textBox_ElevenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ElevenRedHighReg.TabIndex = 1;
            this.textBox_ElevenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ElevenBlue
            // 
            this.label_ElevenBlue.AutoEllipsis = true;
            this.label_ElevenBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ElevenBlue.Name = "label_ElevenBlue";
            this.label_ElevenBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ElevenBlue.TabIndex = 3;
            this.label_ElevenBlue.Text = "蓝芯片：";
            //
            // textBox_ElevenRedLowReg
            // 
            this.textBox_ElevenRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ElevenRedLowReg.Name = "textBox_ElevenRedLowReg";
            this.textBox_ElevenRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ElevenRedLowReg.TabIndex = 2;
            this.textBox_ElevenRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ElevenGreen
            // 
            this.label_ElevenGreen.AutoEllipsis = true;
            this.label_ElevenGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ElevenGreen.Name = "label_ElevenGreen";
            this.label_ElevenGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ElevenGreen.TabIndex = 2;
            this.label_ElevenGreen.Text = "绿芯片：";
            //
            // label_ElevenRed
            // 
            this.label_ElevenRed.AutoEllipsis = true;
            this.label_ElevenRed.Location = new System.Drawing.Point(11, 44);
            this.label_ElevenRed.Name = "label_ElevenRed";
            this.label_ElevenRed.Size = new System.Drawing.Size(99, 20);
            this.label_ElevenRed.TabIndex = 1;
            this.label_ElevenRed.Text = "红芯片：";
            //
            // textBox_ElevenBlueHighReg
            // 
            this.textBox_ElevenBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ElevenBlueHighReg.Name = "textBox_ElevenBlueHighReg";
            this.textBox_ElevenBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ElevenBlueHighReg.TabIndex = 5;
            this.textBox_ElevenBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            #endregion

            #region 2.34 第三十四组寄存器
            groupBox_ThirtyFourReg.Controls.Add(this.textBox_ThirtyFourGreenHighReg);
            groupBox_ThirtyFourReg.Controls.Add(this.textBox_ThirtyFourBlueLowReg);
            groupBox_ThirtyFourReg.Controls.Add(this.label_ThirtyFourLowByte);
            groupBox_ThirtyFourReg.Controls.Add(this.textBox_ThirtyFourGreenLowReg);
            groupBox_ThirtyFourReg.Controls.Add(this.label_ThirtyFourHightByte);
            groupBox_ThirtyFourReg.Controls.Add(this.textBox_ThirtyFourRedHighReg);
            groupBox_ThirtyFourReg.Controls.Add(this.label_ThirtyFourBlue);
            groupBox_ThirtyFourReg.Controls.Add(this.textBox_ThirtyFourRedLowReg);
            groupBox_ThirtyFourReg.Controls.Add(this.label_ThirtyFourGreen);
            groupBox_ThirtyFourReg.Controls.Add(this.label_ThirtyFourRed);
            groupBox_ThirtyFourReg.Controls.Add(this.textBox_ThirtyFourBlueHighReg);
            groupBox_ThirtyFourReg.Location = new System.Drawing.Point(334, 2243);
            groupBox_ThirtyFourReg.Name = "groupBox_ThirtyFourReg";
            groupBox_ThirtyFourReg.Size = new System.Drawing.Size(315, 133);
            groupBox_ThirtyFourReg.TabIndex = 8;
            groupBox_ThirtyFourReg.TabStop = false;
            groupBox_ThirtyFourReg.Text = "第三十四组寄存器";

            //
            // textBox_ThirtyFourGreenHighReg
            // 
            this.textBox_ThirtyFourGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtyFourGreenHighReg.Name = "textBox_ThirtyFourGreenHighReg";
            this.textBox_ThirtyFourGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyFourGreenHighReg.TabIndex = 3;
            this.textBox_ThirtyFourGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // textBox_ThirtyFourBlueLowReg
            // 
            this.textBox_ThirtyFourBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtyFourBlueLowReg.Name = "textBox_ThirtyFourBlueLowReg";
            this.textBox_ThirtyFourBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyFourBlueLowReg.TabIndex = 6;
            this.textBox_ThirtyFourBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyFourLowByte
            // 
            this.label_ThirtyFourLowByte.AutoEllipsis = true;
            this.label_ThirtyFourLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtyFourLowByte.Name = "label_ThirtyFourLowByte";
            this.label_ThirtyFourLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyFourLowByte.TabIndex = 5;
            this.label_ThirtyFourLowByte.Text = "低字节(Hex)";
            //
            // textBox_ThirtyFourGreenLowReg
            // 
            this.textBox_ThirtyFourGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtyFourGreenLowReg.Name = "textBox_ThirtyFourGreenLowReg";
            this.textBox_ThirtyFourGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyFourGreenLowReg.TabIndex = 4;
            this.textBox_ThirtyFourGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyFourHightByte
            // 
            this.label_ThirtyFourHightByte.AutoEllipsis = true;
            this.label_ThirtyFourHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtyFourHightByte.Name = "label_ThirtyFourHightByte";
            this.label_ThirtyFourHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyFourHightByte.TabIndex = 4;
            this.label_ThirtyFourHightByte.Text = "高字节(Hex)";
            //
            // textBox_ThirtyFourRedHighReg
            // 
            this.textBox_ThirtyFourRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtyFourRedHighReg.Name = "textBox_ThirtyFourRedHighReg";
            this.textBox_ThirtyFourRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyFourRedHighReg.TabIndex = 1;
            this.textBox_ThirtyFourRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyFourBlue
            // 
            this.label_ThirtyFourBlue.AutoEllipsis = true;
            this.label_ThirtyFourBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtyFourBlue.Name = "label_ThirtyFourBlue";
            this.label_ThirtyFourBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyFourBlue.TabIndex = 3;
            this.label_ThirtyFourBlue.Text = "蓝芯片：";
            //
            // textBox_ThirtyFourRedLowReg
            // 
            this.textBox_ThirtyFourRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirtyFourRedLowReg.Name = "textBox_ThirtyFourRedLowReg";
            this.textBox_ThirtyFourRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyFourRedLowReg.TabIndex = 2;
            this.textBox_ThirtyFourRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyFourGreen
            // 
            this.label_ThirtyFourGreen.AutoEllipsis = true;
            this.label_ThirtyFourGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirtyFourGreen.Name = "label_ThirtyFourGreen";
            this.label_ThirtyFourGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyFourGreen.TabIndex = 2;
            this.label_ThirtyFourGreen.Text = "绿芯片：";
            //
            // label_ThirtyFourRed
            // 
            this.label_ThirtyFourRed.AutoEllipsis = true;
            this.label_ThirtyFourRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThirtyFourRed.Name = "label_ThirtyFourRed";
            this.label_ThirtyFourRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyFourRed.TabIndex = 1;
            this.label_ThirtyFourRed.Text = "红芯片：";
            //
            // textBox_ThirtyFourBlueHighReg
            // 
            this.textBox_ThirtyFourBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThirtyFourBlueHighReg.Name = "textBox_ThirtyFourBlueHighReg";
            this.textBox_ThirtyFourBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyFourBlueHighReg.TabIndex = 5;
            this.textBox_ThirtyFourBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            #endregion

            #region 2.26 第二十六组寄存器
            groupBox_TwentySixReg.Controls.Add(this.textBox_TwentySixGreenHighReg);
            groupBox_TwentySixReg.Controls.Add(this.textBox_TwentySixBlueLowReg);
            groupBox_TwentySixReg.Controls.Add(this.label_TwentySixLowByte);
            groupBox_TwentySixReg.Controls.Add(this.textBox_TwentySixGreenLowReg);
            groupBox_TwentySixReg.Controls.Add(this.label_TwentySixHightByte);
            groupBox_TwentySixReg.Controls.Add(this.textBox_TwentySixRedHighReg);
            groupBox_TwentySixReg.Controls.Add(this.label_TwentySixBlue);
            groupBox_TwentySixReg.Controls.Add(this.textBox_TwentySixRedLowReg);
            groupBox_TwentySixReg.Controls.Add(this.label_TwentySixGreen);
            groupBox_TwentySixReg.Controls.Add(this.label_TwentySixRed);
            groupBox_TwentySixReg.Controls.Add(this.textBox_TwentySixBlueHighReg);
            groupBox_TwentySixReg.Location = new System.Drawing.Point(334, 1684);
            groupBox_TwentySixReg.Name = "groupBox_TwentySixReg";
            groupBox_TwentySixReg.Size = new System.Drawing.Size(315, 133);
            groupBox_TwentySixReg.TabIndex = 8;
            groupBox_TwentySixReg.TabStop = false;
            groupBox_TwentySixReg.Text = "第二十六组寄存器";

            //
            // textBox_TwentySixGreenHighReg
            // 
            this.textBox_TwentySixGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwentySixGreenHighReg.Name = "textBox_TwentySixGreenHighReg";
            this.textBox_TwentySixGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentySixGreenHighReg.TabIndex = 3;
            this.textBox_TwentySixGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // textBox_TwentySixBlueLowReg
            // 
            this.textBox_TwentySixBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwentySixBlueLowReg.Name = "textBox_TwentySixBlueLowReg";
            this.textBox_TwentySixBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentySixBlueLowReg.TabIndex = 6;
            this.textBox_TwentySixBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentySixLowByte
            // 
            this.label_TwentySixLowByte.AutoEllipsis = true;
            this.label_TwentySixLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwentySixLowByte.Name = "label_TwentySixLowByte";
            this.label_TwentySixLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentySixLowByte.TabIndex = 5;
            this.label_TwentySixLowByte.Text = "低字节(Hex)";
            //
            // textBox_TwentySixGreenLowReg
            // 
            this.textBox_TwentySixGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwentySixGreenLowReg.Name = "textBox_TwentySixGreenLowReg";
            this.textBox_TwentySixGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentySixGreenLowReg.TabIndex = 4;
            this.textBox_TwentySixGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentySixHightByte
            // 
            this.label_TwentySixHightByte.AutoEllipsis = true;
            this.label_TwentySixHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwentySixHightByte.Name = "label_TwentySixHightByte";
            this.label_TwentySixHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentySixHightByte.TabIndex = 4;
            this.label_TwentySixHightByte.Text = "高字节(Hex)";
            //
            // textBox_TwentySixRedHighReg
            // 
            this.textBox_TwentySixRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwentySixRedHighReg.Name = "textBox_TwentySixRedHighReg";
            this.textBox_TwentySixRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentySixRedHighReg.TabIndex = 1;
            this.textBox_TwentySixRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentySixBlue
            // 
            this.label_TwentySixBlue.AutoEllipsis = true;
            this.label_TwentySixBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwentySixBlue.Name = "label_TwentySixBlue";
            this.label_TwentySixBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentySixBlue.TabIndex = 3;
            this.label_TwentySixBlue.Text = "蓝芯片：";
            //
            // textBox_TwentySixRedLowReg
            // 
            this.textBox_TwentySixRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwentySixRedLowReg.Name = "textBox_TwentySixRedLowReg";
            this.textBox_TwentySixRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentySixRedLowReg.TabIndex = 2;
            this.textBox_TwentySixRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_TwentySixGreen
            // 
            this.label_TwentySixGreen.AutoEllipsis = true;
            this.label_TwentySixGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwentySixGreen.Name = "label_TwentySixGreen";
            this.label_TwentySixGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentySixGreen.TabIndex = 2;
            this.label_TwentySixGreen.Text = "绿芯片：";
            //
            // label_TwentySixRed
            // 
            this.label_TwentySixRed.AutoEllipsis = true;
            this.label_TwentySixRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwentySixRed.Name = "label_TwentySixRed";
            this.label_TwentySixRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentySixRed.TabIndex = 1;
            this.label_TwentySixRed.Text = "红芯片：";
            //
            // textBox_TwentySixBlueHighReg
            // 
            this.textBox_TwentySixBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwentySixBlueHighReg.Name = "textBox_TwentySixBlueHighReg";
            this.textBox_TwentySixBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentySixBlueHighReg.TabIndex = 5;
            this.textBox_TwentySixBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            #endregion

            #region 2.33 第三十三组寄存器
            groupBox_ThirtyThreeReg.Controls.Add(this.textBox_ThirtyThreeGreenHighReg);
            groupBox_ThirtyThreeReg.Controls.Add(this.textBox_ThirtyThreeBlueLowReg);
            groupBox_ThirtyThreeReg.Controls.Add(this.label_ThirtyThreeLowByte);
            groupBox_ThirtyThreeReg.Controls.Add(this.textBox_ThirtyThreeGreenLowReg);
            groupBox_ThirtyThreeReg.Controls.Add(this.label_ThirtyThreeHightByte);
            groupBox_ThirtyThreeReg.Controls.Add(this.textBox_ThirtyThreeRedHighReg);
            groupBox_ThirtyThreeReg.Controls.Add(this.label_ThirtyThreeBlue);
            groupBox_ThirtyThreeReg.Controls.Add(this.textBox_ThirtyThreeRedLowReg);
            groupBox_ThirtyThreeReg.Controls.Add(this.label_ThirtyThreeGreen);
            groupBox_ThirtyThreeReg.Controls.Add(this.label_ThirtyThreeRed);
            groupBox_ThirtyThreeReg.Controls.Add(this.textBox_ThirtyThreeBlueHighReg);
            groupBox_ThirtyThreeReg.Location = new System.Drawing.Point(10, 2243);
            groupBox_ThirtyThreeReg.Name = "groupBox_ThirtyThreeReg";
            groupBox_ThirtyThreeReg.Size = new System.Drawing.Size(315, 133);
            groupBox_ThirtyThreeReg.TabIndex = 8;
            groupBox_ThirtyThreeReg.TabStop = false;
            groupBox_ThirtyThreeReg.Text = "第三十三组寄存器";

            //
            // textBox_ThirtyThreeGreenHighReg
            // 
            this.textBox_ThirtyThreeGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtyThreeGreenHighReg.Name = "textBox_ThirtyThreeGreenHighReg";
            this.textBox_ThirtyThreeGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyThreeGreenHighReg.TabIndex = 3;
            this.textBox_ThirtyThreeGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // textBox_ThirtyThreeBlueLowReg
            // 
            this.textBox_ThirtyThreeBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtyThreeBlueLowReg.Name = "textBox_ThirtyThreeBlueLowReg";
            this.textBox_ThirtyThreeBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyThreeBlueLowReg.TabIndex = 6;
            this.textBox_ThirtyThreeBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyThreeLowByte
            // 
            this.label_ThirtyThreeLowByte.AutoEllipsis = true;
            this.label_ThirtyThreeLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtyThreeLowByte.Name = "label_ThirtyThreeLowByte";
            this.label_ThirtyThreeLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyThreeLowByte.TabIndex = 5;
            this.label_ThirtyThreeLowByte.Text = "低字节(Hex)";
            //
            // textBox_ThirtyThreeGreenLowReg
            // 
            this.textBox_ThirtyThreeGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtyThreeGreenLowReg.Name = "textBox_ThirtyThreeGreenLowReg";
            this.textBox_ThirtyThreeGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyThreeGreenLowReg.TabIndex = 4;
            this.textBox_ThirtyThreeGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyThreeHightByte
            // 
            this.label_ThirtyThreeHightByte.AutoEllipsis = true;
            this.label_ThirtyThreeHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtyThreeHightByte.Name = "label_ThirtyThreeHightByte";
            this.label_ThirtyThreeHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyThreeHightByte.TabIndex = 4;
            this.label_ThirtyThreeHightByte.Text = "高字节(Hex)";
            //
            // textBox_ThirtyThreeRedHighReg
            // 
            this.textBox_ThirtyThreeRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtyThreeRedHighReg.Name = "textBox_ThirtyThreeRedHighReg";
            this.textBox_ThirtyThreeRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyThreeRedHighReg.TabIndex = 1;
            this.textBox_ThirtyThreeRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyThreeBlue
            // 
            this.label_ThirtyThreeBlue.AutoEllipsis = true;
            this.label_ThirtyThreeBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtyThreeBlue.Name = "label_ThirtyThreeBlue";
            this.label_ThirtyThreeBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyThreeBlue.TabIndex = 3;
            this.label_ThirtyThreeBlue.Text = "蓝芯片：";
            //
            // textBox_ThirtyThreeRedLowReg
            // 
            this.textBox_ThirtyThreeRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirtyThreeRedLowReg.Name = "textBox_ThirtyThreeRedLowReg";
            this.textBox_ThirtyThreeRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyThreeRedLowReg.TabIndex = 2;
            this.textBox_ThirtyThreeRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            //
            // label_ThirtyThreeGreen
            // 
            this.label_ThirtyThreeGreen.AutoEllipsis = true;
            this.label_ThirtyThreeGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirtyThreeGreen.Name = "label_ThirtyThreeGreen";
            this.label_ThirtyThreeGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyThreeGreen.TabIndex = 2;
            this.label_ThirtyThreeGreen.Text = "绿芯片：";
            #endregion
        }
    }
}
