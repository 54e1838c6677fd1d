/*
 * Holds the loader control's shared static settings (a package id, a timeout, a password string, a
 * separator character, and language and font holders), plus private delegate types for closing a
 * form, reporting errors and failed sends, reporting update success per send index, and refreshing
 * several status views.
 */
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ProProgramLoader_New : System.Windows.Forms.UserControl
    {
        private static readonly byte PACKAGEID = 5;
        private static readonly ushort SPECIALTIMEOUT = 180;
        private static readonly string PASSWORD = "PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Static, so every instance of the control shares this one table; it starts as null.
        /// </summary>
        public static System.Collections.Hashtable _hsLang = null;
        public static Nova.Drawing.FontAdjuster FontAdjuster = null;
        private static readonly char SEPARATOR = '#';

        private delegate void CloseProcessFormDele();

        private delegate void ReadEditMessageErrorDele(object sender, System.EventArgs e);

        private delegate void SendFailedProcessDele(bool isShow, string showText);

        private delegate void UpdateProgramSucceedStatus(bool isUpdateSucceed, int sendIndex);

        private delegate void Update_MCUTreeView_status();

        private delegate void Update_MoudelMCUTreeView_status();

        private delegate void Update_ScanerFPGATreeView_status();

        private delegate void Update_ScanerMCUTreeView_status();

        private delegate void Update_UserMessage_status();
    }
}
