namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 设备类型的显示名：the card type's name with '-' for '_' (DS_D40T04_N shows as DS-D40T04-N,
        /// as the main program's connect-info page writes its models); the port dialog (426) lists it.
        /// </summary>
        public static string GetDeviceTypeLanguage(NSCardType deviceType)
        {
            return deviceType.ToString().Replace('_', '-');
        }
    }
}
