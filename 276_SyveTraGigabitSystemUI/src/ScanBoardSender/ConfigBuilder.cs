using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ScanBoardSender
{
    /// <summary>
    /// 扫描板数据的保存/发送对象的基类: 持有页面的接收卡数据、提示框与进度框回调、父窗体和语言表.
    /// ScannerDataSenderSimlpleFactory makes one per SendScannerDataType; nothing in the tree calls
    /// a builder's work yet, so only the shared state is held here.
    /// </summary>
    internal abstract class ConfigBuilder
    {
        protected ConfigBuilder(ScannerData scannerData, ShowCustonMessageBoxDelegate showCustonMessageBox, ProcessFormEventDelegate processFormEvent, Form parentForm, Hashtable hsLangTable)
        {
            ScannerData = scannerData;
            ShowCustonMessageBox = showCustonMessageBox;
            ProcessFormEvent = processFormEvent;
            ParentForm = parentForm;
            HsLangTable = hsLangTable;
        }

        protected ScannerData ScannerData { get; }

        protected ShowCustonMessageBoxDelegate ShowCustonMessageBox { get; }

        protected ProcessFormEventDelegate ProcessFormEvent { get; }

        protected Form ParentForm { get; }

        protected Hashtable HsLangTable { get; }
    }
}
