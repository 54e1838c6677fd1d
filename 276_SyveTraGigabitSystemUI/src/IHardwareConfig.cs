namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Marks the forms that configure the screen hardware (Form_LEDScreenConfig,
    /// FrmLEDScreenReload); nothing calls through it.
    /// </summary>
    public interface IHardwareConfig
    {
    }
}
