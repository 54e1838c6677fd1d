namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Marks the DVI model controls (DPModelControl); nothing calls through it.
    /// </summary>
    public interface IDVIModelControl
    {
    }
}
