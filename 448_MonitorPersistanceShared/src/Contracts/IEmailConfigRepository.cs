using Monitor.BLL.Common;
using System;

namespace Monitor.Persistance.Shared.Contracts
{
    /// <summary>
    /// Repository of the system's one 邮件配置.
    /// </summary>
    public interface IEmailConfigRepository : IRepository
    {
        /// <summary>
        /// The stored config when it matches the filter, else null.
        /// </summary>
        EmailConfig GetFrist(Func<EmailConfig, bool> filter);

        bool Insert(EmailConfig dto);
    }
}
