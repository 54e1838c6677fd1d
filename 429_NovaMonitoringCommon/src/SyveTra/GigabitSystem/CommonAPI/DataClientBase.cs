using System;
using Nova.Monitoring.Common;

namespace SyveTra.GigabitSystem.CommonAPI
{
    /// <summary>
    /// Base of the clients that receive monitoring data and commands. Kept in this part, beside
    /// Command, because its callbacks take Nova.Monitoring.Common types.
    /// </summary>
    public abstract class DataClientBase : IDataClient, IDisposable
    {
        /// <summary>
        /// 客户端名称
        /// </summary>
        public string Name { get; set; }

        public virtual void ReceiveData(string identity, object data)
        { }

        public virtual void ReceiveCompositeData(DataPoint data)
        { }

        public virtual void ReceiveCommand(Command command)
        { }

        public virtual void ReceiveDataNew(string identity, byte[] data)
        { }

        public virtual void ReceiveCompositeDataNew(byte[] data)
        { }

        public virtual void ReceiveCommandNew(byte[] command)
        { }

        public virtual void Dispose()
        { }
    }
}
