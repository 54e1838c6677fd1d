/*
 * Shows an integer in its label when the control loads: zero from the parameterless constructor,
 * otherwise the value passed in.
 */
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.NewCorrectionForms
{
	public partial class UserControl1 : UserControl
	{
		public UserControl1()
		{
			InitializeComponent();
		}

		public int a = 0;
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
