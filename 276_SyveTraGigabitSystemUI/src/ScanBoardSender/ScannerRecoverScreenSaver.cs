using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ScanBoardSender
{
    /// <summary>
    /// 保存接收卡配置用于屏体还原 (SendScannerDataType case of ScannerDataSenderSimlpleFactory)
    /// </summary>
    internal class ScannerRecoverScreenSaver : ConfigBuilder
    {
        public ScannerRecoverScreenSaver(ScannerData scannerData, ShowCustonMessageBoxDelegate showCustonMessageBox, ProcessFormEventDelegate processFormEvent, Form parentForm, Hashtable hsLangTable)
            : base(scannerData, showCustonMessageBox, processFormEvent, parentForm, hsLangTable)
        {
        }
    }
}
