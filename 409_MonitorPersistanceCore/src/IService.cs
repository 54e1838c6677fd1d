/*
 * Contract for getting repository instances by interface type and for checking registration.
 */
using Monitor.Persistance.Shared;
using System;

namespace Monitor.Persistance.Core
{
    public interface IService
    {
        T GetService<T>() where T : IRepository;
        bool IsRegisted(Type type);
    }
}
