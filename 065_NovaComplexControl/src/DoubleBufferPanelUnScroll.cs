using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Nova.Control.DoubleBufferControl;

namespace Nova.ComplexControl
{
    /// <summary>
    /// A double-buffered panel that does not jump when a child control takes focus.
    /// </summary>
    public class DoubleBufferPanelUnScroll : DoubleBufferPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DoubleBufferPanelUnScroll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WinForms calls this when a child gets focus, to find where to scroll. Returning the
        /// current DisplayRectangle location keeps the scroll position where it is, so the view
        /// does not move to show the focused child.
        /// </summary>
        protected override Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            return DisplayRectangle.Location;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
