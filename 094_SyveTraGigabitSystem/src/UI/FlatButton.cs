/*
 * A borderless flat button that never draws the dotted focus rectangle, because ShowFocusCues
 * always returns false.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System.Windows.Forms;

    public class FlatButton : Button
    {
        public FlatButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
