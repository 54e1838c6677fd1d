namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 一个屏体的注册信息 (written for the build): what the care-registration panel of a screen
    /// shows and edits.
    /// </summary>
    public class DataOneRegistationInfo
    {
        public string Sn { get; set; }

        public string Sn10 { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string Led_name { get; set; }

        public string Card_Num { get; set; }
    }
}
