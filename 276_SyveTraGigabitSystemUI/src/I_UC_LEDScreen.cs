using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// One screen-type panel of the screen configuration (standard, complex, common irregular):
    /// the complex page reads the last panel's screen through it when the user switches type,
    /// and UC_LEDScreenFactory hands panels out as it.
    /// </summary>
    public interface I_UC_LEDScreen
    {
        bool IsDemoMode { get; set; }

        /// <summary>The panel's screen as edited so far.</summary>
        ILEDDisplayInfo LEDDisplayInf { get; }

        /// <summary>Takes the panel's inputs into its screen; false when they are not valid.</summary>
        bool UpdateValueToLedInfo();
    }
}
