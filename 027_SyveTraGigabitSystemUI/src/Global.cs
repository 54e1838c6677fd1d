/*
 * Routes irregular-cabinet form setup through FrmIrregularCabinetNew1. It attaches that class's
 * font adjuster to a form and looks up a control's localized text by control name, with a default
 * when none is found.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    internal class Global
    {
        /// <summary>
        /// 调整文字大小
        /// </summary>
        internal static void AdjusterFontObj(Form form)
        {
            // FrmIrregularCabinetNew1 is used whichever way IsNewVersion_CabinetConstruct is set,
            // and the null-conditional call skips Attach when AdjusterFontObj is null.
            if (Nova.Lct.Framework.Global.Global.IsNewVersion_CabinetConstruct)
            {
                FrmIrregularCabinetNew1.AdjusterFontObj?.Attach(form);
            }
            else
            {
                FrmIrregularCabinetNew1.AdjusterFontObj?.Attach(form);
            }
        }
        
        /// <summary>
        /// 获取异形柜多语言字符，升级到新版本时，新加的控件，不要在此方法内单独修改，需要用对应版本的类修改
        /// </summary>
        internal static string GetFrmIrregularCabinetLangControlText(string controlName, string defaultText)
        {
            if (Nova.Lct.Framework.Global.Global.IsNewVersion_CabinetConstruct)
            {
                return FrmIrregularCabinetNew1.GetLangControlText(controlName, defaultText);
            }
            else
            {
                return FrmIrregularCabinetNew1.GetLangControlText(controlName, defaultText);
            }
        }

    }
}
