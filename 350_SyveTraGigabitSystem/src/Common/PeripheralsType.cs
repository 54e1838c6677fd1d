namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Values are explicit, 0 to 2, so reordering the members keeps them.
    /// </summary>
    public enum PeripheralsType
    {
        LightSensorOnSender = 0, 
        LightSensorOnFuncCardInPort = 1, 
        LightSensorOnComm = 2
    }
}
