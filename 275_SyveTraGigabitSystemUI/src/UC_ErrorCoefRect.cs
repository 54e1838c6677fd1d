/*
 * A fixed-size panel with one bold green label. Its text, set at construction, says the selected
 * area contains points that were absent when the correction coefficients were last read, and asks
 * the user to reselect the area or read its coefficients again.
 */
using System.ComponentModel;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_ErrorCoefRect : System.Windows.Forms.UserControl
    {
        #region Overriden from Control

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Only stores the string in _msgText; the label's text comes from InitializeComponent.
        /// </summary>
        public string MsgText
        {
            get => _msgText;
            set => _msgText = value;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Overriden from Control

        #region Member Variables

        private string _msgText = string.Empty;

        #endregion Member Variables

        #region begin of Designer Generated Code

        private System.Windows.Forms.Label label_NoComparableRect;
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_NoComparableRect = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_NoComparableRect
            // 
            this.label_NoComparableRect.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label_NoComparableRect.ForeColor = System.Drawing.Color.Green;
            this.label_NoComparableRect.Location = new System.Drawing.Point(57, 89);
            this.label_NoComparableRect.Name = "label_NoComparableRect";
            this.label_NoComparableRect.Size = new System.Drawing.Size(272, 261);
            this.label_NoComparableRect.TabIndex = 0;
            this.label_NoComparableRect.Text = "当前选择区域中存在上次获取校正系数时没有的点，请重新选择操作区域或者重新获取要操作区域的校正系数!";
            // 
            // UC_ErrorCoefRect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label_NoComparableRect);
            this.Name = "UC_ErrorCoefRect";
            this.Size = new System.Drawing.Size(386, 439);
            this.ResumeLayout(false);

        }
        #endregion
        #region End of Designer Generated Code
        /// <summary>
        /// Builds the label, sets its text and sets the panel size.
        /// </summary>
        public UC_ErrorCoefRect()
        {
            InitializeComponent();
        }
        #endregion
    }
}
