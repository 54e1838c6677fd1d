using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The members the NCP sender page (212, which knows this control as UCScannerSelect) calls.
    /// </summary>
    public partial class UC_TopologicalTransmission
    {
        public Dictionary<string, ILEDDisplayInfo> KeyValues
        {
            get { return keyValues; }
        }

        public bool IsTabPageTopology()
        {
            return tabControl_ModeSelect.SelectedTab == tabPage_topology;
        }

        /// <summary>
        /// True when one of the chosen positions sits behind a sender that is connected:
        /// equipTypeCount is the number of senders the port reports.
        /// </summary>
        public bool VertifyOneSenderIsConnected(List<ScanBoardPosition> scanBdPosList, int equipTypeCount)
        {
            return scanBdPosList.Exists(pos => pos.SenderIndex < equipTypeCount);
        }
    }
}
