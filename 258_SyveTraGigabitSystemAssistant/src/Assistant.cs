/*
 * Extension helpers that check a request package's status, check that a server proxy has equipment
 * registered for a serial port, and look up localized strings for labels and message boxes. When
 * called from another thread, the UI helpers update a control on its own thread through Invoke.
 * Both UI helpers get their text from GetLanguagesString, which logs a missing key and falls back
 * to a supplied default. DataAnalyst uses VerifyRequestPackageIsOk to pull the payloads out of a
 * batch of read requests.
 */
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Message.Data;
using Nova.Windows.Forms;
using RSG;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Assistant
{
    /// <summary>
    /// 数据相关辅助类
    /// </summary>
    public static class Assistant
    {

        /// <summary>
        /// 验证发送包的各个状态是正确
        /// </summary>
        /// <param name="requestpack">待验证的请求包</param>
        /// <param name="isWriteErrorLog">出错时，是否写日志（需要日志时，设置为True，内部自动确认文件路径）</param>
        /// <returns>对比正确返回true，否则返回false</returns>
        public static bool VerifyRequestPackageIsOk(this PackageBase requestpack, bool isWriteErrorLog = false)
        {
            if (requestpack == null) return false;
            // A package counts as good only when all three hold at once: packing succeeded, the
            // communication state is StartSend and the ack code is zero. Any other combination
            // falls through to false.
            if (requestpack.PackResult == PackageResults.ok && requestpack.CommResult == CommResults.StartSend && requestpack.AckCode == 0) return true;

            // 如果出错，写错误日志
            if(isWriteErrorLog)
            {
                StackTrace st = new StackTrace();
                StackFrame sf = st.GetFrame(1);
                // The failure details go to the system log at Info level, and only when the caller
                // asked for it. The device type and destination address are included so the
                // failing device can be identified.
                SystemLogCtrl.Info(string.Format("PackResult：{0} |CommResult：{1} |AckCode：{2} |DesAddr：{3} |DesAddr：{4}",
                    requestpack.PackResult,requestpack.CommResult,requestpack.AckCode
                    ,requestpack.DeviceType,requestpack.DesAddr));
            }
            return false;
        }

        /// <summary>
        /// 判断服务器是否有效
        /// </summary>
        /// <param name="serverBaseProxy">ILCTServerBaseProxy服务器对象，内部对该对象判空</param>
        /// <param name="commPortName">待检查的串口名称</param>
        /// <returns>对比正确返回true，否则返回false</returns>
        public static bool VerifyServerIsValid(this ILCTServerBaseProxy serverBaseProxy, string commPortName)
        {
            if (serverBaseProxy == null) return false;
            // The check runs under a lock on the proxy's EquimentObject, so the table is not read
            // while other code holding the same lock changes it.
            lock (serverBaseProxy.EquimentObject)
            {
                // The conditions are evaluated left to right and short-circuit, so the table is
                // indexed only after ContainsKey has confirmed the port. The port must map to an
                // entry with at least one equipment type.
                return serverBaseProxy.IsRegisted &&
                   serverBaseProxy.EquipmentTable != null &&
                   serverBaseProxy.EquipmentTable.Count > 0 &&
                   serverBaseProxy.EquipmentTable.ContainsKey(commPortName) &&
                   serverBaseProxy.EquipmentTable[commPortName].EquipTypeCount > 0;
            }
        }

        // <summary>
        // 弹出公共提示窗口
        // </summary>
        // <param name="langTable">多语言表</param>
        // <param name="form">弹出窗口依托的父窗口</param>
        // <param name="langKey">表中对应key</param>
        // <param name="defineMsg">当从传入的多源中找不到对应的key时，需要传入一个默认提示消息</param>
        // <param name="sTitle">弹出窗口的标题，选填，默认为空</param>
        // <param name="Button">弹出窗口的按钮，见：MessageBoxButtons，选填，默认为OK</param>
        // <param name="iconType">弹出窗口图标显示，见：MessageBoxIconType，选填，默认为Information</param>
        public static void ShowCustonMessageBox(this Hashtable langTable, Form form, string langKey, string defineMsg,
            string sTitle = "", MessageBoxButtons Button = MessageBoxButtons.OK,
            MessageBoxIconType iconType = MessageBoxIconType.Information)
        {
            // The text is resolved before any thread switch, so the lookup and any fallback
            // logging happen on the calling thread.
            string msg = langTable.GetLanguagesString(langKey, defineMsg);
            // Controls must be touched from the thread that created them. From a worker thread the
            // box is shown through Invoke, which is synchronous, so the caller waits until that
            // call returns.
            if (form.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(delegate { CustomMessageBox.ShowCustomMessageBox(form, msg, sTitle, Button, iconType); }));
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(form, msg, sTitle, Button, iconType);
            }
        }

        /// <summary>
        /// 设置Label的文字信息
        /// </summary>
        /// <param name="label">待设置的Lable</param>
        /// <param name="langTable">对应的多语言表</param>
        /// <param name="langKey">多语言表中对应的key</param>
        /// <param name="defineMsg">无法找到key时，传入默认string</param>
        public static void SetLabelText(this Label label, Hashtable langTable, string langKey, string defineMsg = "")
        {
            // The same thread rule applies here, but the lookup itself runs inside the marshalled
            // delegate.
            if (label.InvokeRequired)
            {
                label.Invoke(new MethodInvoker(delegate { label.Text = langTable.GetLanguagesString(langKey, defineMsg); }));
            }
            else
            {
                label.Text = langTable.GetLanguagesString(langKey, defineMsg);
            }
        }

        /// <summary>
        /// 获取语言的string信息（无法获取时，在传入的默认值中选择）
        /// </summary>
        /// <param name="langTable">对应的多语言表</param>
        /// <param name="langKey">多语言表中对应的key</param>
        /// <param name="defineMsg">无法找到key时，传入默认string</param>
        /// <returns>对应多语言表的string</returns>
        public static string GetLanguagesString(this Hashtable langTable, string langKey, string defineMsg = "")
        {
            string strValue = string.Empty;
            // CustomTransform.GetLanguageString reports success through its return value. On a
            // miss the key and the fallback are logged, and the fallback is returned instead; it
            // is an empty string unless the caller gives one.
            if (!CustomTransform.GetLanguageString(langKey, langTable, out strValue))
            {
                SystemLogCtrl.Info(string.Format("错误KEY值：{0} |默认string为：{1}", langKey, defineMsg));
                strValue = defineMsg;
            }
            return strValue;
        }

        
    }

    /// <summary>
    /// 数据分析辅助类
    /// </summary>
    public static class DataAnalyst
    {
        
        /// <summary>
        /// 获取包内的数据
        /// </summary>
        /// <param name="packageRequestReadDatas">待读取数据的请求包集合</param>
        /// <returns>返回对应请求包的数据，如果出错，返回对应位置为null</returns>
        public static List<byte[]> GetPackageRequestData(this List<PackageRequestReadData> packageRequestReadDatas)
        {
            // The output has exactly one entry per input request, in the same order. A request
            // that fails the status check contributes null instead of its data, so indexes stay
            // aligned. For example, three requests where only the second failed give [data0, null,
            // data2].
            List<byte[]> dataList = new List<byte[]>();
            for (int i = 0; i < packageRequestReadDatas.Count; i++)
            {
                if (packageRequestReadDatas[i].VerifyRequestPackageIsOk(false))
                {
                    dataList.Add(packageRequestReadDatas[i].Data);
                }
                else
                {
                    // 加空包
                    dataList.Add(null);
                }
            }
            return dataList;
        }
    }
}
