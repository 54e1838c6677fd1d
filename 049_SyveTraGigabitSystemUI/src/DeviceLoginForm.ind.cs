using System.Windows.Forms;
using IPAddressControlLib;
using Nova.Control.CrystalButton;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms.CustomMessageBox;
using Nova.Resource.Language.MultiLanguageUtils;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.AsyncDeviceSetting;

namespace SyveTra.GigabitSystem.UI
{
}
