/*
 * Read-only viewer for an irregular cabinet layout. A layout set through CurCabinetProperty is
 * converted by InvertedModuleConnectIndex.GetNewCabinetInfo and handed to the embedded display
 * control, which Load locks with IsStaticCabinet. Two buttons zoom by changing each module's pixel
 * size between 2 and 30, and finishing a resize re-applies the control's layout.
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
	/// <summary>
	/// 查看异形箱体的窗体
	/// 注：显示的异形箱要作静态锁定，不可修改
	/// </summary>
	public partial class FrmDisplayIrCabinet : Form, ILCTFunctionForm
	{
		/// <summary>
		/// Static, so every instance shares the last language file name applied.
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
				// Returns a Clone of the converted layout, not the stored instance.
				IrRegularCabinetProperty propNew = InvertedModuleConnectIndex.GetNewCabinetInfo(_curCabinetProperty);
				return (IrRegularCabinetProperty)propNew.Clone();
			}
			set
			{
				// The field and the display control hold the same converted object.
				_curCabinetProperty = InvertedModuleConnectIndex.GetNewCabinetInfo(value);
				irRegularCabinetConstruction_show.CurCabinetProperty = _curCabinetProperty;
			}
		}

		/// <summary>
		/// Each constructor replaces this static adjuster, so UpdateFont reaches the most recently
		/// constructed form.
		/// </summary>
		public static Nova.Drawing.FontAdjuster AdjusterFontObj = null;

		public FrmDisplayIrCabinet()
		{
			InitializeComponent();

			///设置箱体显示控件的显示效果：默认每一个灯的宽高占用5个像素点
			irRegularCabinetConstruction_show.ModuleHeight = 5;
			irRegularCabinetConstruction_show.ModuleWidth = 5;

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
			irRegularCabinetConstruction_show.IsStaticCabinet = true;
			AdjusterFontObj.Attach(this);
		}

		private void FrmDisplayIrCabinet_ResizeEnd(object sender, EventArgs e)
		{
			IrRegularCabinetProperty setCabinetInfo = irRegularCabinetConstruction_show.CurCabinetProperty;

			// Re-assigning the control's own layout runs its setter again at the new size. A null
			// layout, or one with zero width or height, is skipped.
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
			// Lower bound 2: from 3 a click sets 2, and the next click only disables this button.
			// Width follows height, keeping modules square.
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
			// Upper bound 30 is reached the same way, and each click re-enables the opposite
			// button.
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
