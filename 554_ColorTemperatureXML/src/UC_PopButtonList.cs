using System.Windows.Forms;
using Nova.Control.Button;

namespace ColorTemperatureXML
{
    public delegate void SelectPopButtonChangedEventHandler(string name);

    /// <summary>
    /// A row of pop buttons, one per name (the colour temperatures or gamut schemes of the colour
    /// page, 234). Pressing a button leaves it down, raises the others and reports its name; the
    /// first button added is the close entry whose text follows the language.
    /// </summary>
    public class UC_PopButtonList : UserControl
    {
        private readonly FlowLayoutPanel _flow = new FlowLayoutPanel();

        public event SelectPopButtonChangedEventHandler SelectPopButtonChangedEvent;

        public UC_PopButtonList()
        {
            _flow.Dock = DockStyle.Fill;
            _flow.AutoScroll = true;
            Controls.Add(_flow);
        }

        public void AddRadioButton(string name)
        {
            PopButton button = new PopButton();
            button.Text = name;
            button.AutoSize = true;
            button.Click += Button_Click;
            _flow.Controls.Add(button);
        }

        public void ClearRadioButton()
        {
            _flow.Controls.Clear();
        }

        /// <summary>Raises every button.</summary>
        public void SetButtonBorderUp()
        {
            foreach (PopButton button in _flow.Controls)
            {
                button.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            }
        }

        /// <summary>Shows the button of this name pressed and the others raised, without reporting it.</summary>
        public void SelectButton(string name)
        {
            foreach (PopButton button in _flow.Controls)
            {
                button.ButtonBorderStyle = button.Text == name ? ButtonBorderStyleType.Groove : ButtonBorderStyleType.Raise;
            }
        }

        /// <summary>Gives the close entry (the first button) its text in the current language.</summary>
        public void UpdataCloseColor(string name)
        {
            if (_flow.Controls.Count > 0)
            {
                _flow.Controls[0].Text = name;
            }
        }

        private void Button_Click(object sender, System.EventArgs e)
        {
            string name = ((PopButton)sender).Text;
            SelectButton(name);
            if (SelectPopButtonChangedEvent != null)
            {
                SelectPopButtonChangedEvent(name);
            }
        }
    }
}
