/*
 * Shows the public field a as label1's text when the control loads; the int constructor sets a
 * after building the controls and before Load fires.
 */
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.NewCorrectionForms
{
    public partial class UserControl1 : UserControl
    {
        public int a = 0;
        public UserControl1()
        {
            InitializeComponent();
        }

        public UserControl1(int a)
        {
            InitializeComponent();
            this.a = a;
        }

        private void UserControl1_Load(object sender, EventArgs e)
        {
            label1.Text = a.ToString();
        }
    }

}
