using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Event data that its handler delegate in HWConfigAccessorEnumsAndDelegates.cs passes (written for the build: the
    /// tree does not hold this class, and no caller reads a member of it).
    /// </summary>
    public class GetMarsDisplayEDIDEventArgs : EventArgs
    {
    }
}
