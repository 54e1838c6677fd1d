#region using

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Common = SyveTra.GigabitSystem.Common;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using System.Xml.Serialization;

#endregion //using

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// ICN2055芯片扩展寄存器配置控件
    /// </summary>
    public partial class UC_ICND2055Extend : UserControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // textBox_FortyRedHighReg
            // 
            this.textBox_FortyRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyRedHighReg.TabIndex = 1;
            this.textBox_FortyRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyBlue
            // 
            this.label_FortyBlue.AutoEllipsis = true;
            this.label_FortyBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FortyBlue.Name = "label_FortyBlue";
            this.label_FortyBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FortyBlue.TabIndex = 3;
            this.label_FortyBlue.Text = "蓝芯片：";
            // 
            // textBox_FortyRedLowReg
            // 
            this.textBox_FortyRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FortyRedLowReg.Name = "textBox_FortyRedLowReg";
            this.textBox_FortyRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyRedLowReg.TabIndex = 2;
            this.textBox_FortyRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyGreen
            // 
            this.label_FortyGreen.AutoEllipsis = true;
            this.label_FortyGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FortyGreen.Name = "label_FortyGreen";
            this.label_FortyGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FortyGreen.TabIndex = 2;
            this.label_FortyGreen.Text = "绿芯片：";
            // 
            // label_FortyRed
            // 
            this.label_FortyRed.AutoEllipsis = true;
            this.label_FortyRed.Location = new System.Drawing.Point(11, 44);
            this.label_FortyRed.Name = "label_FortyRed";
            this.label_FortyRed.Size = new System.Drawing.Size(99, 20);
            this.label_FortyRed.TabIndex = 1;
            this.label_FortyRed.Text = "红芯片：";
            // 
            // textBox_FortyBlueHighReg
            // 
            this.textBox_FortyBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FortyBlueHighReg.Name = "textBox_FortyBlueHighReg";
            this.textBox_FortyBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyBlueHighReg.TabIndex = 5;
            this.textBox_FortyBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FortySixReg
            // 
            this.groupBox_FortySixReg.Controls.Add(this.textBox_FortySixGreenHighReg);
            this.groupBox_FortySixReg.Controls.Add(this.textBox_FortySixBlueLowReg);
            this.groupBox_FortySixReg.Controls.Add(this.label_FortySixLowByte);
            this.groupBox_FortySixReg.Controls.Add(this.textBox_FortySixGreenLowReg);
            this.groupBox_FortySixReg.Controls.Add(this.label_FortySixHightByte);
            this.groupBox_FortySixReg.Controls.Add(this.textBox_FortySixRedHighReg);
            this.groupBox_FortySixReg.Controls.Add(this.label_FortySixBlue);
            this.groupBox_FortySixReg.Controls.Add(this.textBox_FortySixRedLowReg);
            this.groupBox_FortySixReg.Controls.Add(this.label_FortySixGreen);
            this.groupBox_FortySixReg.Controls.Add(this.label_FortySixRed);
            this.groupBox_FortySixReg.Controls.Add(this.textBox_FortySixBlueHighReg);
            this.groupBox_FortySixReg.Location = new System.Drawing.Point(334, 3077);
            this.groupBox_FortySixReg.Name = "groupBox_FortySixReg";
            this.groupBox_FortySixReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FortySixReg.TabIndex = 8;
            this.groupBox_FortySixReg.TabStop = false;
            this.groupBox_FortySixReg.Text = "第四十六组寄存器";
            // 
            // textBox_FortySixGreenHighReg
            // 
            this.textBox_FortySixGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FortySixGreenHighReg.Name = "textBox_FortySixGreenHighReg";
            this.textBox_FortySixGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortySixGreenHighReg.TabIndex = 3;
            this.textBox_FortySixGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FortySixBlueLowReg
            // 
            this.textBox_FortySixBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FortySixBlueLowReg.Name = "textBox_FortySixBlueLowReg";
            this.textBox_FortySixBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortySixBlueLowReg.TabIndex = 6;
            this.textBox_FortySixBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortySixLowByte
            // 
            this.label_FortySixLowByte.AutoEllipsis = true;
            this.label_FortySixLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FortySixLowByte.Name = "label_FortySixLowByte";
            this.label_FortySixLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortySixLowByte.TabIndex = 5;
            this.label_FortySixLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FortySixGreenLowReg
            // 
            this.textBox_FortySixGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FortySixGreenLowReg.Name = "textBox_FortySixGreenLowReg";
            this.textBox_FortySixGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortySixGreenLowReg.TabIndex = 4;
            this.textBox_FortySixGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortySixHightByte
            // 
            this.label_FortySixHightByte.AutoEllipsis = true;
            this.label_FortySixHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FortySixHightByte.Name = "label_FortySixHightByte";
            this.label_FortySixHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortySixHightByte.TabIndex = 4;
            this.label_FortySixHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FortySixRedHighReg
            // 
            this.textBox_FortySixRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FortySixRedHighReg.Name = "textBox_FortySixRedHighReg";
            this.textBox_FortySixRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortySixRedHighReg.TabIndex = 1;
            this.textBox_FortySixRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortySixBlue
            // 
            this.label_FortySixBlue.AutoEllipsis = true;
            this.label_FortySixBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FortySixBlue.Name = "label_FortySixBlue";
            this.label_FortySixBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FortySixBlue.TabIndex = 3;
            this.label_FortySixBlue.Text = "蓝芯片：";
            // 
            // textBox_FortySixRedLowReg
            // 
            this.textBox_FortySixRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FortySixRedLowReg.Name = "textBox_FortySixRedLowReg";
            this.textBox_FortySixRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortySixRedLowReg.TabIndex = 2;
            this.textBox_FortySixRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortySixGreen
            // 
            this.label_FortySixGreen.AutoEllipsis = true;
            this.label_FortySixGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FortySixGreen.Name = "label_FortySixGreen";
            this.label_FortySixGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FortySixGreen.TabIndex = 2;
            this.label_FortySixGreen.Text = "绿芯片：";
            // 
            // label_FortySixRed
            // 
            this.label_FortySixRed.AutoEllipsis = true;
            this.label_FortySixRed.Location = new System.Drawing.Point(11, 44);
            this.label_FortySixRed.Name = "label_FortySixRed";
            this.label_FortySixRed.Size = new System.Drawing.Size(99, 20);
            this.label_FortySixRed.TabIndex = 1;
            this.label_FortySixRed.Text = "红芯片：";
            // 
            // textBox_FortySixBlueHighReg
            // 
            this.textBox_FortySixBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FortySixBlueHighReg.Name = "textBox_FortySixBlueHighReg";
            this.textBox_FortySixBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortySixBlueHighReg.TabIndex = 5;
            this.textBox_FortySixBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FortyFiveReg
            // 
            this.groupBox_FortyFiveReg.Controls.Add(this.textBox_FortyFiveGreenHighReg);
            this.groupBox_FortyFiveReg.Controls.Add(this.textBox_FortyFiveBlueLowReg);
            this.groupBox_FortyFiveReg.Controls.Add(this.label_FortyFiveLowByte);
            this.groupBox_FortyFiveReg.Controls.Add(this.textBox_FortyFiveGreenLowReg);
            this.groupBox_FortyFiveReg.Controls.Add(this.label_FortyFiveHightByte);
            this.groupBox_FortyFiveReg.Controls.Add(this.textBox_FortyFiveRedHighReg);
            this.groupBox_FortyFiveReg.Controls.Add(this.label_FortyFiveBlue);
            this.groupBox_FortyFiveReg.Controls.Add(this.textBox_FortyFiveRedLowReg);
            this.groupBox_FortyFiveReg.Controls.Add(this.label_FortyFiveGreen);
            this.groupBox_FortyFiveReg.Controls.Add(this.label_FortyFiveRed);
            this.groupBox_FortyFiveReg.Controls.Add(this.textBox_FortyFiveBlueHighReg);
            this.groupBox_FortyFiveReg.Location = new System.Drawing.Point(10, 3077);
            this.groupBox_FortyFiveReg.Name = "groupBox_FortyFiveReg";
            this.groupBox_FortyFiveReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FortyFiveReg.TabIndex = 8;
            this.groupBox_FortyFiveReg.TabStop = false;
            this.groupBox_FortyFiveReg.Text = "第四十五组寄存器";
            // 
            // textBox_FortyFiveGreenHighReg
            // 
            this.textBox_FortyFiveGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FortyFiveGreenHighReg.Name = "textBox_FortyFiveGreenHighReg";
            this.textBox_FortyFiveGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyFiveGreenHighReg.TabIndex = 3;
            this.textBox_FortyFiveGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FortyFiveBlueLowReg
            // 
            this.textBox_FortyFiveBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FortyFiveBlueLowReg.Name = "textBox_FortyFiveBlueLowReg";
            this.textBox_FortyFiveBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyFiveBlueLowReg.TabIndex = 6;
            this.textBox_FortyFiveBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyFiveLowByte
            // 
            this.label_FortyFiveLowByte.AutoEllipsis = true;
            this.label_FortyFiveLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FortyFiveLowByte.Name = "label_FortyFiveLowByte";
            this.label_FortyFiveLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyFiveLowByte.TabIndex = 5;
            this.label_FortyFiveLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FortyFiveGreenLowReg
            // 
            this.textBox_FortyFiveGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FortyFiveGreenLowReg.Name = "textBox_FortyFiveGreenLowReg";
            this.textBox_FortyFiveGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyFiveGreenLowReg.TabIndex = 4;
            this.textBox_FortyFiveGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyFiveHightByte
            // 
            this.label_FortyFiveHightByte.AutoEllipsis = true;
            this.label_FortyFiveHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FortyFiveHightByte.Name = "label_FortyFiveHightByte";
            this.label_FortyFiveHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyFiveHightByte.TabIndex = 4;
            this.label_FortyFiveHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FortyFiveRedHighReg
            // 
            this.textBox_FortyFiveRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FortyFiveRedHighReg.Name = "textBox_FortyFiveRedHighReg";
            this.textBox_FortyFiveRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyFiveRedHighReg.TabIndex = 1;
            this.textBox_FortyFiveRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyFiveBlue
            // 
            this.label_FortyFiveBlue.AutoEllipsis = true;
            this.label_FortyFiveBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FortyFiveBlue.Name = "label_FortyFiveBlue";
            this.label_FortyFiveBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FortyFiveBlue.TabIndex = 3;
            this.label_FortyFiveBlue.Text = "蓝芯片：";
            // 
            // textBox_FortyFiveRedLowReg
            // 
            this.textBox_FortyFiveRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FortyFiveRedLowReg.Name = "textBox_FortyFiveRedLowReg";
            this.textBox_FortyFiveRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyFiveRedLowReg.TabIndex = 2;
            this.textBox_FortyFiveRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyFiveGreen
            // 
            this.label_FortyFiveGreen.AutoEllipsis = true;
            this.label_FortyFiveGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FortyFiveGreen.Name = "label_FortyFiveGreen";
            this.label_FortyFiveGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FortyFiveGreen.TabIndex = 2;
            this.label_FortyFiveGreen.Text = "绿芯片：";
            // 
            // label_FortyFiveRed
            // 
            this.label_FortyFiveRed.AutoEllipsis = true;
            this.label_FortyFiveRed.Location = new System.Drawing.Point(11, 44);
            this.label_FortyFiveRed.Name = "label_FortyFiveRed";
            this.label_FortyFiveRed.Size = new System.Drawing.Size(99, 20);
            this.label_FortyFiveRed.TabIndex = 1;
            this.label_FortyFiveRed.Text = "红芯片：";
            // 
            // textBox_FortyFiveBlueHighReg
            // 
            this.textBox_FortyFiveBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FortyFiveBlueHighReg.Name = "textBox_FortyFiveBlueHighReg";
            this.textBox_FortyFiveBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyFiveBlueHighReg.TabIndex = 5;
            this.textBox_FortyFiveBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FortyThreeReg
            // 
            this.groupBox_FortyThreeReg.Controls.Add(this.textBox_FortyThreeGreenHighReg);
            this.groupBox_FortyThreeReg.Controls.Add(this.textBox_FortyThreeBlueLowReg);
            this.groupBox_FortyThreeReg.Controls.Add(this.label_FortyThreeLowByte);
            this.groupBox_FortyThreeReg.Controls.Add(this.textBox_FortyThreeGreenLowReg);
            this.groupBox_FortyThreeReg.Controls.Add(this.label_FortyThreeHightByte);
            this.groupBox_FortyThreeReg.Controls.Add(this.textBox_FortyThreeRedHighReg);
            this.groupBox_FortyThreeReg.Controls.Add(this.label_FortyThreeBlue);
            this.groupBox_FortyThreeReg.Controls.Add(this.textBox_FortyThreeRedLowReg);
            this.groupBox_FortyThreeReg.Controls.Add(this.label_FortyThreeGreen);
            this.groupBox_FortyThreeReg.Controls.Add(this.label_FortyThreeRed);
            this.groupBox_FortyThreeReg.Controls.Add(this.textBox_FortyThreeBlueHighReg);
            this.groupBox_FortyThreeReg.Location = new System.Drawing.Point(10, 2938);
            this.groupBox_FortyThreeReg.Name = "groupBox_FortyThreeReg";
            this.groupBox_FortyThreeReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FortyThreeReg.TabIndex = 8;
            this.groupBox_FortyThreeReg.TabStop = false;
            this.groupBox_FortyThreeReg.Text = "第四十三组寄存器";
            // 
            // textBox_FortyThreeGreenHighReg
            // 
            this.textBox_FortyThreeGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FortyThreeGreenHighReg.Name = "textBox_FortyThreeGreenHighReg";
            this.textBox_FortyThreeGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyThreeGreenHighReg.TabIndex = 3;
            this.textBox_FortyThreeGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FortyThreeBlueLowReg
            // 
            this.textBox_FortyThreeBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FortyThreeBlueLowReg.Name = "textBox_FortyThreeBlueLowReg";
            this.textBox_FortyThreeBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyThreeBlueLowReg.TabIndex = 6;
            this.textBox_FortyThreeBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyThreeLowByte
            // 
            this.label_FortyThreeLowByte.AutoEllipsis = true;
            this.label_FortyThreeLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FortyThreeLowByte.Name = "label_FortyThreeLowByte";
            this.label_FortyThreeLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyThreeLowByte.TabIndex = 5;
            this.label_FortyThreeLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FortyThreeGreenLowReg
            // 
            this.textBox_FortyThreeGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FortyThreeGreenLowReg.Name = "textBox_FortyThreeGreenLowReg";
            this.textBox_FortyThreeGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyThreeGreenLowReg.TabIndex = 4;
            this.textBox_FortyThreeGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyThreeHightByte
            // 
            this.label_FortyThreeHightByte.AutoEllipsis = true;
            this.label_FortyThreeHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FortyThreeHightByte.Name = "label_FortyThreeHightByte";
            this.label_FortyThreeHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyThreeHightByte.TabIndex = 4;
            this.label_FortyThreeHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FortyThreeRedHighReg
            // 
            this.textBox_FortyThreeRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FortyThreeRedHighReg.Name = "textBox_FortyThreeRedHighReg";
            this.textBox_FortyThreeRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyThreeRedHighReg.TabIndex = 1;
            this.textBox_FortyThreeRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyThreeBlue
            // 
            this.label_FortyThreeBlue.AutoEllipsis = true;
            this.label_FortyThreeBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FortyThreeBlue.Name = "label_FortyThreeBlue";
            this.label_FortyThreeBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FortyThreeBlue.TabIndex = 3;
            this.label_FortyThreeBlue.Text = "蓝芯片：";
            // 
            // textBox_FortyThreeRedLowReg
            // 
            this.textBox_FortyThreeRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FortyThreeRedLowReg.Name = "textBox_FortyThreeRedLowReg";
            this.textBox_FortyThreeRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyThreeRedLowReg.TabIndex = 2;
            this.textBox_FortyThreeRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyThreeGreen
            // 
            this.label_FortyThreeGreen.AutoEllipsis = true;
            this.label_FortyThreeGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FortyThreeGreen.Name = "label_FortyThreeGreen";
            this.label_FortyThreeGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FortyThreeGreen.TabIndex = 2;
            this.label_FortyThreeGreen.Text = "绿芯片：";
            // 
            // label_FortyThreeRed
            // 
            this.label_FortyThreeRed.AutoEllipsis = true;
            this.label_FortyThreeRed.Location = new System.Drawing.Point(11, 44);
            this.label_FortyThreeRed.Name = "label_FortyThreeRed";
            this.label_FortyThreeRed.Size = new System.Drawing.Size(99, 20);
            this.label_FortyThreeRed.TabIndex = 1;
            this.label_FortyThreeRed.Text = "红芯片：";
            // 
            // textBox_FortyThreeBlueHighReg
            // 
            this.textBox_FortyThreeBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FortyThreeBlueHighReg.Name = "textBox_FortyThreeBlueHighReg";
            this.textBox_FortyThreeBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyThreeBlueHighReg.TabIndex = 5;
            this.textBox_FortyThreeBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_ThirtyTwoReg
            // 
            this.groupBox_ThirtyTwoReg.Controls.Add(this.textBox_ThirtyTwoGreenHighReg);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.textBox_ThirtyTwoBlueLowReg);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.label_ThirtyTwoLowByte);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.textBox_ThirtyTwoGreenLowReg);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.label_ThirtyTwoHightByte);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.textBox_ThirtyTwoRedHighReg);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.label_ThirtyTwoBlue);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.textBox_ThirtyTwoRedLowReg);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.label_ThirtyTwoGreen);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.label_ThirtyTwoRed);
            this.groupBox_ThirtyTwoReg.Controls.Add(this.textBox_ThirtyTwoBlueHighReg);
            this.groupBox_ThirtyTwoReg.Location = new System.Drawing.Point(334, 2104);
            this.groupBox_ThirtyTwoReg.Name = "groupBox_ThirtyTwoReg";
            this.groupBox_ThirtyTwoReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ThirtyTwoReg.TabIndex = 8;
            this.groupBox_ThirtyTwoReg.TabStop = false;
            this.groupBox_ThirtyTwoReg.Text = "第三十二组寄存器";
            // 
            // textBox_ThirtyTwoGreenHighReg
            // 
            this.textBox_ThirtyTwoGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtyTwoGreenHighReg.Name = "textBox_ThirtyTwoGreenHighReg";
            this.textBox_ThirtyTwoGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyTwoGreenHighReg.TabIndex = 3;
            this.textBox_ThirtyTwoGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_ThirtyTwoBlueLowReg
            // 
            this.textBox_ThirtyTwoBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtyTwoBlueLowReg.Name = "textBox_ThirtyTwoBlueLowReg";
            this.textBox_ThirtyTwoBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyTwoBlueLowReg.TabIndex = 6;
            this.textBox_ThirtyTwoBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyTwoLowByte
            // 
            this.label_ThirtyTwoLowByte.AutoEllipsis = true;
            this.label_ThirtyTwoLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtyTwoLowByte.Name = "label_ThirtyTwoLowByte";
            this.label_ThirtyTwoLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyTwoLowByte.TabIndex = 5;
            this.label_ThirtyTwoLowByte.Text = "低字节(Hex)";
            // 
            // textBox_ThirtyTwoGreenLowReg
            // 
            this.textBox_ThirtyTwoGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtyTwoGreenLowReg.Name = "textBox_ThirtyTwoGreenLowReg";
            this.textBox_ThirtyTwoGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyTwoGreenLowReg.TabIndex = 4;
            this.textBox_ThirtyTwoGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyTwoHightByte
            // 
            this.label_ThirtyTwoHightByte.AutoEllipsis = true;
            this.label_ThirtyTwoHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtyTwoHightByte.Name = "label_ThirtyTwoHightByte";
            this.label_ThirtyTwoHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyTwoHightByte.TabIndex = 4;
            this.label_ThirtyTwoHightByte.Text = "高字节(Hex)";
            // 
            // textBox_ThirtyTwoRedHighReg
            // 
            this.textBox_ThirtyTwoRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtyTwoRedHighReg.Name = "textBox_ThirtyTwoRedHighReg";
            this.textBox_ThirtyTwoRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyTwoRedHighReg.TabIndex = 1;
            this.textBox_ThirtyTwoRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyTwoBlue
            // 
            this.label_ThirtyTwoBlue.AutoEllipsis = true;
            this.label_ThirtyTwoBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtyTwoBlue.Name = "label_ThirtyTwoBlue";
            this.label_ThirtyTwoBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyTwoBlue.TabIndex = 3;
            this.label_ThirtyTwoBlue.Text = "蓝芯片：";
            // 
            // textBox_ThirtyTwoRedLowReg
            // 
            this.textBox_ThirtyTwoRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirtyTwoRedLowReg.Name = "textBox_ThirtyTwoRedLowReg";
            this.textBox_ThirtyTwoRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyTwoRedLowReg.TabIndex = 2;
            this.textBox_ThirtyTwoRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyTwoGreen
            // 
            this.label_ThirtyTwoGreen.AutoEllipsis = true;
            this.label_ThirtyTwoGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirtyTwoGreen.Name = "label_ThirtyTwoGreen";
            this.label_ThirtyTwoGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyTwoGreen.TabIndex = 2;
            this.label_ThirtyTwoGreen.Text = "绿芯片：";
            // 
            // label_ThirtyTwoRed
            // 
            this.label_ThirtyTwoRed.AutoEllipsis = true;
            this.label_ThirtyTwoRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThirtyTwoRed.Name = "label_ThirtyTwoRed";
            this.label_ThirtyTwoRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyTwoRed.TabIndex = 1;
            this.label_ThirtyTwoRed.Text = "红芯片：";
            // 
            // textBox_ThirtyTwoBlueHighReg
            // 
            this.textBox_ThirtyTwoBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThirtyTwoBlueHighReg.Name = "textBox_ThirtyTwoBlueHighReg";
            this.textBox_ThirtyTwoBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyTwoBlueHighReg.TabIndex = 5;
            this.textBox_ThirtyTwoBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_FortyOneReg
            // 
            this.groupBox_FortyOneReg.Controls.Add(this.textBox_FortyOneGreenHighReg);
            this.groupBox_FortyOneReg.Controls.Add(this.textBox_FortyOneBlueLowReg);
            this.groupBox_FortyOneReg.Controls.Add(this.label_FortyOneLowByte);
            this.groupBox_FortyOneReg.Controls.Add(this.textBox_FortyOneGreenLowReg);
            this.groupBox_FortyOneReg.Controls.Add(this.label_FortyOneHightByte);
            this.groupBox_FortyOneReg.Controls.Add(this.textBox_FortyOneRedHighReg);
            this.groupBox_FortyOneReg.Controls.Add(this.label_FortyOneBlue);
            this.groupBox_FortyOneReg.Controls.Add(this.textBox_FortyOneRedLowReg);
            this.groupBox_FortyOneReg.Controls.Add(this.label_FortyOneGreen);
            this.groupBox_FortyOneReg.Controls.Add(this.label_FortyOneRed);
            this.groupBox_FortyOneReg.Controls.Add(this.textBox_FortyOneBlueHighReg);
            this.groupBox_FortyOneReg.Location = new System.Drawing.Point(10, 2799);
            this.groupBox_FortyOneReg.Name = "groupBox_FortyOneReg";
            this.groupBox_FortyOneReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_FortyOneReg.TabIndex = 8;
            this.groupBox_FortyOneReg.TabStop = false;
            this.groupBox_FortyOneReg.Text = "第四十一组寄存器";
            // 
            // textBox_FortyOneGreenHighReg
            // 
            this.textBox_FortyOneGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_FortyOneGreenHighReg.Name = "textBox_FortyOneGreenHighReg";
            this.textBox_FortyOneGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyOneGreenHighReg.TabIndex = 3;
            this.textBox_FortyOneGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_FortyOneBlueLowReg
            // 
            this.textBox_FortyOneBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_FortyOneBlueLowReg.Name = "textBox_FortyOneBlueLowReg";
            this.textBox_FortyOneBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyOneBlueLowReg.TabIndex = 6;
            this.textBox_FortyOneBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyOneLowByte
            // 
            this.label_FortyOneLowByte.AutoEllipsis = true;
            this.label_FortyOneLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_FortyOneLowByte.Name = "label_FortyOneLowByte";
            this.label_FortyOneLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyOneLowByte.TabIndex = 5;
            this.label_FortyOneLowByte.Text = "低字节(Hex)";
            // 
            // textBox_FortyOneGreenLowReg
            // 
            this.textBox_FortyOneGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_FortyOneGreenLowReg.Name = "textBox_FortyOneGreenLowReg";
            this.textBox_FortyOneGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyOneGreenLowReg.TabIndex = 4;
            this.textBox_FortyOneGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyOneHightByte
            // 
            this.label_FortyOneHightByte.AutoEllipsis = true;
            this.label_FortyOneHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_FortyOneHightByte.Name = "label_FortyOneHightByte";
            this.label_FortyOneHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FortyOneHightByte.TabIndex = 4;
            this.label_FortyOneHightByte.Text = "高字节(Hex)";
            // 
            // textBox_FortyOneRedHighReg
            // 
            this.textBox_FortyOneRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_FortyOneRedHighReg.Name = "textBox_FortyOneRedHighReg";
            this.textBox_FortyOneRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyOneRedHighReg.TabIndex = 1;
            this.textBox_FortyOneRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyOneBlue
            // 
            this.label_FortyOneBlue.AutoEllipsis = true;
            this.label_FortyOneBlue.Location = new System.Drawing.Point(11, 97);
            this.label_FortyOneBlue.Name = "label_FortyOneBlue";
            this.label_FortyOneBlue.Size = new System.Drawing.Size(99, 20);
            this.label_FortyOneBlue.TabIndex = 3;
            this.label_FortyOneBlue.Text = "蓝芯片：";
            // 
            // textBox_FortyOneRedLowReg
            // 
            this.textBox_FortyOneRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_FortyOneRedLowReg.Name = "textBox_FortyOneRedLowReg";
            this.textBox_FortyOneRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_FortyOneRedLowReg.TabIndex = 2;
            this.textBox_FortyOneRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_FortyOneGreen
            // 
            this.label_FortyOneGreen.AutoEllipsis = true;
            this.label_FortyOneGreen.Location = new System.Drawing.Point(11, 71);
            this.label_FortyOneGreen.Name = "label_FortyOneGreen";
            this.label_FortyOneGreen.Size = new System.Drawing.Size(99, 20);
            this.label_FortyOneGreen.TabIndex = 2;
            this.label_FortyOneGreen.Text = "绿芯片：";
            // 
            // label_FortyOneRed
            // 
            this.label_FortyOneRed.AutoEllipsis = true;
            this.label_FortyOneRed.Location = new System.Drawing.Point(11, 44);
            this.label_FortyOneRed.Name = "label_FortyOneRed";
            this.label_FortyOneRed.Size = new System.Drawing.Size(99, 20);
            this.label_FortyOneRed.TabIndex = 1;
            this.label_FortyOneRed.Text = "红芯片：";
            // 
            // textBox_FortyOneBlueHighReg
            // 
            this.textBox_FortyOneBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_FortyOneBlueHighReg.Name = "textBox_FortyOneBlueHighReg";
            this.textBox_FortyOneBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_FortyOneBlueHighReg.TabIndex = 5;
            this.textBox_FortyOneBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_TwentyFourReg
            // 
            this.groupBox_TwentyFourReg.Controls.Add(this.textBox_TwentyFourGreenHighReg);
            this.groupBox_TwentyFourReg.Controls.Add(this.textBox_TwentyFourBlueLowReg);
            this.groupBox_TwentyFourReg.Controls.Add(this.label_TwentyFourLowByte);
            this.groupBox_TwentyFourReg.Controls.Add(this.textBox_TwentyFourGreenLowReg);
            this.groupBox_TwentyFourReg.Controls.Add(this.label_TwentyFourHightByte);
            this.groupBox_TwentyFourReg.Controls.Add(this.textBox_TwentyFourRedHighReg);
            this.groupBox_TwentyFourReg.Controls.Add(this.label_TwentyFourBlue);
            this.groupBox_TwentyFourReg.Controls.Add(this.textBox_TwentyFourRedLowReg);
            this.groupBox_TwentyFourReg.Controls.Add(this.label_TwentyFourGreen);
            this.groupBox_TwentyFourReg.Controls.Add(this.label_TwentyFourRed);
            this.groupBox_TwentyFourReg.Controls.Add(this.textBox_TwentyFourBlueHighReg);
            this.groupBox_TwentyFourReg.Location = new System.Drawing.Point(334, 1545);
            this.groupBox_TwentyFourReg.Name = "groupBox_TwentyFourReg";
            this.groupBox_TwentyFourReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_TwentyFourReg.TabIndex = 8;
            this.groupBox_TwentyFourReg.TabStop = false;
            this.groupBox_TwentyFourReg.Text = "第二十四组寄存器";
            // 
            // textBox_TwentyFourGreenHighReg
            // 
            this.textBox_TwentyFourGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwentyFourGreenHighReg.Name = "textBox_TwentyFourGreenHighReg";
            this.textBox_TwentyFourGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyFourGreenHighReg.TabIndex = 3;
            this.textBox_TwentyFourGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_TwentyFourBlueLowReg
            // 
            this.textBox_TwentyFourBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwentyFourBlueLowReg.Name = "textBox_TwentyFourBlueLowReg";
            this.textBox_TwentyFourBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyFourBlueLowReg.TabIndex = 6;
            this.textBox_TwentyFourBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyFourLowByte
            // 
            this.label_TwentyFourLowByte.AutoEllipsis = true;
            this.label_TwentyFourLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwentyFourLowByte.Name = "label_TwentyFourLowByte";
            this.label_TwentyFourLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyFourLowByte.TabIndex = 5;
            this.label_TwentyFourLowByte.Text = "低字节(Hex)";
            // 
            // textBox_TwentyFourGreenLowReg
            // 
            this.textBox_TwentyFourGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwentyFourGreenLowReg.Name = "textBox_TwentyFourGreenLowReg";
            this.textBox_TwentyFourGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyFourGreenLowReg.TabIndex = 4;
            this.textBox_TwentyFourGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyFourHightByte
            // 
            this.label_TwentyFourHightByte.AutoEllipsis = true;
            this.label_TwentyFourHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwentyFourHightByte.Name = "label_TwentyFourHightByte";
            this.label_TwentyFourHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyFourHightByte.TabIndex = 4;
            this.label_TwentyFourHightByte.Text = "高字节(Hex)";
            // 
            // textBox_TwentyFourRedHighReg
            // 
            this.textBox_TwentyFourRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwentyFourRedHighReg.Name = "textBox_TwentyFourRedHighReg";
            this.textBox_TwentyFourRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyFourRedHighReg.TabIndex = 1;
            this.textBox_TwentyFourRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyFourBlue
            // 
            this.label_TwentyFourBlue.AutoEllipsis = true;
            this.label_TwentyFourBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwentyFourBlue.Name = "label_TwentyFourBlue";
            this.label_TwentyFourBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyFourBlue.TabIndex = 3;
            this.label_TwentyFourBlue.Text = "蓝芯片：";
            // 
            // textBox_TwentyFourRedLowReg
            // 
            this.textBox_TwentyFourRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwentyFourRedLowReg.Name = "textBox_TwentyFourRedLowReg";
            this.textBox_TwentyFourRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyFourRedLowReg.TabIndex = 2;
            this.textBox_TwentyFourRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyFourGreen
            // 
            this.label_TwentyFourGreen.AutoEllipsis = true;
            this.label_TwentyFourGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwentyFourGreen.Name = "label_TwentyFourGreen";
            this.label_TwentyFourGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyFourGreen.TabIndex = 2;
            this.label_TwentyFourGreen.Text = "绿芯片：";
            // 
            // label_TwentyFourRed
            // 
            this.label_TwentyFourRed.AutoEllipsis = true;
            this.label_TwentyFourRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwentyFourRed.Name = "label_TwentyFourRed";
            this.label_TwentyFourRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyFourRed.TabIndex = 1;
            this.label_TwentyFourRed.Text = "红芯片：";
            // 
            // textBox_TwentyFourBlueHighReg
            // 
            this.textBox_TwentyFourBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwentyFourBlueHighReg.Name = "textBox_TwentyFourBlueHighReg";
            this.textBox_TwentyFourBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyFourBlueHighReg.TabIndex = 5;
            this.textBox_TwentyFourBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_ThirtyNineReg
            // 
            this.groupBox_ThirtyNineReg.Controls.Add(this.textBox_ThirtyNineGreenHighReg);
            this.groupBox_ThirtyNineReg.Controls.Add(this.textBox_ThirtyNineBlueLowReg);
            this.groupBox_ThirtyNineReg.Controls.Add(this.label_ThirtyNineLowByte);
            this.groupBox_ThirtyNineReg.Controls.Add(this.textBox_ThirtyNineGreenLowReg);
            this.groupBox_ThirtyNineReg.Controls.Add(this.label_ThirtyNineHightByte);
            this.groupBox_ThirtyNineReg.Controls.Add(this.textBox_ThirtyNineRedHighReg);
            this.groupBox_ThirtyNineReg.Controls.Add(this.label_ThirtyNineBlue);
            this.groupBox_ThirtyNineReg.Controls.Add(this.textBox_ThirtyNineRedLowReg);
            this.groupBox_ThirtyNineReg.Controls.Add(this.label_ThirtyNineGreen);
            this.groupBox_ThirtyNineReg.Controls.Add(this.label_ThirtyNineRed);
            this.groupBox_ThirtyNineReg.Controls.Add(this.textBox_ThirtyNineBlueHighReg);
            this.groupBox_ThirtyNineReg.Location = new System.Drawing.Point(10, 2660);
            this.groupBox_ThirtyNineReg.Name = "groupBox_ThirtyNineReg";
            this.groupBox_ThirtyNineReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ThirtyNineReg.TabIndex = 8;
            this.groupBox_ThirtyNineReg.TabStop = false;
            this.groupBox_ThirtyNineReg.Text = "第三十九组寄存器";
            // 
            // textBox_ThirtyNineGreenHighReg
            // 
            this.textBox_ThirtyNineGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtyNineGreenHighReg.Name = "textBox_ThirtyNineGreenHighReg";
            this.textBox_ThirtyNineGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyNineGreenHighReg.TabIndex = 3;
            this.textBox_ThirtyNineGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_ThirtyNineBlueLowReg
            // 
            this.textBox_ThirtyNineBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtyNineBlueLowReg.Name = "textBox_ThirtyNineBlueLowReg";
            this.textBox_ThirtyNineBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyNineBlueLowReg.TabIndex = 6;
            this.textBox_ThirtyNineBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyNineLowByte
            // 
            this.label_ThirtyNineLowByte.AutoEllipsis = true;
            this.label_ThirtyNineLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtyNineLowByte.Name = "label_ThirtyNineLowByte";
            this.label_ThirtyNineLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyNineLowByte.TabIndex = 5;
            this.label_ThirtyNineLowByte.Text = "低字节(Hex)";
            // 
            // textBox_ThirtyNineGreenLowReg
            // 
            this.textBox_ThirtyNineGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtyNineGreenLowReg.Name = "textBox_ThirtyNineGreenLowReg";
            this.textBox_ThirtyNineGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyNineGreenLowReg.TabIndex = 4;
            this.textBox_ThirtyNineGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyNineHightByte
            // 
            this.label_ThirtyNineHightByte.AutoEllipsis = true;
            this.label_ThirtyNineHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtyNineHightByte.Name = "label_ThirtyNineHightByte";
            this.label_ThirtyNineHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyNineHightByte.TabIndex = 4;
            this.label_ThirtyNineHightByte.Text = "高字节(Hex)";
            // 
            // textBox_ThirtyNineRedHighReg
            // 
            this.textBox_ThirtyNineRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtyNineRedHighReg.Name = "textBox_ThirtyNineRedHighReg";
            this.textBox_ThirtyNineRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyNineRedHighReg.TabIndex = 1;
            this.textBox_ThirtyNineRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyNineBlue
            // 
            this.label_ThirtyNineBlue.AutoEllipsis = true;
            this.label_ThirtyNineBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtyNineBlue.Name = "label_ThirtyNineBlue";
            this.label_ThirtyNineBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyNineBlue.TabIndex = 3;
            this.label_ThirtyNineBlue.Text = "蓝芯片：";
            // 
            // textBox_ThirtyNineRedLowReg
            // 
            this.textBox_ThirtyNineRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirtyNineRedLowReg.Name = "textBox_ThirtyNineRedLowReg";
            this.textBox_ThirtyNineRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyNineRedLowReg.TabIndex = 2;
            this.textBox_ThirtyNineRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyNineGreen
            // 
            this.label_ThirtyNineGreen.AutoEllipsis = true;
            this.label_ThirtyNineGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirtyNineGreen.Name = "label_ThirtyNineGreen";
            this.label_ThirtyNineGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyNineGreen.TabIndex = 2;
            this.label_ThirtyNineGreen.Text = "绿芯片：";
            // 
            // label_ThirtyNineRed
            // 
            this.label_ThirtyNineRed.AutoEllipsis = true;
            this.label_ThirtyNineRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThirtyNineRed.Name = "label_ThirtyNineRed";
            this.label_ThirtyNineRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyNineRed.TabIndex = 1;
            this.label_ThirtyNineRed.Text = "红芯片：";
            // 
            // textBox_ThirtyNineBlueHighReg
            // 
            this.textBox_ThirtyNineBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThirtyNineBlueHighReg.Name = "textBox_ThirtyNineBlueHighReg";
            this.textBox_ThirtyNineBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyNineBlueHighReg.TabIndex = 5;
            this.textBox_ThirtyNineBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_ThirtyOneReg
            // 
            this.groupBox_ThirtyOneReg.Controls.Add(this.textBox_ThirtyOneGreenHighReg);
            this.groupBox_ThirtyOneReg.Controls.Add(this.textBox_ThirtyOneBlueLowReg);
            this.groupBox_ThirtyOneReg.Controls.Add(this.label_ThirtyOneLowByte);
            this.groupBox_ThirtyOneReg.Controls.Add(this.textBox_ThirtyOneGreenLowReg);
            this.groupBox_ThirtyOneReg.Controls.Add(this.label_ThirtyOneHightByte);
            this.groupBox_ThirtyOneReg.Controls.Add(this.textBox_ThirtyOneRedHighReg);
            this.groupBox_ThirtyOneReg.Controls.Add(this.label_ThirtyOneBlue);
            this.groupBox_ThirtyOneReg.Controls.Add(this.textBox_ThirtyOneRedLowReg);
            this.groupBox_ThirtyOneReg.Controls.Add(this.label_ThirtyOneGreen);
            this.groupBox_ThirtyOneReg.Controls.Add(this.label_ThirtyOneRed);
            this.groupBox_ThirtyOneReg.Controls.Add(this.textBox_ThirtyOneBlueHighReg);
            this.groupBox_ThirtyOneReg.Location = new System.Drawing.Point(10, 2101);
            this.groupBox_ThirtyOneReg.Name = "groupBox_ThirtyOneReg";
            this.groupBox_ThirtyOneReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ThirtyOneReg.TabIndex = 8;
            this.groupBox_ThirtyOneReg.TabStop = false;
            this.groupBox_ThirtyOneReg.Text = "第三十一组寄存器";
            // 
            // textBox_ThirtyOneGreenHighReg
            // 
            this.textBox_ThirtyOneGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtyOneGreenHighReg.Name = "textBox_ThirtyOneGreenHighReg";
            this.textBox_ThirtyOneGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyOneGreenHighReg.TabIndex = 3;
            this.textBox_ThirtyOneGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_ThirtyOneBlueLowReg
            // 
            this.textBox_ThirtyOneBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtyOneBlueLowReg.Name = "textBox_ThirtyOneBlueLowReg";
            this.textBox_ThirtyOneBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyOneBlueLowReg.TabIndex = 6;
            this.textBox_ThirtyOneBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyOneLowByte
            // 
            this.label_ThirtyOneLowByte.AutoEllipsis = true;
            this.label_ThirtyOneLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtyOneLowByte.Name = "label_ThirtyOneLowByte";
            this.label_ThirtyOneLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyOneLowByte.TabIndex = 5;
            this.label_ThirtyOneLowByte.Text = "低字节(Hex)";
            // 
            // textBox_ThirtyOneGreenLowReg
            // 
            this.textBox_ThirtyOneGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtyOneGreenLowReg.Name = "textBox_ThirtyOneGreenLowReg";
            this.textBox_ThirtyOneGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyOneGreenLowReg.TabIndex = 4;
            this.textBox_ThirtyOneGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyOneHightByte
            // 
            this.label_ThirtyOneHightByte.AutoEllipsis = true;
            this.label_ThirtyOneHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtyOneHightByte.Name = "label_ThirtyOneHightByte";
            this.label_ThirtyOneHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtyOneHightByte.TabIndex = 4;
            this.label_ThirtyOneHightByte.Text = "高字节(Hex)";
            // 
            // textBox_ThirtyOneRedHighReg
            // 
            this.textBox_ThirtyOneRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtyOneRedHighReg.Name = "textBox_ThirtyOneRedHighReg";
            this.textBox_ThirtyOneRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyOneRedHighReg.TabIndex = 1;
            this.textBox_ThirtyOneRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyOneBlue
            // 
            this.label_ThirtyOneBlue.AutoEllipsis = true;
            this.label_ThirtyOneBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtyOneBlue.Name = "label_ThirtyOneBlue";
            this.label_ThirtyOneBlue.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyOneBlue.TabIndex = 3;
            this.label_ThirtyOneBlue.Text = "蓝芯片：";
            // 
            // textBox_ThirtyOneRedLowReg
            // 
            this.textBox_ThirtyOneRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_ThirtyOneRedLowReg.Name = "textBox_ThirtyOneRedLowReg";
            this.textBox_ThirtyOneRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtyOneRedLowReg.TabIndex = 2;
            this.textBox_ThirtyOneRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtyOneGreen
            // 
            this.label_ThirtyOneGreen.AutoEllipsis = true;
            this.label_ThirtyOneGreen.Location = new System.Drawing.Point(11, 71);
            this.label_ThirtyOneGreen.Name = "label_ThirtyOneGreen";
            this.label_ThirtyOneGreen.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyOneGreen.TabIndex = 2;
            this.label_ThirtyOneGreen.Text = "绿芯片：";
            // 
            // label_ThirtyOneRed
            // 
            this.label_ThirtyOneRed.AutoEllipsis = true;
            this.label_ThirtyOneRed.Location = new System.Drawing.Point(11, 44);
            this.label_ThirtyOneRed.Name = "label_ThirtyOneRed";
            this.label_ThirtyOneRed.Size = new System.Drawing.Size(99, 20);
            this.label_ThirtyOneRed.TabIndex = 1;
            this.label_ThirtyOneRed.Text = "红芯片：";
            // 
            // textBox_ThirtyOneBlueHighReg
            // 
            this.textBox_ThirtyOneBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_ThirtyOneBlueHighReg.Name = "textBox_ThirtyOneBlueHighReg";
            this.textBox_ThirtyOneBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtyOneBlueHighReg.TabIndex = 5;
            this.textBox_ThirtyOneBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_TwentyThreeReg
            // 
            this.groupBox_TwentyThreeReg.Controls.Add(this.textBox_TwentyThreeGreenHighReg);
            this.groupBox_TwentyThreeReg.Controls.Add(this.textBox_TwentyThreeBlueLowReg);
            this.groupBox_TwentyThreeReg.Controls.Add(this.label_TwentyThreeLowByte);
            this.groupBox_TwentyThreeReg.Controls.Add(this.textBox_TwentyThreeGreenLowReg);
            this.groupBox_TwentyThreeReg.Controls.Add(this.label_TwentyThreeHightByte);
            this.groupBox_TwentyThreeReg.Controls.Add(this.textBox_TwentyThreeRedHighReg);
            this.groupBox_TwentyThreeReg.Controls.Add(this.label_TwentyThreeBlue);
            this.groupBox_TwentyThreeReg.Controls.Add(this.textBox_TwentyThreeRedLowReg);
            this.groupBox_TwentyThreeReg.Controls.Add(this.label_TwentyThreeGreen);
            this.groupBox_TwentyThreeReg.Controls.Add(this.label_TwentyThreeRed);
            this.groupBox_TwentyThreeReg.Controls.Add(this.textBox_TwentyThreeBlueHighReg);
            this.groupBox_TwentyThreeReg.Location = new System.Drawing.Point(10, 1542);
            this.groupBox_TwentyThreeReg.Name = "groupBox_TwentyThreeReg";
            this.groupBox_TwentyThreeReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_TwentyThreeReg.TabIndex = 8;
            this.groupBox_TwentyThreeReg.TabStop = false;
            this.groupBox_TwentyThreeReg.Text = "第二十三组寄存器";
            // 
            // textBox_TwentyThreeGreenHighReg
            // 
            this.textBox_TwentyThreeGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_TwentyThreeGreenHighReg.Name = "textBox_TwentyThreeGreenHighReg";
            this.textBox_TwentyThreeGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyThreeGreenHighReg.TabIndex = 3;
            this.textBox_TwentyThreeGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_TwentyThreeBlueLowReg
            // 
            this.textBox_TwentyThreeBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_TwentyThreeBlueLowReg.Name = "textBox_TwentyThreeBlueLowReg";
            this.textBox_TwentyThreeBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyThreeBlueLowReg.TabIndex = 6;
            this.textBox_TwentyThreeBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyThreeLowByte
            // 
            this.label_TwentyThreeLowByte.AutoEllipsis = true;
            this.label_TwentyThreeLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_TwentyThreeLowByte.Name = "label_TwentyThreeLowByte";
            this.label_TwentyThreeLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyThreeLowByte.TabIndex = 5;
            this.label_TwentyThreeLowByte.Text = "低字节(Hex)";
            // 
            // textBox_TwentyThreeGreenLowReg
            // 
            this.textBox_TwentyThreeGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_TwentyThreeGreenLowReg.Name = "textBox_TwentyThreeGreenLowReg";
            this.textBox_TwentyThreeGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyThreeGreenLowReg.TabIndex = 4;
            this.textBox_TwentyThreeGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyThreeHightByte
            // 
            this.label_TwentyThreeHightByte.AutoEllipsis = true;
            this.label_TwentyThreeHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_TwentyThreeHightByte.Name = "label_TwentyThreeHightByte";
            this.label_TwentyThreeHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_TwentyThreeHightByte.TabIndex = 4;
            this.label_TwentyThreeHightByte.Text = "高字节(Hex)";
            // 
            // textBox_TwentyThreeRedHighReg
            // 
            this.textBox_TwentyThreeRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_TwentyThreeRedHighReg.Name = "textBox_TwentyThreeRedHighReg";
            this.textBox_TwentyThreeRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyThreeRedHighReg.TabIndex = 1;
            this.textBox_TwentyThreeRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyThreeBlue
            // 
            this.label_TwentyThreeBlue.AutoEllipsis = true;
            this.label_TwentyThreeBlue.Location = new System.Drawing.Point(11, 97);
            this.label_TwentyThreeBlue.Name = "label_TwentyThreeBlue";
            this.label_TwentyThreeBlue.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyThreeBlue.TabIndex = 3;
            this.label_TwentyThreeBlue.Text = "蓝芯片：";
            // 
            // textBox_TwentyThreeRedLowReg
            // 
            this.textBox_TwentyThreeRedLowReg.Location = new System.Drawing.Point(220, 41);
            this.textBox_TwentyThreeRedLowReg.Name = "textBox_TwentyThreeRedLowReg";
            this.textBox_TwentyThreeRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_TwentyThreeRedLowReg.TabIndex = 2;
            this.textBox_TwentyThreeRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_TwentyThreeGreen
            // 
            this.label_TwentyThreeGreen.AutoEllipsis = true;
            this.label_TwentyThreeGreen.Location = new System.Drawing.Point(11, 71);
            this.label_TwentyThreeGreen.Name = "label_TwentyThreeGreen";
            this.label_TwentyThreeGreen.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyThreeGreen.TabIndex = 2;
            this.label_TwentyThreeGreen.Text = "绿芯片：";
            // 
            // label_TwentyThreeRed
            // 
            this.label_TwentyThreeRed.AutoEllipsis = true;
            this.label_TwentyThreeRed.Location = new System.Drawing.Point(11, 44);
            this.label_TwentyThreeRed.Name = "label_TwentyThreeRed";
            this.label_TwentyThreeRed.Size = new System.Drawing.Size(99, 20);
            this.label_TwentyThreeRed.TabIndex = 1;
            this.label_TwentyThreeRed.Text = "红芯片：";
            // 
            // textBox_TwentyThreeBlueHighReg
            // 
            this.textBox_TwentyThreeBlueHighReg.Location = new System.Drawing.Point(120, 94);
            this.textBox_TwentyThreeBlueHighReg.Name = "textBox_TwentyThreeBlueHighReg";
            this.textBox_TwentyThreeBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_TwentyThreeBlueHighReg.TabIndex = 5;
            this.textBox_TwentyThreeBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // groupBox_ThirtySevenReg
            // 
            this.groupBox_ThirtySevenReg.Controls.Add(this.textBox_ThirtySevenGreenHighReg);
            this.groupBox_ThirtySevenReg.Controls.Add(this.textBox_ThirtySevenBlueLowReg);
            this.groupBox_ThirtySevenReg.Controls.Add(this.label_ThirtySevenLowByte);
            this.groupBox_ThirtySevenReg.Controls.Add(this.textBox_ThirtySevenGreenLowReg);
            this.groupBox_ThirtySevenReg.Controls.Add(this.label_ThirtySevenHightByte);
            this.groupBox_ThirtySevenReg.Controls.Add(this.textBox_ThirtySevenRedHighReg);
            this.groupBox_ThirtySevenReg.Controls.Add(this.label_ThirtySevenBlue);
            this.groupBox_ThirtySevenReg.Controls.Add(this.textBox_ThirtySevenRedLowReg);
            this.groupBox_ThirtySevenReg.Controls.Add(this.label_ThirtySevenGreen);
            this.groupBox_ThirtySevenReg.Controls.Add(this.label_ThirtySevenRed);
            this.groupBox_ThirtySevenReg.Controls.Add(this.textBox_ThirtySevensBlueHighReg);
            this.groupBox_ThirtySevenReg.Location = new System.Drawing.Point(10, 2521);
            this.groupBox_ThirtySevenReg.Name = "groupBox_ThirtySevenReg";
            this.groupBox_ThirtySevenReg.Size = new System.Drawing.Size(315, 133);
            this.groupBox_ThirtySevenReg.TabIndex = 8;
            this.groupBox_ThirtySevenReg.TabStop = false;
            this.groupBox_ThirtySevenReg.Text = "第三十七组寄存器";
            // 
            // textBox_ThirtySevenGreenHighReg
            // 
            this.textBox_ThirtySevenGreenHighReg.Location = new System.Drawing.Point(120, 68);
            this.textBox_ThirtySevenGreenHighReg.Name = "textBox_ThirtySevenGreenHighReg";
            this.textBox_ThirtySevenGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtySevenGreenHighReg.TabIndex = 3;
            this.textBox_ThirtySevenGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // textBox_ThirtySevenBlueLowReg
            // 
            this.textBox_ThirtySevenBlueLowReg.Location = new System.Drawing.Point(220, 94);
            this.textBox_ThirtySevenBlueLowReg.Name = "textBox_ThirtySevenBlueLowReg";
            this.textBox_ThirtySevenBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirtySevenBlueLowReg.TabIndex = 6;
            this.textBox_ThirtySevenBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtySevenLowByte
            // 
            this.label_ThirtySevenLowByte.AutoEllipsis = true;
            this.label_ThirtySevenLowByte.Location = new System.Drawing.Point(218, 18);
            this.label_ThirtySevenLowByte.Name = "label_ThirtySevenLowByte";
            this.label_ThirtySevenLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtySevenLowByte.TabIndex = 5;
            this.label_ThirtySevenLowByte.Text = "低字节(Hex)";
            // 
            // textBox_ThirtySevenGreenLowReg
            // 
            this.textBox_ThirtySevenGreenLowReg.Location = new System.Drawing.Point(220, 68);
            this.textBox_ThirtySevenGreenLowReg.Name = "textBox_ThirtySevenGreenLowReg";
            this.textBox_ThirtySevenGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtySevenGreenLowReg.TabIndex = 4;
            this.textBox_ThirtySevenGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtySevenHightByte
            // 
            this.label_ThirtySevenHightByte.AutoEllipsis = true;
            this.label_ThirtySevenHightByte.Location = new System.Drawing.Point(118, 18);
            this.label_ThirtySevenHightByte.Name = "label_ThirtySevenHightByte";
            this.label_ThirtySevenHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_ThirtySevenHightByte.TabIndex = 4;
            this.label_ThirtySevenHightByte.Text = "高字节(Hex)";
            // 
            // textBox_ThirtySevenRedHighReg
            // 
            this.textBox_ThirtySevenRedHighReg.Location = new System.Drawing.Point(120, 41);
            this.textBox_ThirtySevenRedHighReg.Name = "textBox_ThirtySevenRedHighReg";
            this.textBox_ThirtySevenRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_ThirtySevenRedHighReg.TabIndex = 1;
            this.textBox_ThirtySevenRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstRedHighReg_Validating);
            // 
            // label_ThirtySevenBlue
            // 
            this.label_ThirtySevenBlue.AutoEllipsis = true;
            this.label_ThirtySevenBlue.Location = new System.Drawing.Point(11, 97);
            this.label_ThirtySevenBlue.Name = "label_ThirtySevenBlue";
            this.label_ThirtySevenBlue.Size = new System.Drawing.Size(99, 20);
        }
        #endregion //Component Designer generated code
    }
}
