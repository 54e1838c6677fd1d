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
        DEMOUGER_USER_PW,

        // The password-log file (022) keys its entries by these names; no codes for them were found, so they follow the three above.
        UserParamsEditLog = 3,
        OperateLog = 4,
        OpenLog = 5,
        // The log the main program (061) keys the LED screen parameters' password entries by; no code in the tree (numbered apart).
        LED_SCREEN_PARAMETER = 0x5793,
    }
}
