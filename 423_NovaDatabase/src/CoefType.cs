using System.Data.OleDb;
using System.Windows.Forms;

namespace Nova.Database
{
    /// <summary>
    /// Values are explicit; stored in the database, so keep them stable.
    /// </summary>
    public enum CoefType
    {
        Common = 1,
        LowLumCoeff = 2,
        /// <summary>
        /// Second name used by Nova.Lct.DataManager.
        /// </summary>
        LowLUM = LowLumCoeff
    };
}
