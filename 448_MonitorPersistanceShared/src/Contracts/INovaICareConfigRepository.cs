using Monitor.BLL.Common;
using System;

namespace Monitor.Persistance.Shared.Contracts
{
    /// <summary>
    /// Repository of the system's one Nova Care config.
    /// </summary>
    public interface INovaICareConfigRepository : IRepository
    {
        /// <summary>
        /// The stored config when it matches the filter, else null.
        /// </summary>
        NovaICareConfig GetFrist(Func<NovaICareConfig, bool> filter);

        /// <summary>
        /// Replaces the stored config; false when none is stored.
        /// </summary>
        bool Update(NovaICareConfig dto);
    }
}
