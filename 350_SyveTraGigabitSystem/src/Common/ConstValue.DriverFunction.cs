namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The driver function the LD1074 scanner config (243) writes into ScanBoardProperty.DriverFucntion:
    /// the value ChipLD1074Info.DriverFunction reports (7).
    /// </summary>
    public partial class ConstValue
    {
        public const byte DRIVER_FUNC_CM = 7;
    }
}
