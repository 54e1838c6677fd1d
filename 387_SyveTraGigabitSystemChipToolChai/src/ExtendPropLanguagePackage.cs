/*
 * Loads the texts for two two-way choices from the screen-string file: black-screen energy saving
 * and display mode. It also loads the protocol table under "ProxyTable".
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary> 模组ROM与特征配置 功能的 窗口语言包 </summary>
    public class ExtendPropLanguagePackage : LanguagePackageBase
    {
        /// <summary>
        /// Index 0 is effect priority and index 1 is energy-saving priority. Each is filled by
        /// UpdateLanguage with a default if untranslated.
        /// </summary>
        public string[] BlackScreenEnergySavingBuffers = new string[2];
        /// <summary>
        /// Index 0 is frame synchronization mode and index 1 is frame-interval removal mode.
        /// </summary>
        public string[] DisplayModeBuffers = new string[2];

        public ExtendPropLanguagePackage(UserControl userControl) : base(userControl)
        {
        }

        /// <summary>
        /// Does not call the base method, so the language files are not applied to the control's
        /// form here. Only the tables and arrays are filled.
        /// </summary>
        public override bool UpdateLanguage(params string[] lanFileNames)
        {
            // Needs at least two file names. Fewer throws IndexOutOfRangeException.
            var screenStrLanFileName = lanFileNames[0];
            var proxyLanFileName = lanFileNames[1];
            InitHashTable("MainTable", screenStrLanFileName, "Form_LEDScreenConfig_String");
            InitHashTable("ProxyTable", proxyLanFileName, "ProtocolEnum_Interface");

            string temp = string.Empty;
            Translate("MainTable", "EffectPriority", out temp, "效果优先");
            BlackScreenEnergySavingBuffers[0] = temp;
            Translate("MainTable", "SavingEnergyPriority", out temp, "节能优先");
            BlackScreenEnergySavingBuffers[1] = temp;
            Translate("MainTable", "FrameSynchronizationMode", out temp, "帧同步模式");
            DisplayModeBuffers[0] = temp;
            Translate("MainTable", "ToFrameIntervalMode", out temp, "去帧间隔模式");
            DisplayModeBuffers[1] = temp;
            return true;
        }
    }
}
