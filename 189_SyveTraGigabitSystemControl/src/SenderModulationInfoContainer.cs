/*
 * Builds a SenderModulationInfoContainer by adding the result of each source item's Clone call in
 * order, so the container holds those results rather than the source list's own items.
 */
namespace SyveTra.GigabitSystem.Control
{
    using SyveTra.GigabitSystem.Common;
    using System.Collections.Generic;

    public class SenderModulationInfoContainer : List<SenderModulationInfo>
    {
        public static SenderModulationInfoContainer CreateSenderModulationInfoList(List<SenderModulationInfo> srcList)
        {
            SenderModulationInfoContainer container = new SenderModulationInfoContainer();
            // A null srcList throws at Count, and an empty one yields an empty container.
            for (int i = 0; i < srcList.Count; i++)
            {
                container.Add((SenderModulationInfo) srcList[i].Clone());
            }
            return container;
        }
    }
}
