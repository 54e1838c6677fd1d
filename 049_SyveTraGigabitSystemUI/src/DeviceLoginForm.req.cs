using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.AsyncDeviceSetting;

namespace SyveTra.GigabitSystem.UI
{
}
