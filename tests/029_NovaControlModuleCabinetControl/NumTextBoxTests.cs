using System.Windows.Forms;
using Nova.Control.ModuleCabinetControl;
using Xunit;

namespace Tests.ModuleCabinetControl
{
    public class NumTextBoxTests
    {
        private class KeyBox : NumTextBox
        {
            public bool Press(char key)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void OnlyDigitsAndBackspaceAreTyped()
        {
            using (KeyBox box = new KeyBox())
            {
                Assert.False(box.Press('7'));
                Assert.False(box.Press('\b'));
                Assert.True(box.Press('a'));
                Assert.True(box.Press('-'));
            }
        }

        [Fact]
        public void LeadingZeroIsRejectedButZeroAloneKept()
        {
            using (NumTextBox box = new NumTextBox())
            {
                box.Text = "120";
                Assert.Equal("120", box.Text);
                box.Text = "05";
                Assert.Equal("120", box.Text);
                box.Text = "0";
                Assert.Equal("0", box.Text);
            }
        }
    }
}
