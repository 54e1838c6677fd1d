using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.PopButtonPannel
{
    /// <summary>
    /// A panel of toggle buttons, one per quick-wiring direction. Pressing a button chooses its
    /// direction (pressing the chosen one again clears it); every change raises OnSelectChange.
    /// The complex screen page arms its quick-wiring mode from it.
    /// </summary>
    public class PonButtonPanel : UserControl
    {
        private readonly FlowLayoutPanel _flow = new FlowLayoutPanel();
        private int _itemMargin = 3;

        public event EventHandler<SelectFastLineEventArgs> OnSelectChange;

        public PonButtonPanel()
        {
            _flow.Dock = DockStyle.Fill;
            _flow.AutoScroll = true;
            Controls.Add(_flow);
            foreach (FastLineType type in Enum.GetValues(typeof(FastLineType)))
            {
                if (type == FastLineType.None)
                {
                    continue;
                }
                CheckBox button = new CheckBox();
                button.Appearance = Appearance.Button;
                button.AutoSize = true;
                button.Text = type.ToString();
                button.Tag = type;
                button.Margin = new Padding(_itemMargin);
                button.Click += Button_Click;
                _flow.Controls.Add(button);
            }
        }

        /// <summary>Space around each button, in pixels.</summary>
        public int ItemMargin
        {
            get { return _itemMargin; }
            set
            {
                _itemMargin = value;
                foreach (System.Windows.Forms.Control c in _flow.Controls)
                {
                    c.Margin = new Padding(value);
                }
            }
        }

        /// <summary>The chosen direction, None when no button is pressed.</summary>
        public FastLineType SelectLineType { get; private set; } = FastLineType.None;

        /// <summary>Releases every button and reports None.</summary>
        public void ResetSelectLineType()
        {
            SetSelection(FastLineType.None);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            FastLineType type = (FastLineType)((CheckBox)sender).Tag;
            SetSelection(type == SelectLineType ? FastLineType.None : type);
        }

        private void SetSelection(FastLineType type)
        {
            SelectLineType = type;
            foreach (CheckBox button in _flow.Controls)
            {
                button.Checked = (FastLineType)button.Tag == type;
            }
            OnSelectChange?.Invoke(this, new SelectFastLineEventArgs(PopType.PopType_FastLine, type));
        }
    }
}
