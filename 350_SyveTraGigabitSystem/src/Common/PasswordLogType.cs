namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// No explicit values: ADVANCED_USER_PW 0, DEBUGER_USER_PW 1, DEMOUGER_USER_PW 2 by position;
    /// reordering changes them.
    /// </summary>
    public enum PasswordLogType
    {
        ADVANCED_USER_PW,
        DEBUGER_USER_PW,
        DEMOUGER_USER_PW
    }
}
