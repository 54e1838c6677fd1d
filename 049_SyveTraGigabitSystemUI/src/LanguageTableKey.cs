/*
 * Gathers fixed string keys in one place, so other code can refer to a field instead of repeating
 * the literal. Each value is the same as its field's name.
 */
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The class has no access modifier, so it is internal and these keys are visible only inside
    /// this assembly.
    /// </summary>
    class LanguageTableKey
    {
        /// <summary>
        /// The fields are static readonly, so they belong to the class itself and cannot be
        /// reassigned once initialized.
        /// </summary>
        static public readonly string Frm_ADL_NotConnected = "Frm_ADL_NotConnected";
        static public readonly string Frm_DL_UsernameNotEmpty = "Frm_DL_UsernameNotEmpty";
        static public readonly string Frm_DL_PasswordNotEmpty = "Frm_DL_PasswordNotEmpty";
        static public readonly string Frm_DL_LoginFail = "Frm_DL_LoginFail";
        static public readonly string Frm_DL_LoginSucess = "Frm_DL_LoginSucess";
        static public readonly string Frm_DL_ConnectedTimeOut = "Frm_DL_ConnectedTimeOut";
        static public readonly string Frm_DL_LoginTimeOut = "Frm_DL_LoginTimeOut";
        static public readonly string Frm_DL_Logining = "Frm_DL_Logining";
        static public readonly string Frm_DL_ConnectFail = "Frm_DL_ConnectFail";
        static public readonly string Frm_DL_AlreadyLogin = "Frm_DL_AlreadyLogin";
        static public readonly string Frm_DL_LoginPasswordError = "Frm_DL_LoginPasswordError";
        static public readonly string Frm_DL_Connecting = "Frm_DL_Connecting";
        static public readonly string Frm_DL_PasswordErrorTip = "Frm_DL_PasswordErrorTip";

    }
}
