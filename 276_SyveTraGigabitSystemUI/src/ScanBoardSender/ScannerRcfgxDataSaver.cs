using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ScanBoardSender
{
    /// <summary>
    /// 保存接收卡配置为rcfgx文件 (SendScannerDataType case of ScannerDataSenderSimlpleFactory)
    /// </summary>
    internal class ScannerRcfgxDataSaver : ConfigBuilder
    {
        public ScannerRcfgxDataSaver(ScannerData scannerData, ShowCustonMessageBoxDelegate showCustonMessageBox, ProcessFormEventDelegate processFormEvent, Form parentForm, Hashtable hsLangTable)
            : base(scannerData, showCustonMessageBox, processFormEvent, parentForm, hsLangTable)
        {
        }
    }
}
