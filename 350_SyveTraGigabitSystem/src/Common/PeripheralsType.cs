namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Values are explicit, 0 to 2, so reordering the members keeps them.
    /// </summary>
    public enum PeripheralsType
    {
        LightSensorOnSender = 0, 
        LightSensorOnFuncCardInPort = 1, 
        LightSensorOnComm = 2,
        // Names the peripheral readers of 025 use: the sensor on the sender (also the direct out-device and the brightness sensor), on a function card, on the COM
        SenderLightSensorPeripheral = LightSensorOnSender,
        PERIPHERALS_DIRECTOUTDEVICE = LightSensorOnSender,
        PERIPHERALS_BRIGHTNESS = LightSensorOnSender,
        PERIPHERALS_FUNCCARD = LightSensorOnFuncCardInPort,
        BSensorOnCommPeripheral = LightSensorOnComm,
    }
}
