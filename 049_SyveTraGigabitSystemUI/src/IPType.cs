/*
 * Declares a byte-sized enum whose five members, A through E, hold the values 0 to 4.
 */
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public enum IPType : byte
    {
        A = 0,
        B = 1,
        C = 2,
        D = 3,
        E = 4
    }
}
