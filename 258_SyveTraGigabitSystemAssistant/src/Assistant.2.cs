/*
 * Extension helpers shared by the reading and sending code. One checks that a completed request
 * package succeeded, and another checks that a server proxy has a registered equipment entry for a
 * port. The rest look up localized text in a Hashtable and show it in a message box or a label,
 * moving onto the control's thread with Invoke when called from another thread. Failed language
 * lookups, and failed packages when asked, are written through the LCTClassLog singleton.
 */
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.Assistant
{
	/// <summary>
	/// 助手类 包含一些常用封装方法,无法放入Common 依赖混乱()
	///
	/// </summary>
	public static class Assistant
	{
		/// <summary>
		/// Success needs all three at once: PackResult ok, CommResult Ack and AckCode 0. A null
		/// package counts as a failure. Any failure returns false, and only when isWriteErrorLog is
		/// set is a line logged under the caller's type.
		/// </summary>
		public static bool VerifyRequestPackageIsOk(this PackageBase requestpack, bool isWriteErrorLog = false)
		{
			if (requestpack == null) return false;
			if (requestpack.PackResult == PackageResults.ok && requestpack.CommResult == Nova.IO.Port.CommResults.Ack && requestpack.AckCode == 0) return true;
			else
			{
				if (isWriteErrorLog)
				{
					var stackTrace = new System.Diagnostics.StackTrace();
					// Frame 1 is the caller of this method; the log path is built from the
					// caller's declaring type.
					var stackFrame = stackTrace.GetFrame(1);
					LCTClassLog.GetInstance().WriteToFileAutoPath(stackFrame.GetMethod().DeclaringType, 
						string.Format("PackResult：{0} |CommResult：{1} |AckCode：{2} |DesAddr：{3} |DesAddr：{4}",
						requestpack.PackResult, requestpack.CommResult, requestpack.AckCode, requestpack.DeviceType,requestpack.DesAddr));
				}
				
				return false;
			}
		}

		public static bool VerifyServerIsValid(this ILCTServerBaseProxy serverBaseProxy, string commPortName)
		{
			if (serverBaseProxy == null) return false;
			// The proxy's EquimentObject lock is held so the registration flag and the table are
			// read together. The && chain short-circuits, so the indexer runs only after
			// ContainsKey succeeds.
			lock (serverBaseProxy.EquimentObject)
			{
				return serverBaseProxy.IsRegisted && serverBaseProxy.EquipmentTable != null && serverBaseProxy.EquipmentTable.Count > 0 && 
				  serverBaseProxy.EquipmentTable.ContainsKey(commPortName) && serverBaseProxy.EquipmentTable[commPortName].EquipTypeCount > 0;
			}
		}


		public static void ShowCustonMessageBox(this Hashtable langTable, Form form, string langKey, string defineMsg, string sTitle = "",
		MessageBoxButtons Button = MessageBoxButtons.OK,
		MessageBoxIconType iconType = MessageBoxIconType.Info)
		{
			// The text is resolved before any thread switch. A missing key is therefore logged on
			// the calling thread, and defineMsg is shown instead.
			string msg = langTable.GetLanguagesString(langKey, defineMsg);
			if (form.InvokeRequired)
			{
				form.Invoke(new MethodInvoker(delegate
				{
					CustomMessageBox.ShowCustomMessageBox(form, msg, sTitle, Button, iconType);
				}));
			}
			else
			{
				CustomMessageBox.ShowCustomMessageBox(form, msg, sTitle, Button, iconType);
			}
		}

		public static void SetLabelText(this Label label, Hashtable langTable, string langKey, string defineMsg = "")
		{
			if (label.InvokeRequired)
			{
				// Off the UI thread, both the lookup and the assignment run inside Invoke on the
				// label's thread.
				label.Invoke(new MethodInvoker(() => label.Text = langTable.GetLanguagesString(langKey, defineMsg)));
			}
			else
			{
				label.Text = langTable.GetLanguagesString(langKey, defineMsg);
			}
		}

		public static string GetLanguagesString(this Hashtable langTable, string langKey, string defineMsg="")
		{
			string text = string.Empty;
			// When CustomTransform cannot find langKey in langTable, the miss is logged with its
			// fallback. defineMsg, which defaults to empty, is then returned.
			if (!CustomTransform.GetLanguageString(langKey, langTable, out text))
			{
				LCTClassLog.GetInstance().WriteToFileAutoPath(typeof(Assistant), string.Format("错误KEY值：{0} |默认string为：{1}",langKey, defineMsg), true);
				text = defineMsg;
			}
			return text;
		}

	}
}
