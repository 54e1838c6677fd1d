using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
}
