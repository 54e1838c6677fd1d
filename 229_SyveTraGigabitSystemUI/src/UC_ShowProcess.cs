/*
 * Hosts a progress indicator. RunProcess starts its animation and StopProcess stops it, and the
 * resize handler keeps it square and centred in whatever size the control is given.
 */
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ShowProcess : UserControl
    {
        public UC_ShowProcess()
        {
            InitializeComponent();
        }

        public void RunProcess()
        {
            progressIndicator_show.Start();
        }

        public void StopProcess()
        {
            progressIndicator_show.Stop();
        }

        private void UC_ShowProcess_SizeChanged(object sender, EventArgs e)
        {
            // The side of the square is the shorter dimension, and the spare space on the longer
            // axis is split evenly. For example, at 300×100 the indicator becomes 100×100 at x =
            // (300 − 100) / 2 = 100, y = 0.
            if (this.Width > this.Height)
            {
                this.progressIndicator_show.Size = new System.Drawing.Size(this.Height, this.Height);
                this.progressIndicator_show.Location = new System.Drawing.Point((this.Width - this.Height) / 2, 0);
            }
            else
            {
                this.progressIndicator_show.Size = new System.Drawing.Size(this.Width, this.Width);
                this.progressIndicator_show.Location = new System.Drawing.Point(0, (this.Height - this.Width) / 2);
            }
        }
    }
}
