using System.Windows.Forms;
using SyveTra.GigabitSystem.GigabitSystemCommon;
using SyveTra.GigabitSystem.AsyncDeviceMessageProxy;
namespace SyveTra.GigabitSystem.UI
{ 
}
