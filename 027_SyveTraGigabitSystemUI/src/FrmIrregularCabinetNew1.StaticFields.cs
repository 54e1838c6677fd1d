/*
 * Static settings and shared state for FrmIrregularCabinetNew1, plus a struct recording each
 * module's connection and driver settings, and delegate types with the wait-dialog method
 * signatures. Being static, every field here is shared by all instances of the form.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
	public partial class FrmIrregularCabinetNew1 : Form, ILCTFunctionForm
	{
		#region 变量
		private static string _lanFileName = "";
		private static string _proxyLangName = "";
		/// <summary>
		/// These non-generic tables start null, and lookups return object and need a cast.
		/// </summary>
		private static Hashtable _hsLangTable = null;
		private static Hashtable _hsProxyTable = null;

		private static Font CurrentFont = null;
		/// <summary>
		/// Public and static, so any code can reach the one adjuster shared by every instance.
		/// </summary>
		public static Nova.Drawing.FontAdjuster AdjusterFontObj = null;

		private static int DefautAppWorkSize = 640;
		private static int DefaultPixelLength = 5;
		// 一个箱体有几组数据
		private static int DefaultDataGroup = 4;

		//箱体最大灯板数量
		private static int MaxModuleCnt = 512;

		// 一个通讯电路有几组数据
		private static byte OneHubDataGruop = 1;

		// 鼠标画的框内的颜色
		private static Color CursorBackgroundColor = Color.FromArgb(3, 75, 180);
		private static Color CursorFontColor = Color.White;
		private static int CursorFontSize = 10;

		// 将16进制line2拆分后，之间用几个空格隔开
		private static string SpaceStr = "   ";

		private static string _cabinetDataBasePath = "";
		private static string _cabinetFileName = "";
		#endregion

		/// <summary>
		/// 保存连接箱体地此结构
		/// </summary>
		private struct ModuleCommInfo
		{
			/// <summary>
			/// 該Module是否曾經被訪問過，如果訪問過則表示該点已經被連接，否則表示沒有被連接。
			/// </summary>
			public bool IsHasCommInfo;
			/// <summary>
			/// A default-initialized entry has IsHasCommInfo false, which counts as unconnected,
			/// with each enum at its zero value.
			/// </summary>
			public DataDirectionType DataDirect;
			public ChipType DriverChip;
			public ScanType ScanMode;
			public OEPolarityType OEPrority;
			public DecodeType DecodeMode;
			public int TotalPointInTable;
			/// <summary>
			/// Arrays are references, so copying a ModuleCommInfo shares these arrays with the
			/// copy.
			/// </summary>
			public byte[] ABCDCode;
			public byte[] RGBCode;
		}

		#region Process

		/// <summary>
		/// 一步步地重置等待框。
		/// </summary>
		private delegate void ResetProcessFormTextDele(string msg);

		/// <summary>
		/// 一步步地关闭等待框。
		/// </summary>
		private delegate void CloseProcessFormDele();

		/// <summary>
		/// 窗体唤起等待框。
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="isShowCancelButton"></param>
		private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

		#endregion
	}
}
