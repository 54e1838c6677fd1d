namespace SyveTra.GigabitSystem.UI
{
	partial class FrmDisplayIrCabinet
	{
		private System.Windows.Forms.Label label_Notice;
		private System.Windows.Forms.Button button_Add;
		private System.Windows.Forms.Button button_Sub;
		private System.Windows.Forms.Label label_ScalingRate;
		private SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction irRegularCabinetConstruction_show;

		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDisplayIrCabinet));
			this.label_Notice = new System.Windows.Forms.Label();
			this.button_Add = new System.Windows.Forms.Button();
			this.button_Sub = new System.Windows.Forms.Button();
			this.label_ScalingRate = new System.Windows.Forms.Label();
			this.irRegularCabinetConstruction_show = new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction();
			this.SuspendLayout();
			// 
			// label_Notice
			// 
			this.label_Notice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Notice.AutoEllipsis = true;
			this.label_Notice.BackColor = System.Drawing.Color.Transparent;
			this.label_Notice.Location = new System.Drawing.Point(13, 9);
			this.label_Notice.Name = "label_Notice";
			this.label_Notice.Size = new System.Drawing.Size(601, 39);
			this.label_Notice.TabIndex = 1;
			// 
			// button_Add
			// 
			this.button_Add.BackgroundImage = Resource1.放大;
			this.button_Add.Location = new System.Drawing.Point(132, 52);
			this.button_Add.Name = "button_Add";
			this.button_Add.Size = new System.Drawing.Size(33, 23);
			this.button_Add.TabIndex = 1;
			this.button_Add.UseVisualStyleBackColor = true;
			this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
			// 
			// button_Sub
			// 
			this.button_Sub.BackgroundImage = Resource1.缩小;
			this.button_Sub.Location = new System.Drawing.Point(93, 52);
			this.button_Sub.Name = "button_Sub";
			this.button_Sub.Size = new System.Drawing.Size(33, 23);
			this.button_Sub.TabIndex = 0;
			this.button_Sub.UseVisualStyleBackColor = true;
			this.button_Sub.Click += new System.EventHandler(this.button_Sub_Click);
			// 
			// label_ScalingRate
			// 
			this.label_ScalingRate.AutoEllipsis = true;
			this.label_ScalingRate.Location = new System.Drawing.Point(23, 58);
			this.label_ScalingRate.Name = "label_ScalingRate";
			this.label_ScalingRate.Size = new System.Drawing.Size(56, 12);
			this.label_ScalingRate.TabIndex = 82;
			this.label_ScalingRate.Text = "缩放:";
			// 
			// irRegularCabinetConstruction_show
			// 
			this.irRegularCabinetConstruction_show.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.irRegularCabinetConstruction_show.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.irRegularCabinetConstruction_show.CabinetEffectiveEdgeColor = System.Drawing.Color.LawnGreen;
			this.irRegularCabinetConstruction_show.CabinetEffectiveEdgeLineWidth = 3F;
			this.irRegularCabinetConstruction_show.CabinetGroupCount = 2;
			this.irRegularCabinetConstruction_show.ConnectCoordinatesFontColor = System.Drawing.Color.Black;
			this.irRegularCabinetConstruction_show.CoordinatesBackColor = new System.Drawing.Color[] {
				System.Drawing.Color.Thistle,
				System.Drawing.Color.Chartreuse,
				System.Drawing.Color.Orange,
				System.Drawing.Color.DeepSkyBlue,
				System.Drawing.Color.Cyan,
				System.Drawing.Color.Red,
				System.Drawing.Color.SpringGreen,
				System.Drawing.Color.Fuchsia};
			this.irRegularCabinetConstruction_show.CurCabinetProperty = ((SyveTra.GigabitSystem.Common.IrRegularCabinetProperty)(resources.GetObject("irRegularCabinetConstruction_show.CurCabinetProperty")));
			this.irRegularCabinetConstruction_show.DrawRegionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(25)))));
			this.irRegularCabinetConstruction_show.GridCols = 64;
			this.irRegularCabinetConstruction_show.GridDrawLocationStyle = default(Nova.Control.Grid.BasicGrid.DrawLoationType);
			this.irRegularCabinetConstruction_show.GridRows = 64;
			this.irRegularCabinetConstruction_show.IsAutoZoom = false;
			this.irRegularCabinetConstruction_show.IsDrawNum = false;
			this.irRegularCabinetConstruction_show.IsStaticCabinet = false;
			this.irRegularCabinetConstruction_show.LeftMouseSelectedBoxColor = System.Drawing.Color.Red;
			this.irRegularCabinetConstruction_show.LineColor = System.Drawing.Color.Black;
			this.irRegularCabinetConstruction_show.LineWidth = 1F;
			this.irRegularCabinetConstruction_show.Location = new System.Drawing.Point(9, 79);
			this.irRegularCabinetConstruction_show.ModuleBackColor = System.Drawing.Color.MediumSeaGreen;
			this.irRegularCabinetConstruction_show.ModuleDataGroupLineClr = System.Drawing.Color.Magenta;
			this.irRegularCabinetConstruction_show.ModuleDataGroupLineWidth = 1F;
			this.irRegularCabinetConstruction_show.ModuleEdgeLineColor = System.Drawing.Color.Blue;
			this.irRegularCabinetConstruction_show.ModuleEdgeLineWidth = 2F;
			this.irRegularCabinetConstruction_show.ModuleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.irRegularCabinetConstruction_show.ModuleGridColor = System.Drawing.Color.Black;
			this.irRegularCabinetConstruction_show.ModuleHeight = 10;
			this.irRegularCabinetConstruction_show.ModuleWidth = 10;
			this.irRegularCabinetConstruction_show.MouseWheelUnitPixels = 5;
			this.irRegularCabinetConstruction_show.Name = "irRegularCabinetConstruction_show";
			this.irRegularCabinetConstruction_show.NumColor = System.Drawing.Color.Blue;
			this.irRegularCabinetConstruction_show.NumFont = new System.Drawing.Font("宋体", 8F);
			this.irRegularCabinetConstruction_show.SelectedGroupColorOfModule = System.Drawing.Color.White;
			this.irRegularCabinetConstruction_show.SelectedModuleEdgeLineColor = System.Drawing.Color.Red;
			this.irRegularCabinetConstruction_show.SelectModuleBackColor = System.Drawing.Color.Yellow;
			this.irRegularCabinetConstruction_show.SelectModuleEdgeWidth = 2F;
			this.irRegularCabinetConstruction_show.Size = new System.Drawing.Size(605, 429);
			this.irRegularCabinetConstruction_show.TabIndex = 85;
			// 
			// FrmDisplayIrCabinet
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(624, 516);
			this.Controls.Add(this.irRegularCabinetConstruction_show);
			this.Controls.Add(this.button_Add);
			this.Controls.Add(this.button_Sub);
			this.Controls.Add(this.label_ScalingRate);
			this.Controls.Add(this.label_Notice);
			this.DoubleBuffered = true;
			this.MinimizeBox = false;
			this.Name = "FrmDisplayIrCabinet";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "查看异形箱体";
			this.Load += new System.EventHandler(this.FrmDisplayIrCabinet_Load);
			this.ResizeEnd += new System.EventHandler(this.FrmDisplayIrCabinet_ResizeEnd);
			this.ResumeLayout(false);
		}
	}
}
