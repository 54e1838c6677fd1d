/*
 * Lazily creates one factory and hands every caller the same CommonUIGenerator, reconfigured with
 * the requested chip id and version. Because the generator is shared, the id and version from the
 * most recent call apply to every holder of it.
 */
using SyveTra.GigabitSystem.ChipToolChainML.UIGenerator;
using SyveTra.GigabitSystem.ChipToolChainML.Controls;
using SyveTra.GigabitSystem.ChipToolChainML.Steps;
using SyveTra.GigabitSystem.ChipToolChainML;
using RalsaTia.Shell;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public sealed class ChipControlFactory
    {
        private static ChipControlFactory m_Instance = null;

        public static ChipControlFactory Instance
        {
            get
            {
                if (m_Instance == null)
                    m_Instance = new ChipControlFactory();
                return m_Instance;
            }
        }

        /// <summary>
        /// 获取UI生成工厂
        /// </summary>
        /// <param name="chipId"></param>
        /// <returns></returns>
        public IUIGenerator GetUIGenerator(int chipId, string version = "V1.0")
        {
            // The shared generator is reconfigured in place, so a generator obtained by an earlier
            // call now also carries this chip id and version.
            fixCommonUIGenerator.SetChipVersion(chipId, version);
            return fixCommonUIGenerator;
        }

        private readonly CommonUIGenerator fixCommonUIGenerator = new CommonUIGenerator();
    }
}
