namespace Nova.Correct.LEDMatch
{
    /// <summary>
    /// LED匹配器：matches the LEDs of a captured image to the screen's pixels. The correction
    /// application hands it to the handlers of a location event (LocationPointRectEventArgs.Matcher).
    /// </summary>
    public class LedMatcher
    {
    }
}
