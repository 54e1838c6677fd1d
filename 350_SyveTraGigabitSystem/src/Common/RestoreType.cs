/*
 * Selects the restore target with codes 0 to 3; the later names are aliases sharing those codes.
 */
namespace SyveTra.GigabitSystem.Common
{
    public enum RestoreType
    {
        Sender = 0,
        Scander = 1,
        AllSystem = 2,
        None = 3,
        // Names the restore accessor (025) uses
        RestoreSender = Sender,
        RestoreScan = Scander,
        RestoreSysten = AllSystem,
    }
}
