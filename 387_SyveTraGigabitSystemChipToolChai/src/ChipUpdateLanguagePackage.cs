/*
 * Applies the language files to the upgrade control and loads the "FormMain_String" section of the
 * second file as "MainTable".
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary> 模组升级功能 窗口语言包 </summary>
    public class ChipUpdateLanguagePackage : LanguagePackageBase
    {
        public ChipUpdateLanguagePackage(UserControl userControl) : base(userControl)
        { }

        public override bool UpdateLanguage(params string[] lanFileNames)
        {
            // Unlike the sibling packages, this stops and returns false when the base step does
            // not succeed.
            var baseRst = base.UpdateLanguage(lanFileNames);
            if (!baseRst)
            {
                return false;
            }
            // Both names must be present. The second file, not the first, supplies the table
            // loaded below.
            var screenStrLanFileName = lanFileNames[0];
            var proxyLanFileName = lanFileNames[1];
            InitHashTable("MainTable", proxyLanFileName, "FormMain_String");
            return true;
        }
    }
}
