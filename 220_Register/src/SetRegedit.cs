using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Register
{
	class SetRegedit
	{
		static void Main(string[] args)
		{
			if (args.Length>0)
			{
				try
				{
					string exeName=args[0];
					Debug.WriteLine(exeName);
					string strAutoRun=args[1];
					string exeFullName=args[2];
					Debug.WriteLine(exeFullName);
					
					AutoRunWhenStart(exeName, exeFullName, strAutoRun);
				}
				catch (System.Exception e)
				{
					MessageBox.Show(e.Message);
				}
			}
			else
			{
				return;
			}
		}

		public static void AutoRunWhenStart(string exeName, string exePath, string strAutoRun)
		{
			RegistryKey registry = Registry.LocalMachine;
			try
			{
				// Writing under LocalMachine needs administrator rights; without them this throws
				// and the error is shown.
				RegistryKey runSubKey = registry.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
				// Matching is exact and case-sensitive; any value other than "True" or "False"
				// leaves the Run key unchanged.
				if (strAutoRun == "True")
				{
					runSubKey.SetValue(exeName, exePath);
					Debug.WriteLine("修改注册表成功");
					registry.Close();
				}
				else if (strAutoRun == "False")
				{
					// Passing false means a value that is already absent raises no exception, so
					// turning autorun off twice is harmless.
					runSubKey.DeleteValue(exeName, false);
					registry.Close();
					Debug.WriteLine("删除注册表成功");
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
