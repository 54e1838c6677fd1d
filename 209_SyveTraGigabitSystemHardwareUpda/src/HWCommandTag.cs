/*
 * Names the string tags that label update steps: handshakes, file sending, special packages,
 * resets, reloads, the device index, and scanner save or restart. The fields are static readonly
 * rather than const, so they cannot serve as switch case labels.
 */
namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class HWCommandTag
    {
        public static readonly string HANDSHAKE_TAG = "SenderMCUHandshake";

        public static readonly string SERVEHANDSHAKE_TAG = "SoftWareHandshake";
        public static readonly string SEND_NO_FORE_SERVEHANDSHAKE_TAG = "NoForceSoftWareHandshake";

        public static readonly string SENDFILE_TAG = "SendFileData";
        public static readonly string SENDFILE_COUNT_TAG = "SendFileCount";
        public static readonly string SENDFILE_LENGTH_TAG = "SendFileLength";

        public static readonly string SEND_SPECIALPACK_START_TAG = "StartSpecialPack";
        public static readonly string SEND_SPECIALPACK_END_TAG = "EndSpecialPack";

        public static readonly string SEND_FORE_RESET_TAG = "SenderForeReset";
        public static readonly string SEND_NO_FORE_RESET_TAG = "SenderNoForeReset";

        /// <summary>
        /// The two reload tags, the four scanner tags and SCANNER_FONT_SAVE have the same text as
        /// HWCommonValue's constants, so a change to one must be made to the other as well.
        /// </summary>
        public static readonly string SEND_SENDER_NO_FORCE_RELOAD_TAG = "SenderNoForceReload";
        public static readonly string SENDER_FORCE_RELOAD_TAG = "SenderForceReload";

        public static readonly string SEND_DEVICEINDEX_TAG = "SendSubCarIndex";

        public static readonly string SCANNER_FPGA_SAVE_TAG = "ScannerFPGASave";
        public static readonly string SCANNER_FPGA_RESTART_TAG = "ScannerFPGARestart";
        public static readonly string SCANNER_MCU_SAVE_TAG = "ScannerMCUSave";
        public static readonly string SCANNER_MCU_RESTART_TAG = "ScannerMCURestart";

        public static readonly string SCANNER_FONT_SAVE = "ScannerFontSave";
    }
}
