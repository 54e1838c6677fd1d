namespace BRARARIO.ControllerMode.Interface
{
    /// <summary>
    /// An object that holds a device or connection and lets it go when destroyed.
    /// </summary>
    public interface IDestroy
    {
        void DestroySelf();
    }
}
