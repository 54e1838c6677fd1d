using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ScanBoardSender
{
    /// <summary>
    /// 以XML数据发送接收卡配置 (SendScannerDataType case of ScannerDataSenderSimlpleFactory)
    /// </summary>
    internal class XMLScannerDataSender : ConfigBuilder
    {
        public XMLScannerDataSender(ScannerData scannerData, ShowCustonMessageBoxDelegate showCustonMessageBox, ProcessFormEventDelegate processFormEvent, Form parentForm, Hashtable hsLangTable)
            : base(scannerData, showCustonMessageBox, processFormEvent, parentForm, hsLangTable)
        {
        }
    }
}
