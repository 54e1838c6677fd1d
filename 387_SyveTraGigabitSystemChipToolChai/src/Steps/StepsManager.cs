/*
 * Resolves chip-domain send-data steps by name from a static map, returning null when a name is
 * not registered.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.ChipToolChainML.Controls;
using SyveTra.GigabitSystem.ChipToolChainML.UIGenerator;

namespace SyveTra.GigabitSystem.ChipToolChainML.Steps
{
    /// <summary>
    /// 操作层步骤管理类
    /// </summary>
    public static class StepsManager
    {
        private static readonly Dictionary<string, IChipDomainSendDataStep> _ChipDomainStepMap = new Dictionary<string, IChipDomainSendDataStep>();
        public static IChipDomainSendDataStep GetChipDomainStep(string stepName)
        {
            // Lookup uses the dictionary's default comparer, so names are matched
            // case-sensitively. A null name makes ContainsKey throw ArgumentNullException.
            if (_ChipDomainStepMap.ContainsKey(stepName))
            {
                return _ChipDomainStepMap[stepName];
            }
            return null;
        }
    }
}
