using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;

namespace Nova.Lct.Framework.Global
{
    /// <summary>
    /// 异步命令模板 (written for the build: the tree does not hold it; only the members its callers
    /// use, in the object[] form the pages build).
    /// </summary>
    public static partial class Global
    {
        /// <summary>
        /// 请求是否完成且成功：the package completed, the port reported Ok and the card acknowledged
        /// with code 0.
        /// </summary>
        public static bool IsCompleteOK(PackageBase pack)
        {
            return pack != null && pack.PackResult == PackageResults.ok &&
                   pack.CommResult == Nova.IO.Port.CommResults.Ok && pack.AckCode == 0;
        }

        /// <summary>
        /// 执行异步命令：commandParams holds, in order, the command functions
        /// (List&lt;Func&lt;object[], ResultData&gt;&gt;), their wait-form messages (List&lt;string&gt;), the
        /// converter from a result to the reply (Func&lt;ResultData, object[]&gt;), the functions'
        /// arguments (object[]), the owner form and a trailing flag. The functions run in order on a
        /// worker thread while a wait form over the owner shows the message of the running one; the
        /// run stops at the first function whose converted reply starts with false.
        /// </summary>
        /// <returns>the converted reply of the last function run (null when none ran)</returns>
        public static object[] AsyncCommandTemplateMethod(object[] commandParams, AsyncCommandType commandType)
        {
            List<Func<object[], ResultData>> funcs = commandParams[0] as List<Func<object[], ResultData>>;
            List<string> messages = commandParams[1] as List<string>;
            Func<ResultData, object[]> converter = commandParams[2] as Func<ResultData, object[]>;
            object[] funcArgs = commandParams[3] as object[];
            Form owner = commandParams.Length > 4 ? commandParams[4] as Form : null;
            if (funcs == null || funcs.Count == 0)
            {
                return null;
            }

            Label messageLabel = null;
            Form waitForm = null;
            if (commandType == AsyncCommandType.WithWaitForm && owner != null && owner.Visible)
            {
                waitForm = new Form
                {
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    ControlBox = false,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterParent,
                    ClientSize = new Size(320, 60),
                    Font = owner.Font
                };
                messageLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                waitForm.Controls.Add(messageLabel);
            }

            object[] reply = null;
            Task run = new Task(() =>
            {
                for (int i = 0; i < funcs.Count; i++)
                {
                    if (messageLabel != null && messages != null && i < messages.Count)
                    {
                        string message = messages[i];
                        messageLabel.BeginInvoke(new Action(() => messageLabel.Text = message));
                    }
                    ResultData result = funcs[i](funcArgs);
                    reply = converter != null ? converter(result) : new object[] { result };
                    if (reply != null && reply.Length > 0 && reply[0] is bool && !(bool)reply[0])
                    {
                        break;
                    }
                }
            });

            if (waitForm == null)
            {
                run.Start();
                run.Wait();
                return reply;
            }

            waitForm.Shown += (s, e) =>
            {
                run.ContinueWith(t => waitForm.BeginInvoke(new Action(waitForm.Close)));
                run.Start();
            };
            waitForm.ShowDialog(owner);
            run.Wait();
            waitForm.Dispose();
            return reply;
        }

        /// <summary>
        /// 执行异步命令, the list-argument form (the DP3365S page calls it so): the same run as the
        /// object[] form, with the command functions, their messages, the reply converter, the
        /// functions' arguments, the owner form and the trailing flag passed one by one.
        /// </summary>
        public static object[] AsyncCommandTemplateMethod(List<Func<object[], ResultData>> funcs, List<string> messages,
            Func<ResultData, object[]> converter, object[] funcArgs, Form owner, bool flag, AsyncCommandType commandType)
        {
            return AsyncCommandTemplateMethod(new object[] { funcs, messages, converter, funcArgs, owner, flag }, commandType);
        }
    }
}
