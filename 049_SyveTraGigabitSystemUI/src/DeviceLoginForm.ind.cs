using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
}
