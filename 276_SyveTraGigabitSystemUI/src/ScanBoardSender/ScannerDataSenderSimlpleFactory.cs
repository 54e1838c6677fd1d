/*
 * Picks one of four ConfigBuilder implementations from a SendScannerDataType value and builds it
 * with the same scanner data, message box and form event callbacks, parent form and language
 * table. The factory keeps no state, so each call makes a new object. Any other type value gives
 * null, so callers must check the result before using it.
 */
namespace SyveTra.GigabitSystem.UI.ScanBoardSender
{
    internal class ScannerDataSenderSimlpleFactory
    {
        /// <summary>
        /// 得到扫描板数据发送对象
        /// </summary>
        internal static ConfigBuilder GetScannerDataSender(SendScannerDataType sendScannerDataType
                                                    , ScannerData scannerData
                                                    , ShowCustonMessageBoxDelegate showCustonMessageBox
                                                    , ProcessFormEventDelegate processFormEvent
                                                    , System.Windows.Forms.Form parentForm
                                                    , System.Collections.Hashtable hsLangTable)
        {
            // Starts as null so that the default branch and any unmatched value both end with a
            // null return.
            ConfigBuilder scannerDataSender = null;
            switch (sendScannerDataType)
            {
                // The first two cases build objects that save data, while the last two build
                // senders, yet all four are returned through the shared ConfigBuilder base type.
                case SendScannerDataType.SaveRcfgx:
                    scannerDataSender = new ScannerRcfgxDataSaver(scannerData
                                                    , showCustonMessageBox
                                                    , processFormEvent
                                                    , parentForm
                                                    , hsLangTable);
                    break;
                case SendScannerDataType.SaveRecoverScreen:
                    scannerDataSender = new ScannerRecoverScreenSaver(scannerData
                                                    , showCustonMessageBox
                                                    , processFormEvent
                                                    , parentForm
                                                    , hsLangTable);
                    break;
                // The same five arguments are passed to each constructor in the same order, so a
                // new case only needs its own class name.
                case SendScannerDataType.SendBIN:
                    scannerDataSender = new BINScannerDataSender(scannerData
                                                    , showCustonMessageBox
                                                    , processFormEvent
                                                    , parentForm
                                                    , hsLangTable);
                    break;
                case SendScannerDataType.SendXML:
                    scannerDataSender = new XMLScannerDataSender(scannerData
                                                    , showCustonMessageBox
                                                    , processFormEvent
                                                    , parentForm
                                                    , hsLangTable);
                    break;
                // Assigning null again changes nothing, since the variable already holds null; it
                // only keeps the default case explicit.
                default:
                     scannerDataSender = null;
                    break;
            }

            // Returns null for an unsupported type instead of throwing.
            return scannerDataSender;
        }
    }
}
