namespace RalsaTia.Shell
{
    internal sealed class DataSetter<T> : IDataSetter<T>
    {
        public string Route { get; set; }

        public T Value { get; set; }
    }
}
