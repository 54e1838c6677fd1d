/*
 * Numeric device categories. The three DeviceType_ members reuse existing values; for example,
 * DeviceType_Mars equals SendCard, which is 2.
 */
namespace Nova.Monitoring.Common
{
    public enum DeviceType
    {
        Undefined = 0,
        LedScreen = 1,
        SendCard = 2,
        NetworkPort = 3,
        Deconcentrator = 4,
        ReceiverCard = 5,
        MonitoringCard = 6,
        Fan = 7,
        PowerSupply = 8,
        FlatCable = 9,
        FunctionCard = 10,
        Computer = 11,
        DeviceType_Mars = SendCard,
        DeviceType_ReceiveCard = ReceiverCard,
        DeviceType_Monitor = MonitoringCard,
    }
}
