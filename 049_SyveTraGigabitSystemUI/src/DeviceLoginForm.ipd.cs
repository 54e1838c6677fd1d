using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI
{ 
}
