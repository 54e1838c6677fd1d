/*
 * Declares the private delegate types of the upload-coefficient control: one signature each for
 * showing, retitling and closing the process form, resetting the view, updating a label, and
 * waiting. Only the signatures live here; nothing in this part creates or invokes them.
 */
using System.Windows.Forms;
using System.Net.Sockets;

using Nova.Message.Common;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Application;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Infrastructure;
using LCT.Utils.Models;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.CorrectionProtocol;
using LCT.DataManager;
using SyveTra.GigabitSystem.DataClass;
using System.Collections.Concurrent;
using RSG;
using BrightDarkLineFileOperate;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 新的系数文件的输出 <br/>
    /// 用来做查白场教正下发的控件
    /// </summary>
    public partial class UC_UploadCoefFactory : UC_CorrectionBase
    {
        //关闭加载流程图展示框时显示该控件
        private delegate void CloseProcessFormDeleNew();

        //动态更改控件上的文本内容
        private delegate void ResetProcessFormTextDele(string msg);

        //设置界面显示
        private delegate void ResetDataDel();

        //托管模式下更新界面文本信息
        private delegate void UpdataLableMsg(string smg, object sender);
        //展示窗体
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        /// <summary>
        /// Takes no arguments and returns nothing, the same shape as CloseProcessFormDeleNew and
        /// ResetDataDel, so a parameterless void method fits any of the three.
        /// </summary>
        private delegate void WaitForSecondsDelegate();

    }
}
