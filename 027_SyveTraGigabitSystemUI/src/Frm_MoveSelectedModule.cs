/*
 * Opens a small dialog with X and Y fields (0..1024 each) that reports the pair as a Point
 * whenever a key is released in either field. The Point constructor seeds the fields, and values
 * out of range fall back to the minimum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 移动模组
    /// </summary>
    public class Frm_MoveSelectedModule : Form
    {
        #region [构造函数]
        public Frm_MoveSelectedModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Seeds the fields from the point; e.g. (1500, 20) shows X 0 and Y 20, because 1500
        /// exceeds the 1024 maximum.
        /// </summary>
        public Frm_MoveSelectedModule(Point point)
        {
            InitializeComponent();

            SetNumericUpDownValue(numericUpDown_X, point.X);
            SetNumericUpDownValue(numericUpDown_Y, point.Y);
        }
        #endregion

        #region [公共方法]
        public event Action<Point> OperateResult;
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            return true;
        }
        #endregion

        #region [私有方法]
        /// <summary>
        /// Ignores a null control; a value outside Minimum..Maximum is replaced by Minimum, which
        /// stays at the default 0 because the designer sets only Maximum.
        /// </summary>
        private void SetNumericUpDownValue(NumericUpDown numericUpDown, int value)
        {
            if (null == numericUpDown)
            {
            }
            else if (value >= numericUpDown.Minimum && value <= numericUpDown.Maximum)
            {
                numericUpDown.Value = value;
            }
            else
            {
                numericUpDown.Value = numericUpDown.Minimum;
            }
        }
        #endregion

        #region [事件响应]

        /// <summary>
        /// Both fields use this handler and report both values together. Only key releases raise
        /// it, so values changed with the spin arrows by mouse are not reported.
        /// </summary>
        private void numericUpDown_X_KeyUp(object sender, KeyEventArgs e)
        {
            OperateResult?.Invoke(new Point { X = (int)numericUpDown_X.Value, Y = (int)numericUpDown_Y.Value });
        }

        #endregion

        #region [窗体设计器生成的代码]

        private IContainer components = null;
        private Label label_X;
        private NumericUpDown numericUpDown_X;
        private NumericUpDown numericUpDown_Y;
        private Label label_Y;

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
            this.label_X = new Label();
            this.numericUpDown_X = new NumericUpDown();
            this.numericUpDown_Y = new NumericUpDown();
            this.label_Y = new Label();
            ((ISupportInitialize)(this.numericUpDown_X)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_Y)).BeginInit();
            this.SuspendLayout();
            // 
            // label_X
            // 
            this.label_X.AutoSize = true;
            this.label_X.Location = new Point(25, 46);
            this.label_X.Name = "label_X";
            this.label_X.Size = new Size(17, 12);
            this.label_X.TabIndex = 0;
            this.label_X.Text = "X:";
            // 
            // numericUpDown_X
            // 
            this.numericUpDown_X.Location = new Point(54, 42);
            this.numericUpDown_X.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDown_X.Name = "numericUpDown_X";
            this.numericUpDown_X.Size = new Size(80, 21);
            this.numericUpDown_X.TabIndex = 1;
            this.numericUpDown_X.KeyUp += new KeyEventHandler(this.numericUpDown_X_KeyUp);
            // 
            // numericUpDown_Y
            // 
            this.numericUpDown_Y.Location = new Point(210, 43);
            this.numericUpDown_Y.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDown_Y.Name = "numericUpDown_Y";
            this.numericUpDown_Y.Size = new Size(80, 21);
            this.numericUpDown_Y.TabIndex = 3;
            this.numericUpDown_Y.KeyUp += new KeyEventHandler(this.numericUpDown_X_KeyUp);
            // 
            // label_Y
            // 
            this.label_Y.AutoSize = true;
            this.label_Y.Location = new Point(181, 47);
            this.label_Y.Name = "label_Y";
            this.label_Y.Size = new Size(17, 12);
            this.label_Y.TabIndex = 2;
            this.label_Y.Text = "Y:";
            // 
            // Frm_MoveSelectedModule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(321, 98);
            this.Controls.Add(this.numericUpDown_Y);
            this.Controls.Add(this.label_Y);
            this.Controls.Add(this.numericUpDown_X);
            this.Controls.Add(this.label_X);
            this.MaximizeBox = false;
            this.Name = "Frm_MoveSelectedModule";
            this.Text = "移动模组";
            ((ISupportInitialize)(this.numericUpDown_X)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_Y)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
