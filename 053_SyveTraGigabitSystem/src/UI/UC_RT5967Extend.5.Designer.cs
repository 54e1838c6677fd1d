namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_RT5967Extend
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart6()
        {
			this.numericUpDown_5D_LevelG.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_5D_LevelG.Name = "numericUpDown_5D_LevelG";
			this.numericUpDown_5D_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_5D_LevelG.TabIndex = 831;
			this.numericUpDown_5D_LevelG.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_5D_LevelR
			// 
			this.numericUpDown_5D_LevelR.Location = new System.Drawing.Point(163, 1182);
			this.numericUpDown_5D_LevelR.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_5D_LevelR.Name = "numericUpDown_5D_LevelR";
			this.numericUpDown_5D_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_5D_LevelR.TabIndex = 830;
			this.numericUpDown_5D_LevelR.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// label_5D_Level
			// 
			this.label_5D_Level.AutoEllipsis = true;
			this.label_5D_Level.Location = new System.Drawing.Point(17, 1182);
			this.label_5D_Level.Name = "label_5D_Level";
			this.label_5D_Level.Size = new System.Drawing.Size(119, 20);
			this.label_5D_Level.TabIndex = 829;
			this.label_5D_Level.Text = "5D_等级";
			// 
			// numericUpDown_4D_LevelB
			// 
			this.numericUpDown_4D_LevelB.Location = new System.Drawing.Point(487, 1152);
			this.numericUpDown_4D_LevelB.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_4D_LevelB.Name = "numericUpDown_4D_LevelB";
			this.numericUpDown_4D_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_4D_LevelB.TabIndex = 828;
			this.numericUpDown_4D_LevelB.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_4D_LevelG
			// 
			this.numericUpDown_4D_LevelG.Location = new System.Drawing.Point(328, 1152);
			this.numericUpDown_4D_LevelG.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_4D_LevelG.Name = "numericUpDown_4D_LevelG";
			this.numericUpDown_4D_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_4D_LevelG.TabIndex = 827;
			this.numericUpDown_4D_LevelG.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_4D_LevelR
			// 
			this.numericUpDown_4D_LevelR.Location = new System.Drawing.Point(163, 1152);
			this.numericUpDown_4D_LevelR.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_4D_LevelR.Name = "numericUpDown_4D_LevelR";
			this.numericUpDown_4D_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_4D_LevelR.TabIndex = 826;
			this.numericUpDown_4D_LevelR.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// label_4D_Level
			// 
			this.label_4D_Level.AutoEllipsis = true;
			this.label_4D_Level.Location = new System.Drawing.Point(17, 1152);
			this.label_4D_Level.Name = "label_4D_Level";
			this.label_4D_Level.Size = new System.Drawing.Size(119, 20);
			this.label_4D_Level.TabIndex = 825;
			this.label_4D_Level.Text = "4D_等级";
			// 
			// numericUpDown_3D_LevelB
			// 
			this.numericUpDown_3D_LevelB.Location = new System.Drawing.Point(487, 1119);
			this.numericUpDown_3D_LevelB.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_3D_LevelB.Name = "numericUpDown_3D_LevelB";
			this.numericUpDown_3D_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_3D_LevelB.TabIndex = 824;
			this.numericUpDown_3D_LevelB.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_3D_LevelG
			// 
			this.numericUpDown_3D_LevelG.Location = new System.Drawing.Point(328, 1119);
			this.numericUpDown_3D_LevelG.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_3D_LevelG.Name = "numericUpDown_3D_LevelG";
			this.numericUpDown_3D_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_3D_LevelG.TabIndex = 823;
			this.numericUpDown_3D_LevelG.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_3D_LevelR
			// 
			this.numericUpDown_3D_LevelR.Location = new System.Drawing.Point(163, 1119);
			this.numericUpDown_3D_LevelR.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_3D_LevelR.Name = "numericUpDown_3D_LevelR";
			this.numericUpDown_3D_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_3D_LevelR.TabIndex = 822;
			this.numericUpDown_3D_LevelR.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// label_3D_Level
			// 
			this.label_3D_Level.AutoEllipsis = true;
			this.label_3D_Level.Location = new System.Drawing.Point(17, 1119);
			this.label_3D_Level.Name = "label_3D_Level";
			this.label_3D_Level.Size = new System.Drawing.Size(119, 20);
			this.label_3D_Level.TabIndex = 821;
			this.label_3D_Level.Text = "3D_等级";
			// 
			// numericUpDown_2D_LevelB
			// 
			this.numericUpDown_2D_LevelB.Location = new System.Drawing.Point(487, 1087);
			this.numericUpDown_2D_LevelB.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_2D_LevelB.Name = "numericUpDown_2D_LevelB";
			this.numericUpDown_2D_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_2D_LevelB.TabIndex = 820;
			this.numericUpDown_2D_LevelB.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_2D_LevelG
			// 
			this.numericUpDown_2D_LevelG.Location = new System.Drawing.Point(328, 1087);
			this.numericUpDown_2D_LevelG.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_2D_LevelG.Name = "numericUpDown_2D_LevelG";
			this.numericUpDown_2D_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_2D_LevelG.TabIndex = 819;
			this.numericUpDown_2D_LevelG.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_2D_LevelR
			// 
			this.numericUpDown_2D_LevelR.Location = new System.Drawing.Point(163, 1087);
			this.numericUpDown_2D_LevelR.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_2D_LevelR.Name = "numericUpDown_2D_LevelR";
			this.numericUpDown_2D_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_2D_LevelR.TabIndex = 818;
			this.numericUpDown_2D_LevelR.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// label_2D_Level
			// 
			this.label_2D_Level.AutoEllipsis = true;
			this.label_2D_Level.Location = new System.Drawing.Point(17, 1087);
			this.label_2D_Level.Name = "label_2D_Level";
			this.label_2D_Level.Size = new System.Drawing.Size(119, 20);
			this.label_2D_Level.TabIndex = 817;
			this.label_2D_Level.Text = "2D_等级";
			// 
			// numericUpDown_1D_LevelB
			// 
			this.numericUpDown_1D_LevelB.Location = new System.Drawing.Point(487, 1055);
			this.numericUpDown_1D_LevelB.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_1D_LevelB.Name = "numericUpDown_1D_LevelB";
			this.numericUpDown_1D_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_1D_LevelB.TabIndex = 816;
			this.numericUpDown_1D_LevelB.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_1D_LevelG
			// 
			this.numericUpDown_1D_LevelG.Location = new System.Drawing.Point(328, 1055);
			this.numericUpDown_1D_LevelG.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_1D_LevelG.Name = "numericUpDown_1D_LevelG";
			this.numericUpDown_1D_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_1D_LevelG.TabIndex = 815;
			this.numericUpDown_1D_LevelG.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_1D_LevelR
			// 
			this.numericUpDown_1D_LevelR.Location = new System.Drawing.Point(163, 1055);
			this.numericUpDown_1D_LevelR.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_1D_LevelR.Name = "numericUpDown_1D_LevelR";
			this.numericUpDown_1D_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_1D_LevelR.TabIndex = 814;
			this.numericUpDown_1D_LevelR.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// label_1D_Level
			// 
			this.label_1D_Level.AutoEllipsis = true;
			this.label_1D_Level.Location = new System.Drawing.Point(17, 1055);
			this.label_1D_Level.Name = "label_1D_Level";
			this.label_1D_Level.Size = new System.Drawing.Size(119, 20);
			this.label_1D_Level.TabIndex = 813;
			this.label_1D_Level.Text = "1D_等级";
			// 
			// numericUpDown_0D_LevelB
			// 
			this.numericUpDown_0D_LevelB.Location = new System.Drawing.Point(487, 1024);
			this.numericUpDown_0D_LevelB.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_0D_LevelB.Name = "numericUpDown_0D_LevelB";
			this.numericUpDown_0D_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_0D_LevelB.TabIndex = 812;
			this.numericUpDown_0D_LevelB.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_0D_LevelG
			// 
			this.numericUpDown_0D_LevelG.Location = new System.Drawing.Point(328, 1024);
			this.numericUpDown_0D_LevelG.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_0D_LevelG.Name = "numericUpDown_0D_LevelG";
			this.numericUpDown_0D_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_0D_LevelG.TabIndex = 811;
			this.numericUpDown_0D_LevelG.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_0D_LevelR
			// 
			this.numericUpDown_0D_LevelR.Location = new System.Drawing.Point(163, 1024);
			this.numericUpDown_0D_LevelR.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_0D_LevelR.Name = "numericUpDown_0D_LevelR";
			this.numericUpDown_0D_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_0D_LevelR.TabIndex = 810;
			this.numericUpDown_0D_LevelR.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// label_0D_Level
			// 
			this.label_0D_Level.AutoEllipsis = true;
			this.label_0D_Level.Location = new System.Drawing.Point(17, 1024);
			this.label_0D_Level.Name = "label_0D_Level";
			this.label_0D_Level.Size = new System.Drawing.Size(119, 20);
			this.label_0D_Level.TabIndex = 809;
			this.label_0D_Level.Text = "0D_等级";
			// 
			// numericUpDown_D_LevelB
			// 
			this.numericUpDown_D_LevelB.Location = new System.Drawing.Point(487, 992);
			this.numericUpDown_D_LevelB.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_D_LevelB.Name = "numericUpDown_D_LevelB";
			this.numericUpDown_D_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_D_LevelB.TabIndex = 808;
			this.numericUpDown_D_LevelB.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_D_LevelG
			// 
			this.numericUpDown_D_LevelG.Location = new System.Drawing.Point(328, 992);
			this.numericUpDown_D_LevelG.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_D_LevelG.Name = "numericUpDown_D_LevelG";
			this.numericUpDown_D_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_D_LevelG.TabIndex = 807;
			this.numericUpDown_D_LevelG.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_D_LevelR
			// 
			this.numericUpDown_D_LevelR.Location = new System.Drawing.Point(163, 992);
			this.numericUpDown_D_LevelR.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_D_LevelR.Name = "numericUpDown_D_LevelR";
			this.numericUpDown_D_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_D_LevelR.TabIndex = 806;
			this.numericUpDown_D_LevelR.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// label_D_Level
			// 
			this.label_D_Level.AutoEllipsis = true;
			this.label_D_Level.Location = new System.Drawing.Point(17, 992);
			this.label_D_Level.Name = "label_D_Level";
			this.label_D_Level.Size = new System.Drawing.Size(119, 20);
			this.label_D_Level.TabIndex = 805;
			this.label_D_Level.Text = "D_等级";
			// 
			// numericUpDown_D_IntensityB
			// 
			this.numericUpDown_D_IntensityB.Location = new System.Drawing.Point(487, 957);
			this.numericUpDown_D_IntensityB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_D_IntensityB.Name = "numericUpDown_D_IntensityB";
			this.numericUpDown_D_IntensityB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_D_IntensityB.TabIndex = 804;
			// 
			// numericUpDown_D_IntensityG
			// 
			this.numericUpDown_D_IntensityG.Location = new System.Drawing.Point(328, 957);
			this.numericUpDown_D_IntensityG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_D_IntensityG.Name = "numericUpDown_D_IntensityG";
			this.numericUpDown_D_IntensityG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_D_IntensityG.TabIndex = 803;
			// 
			// numericUpDown_D_IntensityR
			// 
			this.numericUpDown_D_IntensityR.Location = new System.Drawing.Point(163, 957);
			this.numericUpDown_D_IntensityR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_D_IntensityR.Name = "numericUpDown_D_IntensityR";
			this.numericUpDown_D_IntensityR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_D_IntensityR.TabIndex = 802;
			// 
			// label_D_Intensity
			// 
			this.label_D_Intensity.AutoEllipsis = true;
			this.label_D_Intensity.Location = new System.Drawing.Point(17, 957);
			this.label_D_Intensity.Name = "label_D_Intensity";
			this.label_D_Intensity.Size = new System.Drawing.Size(119, 20);
			this.label_D_Intensity.TabIndex = 801;
			this.label_D_Intensity.Text = "D_强度";
			// 
			// numericUpDown_Predecoupled_L_LevelB
			// 
			this.numericUpDown_Predecoupled_L_LevelB.Location = new System.Drawing.Point(487, 926);
			this.numericUpDown_Predecoupled_L_LevelB.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_L_LevelB.Name = "numericUpDown_Predecoupled_L_LevelB";
			this.numericUpDown_Predecoupled_L_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_L_LevelB.TabIndex = 800;
			this.numericUpDown_Predecoupled_L_LevelB.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_Predecoupled_L_LevelG
			// 
			this.numericUpDown_Predecoupled_L_LevelG.Location = new System.Drawing.Point(328, 926);
			this.numericUpDown_Predecoupled_L_LevelG.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_L_LevelG.Name = "numericUpDown_Predecoupled_L_LevelG";
			this.numericUpDown_Predecoupled_L_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_L_LevelG.TabIndex = 799;
			this.numericUpDown_Predecoupled_L_LevelG.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_Predecoupled_L_LevelR
			// 
			this.numericUpDown_Predecoupled_L_LevelR.Location = new System.Drawing.Point(163, 926);
			this.numericUpDown_Predecoupled_L_LevelR.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_L_LevelR.Name = "numericUpDown_Predecoupled_L_LevelR";
			this.numericUpDown_Predecoupled_L_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_L_LevelR.TabIndex = 798;
			this.numericUpDown_Predecoupled_L_LevelR.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// label_Predecoupled_L_Level
			// 
			this.label_Predecoupled_L_Level.AutoEllipsis = true;
			this.label_Predecoupled_L_Level.Location = new System.Drawing.Point(17, 926);
			this.label_Predecoupled_L_Level.Name = "label_Predecoupled_L_Level";
			this.label_Predecoupled_L_Level.Size = new System.Drawing.Size(119, 20);
			this.label_Predecoupled_L_Level.TabIndex = 797;
			this.label_Predecoupled_L_Level.Text = "预解耦_L_等级";
			// 
			// numericUpDown_Predecoupled_L_IntensityB
			// 
			this.numericUpDown_Predecoupled_L_IntensityB.Location = new System.Drawing.Point(487, 891);
			this.numericUpDown_Predecoupled_L_IntensityB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_L_IntensityB.Name = "numericUpDown_Predecoupled_L_IntensityB";
			this.numericUpDown_Predecoupled_L_IntensityB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_L_IntensityB.TabIndex = 796;
			// 
			// numericUpDown_Predecoupled_L_IntensityG
			// 
			this.numericUpDown_Predecoupled_L_IntensityG.Location = new System.Drawing.Point(328, 891);
			this.numericUpDown_Predecoupled_L_IntensityG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_L_IntensityG.Name = "numericUpDown_Predecoupled_L_IntensityG";
			this.numericUpDown_Predecoupled_L_IntensityG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_L_IntensityG.TabIndex = 795;
			// 
			// numericUpDown_Predecoupled_L_IntensityR
			// 
			this.numericUpDown_Predecoupled_L_IntensityR.Location = new System.Drawing.Point(163, 891);
			this.numericUpDown_Predecoupled_L_IntensityR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_L_IntensityR.Name = "numericUpDown_Predecoupled_L_IntensityR";
			this.numericUpDown_Predecoupled_L_IntensityR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_L_IntensityR.TabIndex = 794;
			// 
			// label_Predecoupled_L_Intensity
			// 
			this.label_Predecoupled_L_Intensity.AutoEllipsis = true;
			this.label_Predecoupled_L_Intensity.Location = new System.Drawing.Point(17, 891);
			this.label_Predecoupled_L_Intensity.Name = "label_Predecoupled_L_Intensity";
			this.label_Predecoupled_L_Intensity.Size = new System.Drawing.Size(119, 20);
			this.label_Predecoupled_L_Intensity.TabIndex = 793;
			this.label_Predecoupled_L_Intensity.Text = "预解耦_L_强度";
			// 
			// numericUpDown_Predecoupled_D_LevelB
			// 
			this.numericUpDown_Predecoupled_D_LevelB.Location = new System.Drawing.Point(487, 859);
			this.numericUpDown_Predecoupled_D_LevelB.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_D_LevelB.Name = "numericUpDown_Predecoupled_D_LevelB";
			this.numericUpDown_Predecoupled_D_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_D_LevelB.TabIndex = 792;
			this.numericUpDown_Predecoupled_D_LevelB.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_Predecoupled_D_LevelG
			// 
			this.numericUpDown_Predecoupled_D_LevelG.Location = new System.Drawing.Point(328, 859);
			this.numericUpDown_Predecoupled_D_LevelG.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_D_LevelG.Name = "numericUpDown_Predecoupled_D_LevelG";
			this.numericUpDown_Predecoupled_D_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_D_LevelG.TabIndex = 791;
			this.numericUpDown_Predecoupled_D_LevelG.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// numericUpDown_Predecoupled_D_LevelR
			// 
			this.numericUpDown_Predecoupled_D_LevelR.Location = new System.Drawing.Point(163, 859);
			this.numericUpDown_Predecoupled_D_LevelR.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_D_LevelR.Name = "numericUpDown_Predecoupled_D_LevelR";
			this.numericUpDown_Predecoupled_D_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_D_LevelR.TabIndex = 790;
			this.numericUpDown_Predecoupled_D_LevelR.Value = new decimal(new int[] {
            62,
            0,
            0,
            0});
			// 
			// label_Predecoupled_D_Level
			// 
			this.label_Predecoupled_D_Level.AutoEllipsis = true;
			this.label_Predecoupled_D_Level.Location = new System.Drawing.Point(17, 859);
			this.label_Predecoupled_D_Level.Name = "label_Predecoupled_D_Level";
			this.label_Predecoupled_D_Level.Size = new System.Drawing.Size(119, 20);
			this.label_Predecoupled_D_Level.TabIndex = 789;
			this.label_Predecoupled_D_Level.Text = "预解耦_D_等级";
			// 
			// numericUpDown_Predecoupled_D_IntensityB
			// 
			this.numericUpDown_Predecoupled_D_IntensityB.Location = new System.Drawing.Point(487, 824);
			this.numericUpDown_Predecoupled_D_IntensityB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_D_IntensityB.Name = "numericUpDown_Predecoupled_D_IntensityB";
			this.numericUpDown_Predecoupled_D_IntensityB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_D_IntensityB.TabIndex = 788;
			// 
			// numericUpDown_Predecoupled_D_IntensityG
			// 
			this.numericUpDown_Predecoupled_D_IntensityG.Location = new System.Drawing.Point(328, 824);
			this.numericUpDown_Predecoupled_D_IntensityG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_D_IntensityG.Name = "numericUpDown_Predecoupled_D_IntensityG";
			this.numericUpDown_Predecoupled_D_IntensityG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_D_IntensityG.TabIndex = 787;
			// 
			// numericUpDown_Predecoupled_D_IntensityR
			// 
			this.numericUpDown_Predecoupled_D_IntensityR.Location = new System.Drawing.Point(163, 824);
			this.numericUpDown_Predecoupled_D_IntensityR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_Predecoupled_D_IntensityR.Name = "numericUpDown_Predecoupled_D_IntensityR";
			this.numericUpDown_Predecoupled_D_IntensityR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_Predecoupled_D_IntensityR.TabIndex = 786;
			// 
			// label_Predecoupled_D_Intensity
			// 
			this.label_Predecoupled_D_Intensity.AutoEllipsis = true;
			this.label_Predecoupled_D_Intensity.Location = new System.Drawing.Point(17, 824);
			this.label_Predecoupled_D_Intensity.Name = "label_Predecoupled_D_Intensity";
			this.label_Predecoupled_D_Intensity.Size = new System.Drawing.Size(119, 20);
			this.label_Predecoupled_D_Intensity.TabIndex = 785;
			this.label_Predecoupled_D_Intensity.Text = "预解耦_D_强度";
			// 
			// numericUpDown_FirstLineLightOrDark_L_LevelB
			// 
			this.numericUpDown_FirstLineLightOrDark_L_LevelB.Location = new System.Drawing.Point(487, 785);
			this.numericUpDown_FirstLineLightOrDark_L_LevelB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_L_LevelB.Name = "numericUpDown_FirstLineLightOrDark_L_LevelB";
			this.numericUpDown_FirstLineLightOrDark_L_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_L_LevelB.TabIndex = 784;
			this.numericUpDown_FirstLineLightOrDark_L_LevelB.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// numericUpDown_FirstLineLightOrDark_L_LevelG
			// 
			this.numericUpDown_FirstLineLightOrDark_L_LevelG.Location = new System.Drawing.Point(328, 785);
			this.numericUpDown_FirstLineLightOrDark_L_LevelG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_L_LevelG.Name = "numericUpDown_FirstLineLightOrDark_L_LevelG";
			this.numericUpDown_FirstLineLightOrDark_L_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_L_LevelG.TabIndex = 783;
			this.numericUpDown_FirstLineLightOrDark_L_LevelG.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// numericUpDown_FirstLineLightOrDark_L_LevelR
			// 
			this.numericUpDown_FirstLineLightOrDark_L_LevelR.Location = new System.Drawing.Point(163, 785);
			this.numericUpDown_FirstLineLightOrDark_L_LevelR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_L_LevelR.Name = "numericUpDown_FirstLineLightOrDark_L_LevelR";
			this.numericUpDown_FirstLineLightOrDark_L_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_L_LevelR.TabIndex = 782;
			this.numericUpDown_FirstLineLightOrDark_L_LevelR.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// label_FirstLineLightOrDark_L_Level
			// 
			this.label_FirstLineLightOrDark_L_Level.AutoEllipsis = true;
			this.label_FirstLineLightOrDark_L_Level.Location = new System.Drawing.Point(17, 785);
			this.label_FirstLineLightOrDark_L_Level.Name = "label_FirstLineLightOrDark_L_Level";
			this.label_FirstLineLightOrDark_L_Level.Size = new System.Drawing.Size(119, 20);
			this.label_FirstLineLightOrDark_L_Level.TabIndex = 781;
			this.label_FirstLineLightOrDark_L_Level.Text = "首行亮暗_L_等级";
			// 
			// numericUpDown_FirstLineLightOrDark_L_IntensityB
			// 
			this.numericUpDown_FirstLineLightOrDark_L_IntensityB.Location = new System.Drawing.Point(487, 750);
			this.numericUpDown_FirstLineLightOrDark_L_IntensityB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_L_IntensityB.Name = "numericUpDown_FirstLineLightOrDark_L_IntensityB";
			this.numericUpDown_FirstLineLightOrDark_L_IntensityB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_L_IntensityB.TabIndex = 780;
			// 
			// numericUpDown_FirstLineLightOrDark_L_IntensityG
			// 
			this.numericUpDown_FirstLineLightOrDark_L_IntensityG.Location = new System.Drawing.Point(328, 750);
			this.numericUpDown_FirstLineLightOrDark_L_IntensityG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_L_IntensityG.Name = "numericUpDown_FirstLineLightOrDark_L_IntensityG";
			this.numericUpDown_FirstLineLightOrDark_L_IntensityG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_L_IntensityG.TabIndex = 779;
			// 
			// numericUpDown_FirstLineLightOrDark_L_IntensityR
			// 
			this.numericUpDown_FirstLineLightOrDark_L_IntensityR.Location = new System.Drawing.Point(163, 750);
			this.numericUpDown_FirstLineLightOrDark_L_IntensityR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_L_IntensityR.Name = "numericUpDown_FirstLineLightOrDark_L_IntensityR";
			this.numericUpDown_FirstLineLightOrDark_L_IntensityR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_L_IntensityR.TabIndex = 778;
			// 
			// label_FirstLineLightOrDark_L_Intensity
			// 
			this.label_FirstLineLightOrDark_L_Intensity.AutoEllipsis = true;
			this.label_FirstLineLightOrDark_L_Intensity.Location = new System.Drawing.Point(17, 750);
			this.label_FirstLineLightOrDark_L_Intensity.Name = "label_FirstLineLightOrDark_L_Intensity";
			this.label_FirstLineLightOrDark_L_Intensity.Size = new System.Drawing.Size(119, 20);
			this.label_FirstLineLightOrDark_L_Intensity.TabIndex = 777;
			this.label_FirstLineLightOrDark_L_Intensity.Text = "首行亮暗_L_强度";
			// 
			// numericUpDown_FirstLineLightOrDark_D_LevelB
			// 
			this.numericUpDown_FirstLineLightOrDark_D_LevelB.Location = new System.Drawing.Point(487, 718);
			this.numericUpDown_FirstLineLightOrDark_D_LevelB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_D_LevelB.Name = "numericUpDown_FirstLineLightOrDark_D_LevelB";
			this.numericUpDown_FirstLineLightOrDark_D_LevelB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_D_LevelB.TabIndex = 776;
			this.numericUpDown_FirstLineLightOrDark_D_LevelB.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// numericUpDown_FirstLineLightOrDark_D_LevelG
			// 
			this.numericUpDown_FirstLineLightOrDark_D_LevelG.Location = new System.Drawing.Point(328, 718);
			this.numericUpDown_FirstLineLightOrDark_D_LevelG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_D_LevelG.Name = "numericUpDown_FirstLineLightOrDark_D_LevelG";
			this.numericUpDown_FirstLineLightOrDark_D_LevelG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_D_LevelG.TabIndex = 775;
			this.numericUpDown_FirstLineLightOrDark_D_LevelG.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// numericUpDown_FirstLineLightOrDark_D_LevelR
			// 
			this.numericUpDown_FirstLineLightOrDark_D_LevelR.Location = new System.Drawing.Point(163, 718);
			this.numericUpDown_FirstLineLightOrDark_D_LevelR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_D_LevelR.Name = "numericUpDown_FirstLineLightOrDark_D_LevelR";
			this.numericUpDown_FirstLineLightOrDark_D_LevelR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_D_LevelR.TabIndex = 774;
			this.numericUpDown_FirstLineLightOrDark_D_LevelR.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// label_FirstLineLightOrDark_D_Level
			// 
			this.label_FirstLineLightOrDark_D_Level.AutoEllipsis = true;
			this.label_FirstLineLightOrDark_D_Level.Location = new System.Drawing.Point(17, 718);
			this.label_FirstLineLightOrDark_D_Level.Name = "label_FirstLineLightOrDark_D_Level";
			this.label_FirstLineLightOrDark_D_Level.Size = new System.Drawing.Size(119, 20);
			this.label_FirstLineLightOrDark_D_Level.TabIndex = 773;
			this.label_FirstLineLightOrDark_D_Level.Text = "首行亮暗_D_等级";
			// 
			// numericUpDown_FirstLineLightOrDark_D_IntensityB
			// 
			this.numericUpDown_FirstLineLightOrDark_D_IntensityB.Location = new System.Drawing.Point(487, 683);
			this.numericUpDown_FirstLineLightOrDark_D_IntensityB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_D_IntensityB.Name = "numericUpDown_FirstLineLightOrDark_D_IntensityB";
			this.numericUpDown_FirstLineLightOrDark_D_IntensityB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_D_IntensityB.TabIndex = 772;
			// 
			// numericUpDown_FirstLineLightOrDark_D_IntensityG
			// 
			this.numericUpDown_FirstLineLightOrDark_D_IntensityG.Location = new System.Drawing.Point(328, 683);
			this.numericUpDown_FirstLineLightOrDark_D_IntensityG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_D_IntensityG.Name = "numericUpDown_FirstLineLightOrDark_D_IntensityG";
			this.numericUpDown_FirstLineLightOrDark_D_IntensityG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_D_IntensityG.TabIndex = 771;
			// 
			// numericUpDown_FirstLineLightOrDark_D_IntensityR
			// 
			this.numericUpDown_FirstLineLightOrDark_D_IntensityR.Location = new System.Drawing.Point(163, 683);
			this.numericUpDown_FirstLineLightOrDark_D_IntensityR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_FirstLineLightOrDark_D_IntensityR.Name = "numericUpDown_FirstLineLightOrDark_D_IntensityR";
			this.numericUpDown_FirstLineLightOrDark_D_IntensityR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_FirstLineLightOrDark_D_IntensityR.TabIndex = 770;
			// 
			// label_FirstLineLightOrDark_D_Intensity
			// 
			this.label_FirstLineLightOrDark_D_Intensity.AutoEllipsis = true;
			this.label_FirstLineLightOrDark_D_Intensity.Location = new System.Drawing.Point(17, 683);
			this.label_FirstLineLightOrDark_D_Intensity.Name = "label_FirstLineLightOrDark_D_Intensity";
			this.label_FirstLineLightOrDark_D_Intensity.Size = new System.Drawing.Size(119, 20);
			this.label_FirstLineLightOrDark_D_Intensity.TabIndex = 769;
			this.label_FirstLineLightOrDark_D_Intensity.Text = "首行亮暗_D_强度";
			// 
			// checkBox_HighlightingAndShadingOfFirstLineB
			// 
			this.checkBox_HighlightingAndShadingOfFirstLineB.AutoEllipsis = true;
			this.checkBox_HighlightingAndShadingOfFirstLineB.Location = new System.Drawing.Point(487, 654);
			this.checkBox_HighlightingAndShadingOfFirstLineB.Name = "checkBox_HighlightingAndShadingOfFirstLineB";
			this.checkBox_HighlightingAndShadingOfFirstLineB.Size = new System.Drawing.Size(63, 20);
			this.checkBox_HighlightingAndShadingOfFirstLineB.TabIndex = 768;
			this.checkBox_HighlightingAndShadingOfFirstLineB.UseVisualStyleBackColor = true;
			// 
			// checkBox_HighlightingAndShadingOfFirstLineG
			// 
			this.checkBox_HighlightingAndShadingOfFirstLineG.AutoEllipsis = true;
			this.checkBox_HighlightingAndShadingOfFirstLineG.Location = new System.Drawing.Point(328, 654);
			this.checkBox_HighlightingAndShadingOfFirstLineG.Name = "checkBox_HighlightingAndShadingOfFirstLineG";
			this.checkBox_HighlightingAndShadingOfFirstLineG.Size = new System.Drawing.Size(63, 20);
			this.checkBox_HighlightingAndShadingOfFirstLineG.TabIndex = 767;
			this.checkBox_HighlightingAndShadingOfFirstLineG.UseVisualStyleBackColor = true;
			// 
			// checkBox_HighlightingAndShadingOfFirstLineR
			// 
			this.checkBox_HighlightingAndShadingOfFirstLineR.AutoEllipsis = true;
			this.checkBox_HighlightingAndShadingOfFirstLineR.Location = new System.Drawing.Point(163, 654);
			this.checkBox_HighlightingAndShadingOfFirstLineR.Name = "checkBox_HighlightingAndShadingOfFirstLineR";
			this.checkBox_HighlightingAndShadingOfFirstLineR.Size = new System.Drawing.Size(63, 20);
			this.checkBox_HighlightingAndShadingOfFirstLineR.TabIndex = 766;
			this.checkBox_HighlightingAndShadingOfFirstLineR.UseVisualStyleBackColor = true;
			// 
			// label_HighlightingAndShadingOfFirstLine
			// 
			this.label_HighlightingAndShadingOfFirstLine.AutoEllipsis = true;
			this.label_HighlightingAndShadingOfFirstLine.Location = new System.Drawing.Point(17, 653);
			this.label_HighlightingAndShadingOfFirstLine.Name = "label_HighlightingAndShadingOfFirstLine";
			this.label_HighlightingAndShadingOfFirstLine.Size = new System.Drawing.Size(119, 20);
			this.label_HighlightingAndShadingOfFirstLine.TabIndex = 765;
			this.label_HighlightingAndShadingOfFirstLine.Text = "首行亮暗";
			// 
			// numericUpDown_GeneralLLevelOfAblationB
			// 
			this.numericUpDown_GeneralLLevelOfAblationB.Location = new System.Drawing.Point(487, 617);
			this.numericUpDown_GeneralLLevelOfAblationB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_GeneralLLevelOfAblationB.Name = "numericUpDown_GeneralLLevelOfAblationB";
			this.numericUpDown_GeneralLLevelOfAblationB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralLLevelOfAblationB.TabIndex = 764;
			this.numericUpDown_GeneralLLevelOfAblationB.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// numericUpDown_GeneralLLevelOfAblationG
			// 
			this.numericUpDown_GeneralLLevelOfAblationG.Location = new System.Drawing.Point(328, 617);
			this.numericUpDown_GeneralLLevelOfAblationG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_GeneralLLevelOfAblationG.Name = "numericUpDown_GeneralLLevelOfAblationG";
			this.numericUpDown_GeneralLLevelOfAblationG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralLLevelOfAblationG.TabIndex = 763;
			this.numericUpDown_GeneralLLevelOfAblationG.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// numericUpDown_GeneralLLevelOfAblationR
			// 
			this.numericUpDown_GeneralLLevelOfAblationR.Location = new System.Drawing.Point(163, 617);
			this.numericUpDown_GeneralLLevelOfAblationR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_GeneralLLevelOfAblationR.Name = "numericUpDown_GeneralLLevelOfAblationR";
			this.numericUpDown_GeneralLLevelOfAblationR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralLLevelOfAblationR.TabIndex = 762;
			this.numericUpDown_GeneralLLevelOfAblationR.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// label_GeneralLLevelOfAblation
			// 
			this.label_GeneralLLevelOfAblation.AutoEllipsis = true;
			this.label_GeneralLLevelOfAblation.Location = new System.Drawing.Point(17, 617);
			this.label_GeneralLLevelOfAblation.Name = "label_GeneralLLevelOfAblation";
			this.label_GeneralLLevelOfAblation.Size = new System.Drawing.Size(119, 20);
			this.label_GeneralLLevelOfAblation.TabIndex = 761;
			this.label_GeneralLLevelOfAblation.Text = "一般消影_L_等级";
			// 
			// numericUpDown_GeneralLIntensityOfAblationB
			// 
			this.numericUpDown_GeneralLIntensityOfAblationB.Location = new System.Drawing.Point(487, 582);
			this.numericUpDown_GeneralLIntensityOfAblationB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GeneralLIntensityOfAblationB.Name = "numericUpDown_GeneralLIntensityOfAblationB";
			this.numericUpDown_GeneralLIntensityOfAblationB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralLIntensityOfAblationB.TabIndex = 760;
			// 
			// numericUpDown_GeneralLIntensityOfAblationG
			// 
			this.numericUpDown_GeneralLIntensityOfAblationG.Location = new System.Drawing.Point(328, 582);
			this.numericUpDown_GeneralLIntensityOfAblationG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GeneralLIntensityOfAblationG.Name = "numericUpDown_GeneralLIntensityOfAblationG";
			this.numericUpDown_GeneralLIntensityOfAblationG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralLIntensityOfAblationG.TabIndex = 759;
			// 
			// numericUpDown_GeneralLIntensityOfAblationR
			// 
			this.numericUpDown_GeneralLIntensityOfAblationR.Location = new System.Drawing.Point(163, 582);
			this.numericUpDown_GeneralLIntensityOfAblationR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GeneralLIntensityOfAblationR.Name = "numericUpDown_GeneralLIntensityOfAblationR";
			this.numericUpDown_GeneralLIntensityOfAblationR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralLIntensityOfAblationR.TabIndex = 758;
			// 
			// label_GeneralLIntensityOfAblation
			// 
			this.label_GeneralLIntensityOfAblation.AutoEllipsis = true;
			this.label_GeneralLIntensityOfAblation.Location = new System.Drawing.Point(17, 582);
			this.label_GeneralLIntensityOfAblation.Name = "label_GeneralLIntensityOfAblation";
			this.label_GeneralLIntensityOfAblation.Size = new System.Drawing.Size(119, 20);
			this.label_GeneralLIntensityOfAblation.TabIndex = 757;
			this.label_GeneralLIntensityOfAblation.Text = "一般消影_L_强度";
			// 
			// numericUpDown_GeneralDLevelOfAblationB
			// 
			this.numericUpDown_GeneralDLevelOfAblationB.Location = new System.Drawing.Point(487, 550);
			this.numericUpDown_GeneralDLevelOfAblationB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_GeneralDLevelOfAblationB.Name = "numericUpDown_GeneralDLevelOfAblationB";
			this.numericUpDown_GeneralDLevelOfAblationB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralDLevelOfAblationB.TabIndex = 756;
			this.numericUpDown_GeneralDLevelOfAblationB.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// numericUpDown_GeneralDLevelOfAblationG
			// 
			this.numericUpDown_GeneralDLevelOfAblationG.Location = new System.Drawing.Point(328, 550);
			this.numericUpDown_GeneralDLevelOfAblationG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_GeneralDLevelOfAblationG.Name = "numericUpDown_GeneralDLevelOfAblationG";
			this.numericUpDown_GeneralDLevelOfAblationG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralDLevelOfAblationG.TabIndex = 755;
			this.numericUpDown_GeneralDLevelOfAblationG.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// numericUpDown_GeneralDLevelOfAblationR
			// 
			this.numericUpDown_GeneralDLevelOfAblationR.Location = new System.Drawing.Point(163, 550);
			this.numericUpDown_GeneralDLevelOfAblationR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_GeneralDLevelOfAblationR.Name = "numericUpDown_GeneralDLevelOfAblationR";
			this.numericUpDown_GeneralDLevelOfAblationR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralDLevelOfAblationR.TabIndex = 754;
			this.numericUpDown_GeneralDLevelOfAblationR.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// label_GeneralDLevelOfAblation
			// 
			this.label_GeneralDLevelOfAblation.AutoEllipsis = true;
			this.label_GeneralDLevelOfAblation.Location = new System.Drawing.Point(17, 550);
			this.label_GeneralDLevelOfAblation.Name = "label_GeneralDLevelOfAblation";
			this.label_GeneralDLevelOfAblation.Size = new System.Drawing.Size(119, 20);
			this.label_GeneralDLevelOfAblation.TabIndex = 753;
			this.label_GeneralDLevelOfAblation.Text = "一般消影_D_等级";
			// 
			// numericUpDown_GeneralDIntensityOfAblationB
			// 
			this.numericUpDown_GeneralDIntensityOfAblationB.Location = new System.Drawing.Point(487, 515);
			this.numericUpDown_GeneralDIntensityOfAblationB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GeneralDIntensityOfAblationB.Name = "numericUpDown_GeneralDIntensityOfAblationB";
			this.numericUpDown_GeneralDIntensityOfAblationB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralDIntensityOfAblationB.TabIndex = 752;
			// 
			// numericUpDown_GeneralDIntensityOfAblationG
			// 
			this.numericUpDown_GeneralDIntensityOfAblationG.Location = new System.Drawing.Point(328, 515);
			this.numericUpDown_GeneralDIntensityOfAblationG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GeneralDIntensityOfAblationG.Name = "numericUpDown_GeneralDIntensityOfAblationG";
			this.numericUpDown_GeneralDIntensityOfAblationG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralDIntensityOfAblationG.TabIndex = 751;
			// 
			// numericUpDown_GeneralDIntensityOfAblationR
			// 
			this.numericUpDown_GeneralDIntensityOfAblationR.Location = new System.Drawing.Point(163, 515);
			this.numericUpDown_GeneralDIntensityOfAblationR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GeneralDIntensityOfAblationR.Name = "numericUpDown_GeneralDIntensityOfAblationR";
			this.numericUpDown_GeneralDIntensityOfAblationR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GeneralDIntensityOfAblationR.TabIndex = 750;
			// 
			// label_GeneralDIntensityOfAblation
			// 
			this.label_GeneralDIntensityOfAblation.AutoEllipsis = true;
			this.label_GeneralDIntensityOfAblation.Location = new System.Drawing.Point(17, 515);
			this.label_GeneralDIntensityOfAblation.Name = "label_GeneralDIntensityOfAblation";
			this.label_GeneralDIntensityOfAblation.Size = new System.Drawing.Size(119, 20);
			this.label_GeneralDIntensityOfAblation.TabIndex = 749;
			this.label_GeneralDIntensityOfAblation.Text = "一般消影_D_强度";
			// 
			// label_BlankingMode
			// 
			this.label_BlankingMode.AutoEllipsis = true;
			this.label_BlankingMode.Location = new System.Drawing.Point(17, 422);
			this.label_BlankingMode.Name = "label_BlankingMode";
			this.label_BlankingMode.Size = new System.Drawing.Size(119, 20);
			this.label_BlankingMode.TabIndex = 745;
			this.label_BlankingMode.Text = "消影模式";
			// 
			// numericUpDownlabel_ShadowEliminationTime
			// 
			this.numericUpDownlabel_ShadowEliminationTime.Location = new System.Drawing.Point(163, 385);
			this.numericUpDownlabel_ShadowEliminationTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDownlabel_ShadowEliminationTime.Name = "numericUpDownlabel_ShadowEliminationTime";
			this.numericUpDownlabel_ShadowEliminationTime.Size = new System.Drawing.Size(87, 21);
			this.numericUpDownlabel_ShadowEliminationTime.TabIndex = 744;
			this.numericUpDownlabel_ShadowEliminationTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			// 
			// label_ShadowEliminationTime
			// 
			this.label_ShadowEliminationTime.AutoEllipsis = true;
			this.label_ShadowEliminationTime.Location = new System.Drawing.Point(17, 389);
			this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
			this.label_ShadowEliminationTime.Size = new System.Drawing.Size(119, 20);
			this.label_ShadowEliminationTime.TabIndex = 743;
			this.label_ShadowEliminationTime.Text = "消影时间";
			// 
			// checkBox_ShadowTimeOpen
			// 
			this.checkBox_ShadowTimeOpen.AutoEllipsis = true;
			this.checkBox_ShadowTimeOpen.Location = new System.Drawing.Point(163, 354);
			this.checkBox_ShadowTimeOpen.Name = "checkBox_ShadowTimeOpen";
			this.checkBox_ShadowTimeOpen.Size = new System.Drawing.Size(63, 20);
			this.checkBox_ShadowTimeOpen.TabIndex = 742;
			this.checkBox_ShadowTimeOpen.UseVisualStyleBackColor = true;
			this.checkBox_ShadowTimeOpen.CheckedChanged += new System.EventHandler(this.checkBox_ShadowTimeOpen_CheckedChanged);
			// 
			// label_ShadowTimeOpen
			// 
			this.label_ShadowTimeOpen.AutoEllipsis = true;
			this.label_ShadowTimeOpen.Location = new System.Drawing.Point(17, 357);
			this.label_ShadowTimeOpen.Name = "label_ShadowTimeOpen";
			this.label_ShadowTimeOpen.Size = new System.Drawing.Size(119, 20);
			this.label_ShadowTimeOpen.TabIndex = 741;
			this.label_ShadowTimeOpen.Text = "消影时间开放";
			// 
			// numericUpDown_UnitSettingSevenB
			// 
			this.numericUpDown_UnitSettingSevenB.Location = new System.Drawing.Point(487, 324);
			this.numericUpDown_UnitSettingSevenB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSevenB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSevenB.Name = "numericUpDown_UnitSettingSevenB";
			this.numericUpDown_UnitSettingSevenB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingSevenB.TabIndex = 740;
			this.numericUpDown_UnitSettingSevenB.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingSevenG
			// 
			this.numericUpDown_UnitSettingSevenG.Location = new System.Drawing.Point(328, 324);
			this.numericUpDown_UnitSettingSevenG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSevenG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSevenG.Name = "numericUpDown_UnitSettingSevenG";
			this.numericUpDown_UnitSettingSevenG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingSevenG.TabIndex = 739;
			this.numericUpDown_UnitSettingSevenG.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingSevenR
			// 
			this.numericUpDown_UnitSettingSevenR.Location = new System.Drawing.Point(163, 324);
			this.numericUpDown_UnitSettingSevenR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSevenR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSevenR.Name = "numericUpDown_UnitSettingSevenR";
			this.numericUpDown_UnitSettingSevenR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingSevenR.TabIndex = 738;
			this.numericUpDown_UnitSettingSevenR.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
			// 
			// label_UnitSettingSeven
			// 
			this.label_UnitSettingSeven.AutoEllipsis = true;
			this.label_UnitSettingSeven.Location = new System.Drawing.Point(17, 324);
			this.label_UnitSettingSeven.Name = "label_UnitSettingSeven";
			this.label_UnitSettingSeven.Size = new System.Drawing.Size(119, 20);
			this.label_UnitSettingSeven.TabIndex = 737;
			this.label_UnitSettingSeven.Text = "单位设定7";
			// 
			// numericUpDown_UnitSettingSixB
			// 
			this.numericUpDown_UnitSettingSixB.Location = new System.Drawing.Point(487, 293);
			this.numericUpDown_UnitSettingSixB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSixB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSixB.Name = "numericUpDown_UnitSettingSixB";
			this.numericUpDown_UnitSettingSixB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingSixB.TabIndex = 736;
			this.numericUpDown_UnitSettingSixB.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingSixG
			// 
			this.numericUpDown_UnitSettingSixG.Location = new System.Drawing.Point(328, 293);
			this.numericUpDown_UnitSettingSixG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSixG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSixG.Name = "numericUpDown_UnitSettingSixG";
			this.numericUpDown_UnitSettingSixG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingSixG.TabIndex = 735;
			this.numericUpDown_UnitSettingSixG.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingSixR
			// 
			this.numericUpDown_UnitSettingSixR.Location = new System.Drawing.Point(163, 293);
			this.numericUpDown_UnitSettingSixR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSixR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingSixR.Name = "numericUpDown_UnitSettingSixR";
			this.numericUpDown_UnitSettingSixR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingSixR.TabIndex = 734;
			this.numericUpDown_UnitSettingSixR.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
			// 
			// label_UnitSettingSix
			// 
			this.label_UnitSettingSix.AutoEllipsis = true;
			this.label_UnitSettingSix.Location = new System.Drawing.Point(17, 293);
			this.label_UnitSettingSix.Name = "label_UnitSettingSix";
			this.label_UnitSettingSix.Size = new System.Drawing.Size(119, 20);
			this.label_UnitSettingSix.TabIndex = 733;
			this.label_UnitSettingSix.Text = "单位设定6";
			// 
			// numericUpDown_UnitSettingFiveB
			// 
			this.numericUpDown_UnitSettingFiveB.Location = new System.Drawing.Point(487, 260);
			this.numericUpDown_UnitSettingFiveB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFiveB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFiveB.Name = "numericUpDown_UnitSettingFiveB";
			this.numericUpDown_UnitSettingFiveB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingFiveB.TabIndex = 732;
			this.numericUpDown_UnitSettingFiveB.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingFiveG
			// 
			this.numericUpDown_UnitSettingFiveG.Location = new System.Drawing.Point(328, 260);
			this.numericUpDown_UnitSettingFiveG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFiveG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFiveG.Name = "numericUpDown_UnitSettingFiveG";
			this.numericUpDown_UnitSettingFiveG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingFiveG.TabIndex = 731;
			this.numericUpDown_UnitSettingFiveG.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingFiveR
			// 
			this.numericUpDown_UnitSettingFiveR.Location = new System.Drawing.Point(163, 260);
			this.numericUpDown_UnitSettingFiveR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFiveR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFiveR.Name = "numericUpDown_UnitSettingFiveR";
			this.numericUpDown_UnitSettingFiveR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingFiveR.TabIndex = 730;
			this.numericUpDown_UnitSettingFiveR.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// label_UnitSettingFive
			// 
			this.label_UnitSettingFive.AutoEllipsis = true;
			this.label_UnitSettingFive.Location = new System.Drawing.Point(17, 260);
			this.label_UnitSettingFive.Name = "label_UnitSettingFive";
			this.label_UnitSettingFive.Size = new System.Drawing.Size(119, 20);
			this.label_UnitSettingFive.TabIndex = 729;
			this.label_UnitSettingFive.Text = "单位设定5";
			// 
			// numericUpDown_UnitSettingFourB
			// 
			this.numericUpDown_UnitSettingFourB.Location = new System.Drawing.Point(487, 230);
			this.numericUpDown_UnitSettingFourB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFourB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFourB.Name = "numericUpDown_UnitSettingFourB";
			this.numericUpDown_UnitSettingFourB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingFourB.TabIndex = 728;
			this.numericUpDown_UnitSettingFourB.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingFourG
			// 
			this.numericUpDown_UnitSettingFourG.Location = new System.Drawing.Point(328, 230);
			this.numericUpDown_UnitSettingFourG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFourG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFourG.Name = "numericUpDown_UnitSettingFourG";
			this.numericUpDown_UnitSettingFourG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingFourG.TabIndex = 727;
			this.numericUpDown_UnitSettingFourG.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingFourR
			// 
			this.numericUpDown_UnitSettingFourR.Location = new System.Drawing.Point(163, 230);
			this.numericUpDown_UnitSettingFourR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFourR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingFourR.Name = "numericUpDown_UnitSettingFourR";
			this.numericUpDown_UnitSettingFourR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingFourR.TabIndex = 726;
			this.numericUpDown_UnitSettingFourR.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			// 
			// label_UnitSettingFour
			// 
			this.label_UnitSettingFour.AutoEllipsis = true;
			this.label_UnitSettingFour.Location = new System.Drawing.Point(17, 230);
			this.label_UnitSettingFour.Name = "label_UnitSettingFour";
			this.label_UnitSettingFour.Size = new System.Drawing.Size(119, 20);
			this.label_UnitSettingFour.TabIndex = 725;
			this.label_UnitSettingFour.Text = "单位设定4";
			// 
			// numericUpDown_UnitSettingThreeB
			// 
			this.numericUpDown_UnitSettingThreeB.Location = new System.Drawing.Point(487, 201);
			this.numericUpDown_UnitSettingThreeB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingThreeB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingThreeB.Name = "numericUpDown_UnitSettingThreeB";
			this.numericUpDown_UnitSettingThreeB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingThreeB.TabIndex = 724;
			this.numericUpDown_UnitSettingThreeB.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingThreeG
			// 
			this.numericUpDown_UnitSettingThreeG.Location = new System.Drawing.Point(328, 201);
			this.numericUpDown_UnitSettingThreeG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingThreeG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingThreeG.Name = "numericUpDown_UnitSettingThreeG";
			this.numericUpDown_UnitSettingThreeG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingThreeG.TabIndex = 723;
			this.numericUpDown_UnitSettingThreeG.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingThreeR
			// 
			this.numericUpDown_UnitSettingThreeR.Location = new System.Drawing.Point(163, 201);
			this.numericUpDown_UnitSettingThreeR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingThreeR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingThreeR.Name = "numericUpDown_UnitSettingThreeR";
			this.numericUpDown_UnitSettingThreeR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingThreeR.TabIndex = 722;
			this.numericUpDown_UnitSettingThreeR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// label_UnitSettingThree
			// 
			this.label_UnitSettingThree.AutoEllipsis = true;
			this.label_UnitSettingThree.Location = new System.Drawing.Point(17, 201);
			this.label_UnitSettingThree.Name = "label_UnitSettingThree";
			this.label_UnitSettingThree.Size = new System.Drawing.Size(119, 20);
			this.label_UnitSettingThree.TabIndex = 721;
			this.label_UnitSettingThree.Text = "单位设定3";
			// 
			// numericUpDown_UnitSettingTwoB
			// 
			this.numericUpDown_UnitSettingTwoB.Location = new System.Drawing.Point(487, 171);
			this.numericUpDown_UnitSettingTwoB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingTwoB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingTwoB.Name = "numericUpDown_UnitSettingTwoB";
			this.numericUpDown_UnitSettingTwoB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingTwoB.TabIndex = 720;
			this.numericUpDown_UnitSettingTwoB.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingTwoG
			// 
			this.numericUpDown_UnitSettingTwoG.Location = new System.Drawing.Point(328, 171);
			this.numericUpDown_UnitSettingTwoG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingTwoG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingTwoG.Name = "numericUpDown_UnitSettingTwoG";
			this.numericUpDown_UnitSettingTwoG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingTwoG.TabIndex = 719;
			this.numericUpDown_UnitSettingTwoG.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingTwoR
			// 
			this.numericUpDown_UnitSettingTwoR.Location = new System.Drawing.Point(163, 171);
			this.numericUpDown_UnitSettingTwoR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingTwoR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingTwoR.Name = "numericUpDown_UnitSettingTwoR";
			this.numericUpDown_UnitSettingTwoR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingTwoR.TabIndex = 718;
			this.numericUpDown_UnitSettingTwoR.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// label_UnitSettingTwo
			// 
			this.label_UnitSettingTwo.AutoEllipsis = true;
			this.label_UnitSettingTwo.Location = new System.Drawing.Point(17, 171);
			this.label_UnitSettingTwo.Name = "label_UnitSettingTwo";
			this.label_UnitSettingTwo.Size = new System.Drawing.Size(119, 20);
			this.label_UnitSettingTwo.TabIndex = 717;
			this.label_UnitSettingTwo.Text = "单位设定2";
			// 
			// numericUpDown_UnitSettingOneB
			// 
			this.numericUpDown_UnitSettingOneB.Location = new System.Drawing.Point(487, 142);
			this.numericUpDown_UnitSettingOneB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingOneB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingOneB.Name = "numericUpDown_UnitSettingOneB";
			this.numericUpDown_UnitSettingOneB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingOneB.TabIndex = 716;
			this.numericUpDown_UnitSettingOneB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingOneG
			// 
			this.numericUpDown_UnitSettingOneG.Location = new System.Drawing.Point(328, 142);
			this.numericUpDown_UnitSettingOneG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingOneG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingOneG.Name = "numericUpDown_UnitSettingOneG";
			this.numericUpDown_UnitSettingOneG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingOneG.TabIndex = 715;
			this.numericUpDown_UnitSettingOneG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_UnitSettingOneR
			// 
			this.numericUpDown_UnitSettingOneR.Location = new System.Drawing.Point(163, 142);
			this.numericUpDown_UnitSettingOneR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingOneR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_UnitSettingOneR.Name = "numericUpDown_UnitSettingOneR";
			this.numericUpDown_UnitSettingOneR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_UnitSettingOneR.TabIndex = 714;
			this.numericUpDown_UnitSettingOneR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label_UnitSettingOne
			// 
			this.label_UnitSettingOne.AutoEllipsis = true;
			this.label_UnitSettingOne.Location = new System.Drawing.Point(17, 142);
			this.label_UnitSettingOne.Name = "label_UnitSettingOne";
			this.label_UnitSettingOne.Size = new System.Drawing.Size(119, 20);
			this.label_UnitSettingOne.TabIndex = 713;
			this.label_UnitSettingOne.Text = "单位设定1";
			// 
			// numericUpDown_TurningVoltageB
			// 
			this.numericUpDown_TurningVoltageB.Location = new System.Drawing.Point(487, 112);
			this.numericUpDown_TurningVoltageB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_TurningVoltageB.Name = "numericUpDown_TurningVoltageB";
			this.numericUpDown_TurningVoltageB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_TurningVoltageB.TabIndex = 712;
			// 
			// numericUpDown_TurningVoltageG
			// 
			this.numericUpDown_TurningVoltageG.Location = new System.Drawing.Point(328, 112);
			this.numericUpDown_TurningVoltageG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_TurningVoltageG.Name = "numericUpDown_TurningVoltageG";
			this.numericUpDown_TurningVoltageG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_TurningVoltageG.TabIndex = 711;
			// 
			// numericUpDown_TurningVoltageR
			// 
			this.numericUpDown_TurningVoltageR.Location = new System.Drawing.Point(163, 112);
			this.numericUpDown_TurningVoltageR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_TurningVoltageR.Name = "numericUpDown_TurningVoltageR";
			this.numericUpDown_TurningVoltageR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_TurningVoltageR.TabIndex = 710;
			// 
			// label_TurningVoltage
			// 
			this.label_TurningVoltage.AutoEllipsis = true;
			this.label_TurningVoltage.Location = new System.Drawing.Point(17, 112);
			this.label_TurningVoltage.Name = "label_TurningVoltage";
			this.label_TurningVoltage.Size = new System.Drawing.Size(119, 20);
			this.label_TurningVoltage.TabIndex = 709;
			this.label_TurningVoltage.Text = "转折电压";
			// 
			// numericUpDown_CurrentSegmentationB
			// 
			this.numericUpDown_CurrentSegmentationB.Location = new System.Drawing.Point(487, 82);
			this.numericUpDown_CurrentSegmentationB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_CurrentSegmentationB.Name = "numericUpDown_CurrentSegmentationB";
			this.numericUpDown_CurrentSegmentationB.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_CurrentSegmentationB.TabIndex = 708;
			this.numericUpDown_CurrentSegmentationB.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numericUpDown_CurrentSegmentationG
			// 
			this.numericUpDown_CurrentSegmentationG.Location = new System.Drawing.Point(328, 82);
			this.numericUpDown_CurrentSegmentationG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_CurrentSegmentationG.Name = "numericUpDown_CurrentSegmentationG";
			this.numericUpDown_CurrentSegmentationG.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_CurrentSegmentationG.TabIndex = 707;
			this.numericUpDown_CurrentSegmentationG.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numericUpDown_CurrentSegmentationR
			// 
			this.numericUpDown_CurrentSegmentationR.Location = new System.Drawing.Point(163, 82);
			this.numericUpDown_CurrentSegmentationR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_CurrentSegmentationR.Name = "numericUpDown_CurrentSegmentationR";
			this.numericUpDown_CurrentSegmentationR.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_CurrentSegmentationR.TabIndex = 706;
			this.numericUpDown_CurrentSegmentationR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// label_CurrentSegmentation
			// 
			this.label_CurrentSegmentation.AutoEllipsis = true;
			this.label_CurrentSegmentation.Location = new System.Drawing.Point(17, 82);
			this.label_CurrentSegmentation.Name = "label_CurrentSegmentation";
			this.label_CurrentSegmentation.Size = new System.Drawing.Size(119, 20);
			this.label_CurrentSegmentation.TabIndex = 705;
			this.label_CurrentSegmentation.Text = "电流分段";
			// 
			// checkBox_OpenCurrentHalvedB
			// 
			this.checkBox_OpenCurrentHalvedB.AutoEllipsis = true;
			this.checkBox_OpenCurrentHalvedB.Location = new System.Drawing.Point(487, 56);
			this.checkBox_OpenCurrentHalvedB.Name = "checkBox_OpenCurrentHalvedB";
			this.checkBox_OpenCurrentHalvedB.Size = new System.Drawing.Size(63, 20);
			this.checkBox_OpenCurrentHalvedB.TabIndex = 701;
			this.checkBox_OpenCurrentHalvedB.Text = "开启";
			this.checkBox_OpenCurrentHalvedB.UseVisualStyleBackColor = true;
			// 
			// checkBox_OpenCurrentHalvedG
			// 
			this.checkBox_OpenCurrentHalvedG.AutoEllipsis = true;
			this.checkBox_OpenCurrentHalvedG.Location = new System.Drawing.Point(328, 56);
			this.checkBox_OpenCurrentHalvedG.Name = "checkBox_OpenCurrentHalvedG";
			this.checkBox_OpenCurrentHalvedG.Size = new System.Drawing.Size(63, 20);
        }
    }
}
