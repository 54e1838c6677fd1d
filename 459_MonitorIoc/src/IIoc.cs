namespace Monitor.Ioc
{
    /// <summary>
    /// IOC容器: hands out the program's one instance of a service type.
    /// </summary>
    public interface IIoc
    {
        /// <summary>
        /// The instance of T (see Ioc.Get).
        /// </summary>
        T GetInstance<T>();
    }
}
