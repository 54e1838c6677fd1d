// TEMPORARY measuring placeholders of team E (replace each by the real class in its own file, then delete this file)
namespace SyveTra.GigabitSystem.UI
{
    public class UCSendCardPingBoss : System.Windows.Forms.UserControl { } public class UCScanBoardPingBoss : System.Windows.Forms.UserControl { }
}
