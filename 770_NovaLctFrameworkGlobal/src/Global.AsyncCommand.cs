using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;

namespace Nova.Lct.Framework.Global
{
    /// <summary>
    /// The async command template and the reply check (written for the build: the tree does not
    /// hold them; the forms are those their callers use).
    /// </summary>
    public static partial class Global
    {
        /// <summary>
        /// 判断请求是否完成且成功：包处理成功、通讯成功、应答码为0
        /// </summary>
        public static bool IsCompleteOK(PackageBase pack)
        {
            return pack.PackResult == PackageResults.ok
                && pack.CommResult == Nova.IO.Port.CommResults.Ok
                && pack.AckCode == 0;
        }

        /// <summary>
        /// 异步命令模板。commandParams: [0] the command functions (List&lt;Func&lt;object[], ResultData&gt;&gt;),
        /// run one after another; [1] the waiting message of each (List&lt;string&gt;); [2] the check
        /// that turns a result into an object[] whose first element (bool) says whether to go on;
        /// [3] the arguments handed to every function; [4] the owner form; [5] a flag that the callers
        /// always pass as false. The functions run on a worker thread while a waiting window over the
        /// owner shows the current message; without an owner they run on the calling thread.
        /// Returns the check of the last function run (null when there is none).
        /// </summary>
        public static object[] AsyncCommandTemplateMethod(object[] commandParams, AsyncCommandType commandType)
        {
            var functions = (List<Func<object[], ResultData>>)commandParams[0];
            var messages = (List<string>)commandParams[1];
            var check = (Func<ResultData, object[]>)commandParams[2];
            var args = (object[])commandParams[3];
            var owner = commandParams[4] as Form;

            object[] checkResult = null;
            for (int i = 0; i < functions.Count; i++)
            {
                string message = (messages != null && i < messages.Count) ? messages[i] : string.Empty;
                ResultData result = RunWithWaiting(functions[i], args, message, owner);
                checkResult = check(result);
                if (checkResult == null || checkResult.Length == 0 || !(checkResult[0] is bool) || !(bool)checkResult[0])
                {
                    break;
                }
            }
            return checkResult;
        }

        private static ResultData RunWithWaiting(Func<object[], ResultData> function, object[] args, string message, Form owner)
        {
            if (owner == null || !owner.IsHandleCreated)
            {
                return function(args);
            }

            ResultData result = null;
            Exception error = null;
            using (Form waiting = new Form())
            {
                waiting.FormBorderStyle = FormBorderStyle.FixedDialog;
                waiting.ControlBox = false;
                waiting.ShowInTaskbar = false;
                waiting.StartPosition = FormStartPosition.CenterParent;
                waiting.ClientSize = new Size(320, 80);
                waiting.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                waiting.Shown += (s, e) =>
                {
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        try { result = function(args); }
                        catch (Exception ex) { error = ex; }
                        waiting.BeginInvoke(new Action(waiting.Close));
                    });
                };
                waiting.ShowDialog(owner);
            }
            if (error != null)
            {
                throw error;
            }
            return result;
        }
    }
}
