namespace Nova.Control.Button
{
    /// <summary>
    /// The suite's radio button (the effect-adjust page's HLG levels, 234): a plain RadioButton.
    /// </summary>
    public class NRadioButton : System.Windows.Forms.RadioButton
    {
    }
}
