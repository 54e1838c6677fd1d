/*
 * Read-only viewer for an irregular cabinet drawn by IrRegularCabinetConstruction_NewVersion,
 * whose InitializeComponent turns on DataGroupMappingVisible and labels each board as (data group,
 * board order). CurCabinetProperty passes layouts through
 * InvertedModuleConnectIndex.GetNewCabinetInfo in both directions. Load locks the control against
 * editing, and the zoom buttons step the square module size between 2 and 30 pixels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using Nova.Resource.Language;


namespace SyveTra.GigabitSystem.UI
{
	public partial class FrmDisplayIrCabinetNew : Form, ILCTFunctionForm
	{
		/// <summary>
		/// These controls are declared here and created by InitializeComponent, so the constructor
		/// must call it before touching irRegularCabinetConstruction_show.
		/// </summary>
		private Label label_Notice;
		private Button button_Add;
		private Button button_Sub;
		private Label label_ScalingRate;
		private IrRegularCabinetConstruction_NewVersion irRegularCabinetConstruction_show;

		/// <summary>
		/// Static, so it is shared by all instances and kept after a form closes.
		/// </summary>
		private static string _lanFileName = "";

		/// <summary>
		/// 异形箱体类
		/// </summary>
		private IrRegularCabinetProperty _curCabinetProperty = null;
		/// <summary>
		/// 获取和设置当前异形箱信息
		/// </summary>
		[Browsable(false)]
		public IrRegularCabinetProperty CurCabinetProperty
		{
			get
			{
				// Callers get a Clone of the converted layout, not the stored instance.
				IrRegularCabinetProperty propNew = InvertedModuleConnectIndex.GetNewCabinetInfo(_curCabinetProperty);
				return (IrRegularCabinetProperty)propNew.Clone();
			}
			set
			{
				_curCabinetProperty = InvertedModuleConnectIndex.GetNewCabinetInfo(value);
				// The field and the display control share this one converted object.
				irRegularCabinetConstruction_show.CurCabinetProperty = _curCabinetProperty;
			}
		}

		public static Nova.Drawing.FontAdjuster AdjusterFontObj = null;

		public FrmDisplayIrCabinetNew()
		{
			InitializeComponent();

			///设置箱体显示控件的显示效果：默认每一个灯的宽高占用5个像素点
			irRegularCabinetConstruction_show.ModuleHeight = 5;
			irRegularCabinetConstruction_show.ModuleWidth = 5;

			// Reassigned by each constructor, so UpdateFont on any instance works through the
			// adjuster of the newest form.
			AdjusterFontObj = new Nova.Drawing.FontAdjuster();
		}

		/// <summary>
		/// 加载语言资源
		/// </summary>
		/// <param name="langFileName">语言资源文件名,不带路径</param> 
		public bool UpdateLanguage(string langFileName, string proxyLangName)
		{
			_lanFileName = langFileName;
			MultiLanguageUtils.UpdateLanguage(langFileName, this);
			return true;
		}

		public bool UpdateFont(Font windowFont)
		{
			AdjusterFontObj.UpdateFont(windowFont);
			return true;
		}

		private void FrmDisplayIrCabinet_Load(object sender, EventArgs e)
		{
			// This overrides the false value set in InitializeComponent, so the shown layout can't
			// be edited.
			irRegularCabinetConstruction_show.IsStaticCabinet = true;
			AdjusterFontObj.Attach(this);
		}

		private void FrmDisplayIrCabinet_ResizeEnd(object sender, EventArgs e)
		{
			IrRegularCabinetProperty setCabinetInfo = irRegularCabinetConstruction_show.CurCabinetProperty;

			// A null layout, or one with zero width or height, is not re-applied.
			if (setCabinetInfo != null && setCabinetInfo.Width != 0 && setCabinetInfo.Height != 0)
			{
				irRegularCabinetConstruction_show.CurCabinetProperty = setCabinetInfo;
			}
		}


		/// <summary>
		/// 网格界面的缩小
		/// </summary>
		private void button_Sub_Click(object sender, EventArgs e)
		{
			int k = irRegularCabinetConstruction_show.ModuleHeight;
			button_Add.Enabled = true;
			// At 2 the click only disables shrinking: from 3 a click sets 2, and the next click
			// disables the button.
			if (k <= 2)
			{
				button_Sub.Enabled = false;
			}
			else
			{
				irRegularCabinetConstruction_show.ModuleHeight = k - 1;
				irRegularCabinetConstruction_show.ModuleWidth = k - 1;
			}
		}

		/// <summary>
		/// 网格界面的放大
		/// </summary>
		private void button_Add_Click(object sender, EventArgs e)
		{
			int k = irRegularCabinetConstruction_show.ModuleHeight;
			button_Sub.Enabled = true;
			if (k >= 30)
			{
				button_Add.Enabled = false;
			}
			else
			{
				irRegularCabinetConstruction_show.ModuleHeight = k + 1;
				irRegularCabinetConstruction_show.ModuleWidth = k + 1;
			}
		}
	}
}
