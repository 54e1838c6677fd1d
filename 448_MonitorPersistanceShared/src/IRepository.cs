namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// 仓储: what the persistence context hands out by contract type.
    /// </summary>
    public interface IRepository
    {
    }
}
