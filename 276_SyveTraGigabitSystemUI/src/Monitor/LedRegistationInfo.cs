using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控注册信息中的一块屏 (written into register.json of the offline backup)
    /// </summary>
    public class LedRegistationInfo
    {
        /// <summary>
        /// 发送卡-网口-接收卡
        /// </summary>
        public string card_num { get; set; }

        public string mac { get; set; }

        public string sn_num { get; set; }

        public float led_height { get; set; }

        public float led_width { get; set; }

        public string led_name { get; set; }

        public bool IsReregistering { get; set; }

        public ControlSystemType ControlSystem { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string UserID { get; set; }

        public bool IsSupperDisplay { get; set; }

        public List<string> BasicSNList { get; set; }
    }
}
