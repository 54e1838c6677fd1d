using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace ColorMessageCommon
{
    /// <summary>
    /// Stand-in for the colour-management message client: the effect-adjust window (234) registers
    /// it under a client name and hands it the selected screen, and the outside colour-management
    /// tool would answer with the screen's gamut type and enable state. That tool is not here, so
    /// the client is kept but no answer ever comes: neither event is raised.
    /// </summary>
    public class OperationMessageForm
    {
        public event Action<ColorGamut> SetColorGamutTypeEventHand;

        public event Action<ColorEnable> SetColorGamutEnableEventHand;

        public ILCTServerBaseProxy ServerProxy { get; private set; }

        public string ClientName { get; private set; }

        public PhysicalDisplayInfo PhysicalDisplay { get; private set; }

        public OperationMessageForm(ILCTServerBaseProxy serverProxy)
        {
            ServerProxy = serverProxy;
        }

        public void Initalize(string clientName)
        {
            ClientName = clientName;
        }

        public void SetPhysicalDisplay(PhysicalDisplayInfo physicalDisplayInfo)
        {
            PhysicalDisplay = physicalDisplayInfo;
        }
    }
}
