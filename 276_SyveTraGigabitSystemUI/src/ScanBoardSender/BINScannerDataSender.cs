using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ScanBoardSender
{
    /// <summary>
    /// 以BIN数据发送接收卡配置 (SendScannerDataType case of ScannerDataSenderSimlpleFactory)
    /// </summary>
    internal class BINScannerDataSender : ConfigBuilder
    {
        public BINScannerDataSender(ScannerData scannerData, ShowCustonMessageBoxDelegate showCustonMessageBox, ProcessFormEventDelegate processFormEvent, Form parentForm, Hashtable hsLangTable)
            : base(scannerData, showCustonMessageBox, processFormEvent, parentForm, hsLangTable)
        {
        }
    }
}
