/*
 * Lays out labelled rows of R, G and B numeric boxes: intensity rows are capped at 3, level rows
 * at 62, and each box starts at its cap.
 */
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 网口芯片RT5967的扩展UC
    /// </summary>
    public partial class UC_RT5967Extend : UC_ChipExtendBase
    {
        #region 亮度等级相关

        /// <summary>
        /// Each row puts its label near x=18, then the R, G and B boxes in columns near x=164, 329
        /// and 488.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.numericUpDown_9D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_9D_IntensityB.Name = "numericUpDown_9D_IntensityB";
            this.numericUpDown_9D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_9D_IntensityB.TabIndex = 976;
            this.numericUpDown_9D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_9D_IntensityG
            // 
            this.numericUpDown_9D_IntensityG.Location = new System.Drawing.Point(329, 1821);
            this.numericUpDown_9D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_9D_IntensityG.Name = "numericUpDown_9D_IntensityG";
            this.numericUpDown_9D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_9D_IntensityG.TabIndex = 975;
            this.numericUpDown_9D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_9D_IntensityR
            // 
            this.numericUpDown_9D_IntensityR.Location = new System.Drawing.Point(164, 1821);
            this.numericUpDown_9D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_9D_IntensityR.Name = "numericUpDown_9D_IntensityR";
            this.numericUpDown_9D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_9D_IntensityR.TabIndex = 974;
            this.numericUpDown_9D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_9D_Intensity
            // 
            this.label_9D_Intensity.AutoEllipsis = true;
            this.label_9D_Intensity.Location = new System.Drawing.Point(18, 1821);
            this.label_9D_Intensity.Name = "label_9D_Intensity";
            this.label_9D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_9D_Intensity.TabIndex = 973;
            this.label_9D_Intensity.Text = "9D_强度";
            // 
            // numericUpDown_8D_IntensityB
            // 
            this.numericUpDown_8D_IntensityB.Location = new System.Drawing.Point(488, 1788);
            this.numericUpDown_8D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_8D_IntensityB.Name = "numericUpDown_8D_IntensityB";
            this.numericUpDown_8D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_8D_IntensityB.TabIndex = 972;
            this.numericUpDown_8D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_8D_IntensityG
            // 
            this.numericUpDown_8D_IntensityG.Location = new System.Drawing.Point(329, 1788);
            this.numericUpDown_8D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_8D_IntensityG.Name = "numericUpDown_8D_IntensityG";
            this.numericUpDown_8D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_8D_IntensityG.TabIndex = 971;
            this.numericUpDown_8D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_8D_IntensityR
            // 
            this.numericUpDown_8D_IntensityR.Location = new System.Drawing.Point(164, 1788);
            this.numericUpDown_8D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_8D_IntensityR.Name = "numericUpDown_8D_IntensityR";
            this.numericUpDown_8D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_8D_IntensityR.TabIndex = 970;
            this.numericUpDown_8D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_8D_Intensity
            // 
            this.label_8D_Intensity.AutoEllipsis = true;
            this.label_8D_Intensity.Location = new System.Drawing.Point(18, 1788);
            this.label_8D_Intensity.Name = "label_8D_Intensity";
            this.label_8D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_8D_Intensity.TabIndex = 969;
            this.label_8D_Intensity.Text = "8D_强度";
            // 
            // numericUpDown_7D_IntensityB
            // 
            this.numericUpDown_7D_IntensityB.Location = new System.Drawing.Point(488, 1756);
            this.numericUpDown_7D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_7D_IntensityB.Name = "numericUpDown_7D_IntensityB";
            this.numericUpDown_7D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_7D_IntensityB.TabIndex = 968;
            this.numericUpDown_7D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_7D_IntensityG
            // 
            this.numericUpDown_7D_IntensityG.Location = new System.Drawing.Point(329, 1756);
            this.numericUpDown_7D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_7D_IntensityG.Name = "numericUpDown_7D_IntensityG";
            this.numericUpDown_7D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_7D_IntensityG.TabIndex = 967;
            this.numericUpDown_7D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_7D_IntensityR
            // 
            this.numericUpDown_7D_IntensityR.Location = new System.Drawing.Point(164, 1756);
            this.numericUpDown_7D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_7D_IntensityR.Name = "numericUpDown_7D_IntensityR";
            this.numericUpDown_7D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_7D_IntensityR.TabIndex = 966;
            this.numericUpDown_7D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_7D_Intensity
            // 
            this.label_7D_Intensity.AutoEllipsis = true;
            this.label_7D_Intensity.Location = new System.Drawing.Point(18, 1756);
            this.label_7D_Intensity.Name = "label_7D_Intensity";
            this.label_7D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_7D_Intensity.TabIndex = 965;
            this.label_7D_Intensity.Text = "7D_强度";
            // 
            // numericUpDown_6D_IntensityB
            // 
            this.numericUpDown_6D_IntensityB.Location = new System.Drawing.Point(488, 1724);
            this.numericUpDown_6D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_6D_IntensityB.Name = "numericUpDown_6D_IntensityB";
            this.numericUpDown_6D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_6D_IntensityB.TabIndex = 964;
            this.numericUpDown_6D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_6D_IntensityG
            // 
            this.numericUpDown_6D_IntensityG.Location = new System.Drawing.Point(329, 1724);
            this.numericUpDown_6D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_6D_IntensityG.Name = "numericUpDown_6D_IntensityG";
            this.numericUpDown_6D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_6D_IntensityG.TabIndex = 963;
            this.numericUpDown_6D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_6D_IntensityR
            // 
            this.numericUpDown_6D_IntensityR.Location = new System.Drawing.Point(164, 1724);
            this.numericUpDown_6D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_6D_IntensityR.Name = "numericUpDown_6D_IntensityR";
            this.numericUpDown_6D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_6D_IntensityR.TabIndex = 962;
            this.numericUpDown_6D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_6D_Intensity
            // 
            this.label_6D_Intensity.AutoEllipsis = true;
            this.label_6D_Intensity.Location = new System.Drawing.Point(18, 1724);
            this.label_6D_Intensity.Name = "label_6D_Intensity";
            this.label_6D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_6D_Intensity.TabIndex = 961;
            this.label_6D_Intensity.Text = "6D_强度";
            // 
            // numericUpDown_5D_IntensityB
            // 
            this.numericUpDown_5D_IntensityB.Location = new System.Drawing.Point(488, 1693);
            this.numericUpDown_5D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_5D_IntensityB.Name = "numericUpDown_5D_IntensityB";
            this.numericUpDown_5D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_5D_IntensityB.TabIndex = 960;
            this.numericUpDown_5D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_5D_IntensityG
            // 
            this.numericUpDown_5D_IntensityG.Location = new System.Drawing.Point(329, 1693);
            this.numericUpDown_5D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_5D_IntensityG.Name = "numericUpDown_5D_IntensityG";
            this.numericUpDown_5D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_5D_IntensityG.TabIndex = 959;
            this.numericUpDown_5D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_5D_IntensityR
            // 
            this.numericUpDown_5D_IntensityR.Location = new System.Drawing.Point(164, 1693);
            this.numericUpDown_5D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_5D_IntensityR.Name = "numericUpDown_5D_IntensityR";
            this.numericUpDown_5D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_5D_IntensityR.TabIndex = 958;
            this.numericUpDown_5D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_5D_Intensity
            // 
            this.label_5D_Intensity.AutoEllipsis = true;
            this.label_5D_Intensity.Location = new System.Drawing.Point(18, 1693);
            this.label_5D_Intensity.Name = "label_5D_Intensity";
            this.label_5D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_5D_Intensity.TabIndex = 957;
            this.label_5D_Intensity.Text = "5D_强度";
            // 
            // numericUpDown_4D_IntensityB
            // 
            this.numericUpDown_4D_IntensityB.Location = new System.Drawing.Point(488, 1663);
            this.numericUpDown_4D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_4D_IntensityB.Name = "numericUpDown_4D_IntensityB";
            this.numericUpDown_4D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_4D_IntensityB.TabIndex = 956;
            this.numericUpDown_4D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_4D_IntensityG
            // 
            this.numericUpDown_4D_IntensityG.Location = new System.Drawing.Point(329, 1663);
            this.numericUpDown_4D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_4D_IntensityG.Name = "numericUpDown_4D_IntensityG";
            this.numericUpDown_4D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_4D_IntensityG.TabIndex = 955;
            this.numericUpDown_4D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_4D_IntensityR
            // 
            this.numericUpDown_4D_IntensityR.Location = new System.Drawing.Point(164, 1663);
            this.numericUpDown_4D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_4D_IntensityR.Name = "numericUpDown_4D_IntensityR";
            this.numericUpDown_4D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_4D_IntensityR.TabIndex = 954;
            this.numericUpDown_4D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_4D_Intensity
            // 
            this.label_4D_Intensity.AutoEllipsis = true;
            this.label_4D_Intensity.Location = new System.Drawing.Point(18, 1663);
            this.label_4D_Intensity.Name = "label_4D_Intensity";
            this.label_4D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_4D_Intensity.TabIndex = 953;
            this.label_4D_Intensity.Text = "4D_强度";
            // 
            // numericUpDown_3D_IntensityB
            // 
            this.numericUpDown_3D_IntensityB.Location = new System.Drawing.Point(488, 1630);
            this.numericUpDown_3D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_3D_IntensityB.Name = "numericUpDown_3D_IntensityB";
            this.numericUpDown_3D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_3D_IntensityB.TabIndex = 952;
            this.numericUpDown_3D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_3D_IntensityG
            // 
            this.numericUpDown_3D_IntensityG.Location = new System.Drawing.Point(329, 1630);
            this.numericUpDown_3D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_3D_IntensityG.Name = "numericUpDown_3D_IntensityG";
            this.numericUpDown_3D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_3D_IntensityG.TabIndex = 951;
            this.numericUpDown_3D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_3D_IntensityR
            // 
            this.numericUpDown_3D_IntensityR.Location = new System.Drawing.Point(164, 1630);
            this.numericUpDown_3D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_3D_IntensityR.Name = "numericUpDown_3D_IntensityR";
            this.numericUpDown_3D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_3D_IntensityR.TabIndex = 950;
            this.numericUpDown_3D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_3D_Intensity
            // 
            this.label_3D_Intensity.AutoEllipsis = true;
            this.label_3D_Intensity.Location = new System.Drawing.Point(18, 1630);
            this.label_3D_Intensity.Name = "label_3D_Intensity";
            this.label_3D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_3D_Intensity.TabIndex = 949;
            this.label_3D_Intensity.Text = "3D_强度";
            // 
            // numericUpDown_2D_IntensityB
            // 
            this.numericUpDown_2D_IntensityB.Location = new System.Drawing.Point(488, 1598);
            this.numericUpDown_2D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_2D_IntensityB.Name = "numericUpDown_2D_IntensityB";
            this.numericUpDown_2D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_2D_IntensityB.TabIndex = 948;
            this.numericUpDown_2D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_2D_IntensityG
            // 
            this.numericUpDown_2D_IntensityG.Location = new System.Drawing.Point(329, 1598);
            this.numericUpDown_2D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_2D_IntensityG.Name = "numericUpDown_2D_IntensityG";
            this.numericUpDown_2D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_2D_IntensityG.TabIndex = 947;
            this.numericUpDown_2D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_2D_IntensityR
            // 
            this.numericUpDown_2D_IntensityR.Location = new System.Drawing.Point(164, 1598);
            this.numericUpDown_2D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_2D_IntensityR.Name = "numericUpDown_2D_IntensityR";
            this.numericUpDown_2D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_2D_IntensityR.TabIndex = 946;
            this.numericUpDown_2D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_2D_Intensity
            // 
            this.label_2D_Intensity.AutoEllipsis = true;
            this.label_2D_Intensity.Location = new System.Drawing.Point(18, 1598);
            this.label_2D_Intensity.Name = "label_2D_Intensity";
            this.label_2D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_2D_Intensity.TabIndex = 945;
            this.label_2D_Intensity.Text = "2D_强度";
            // 
            // numericUpDown_1D_IntensityB
            // 
            this.numericUpDown_1D_IntensityB.Location = new System.Drawing.Point(488, 1566);
            this.numericUpDown_1D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_1D_IntensityB.Name = "numericUpDown_1D_IntensityB";
            this.numericUpDown_1D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_1D_IntensityB.TabIndex = 944;
            this.numericUpDown_1D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_1D_IntensityG
            // 
            this.numericUpDown_1D_IntensityG.Location = new System.Drawing.Point(329, 1566);
            this.numericUpDown_1D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_1D_IntensityG.Name = "numericUpDown_1D_IntensityG";
            this.numericUpDown_1D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_1D_IntensityG.TabIndex = 943;
            this.numericUpDown_1D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_1D_IntensityR
            // 
            this.numericUpDown_1D_IntensityR.Location = new System.Drawing.Point(164, 1566);
            this.numericUpDown_1D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_1D_IntensityR.Name = "numericUpDown_1D_IntensityR";
            this.numericUpDown_1D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_1D_IntensityR.TabIndex = 942;
            this.numericUpDown_1D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_1D_Intensity
            // 
            this.label_1D_Intensity.AutoEllipsis = true;
            this.label_1D_Intensity.Location = new System.Drawing.Point(18, 1566);
            this.label_1D_Intensity.Name = "label_1D_Intensity";
            this.label_1D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_1D_Intensity.TabIndex = 941;
            this.label_1D_Intensity.Text = "1D_强度";
            // 
            // numericUpDown_0D_IntensityB
            // 
            this.numericUpDown_0D_IntensityB.Location = new System.Drawing.Point(488, 1535);
            this.numericUpDown_0D_IntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_0D_IntensityB.Name = "numericUpDown_0D_IntensityB";
            this.numericUpDown_0D_IntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_0D_IntensityB.TabIndex = 940;
            this.numericUpDown_0D_IntensityB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_0D_IntensityG
            // 
            this.numericUpDown_0D_IntensityG.Location = new System.Drawing.Point(329, 1535);
            this.numericUpDown_0D_IntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_0D_IntensityG.Name = "numericUpDown_0D_IntensityG";
            this.numericUpDown_0D_IntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_0D_IntensityG.TabIndex = 939;
            this.numericUpDown_0D_IntensityG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_0D_IntensityR
            // 
            this.numericUpDown_0D_IntensityR.Location = new System.Drawing.Point(164, 1535);
            this.numericUpDown_0D_IntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_0D_IntensityR.Name = "numericUpDown_0D_IntensityR";
            this.numericUpDown_0D_IntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_0D_IntensityR.TabIndex = 938;
            this.numericUpDown_0D_IntensityR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_0D_Intensity
            // 
            this.label_0D_Intensity.AutoEllipsis = true;
            this.label_0D_Intensity.Location = new System.Drawing.Point(18, 1535);
            this.label_0D_Intensity.Name = "label_0D_Intensity";
            this.label_0D_Intensity.Size = new System.Drawing.Size(119, 20);
            this.label_0D_Intensity.TabIndex = 937;
            this.label_0D_Intensity.Text = "0D_强度";
            // 
            // numericUpDown_15L_LevelB
            // 
            this.numericUpDown_15L_LevelB.Location = new System.Drawing.Point(490, 2496);
            this.numericUpDown_15L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_15L_LevelB.Name = "numericUpDown_15L_LevelB";
            this.numericUpDown_15L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_15L_LevelB.TabIndex = 936;
            this.numericUpDown_15L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_15L_LevelG
            // 
            this.numericUpDown_15L_LevelG.Location = new System.Drawing.Point(331, 2496);
            this.numericUpDown_15L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_15L_LevelG.Name = "numericUpDown_15L_LevelG";
            this.numericUpDown_15L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_15L_LevelG.TabIndex = 935;
            this.numericUpDown_15L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_15L_LevelR
            // 
            this.numericUpDown_15L_LevelR.Location = new System.Drawing.Point(166, 2496);
            this.numericUpDown_15L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_15L_LevelR.Name = "numericUpDown_15L_LevelR";
            this.numericUpDown_15L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_15L_LevelR.TabIndex = 934;
            this.numericUpDown_15L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_15L_Level
            // 
            this.label_15L_Level.AutoEllipsis = true;
            this.label_15L_Level.Location = new System.Drawing.Point(20, 2496);
            this.label_15L_Level.Name = "label_15L_Level";
            this.label_15L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_15L_Level.TabIndex = 933;
            this.label_15L_Level.Text = "15L_等级";
            // 
            // numericUpDown_14L_LevelB
            // 
            this.numericUpDown_14L_LevelB.Location = new System.Drawing.Point(489, 2463);
            this.numericUpDown_14L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_14L_LevelB.Name = "numericUpDown_14L_LevelB";
            this.numericUpDown_14L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_14L_LevelB.TabIndex = 932;
            this.numericUpDown_14L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_14L_LevelG
            // 
            this.numericUpDown_14L_LevelG.Location = new System.Drawing.Point(330, 2463);
            this.numericUpDown_14L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_14L_LevelG.Name = "numericUpDown_14L_LevelG";
            this.numericUpDown_14L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_14L_LevelG.TabIndex = 931;
            this.numericUpDown_14L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_14L_LevelR
            // 
            this.numericUpDown_14L_LevelR.Location = new System.Drawing.Point(165, 2463);
            this.numericUpDown_14L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_14L_LevelR.Name = "numericUpDown_14L_LevelR";
            this.numericUpDown_14L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_14L_LevelR.TabIndex = 930;
            this.numericUpDown_14L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_14L_Level
            // 
            this.label_14L_Level.AutoEllipsis = true;
            this.label_14L_Level.Location = new System.Drawing.Point(19, 2463);
            this.label_14L_Level.Name = "label_14L_Level";
            this.label_14L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_14L_Level.TabIndex = 929;
            this.label_14L_Level.Text = "14L_等级";
            // 
            // numericUpDown_13L_LevelB
            // 
            this.numericUpDown_13L_LevelB.Location = new System.Drawing.Point(489, 2430);
            this.numericUpDown_13L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_13L_LevelB.Name = "numericUpDown_13L_LevelB";
            this.numericUpDown_13L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_13L_LevelB.TabIndex = 928;
            this.numericUpDown_13L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_13L_LevelG
            // 
            this.numericUpDown_13L_LevelG.Location = new System.Drawing.Point(330, 2430);
            this.numericUpDown_13L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_13L_LevelG.Name = "numericUpDown_13L_LevelG";
            this.numericUpDown_13L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_13L_LevelG.TabIndex = 927;
            this.numericUpDown_13L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_13L_LevelR
            // 
            this.numericUpDown_13L_LevelR.Location = new System.Drawing.Point(165, 2430);
            this.numericUpDown_13L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_13L_LevelR.Name = "numericUpDown_13L_LevelR";
            this.numericUpDown_13L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_13L_LevelR.TabIndex = 926;
            this.numericUpDown_13L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_13L_Level
            // 
            this.label_13L_Level.AutoEllipsis = true;
            this.label_13L_Level.Location = new System.Drawing.Point(19, 2430);
            this.label_13L_Level.Name = "label_13L_Level";
            this.label_13L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_13L_Level.TabIndex = 925;
            this.label_13L_Level.Text = "13L_等级";
            // 
            // numericUpDown_12L_LevelB
            // 
            this.numericUpDown_12L_LevelB.Location = new System.Drawing.Point(489, 2398);
            this.numericUpDown_12L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_12L_LevelB.Name = "numericUpDown_12L_LevelB";
            this.numericUpDown_12L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_12L_LevelB.TabIndex = 924;
            this.numericUpDown_12L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_12L_LevelG
            // 
            this.numericUpDown_12L_LevelG.Location = new System.Drawing.Point(330, 2398);
            this.numericUpDown_12L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_12L_LevelG.Name = "numericUpDown_12L_LevelG";
            this.numericUpDown_12L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_12L_LevelG.TabIndex = 923;
            this.numericUpDown_12L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_12L_LevelR
            // 
            this.numericUpDown_12L_LevelR.Location = new System.Drawing.Point(165, 2398);
            this.numericUpDown_12L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_12L_LevelR.Name = "numericUpDown_12L_LevelR";
            this.numericUpDown_12L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_12L_LevelR.TabIndex = 922;
            this.numericUpDown_12L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_12L_Level
            // 
            this.label_12L_Level.AutoEllipsis = true;
            this.label_12L_Level.Location = new System.Drawing.Point(19, 2398);
            this.label_12L_Level.Name = "label_12L_Level";
            this.label_12L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_12L_Level.TabIndex = 921;
            this.label_12L_Level.Text = "12L_等级";
            // 
            // numericUpDown_11L_LevelB
            // 
            this.numericUpDown_11L_LevelB.Location = new System.Drawing.Point(489, 2366);
            this.numericUpDown_11L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_11L_LevelB.Name = "numericUpDown_11L_LevelB";
            this.numericUpDown_11L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_11L_LevelB.TabIndex = 920;
            this.numericUpDown_11L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_11L_LevelG
            // 
            this.numericUpDown_11L_LevelG.Location = new System.Drawing.Point(330, 2366);
            this.numericUpDown_11L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_11L_LevelG.Name = "numericUpDown_11L_LevelG";
            this.numericUpDown_11L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_11L_LevelG.TabIndex = 919;
            this.numericUpDown_11L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_11L_LevelR
            // 
            this.numericUpDown_11L_LevelR.Location = new System.Drawing.Point(165, 2366);
            this.numericUpDown_11L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_11L_LevelR.Name = "numericUpDown_11L_LevelR";
            this.numericUpDown_11L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_11L_LevelR.TabIndex = 918;
            this.numericUpDown_11L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_11L_Level
            // 
            this.label_11L_Level.AutoEllipsis = true;
            this.label_11L_Level.Location = new System.Drawing.Point(19, 2366);
            this.label_11L_Level.Name = "label_11L_Level";
            this.label_11L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_11L_Level.TabIndex = 917;
            this.label_11L_Level.Text = "11L_等级";
            // 
            // numericUpDown_10L_LevelB
            // 
            this.numericUpDown_10L_LevelB.Location = new System.Drawing.Point(489, 2335);
            this.numericUpDown_10L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_10L_LevelB.Name = "numericUpDown_10L_LevelB";
            this.numericUpDown_10L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_10L_LevelB.TabIndex = 916;
            this.numericUpDown_10L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_10L_LevelG
            // 
            this.numericUpDown_10L_LevelG.Location = new System.Drawing.Point(330, 2335);
            this.numericUpDown_10L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_10L_LevelG.Name = "numericUpDown_10L_LevelG";
            this.numericUpDown_10L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_10L_LevelG.TabIndex = 915;
            this.numericUpDown_10L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_10L_LevelR
            // 
            this.numericUpDown_10L_LevelR.Location = new System.Drawing.Point(165, 2335);
            this.numericUpDown_10L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_10L_LevelR.Name = "numericUpDown_10L_LevelR";
            this.numericUpDown_10L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_10L_LevelR.TabIndex = 914;
            this.numericUpDown_10L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_10L_Level
            // 
            this.label_10L_Level.AutoEllipsis = true;
            this.label_10L_Level.Location = new System.Drawing.Point(19, 2335);
            this.label_10L_Level.Name = "label_10L_Level";
            this.label_10L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_10L_Level.TabIndex = 913;
            this.label_10L_Level.Text = "10L_等级";
            // 
            // numericUpDown_9L_LevelB
            // 
            this.numericUpDown_9L_LevelB.Location = new System.Drawing.Point(489, 2305);
            this.numericUpDown_9L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_9L_LevelB.Name = "numericUpDown_9L_LevelB";
            this.numericUpDown_9L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_9L_LevelB.TabIndex = 912;
            this.numericUpDown_9L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_9L_LevelG
            // 
            this.numericUpDown_9L_LevelG.Location = new System.Drawing.Point(330, 2305);
            this.numericUpDown_9L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_9L_LevelG.Name = "numericUpDown_9L_LevelG";
            this.numericUpDown_9L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_9L_LevelG.TabIndex = 911;
            this.numericUpDown_9L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_9L_LevelR
            // 
            this.numericUpDown_9L_LevelR.Location = new System.Drawing.Point(165, 2305);
            this.numericUpDown_9L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_9L_LevelR.Name = "numericUpDown_9L_LevelR";
            this.numericUpDown_9L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_9L_LevelR.TabIndex = 910;
            this.numericUpDown_9L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_9L_Level
            // 
            this.label_9L_Level.AutoEllipsis = true;
            this.label_9L_Level.Location = new System.Drawing.Point(19, 2305);
            this.label_9L_Level.Name = "label_9L_Level";
            this.label_9L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_9L_Level.TabIndex = 909;
            this.label_9L_Level.Text = "9L_等级";
            // 
            // numericUpDown_8L_LevelB
            // 
            this.numericUpDown_8L_LevelB.Location = new System.Drawing.Point(489, 2272);
            this.numericUpDown_8L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_8L_LevelB.Name = "numericUpDown_8L_LevelB";
            this.numericUpDown_8L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_8L_LevelB.TabIndex = 908;
            this.numericUpDown_8L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_8L_LevelG
            // 
            this.numericUpDown_8L_LevelG.Location = new System.Drawing.Point(330, 2272);
            this.numericUpDown_8L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_8L_LevelG.Name = "numericUpDown_8L_LevelG";
            this.numericUpDown_8L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_8L_LevelG.TabIndex = 907;
            this.numericUpDown_8L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_8L_LevelR
            // 
            this.numericUpDown_8L_LevelR.Location = new System.Drawing.Point(165, 2272);
            this.numericUpDown_8L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_8L_LevelR.Name = "numericUpDown_8L_LevelR";
            this.numericUpDown_8L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_8L_LevelR.TabIndex = 906;
            this.numericUpDown_8L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_8L_Level
            // 
            this.label_8L_Level.AutoEllipsis = true;
            this.label_8L_Level.Location = new System.Drawing.Point(19, 2272);
            this.label_8L_Level.Name = "label_8L_Level";
            this.label_8L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_8L_Level.TabIndex = 905;
            this.label_8L_Level.Text = "8L_等级";
            // 
            // numericUpDown_7L_LevelB
            // 
            this.numericUpDown_7L_LevelB.Location = new System.Drawing.Point(489, 2240);
            this.numericUpDown_7L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_7L_LevelB.Name = "numericUpDown_7L_LevelB";
            this.numericUpDown_7L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_7L_LevelB.TabIndex = 904;
            this.numericUpDown_7L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_7L_LevelG
            // 
            this.numericUpDown_7L_LevelG.Location = new System.Drawing.Point(330, 2240);
            this.numericUpDown_7L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_7L_LevelG.Name = "numericUpDown_7L_LevelG";
            this.numericUpDown_7L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_7L_LevelG.TabIndex = 903;
            this.numericUpDown_7L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_7L_LevelR
            // 
            this.numericUpDown_7L_LevelR.Location = new System.Drawing.Point(165, 2240);
            this.numericUpDown_7L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_7L_LevelR.Name = "numericUpDown_7L_LevelR";
            this.numericUpDown_7L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_7L_LevelR.TabIndex = 902;
            this.numericUpDown_7L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_7L_Level
            // 
            this.label_7L_Level.AutoEllipsis = true;
            this.label_7L_Level.Location = new System.Drawing.Point(19, 2240);
            this.label_7L_Level.Name = "label_7L_Level";
            this.label_7L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_7L_Level.TabIndex = 901;
            this.label_7L_Level.Text = "7L_等级";
            // 
            // numericUpDown_6L_LevelB
            // 
            this.numericUpDown_6L_LevelB.Location = new System.Drawing.Point(489, 2208);
            this.numericUpDown_6L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_6L_LevelB.Name = "numericUpDown_6L_LevelB";
            this.numericUpDown_6L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_6L_LevelB.TabIndex = 900;
            this.numericUpDown_6L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_6L_LevelG
            // 
            this.numericUpDown_6L_LevelG.Location = new System.Drawing.Point(330, 2208);
            this.numericUpDown_6L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_6L_LevelG.Name = "numericUpDown_6L_LevelG";
            this.numericUpDown_6L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_6L_LevelG.TabIndex = 899;
            this.numericUpDown_6L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_6L_LevelR
            // 
            this.numericUpDown_6L_LevelR.Location = new System.Drawing.Point(165, 2208);
            this.numericUpDown_6L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_6L_LevelR.Name = "numericUpDown_6L_LevelR";
            this.numericUpDown_6L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_6L_LevelR.TabIndex = 898;
            this.numericUpDown_6L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_6L_Level
            // 
            this.label_6L_Level.AutoEllipsis = true;
            this.label_6L_Level.Location = new System.Drawing.Point(19, 2208);
            this.label_6L_Level.Name = "label_6L_Level";
            this.label_6L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_6L_Level.TabIndex = 897;
            this.label_6L_Level.Text = "6L_等级";
            // 
            // numericUpDown_5L_LevelB
            // 
            this.numericUpDown_5L_LevelB.Location = new System.Drawing.Point(489, 2177);
            this.numericUpDown_5L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_5L_LevelB.Name = "numericUpDown_5L_LevelB";
            this.numericUpDown_5L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_5L_LevelB.TabIndex = 896;
            this.numericUpDown_5L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_5L_LevelG
            // 
            this.numericUpDown_5L_LevelG.Location = new System.Drawing.Point(330, 2177);
            this.numericUpDown_5L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_5L_LevelG.Name = "numericUpDown_5L_LevelG";
            this.numericUpDown_5L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_5L_LevelG.TabIndex = 895;
            this.numericUpDown_5L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_5L_LevelR
            // 
            this.numericUpDown_5L_LevelR.Location = new System.Drawing.Point(165, 2177);
            this.numericUpDown_5L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_5L_LevelR.Name = "numericUpDown_5L_LevelR";
            this.numericUpDown_5L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_5L_LevelR.TabIndex = 894;
            this.numericUpDown_5L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_5L_Level
            // 
            this.label_5L_Level.AutoEllipsis = true;
            this.label_5L_Level.Location = new System.Drawing.Point(19, 2177);
            this.label_5L_Level.Name = "label_5L_Level";
            this.label_5L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_5L_Level.TabIndex = 893;
            this.label_5L_Level.Text = "5L_等级";
            // 
            // numericUpDown_4L_LevelB
            // 
            this.numericUpDown_4L_LevelB.Location = new System.Drawing.Point(489, 2147);
            this.numericUpDown_4L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_4L_LevelB.Name = "numericUpDown_4L_LevelB";
            this.numericUpDown_4L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_4L_LevelB.TabIndex = 892;
            this.numericUpDown_4L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_4L_LevelG
            // 
            this.numericUpDown_4L_LevelG.Location = new System.Drawing.Point(330, 2147);
            this.numericUpDown_4L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_4L_LevelG.Name = "numericUpDown_4L_LevelG";
            this.numericUpDown_4L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_4L_LevelG.TabIndex = 891;
            this.numericUpDown_4L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_4L_LevelR
            // 
            this.numericUpDown_4L_LevelR.Location = new System.Drawing.Point(165, 2147);
            this.numericUpDown_4L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_4L_LevelR.Name = "numericUpDown_4L_LevelR";
            this.numericUpDown_4L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_4L_LevelR.TabIndex = 890;
            this.numericUpDown_4L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_4L_Level
            // 
            this.label_4L_Level.AutoEllipsis = true;
            this.label_4L_Level.Location = new System.Drawing.Point(19, 2147);
            this.label_4L_Level.Name = "label_4L_Level";
            this.label_4L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_4L_Level.TabIndex = 889;
            this.label_4L_Level.Text = "4L_等级";
            // 
            // numericUpDown_3L_LevelB
            // 
            this.numericUpDown_3L_LevelB.Location = new System.Drawing.Point(489, 2114);
            this.numericUpDown_3L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_3L_LevelB.Name = "numericUpDown_3L_LevelB";
            this.numericUpDown_3L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_3L_LevelB.TabIndex = 888;
            this.numericUpDown_3L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_3L_LevelG
            // 
            this.numericUpDown_3L_LevelG.Location = new System.Drawing.Point(330, 2114);
            this.numericUpDown_3L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_3L_LevelG.Name = "numericUpDown_3L_LevelG";
            this.numericUpDown_3L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_3L_LevelG.TabIndex = 887;
            this.numericUpDown_3L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_3L_LevelR
            // 
            this.numericUpDown_3L_LevelR.Location = new System.Drawing.Point(165, 2114);
            this.numericUpDown_3L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_3L_LevelR.Name = "numericUpDown_3L_LevelR";
            this.numericUpDown_3L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_3L_LevelR.TabIndex = 886;
            this.numericUpDown_3L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_3L_Level
            // 
            this.label_3L_Level.AutoEllipsis = true;
            this.label_3L_Level.Location = new System.Drawing.Point(19, 2114);
            this.label_3L_Level.Name = "label_3L_Level";
            this.label_3L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_3L_Level.TabIndex = 885;
            this.label_3L_Level.Text = "3L_等级";
            // 
            // numericUpDown_2L_LevelB
            // 
            this.numericUpDown_2L_LevelB.Location = new System.Drawing.Point(489, 2082);
            this.numericUpDown_2L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_2L_LevelB.Name = "numericUpDown_2L_LevelB";
            this.numericUpDown_2L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_2L_LevelB.TabIndex = 884;
            this.numericUpDown_2L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_2L_LevelG
            // 
            this.numericUpDown_2L_LevelG.Location = new System.Drawing.Point(330, 2082);
            this.numericUpDown_2L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_2L_LevelG.Name = "numericUpDown_2L_LevelG";
            this.numericUpDown_2L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_2L_LevelG.TabIndex = 883;
            this.numericUpDown_2L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_2L_LevelR
            // 
            this.numericUpDown_2L_LevelR.Location = new System.Drawing.Point(165, 2082);
            this.numericUpDown_2L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_2L_LevelR.Name = "numericUpDown_2L_LevelR";
            this.numericUpDown_2L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_2L_LevelR.TabIndex = 882;
            this.numericUpDown_2L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_2L_Level
            // 
            this.label_2L_Level.AutoEllipsis = true;
            this.label_2L_Level.Location = new System.Drawing.Point(19, 2082);
            this.label_2L_Level.Name = "label_2L_Level";
            this.label_2L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_2L_Level.TabIndex = 881;
            this.label_2L_Level.Text = "2L_等级";
            // 
            // numericUpDown_1L_LevelB
            // 
            this.numericUpDown_1L_LevelB.Location = new System.Drawing.Point(489, 2050);
            this.numericUpDown_1L_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_1L_LevelB.Name = "numericUpDown_1L_LevelB";
            this.numericUpDown_1L_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_1L_LevelB.TabIndex = 880;
            this.numericUpDown_1L_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_1L_LevelG
            // 
            this.numericUpDown_1L_LevelG.Location = new System.Drawing.Point(330, 2050);
            this.numericUpDown_1L_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_1L_LevelG.Name = "numericUpDown_1L_LevelG";
            this.numericUpDown_1L_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_1L_LevelG.TabIndex = 879;
            this.numericUpDown_1L_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_1L_LevelR
            // 
            this.numericUpDown_1L_LevelR.Location = new System.Drawing.Point(165, 2050);
            this.numericUpDown_1L_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_1L_LevelR.Name = "numericUpDown_1L_LevelR";
            this.numericUpDown_1L_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_1L_LevelR.TabIndex = 878;
            this.numericUpDown_1L_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_1L_Level
            // 
            this.label_1L_Level.AutoEllipsis = true;
            this.label_1L_Level.Location = new System.Drawing.Point(19, 2050);
            this.label_1L_Level.Name = "label_1L_Level";
            this.label_1L_Level.Size = new System.Drawing.Size(119, 20);
            this.label_1L_Level.TabIndex = 877;
            this.label_1L_Level.Text = "1L_等级";
            // 
            // numericUpDown_15D_LevelB
            // 
            this.numericUpDown_15D_LevelB.Location = new System.Drawing.Point(488, 1501);
            this.numericUpDown_15D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_15D_LevelB.Name = "numericUpDown_15D_LevelB";
            this.numericUpDown_15D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_15D_LevelB.TabIndex = 872;
            this.numericUpDown_15D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_15D_LevelG
            // 
            this.numericUpDown_15D_LevelG.Location = new System.Drawing.Point(329, 1501);
            this.numericUpDown_15D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_15D_LevelG.Name = "numericUpDown_15D_LevelG";
            this.numericUpDown_15D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_15D_LevelG.TabIndex = 871;
            this.numericUpDown_15D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_15D_LevelR
            // 
            this.numericUpDown_15D_LevelR.Location = new System.Drawing.Point(164, 1501);
            this.numericUpDown_15D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_15D_LevelR.Name = "numericUpDown_15D_LevelR";
            this.numericUpDown_15D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_15D_LevelR.TabIndex = 870;
            this.numericUpDown_15D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_15D_Level
            // 
            this.label_15D_Level.AutoEllipsis = true;
            this.label_15D_Level.Location = new System.Drawing.Point(18, 1501);
            this.label_15D_Level.Name = "label_15D_Level";
            this.label_15D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_15D_Level.TabIndex = 869;
            this.label_15D_Level.Text = "15D_等级";
            // 
            // numericUpDown_14D_LevelB
            // 
            this.numericUpDown_14D_LevelB.Location = new System.Drawing.Point(487, 1468);
            this.numericUpDown_14D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_14D_LevelB.Name = "numericUpDown_14D_LevelB";
            this.numericUpDown_14D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_14D_LevelB.TabIndex = 868;
            this.numericUpDown_14D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_14D_LevelG
            // 
            this.numericUpDown_14D_LevelG.Location = new System.Drawing.Point(328, 1468);
            this.numericUpDown_14D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_14D_LevelG.Name = "numericUpDown_14D_LevelG";
            this.numericUpDown_14D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_14D_LevelG.TabIndex = 867;
            this.numericUpDown_14D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_14D_LevelR
            // 
            this.numericUpDown_14D_LevelR.Location = new System.Drawing.Point(163, 1468);
            this.numericUpDown_14D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_14D_LevelR.Name = "numericUpDown_14D_LevelR";
            this.numericUpDown_14D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_14D_LevelR.TabIndex = 866;
            this.numericUpDown_14D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_14D_Level
            // 
            this.label_14D_Level.AutoEllipsis = true;
            this.label_14D_Level.Location = new System.Drawing.Point(17, 1468);
            this.label_14D_Level.Name = "label_14D_Level";
            this.label_14D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_14D_Level.TabIndex = 865;
            this.label_14D_Level.Text = "14D_等级";
            // 
            // numericUpDown_13D_LevelB
            // 
            this.numericUpDown_13D_LevelB.Location = new System.Drawing.Point(487, 1435);
            this.numericUpDown_13D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_13D_LevelB.Name = "numericUpDown_13D_LevelB";
            this.numericUpDown_13D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_13D_LevelB.TabIndex = 864;
            this.numericUpDown_13D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_13D_LevelG
            // 
            this.numericUpDown_13D_LevelG.Location = new System.Drawing.Point(328, 1435);
            this.numericUpDown_13D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_13D_LevelG.Name = "numericUpDown_13D_LevelG";
            this.numericUpDown_13D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_13D_LevelG.TabIndex = 863;
            this.numericUpDown_13D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_13D_LevelR
            // 
            this.numericUpDown_13D_LevelR.Location = new System.Drawing.Point(163, 1435);
            this.numericUpDown_13D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_13D_LevelR.Name = "numericUpDown_13D_LevelR";
            this.numericUpDown_13D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_13D_LevelR.TabIndex = 862;
            this.numericUpDown_13D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_13D_Level
            // 
            this.label_13D_Level.AutoEllipsis = true;
            this.label_13D_Level.Location = new System.Drawing.Point(17, 1435);
            this.label_13D_Level.Name = "label_13D_Level";
            this.label_13D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_13D_Level.TabIndex = 861;
            this.label_13D_Level.Text = "13D_等级";
            // 
            // numericUpDown_12D_LevelB
            // 
            this.numericUpDown_12D_LevelB.Location = new System.Drawing.Point(487, 1403);
            this.numericUpDown_12D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_12D_LevelB.Name = "numericUpDown_12D_LevelB";
            this.numericUpDown_12D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_12D_LevelB.TabIndex = 860;
            this.numericUpDown_12D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_12D_LevelG
            // 
            this.numericUpDown_12D_LevelG.Location = new System.Drawing.Point(328, 1403);
            this.numericUpDown_12D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_12D_LevelG.Name = "numericUpDown_12D_LevelG";
            this.numericUpDown_12D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_12D_LevelG.TabIndex = 859;
            this.numericUpDown_12D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_12D_LevelR
            // 
            this.numericUpDown_12D_LevelR.Location = new System.Drawing.Point(163, 1403);
            this.numericUpDown_12D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_12D_LevelR.Name = "numericUpDown_12D_LevelR";
            this.numericUpDown_12D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_12D_LevelR.TabIndex = 858;
            this.numericUpDown_12D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_12D_Level
            // 
            this.label_12D_Level.AutoEllipsis = true;
            this.label_12D_Level.Location = new System.Drawing.Point(17, 1403);
            this.label_12D_Level.Name = "label_12D_Level";
            this.label_12D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_12D_Level.TabIndex = 857;
            this.label_12D_Level.Text = "12D_等级";
            // 
            // numericUpDown_11D_LevelB
            // 
            this.numericUpDown_11D_LevelB.Location = new System.Drawing.Point(487, 1371);
            this.numericUpDown_11D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_11D_LevelB.Name = "numericUpDown_11D_LevelB";
            this.numericUpDown_11D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_11D_LevelB.TabIndex = 856;
            this.numericUpDown_11D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_11D_LevelG
            // 
            this.numericUpDown_11D_LevelG.Location = new System.Drawing.Point(328, 1371);
            this.numericUpDown_11D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_11D_LevelG.Name = "numericUpDown_11D_LevelG";
            this.numericUpDown_11D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_11D_LevelG.TabIndex = 855;
            this.numericUpDown_11D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_11D_LevelR
            // 
            this.numericUpDown_11D_LevelR.Location = new System.Drawing.Point(163, 1371);
            this.numericUpDown_11D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_11D_LevelR.Name = "numericUpDown_11D_LevelR";
            this.numericUpDown_11D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_11D_LevelR.TabIndex = 854;
            this.numericUpDown_11D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_11D_Level
            // 
            this.label_11D_Level.AutoEllipsis = true;
            this.label_11D_Level.Location = new System.Drawing.Point(17, 1371);
            this.label_11D_Level.Name = "label_11D_Level";
            this.label_11D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_11D_Level.TabIndex = 853;
            this.label_11D_Level.Text = "11D_等级";
            // 
            // numericUpDown_10D_LevelB
            // 
            this.numericUpDown_10D_LevelB.Location = new System.Drawing.Point(487, 1340);
            this.numericUpDown_10D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_10D_LevelB.Name = "numericUpDown_10D_LevelB";
            this.numericUpDown_10D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_10D_LevelB.TabIndex = 852;
            this.numericUpDown_10D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_10D_LevelG
            // 
            this.numericUpDown_10D_LevelG.Location = new System.Drawing.Point(328, 1340);
            this.numericUpDown_10D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_10D_LevelG.Name = "numericUpDown_10D_LevelG";
            this.numericUpDown_10D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_10D_LevelG.TabIndex = 851;
            this.numericUpDown_10D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_10D_LevelR
            // 
            this.numericUpDown_10D_LevelR.Location = new System.Drawing.Point(163, 1340);
            this.numericUpDown_10D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_10D_LevelR.Name = "numericUpDown_10D_LevelR";
            this.numericUpDown_10D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_10D_LevelR.TabIndex = 850;
            this.numericUpDown_10D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_10D_Level
            // 
            this.label_10D_Level.AutoEllipsis = true;
            this.label_10D_Level.Location = new System.Drawing.Point(17, 1340);
            this.label_10D_Level.Name = "label_10D_Level";
            this.label_10D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_10D_Level.TabIndex = 849;
            this.label_10D_Level.Text = "10D_等级";
            // 
            // numericUpDown_9D_LevelB
            // 
            this.numericUpDown_9D_LevelB.Location = new System.Drawing.Point(487, 1310);
            this.numericUpDown_9D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_9D_LevelB.Name = "numericUpDown_9D_LevelB";
            this.numericUpDown_9D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_9D_LevelB.TabIndex = 848;
            this.numericUpDown_9D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_9D_LevelG
            // 
            this.numericUpDown_9D_LevelG.Location = new System.Drawing.Point(328, 1310);
            this.numericUpDown_9D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_9D_LevelG.Name = "numericUpDown_9D_LevelG";
            this.numericUpDown_9D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_9D_LevelG.TabIndex = 847;
            this.numericUpDown_9D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_9D_LevelR
            // 
            this.numericUpDown_9D_LevelR.Location = new System.Drawing.Point(163, 1310);
            this.numericUpDown_9D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_9D_LevelR.Name = "numericUpDown_9D_LevelR";
            this.numericUpDown_9D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_9D_LevelR.TabIndex = 846;
            this.numericUpDown_9D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_9D_Level
            // 
            this.label_9D_Level.AutoEllipsis = true;
            this.label_9D_Level.Location = new System.Drawing.Point(17, 1310);
            this.label_9D_Level.Name = "label_9D_Level";
            this.label_9D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_9D_Level.TabIndex = 845;
            this.label_9D_Level.Text = "9D_等级";
            // 
            // numericUpDown_8D_LevelB
            // 
            this.numericUpDown_8D_LevelB.Location = new System.Drawing.Point(487, 1277);
            this.numericUpDown_8D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_8D_LevelB.Name = "numericUpDown_8D_LevelB";
            this.numericUpDown_8D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_8D_LevelB.TabIndex = 844;
            this.numericUpDown_8D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_8D_LevelG
            // 
            this.numericUpDown_8D_LevelG.Location = new System.Drawing.Point(328, 1277);
            this.numericUpDown_8D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_8D_LevelG.Name = "numericUpDown_8D_LevelG";
            this.numericUpDown_8D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_8D_LevelG.TabIndex = 843;
            this.numericUpDown_8D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_8D_LevelR
            // 
            this.numericUpDown_8D_LevelR.Location = new System.Drawing.Point(163, 1277);
            this.numericUpDown_8D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_8D_LevelR.Name = "numericUpDown_8D_LevelR";
            this.numericUpDown_8D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_8D_LevelR.TabIndex = 842;
            this.numericUpDown_8D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_8D_Level
            // 
            this.label_8D_Level.AutoEllipsis = true;
            this.label_8D_Level.Location = new System.Drawing.Point(17, 1277);
            this.label_8D_Level.Name = "label_8D_Level";
            this.label_8D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_8D_Level.TabIndex = 841;
            this.label_8D_Level.Text = "8D_等级";
            // 
            // numericUpDown_7D_LevelB
            // 
            this.numericUpDown_7D_LevelB.Location = new System.Drawing.Point(487, 1245);
            this.numericUpDown_7D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_7D_LevelB.Name = "numericUpDown_7D_LevelB";
            this.numericUpDown_7D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_7D_LevelB.TabIndex = 840;
            this.numericUpDown_7D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_7D_LevelG
            // 
            this.numericUpDown_7D_LevelG.Location = new System.Drawing.Point(328, 1245);
            this.numericUpDown_7D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_7D_LevelG.Name = "numericUpDown_7D_LevelG";
            this.numericUpDown_7D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_7D_LevelG.TabIndex = 839;
            this.numericUpDown_7D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_7D_LevelR
            // 
            this.numericUpDown_7D_LevelR.Location = new System.Drawing.Point(163, 1245);
            this.numericUpDown_7D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_7D_LevelR.Name = "numericUpDown_7D_LevelR";
            this.numericUpDown_7D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_7D_LevelR.TabIndex = 838;
            this.numericUpDown_7D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_7D_Level
            // 
            this.label_7D_Level.AutoEllipsis = true;
            this.label_7D_Level.Location = new System.Drawing.Point(17, 1245);
            this.label_7D_Level.Name = "label_7D_Level";
            this.label_7D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_7D_Level.TabIndex = 837;
            this.label_7D_Level.Text = "7D_等级";
            // 
            // numericUpDown_6D_LevelB
            // 
            this.numericUpDown_6D_LevelB.Location = new System.Drawing.Point(487, 1213);
            this.numericUpDown_6D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_6D_LevelB.Name = "numericUpDown_6D_LevelB";
            this.numericUpDown_6D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_6D_LevelB.TabIndex = 836;
            this.numericUpDown_6D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_6D_LevelG
            // 
            this.numericUpDown_6D_LevelG.Location = new System.Drawing.Point(328, 1213);
            this.numericUpDown_6D_LevelG.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_6D_LevelG.Name = "numericUpDown_6D_LevelG";
            this.numericUpDown_6D_LevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_6D_LevelG.TabIndex = 835;
            this.numericUpDown_6D_LevelG.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_6D_LevelR
            // 
            this.numericUpDown_6D_LevelR.Location = new System.Drawing.Point(163, 1213);
            this.numericUpDown_6D_LevelR.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_6D_LevelR.Name = "numericUpDown_6D_LevelR";
            this.numericUpDown_6D_LevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_6D_LevelR.TabIndex = 834;
            this.numericUpDown_6D_LevelR.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // label_6D_Level
            // 
            this.label_6D_Level.AutoEllipsis = true;
            this.label_6D_Level.Location = new System.Drawing.Point(17, 1213);
            this.label_6D_Level.Name = "label_6D_Level";
            this.label_6D_Level.Size = new System.Drawing.Size(119, 20);
            this.label_6D_Level.TabIndex = 833;
            this.label_6D_Level.Text = "6D_等级";
            // 
            // numericUpDown_5D_LevelB
            // 
            this.numericUpDown_5D_LevelB.Location = new System.Drawing.Point(487, 1182);
            this.numericUpDown_5D_LevelB.Maximum = new decimal(new int[] { 62, 0, 0, 0 });
            this.numericUpDown_5D_LevelB.Name = "numericUpDown_5D_LevelB";
            this.numericUpDown_5D_LevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_5D_LevelB.TabIndex = 832;
            this.numericUpDown_5D_LevelB.Value = new decimal(new int[] { 62, 0, 0, 0 });
            // 
            // numericUpDown_5D_LevelG
            // 
            this.numericUpDown_5D_LevelG.Location = new System.Drawing.Point(328, 1182);
        }

        #endregion
    }
}
