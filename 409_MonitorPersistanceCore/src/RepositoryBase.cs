/*
 * Base class for repositories. It supplies a database context, which becomes a new SQLite context
 * on first access unless one was assigned, and helpers that fetch raw screen rows.
 */
using Monitor.DB.Shared;
using Monitor.DB.Sqlite;
using Monitor.Persistance.Shared;

namespace Monitor.Persistance.Core
{
    public class RepositoryBase : IRepository
    {
        private DBContextBase context;
        /// <summary>
        /// Assign a context before first use to replace the SQLite default; assigning null makes
        /// the next read create a fresh one.
        /// </summary>
        public DBContextBase Context { get => context ?? (context = new SQLiteDBContext()); set => context = value; }

        protected DB.Shared.T_ScreenInfo GetRawScreen(BLL.Common.ScreenAddress address)
        {
            // Matches screens by serial number, not by the GetDBKey string that the config tables
            // use.
            var raw = Context.ScreenInfo.GetModel(sc => sc.SN == address.SN);
            return raw;
        }
        protected System.Collections.Generic.IEnumerable<DB.Shared.T_ScreenInfo> GetRawScreens() => Context.ScreenInfo.GetModels(a=>true);
    }
}
