namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    partial class UC_ComplexScreenInfoShow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dbfDataGridView_ComplexScreenInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_ComplexScreenInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dbfDataGridView_ComplexScreenInfo
            // 
            this.dbfDataGridView_ComplexScreenInfo.AllowUserToAddRows = false;
            this.dbfDataGridView_ComplexScreenInfo.AllowUserToDeleteRows = false;
            this.dbfDataGridView_ComplexScreenInfo.AllowUserToResizeColumns = false;
            this.dbfDataGridView_ComplexScreenInfo.AllowUserToResizeRows = false;
            this.dbfDataGridView_ComplexScreenInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dbfDataGridView_ComplexScreenInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dbfDataGridView_ComplexScreenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfDataGridView_ComplexScreenInfo.Location = new System.Drawing.Point(0, 0);
            this.dbfDataGridView_ComplexScreenInfo.Name = "dbfDataGridView_ComplexScreenInfo";
            this.dbfDataGridView_ComplexScreenInfo.RowHeadersVisible = false;
            this.dbfDataGridView_ComplexScreenInfo.RowTemplate.Height = 23;
            this.dbfDataGridView_ComplexScreenInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbfDataGridView_ComplexScreenInfo.Size = new System.Drawing.Size(447, 277);
            this.dbfDataGridView_ComplexScreenInfo.TabIndex = 0;
            // 
            // UC_ComplexScreenInfoShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.dbfDataGridView_ComplexScreenInfo);
            this.Name = "UC_ComplexScreenInfoShow";
            this.Size = new System.Drawing.Size(447, 277);
            this.Load += new System.EventHandler(this.UC_ComplexScreenInfoShow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_ComplexScreenInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dbfDataGridView_ComplexScreenInfo;
    }
}
