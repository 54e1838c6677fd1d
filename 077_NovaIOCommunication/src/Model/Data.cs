namespace Nova.IO.Communication.Model
{
    /// <summary>
    /// 接口返回值Data
    /// </summary>
    public class Data
    {
        /// <summary>
        /// 代表定制软件模式，0代表默认，1代表公版，2代表写死发布端的SenderName， 3代表定制
        /// </summary>
        public int mode { get; set; }

        /// <summary>
        /// 软件名称
        /// </summary>
        public string softwareName { get; set; }

        /// <summary>
        /// 软件标识
        /// </summary>
        public string identification { get; set; }

        /// <summary>
        /// 背景图路径
        /// </summary>
        public string Bkg { get; set; }

        /// <summary>
        /// logo图路径
        /// </summary>
        public string logo { get; set; }

        /// <summary>
        /// 软件版本
        /// </summary>
        public string version { get; set; }

        /// <summary>
        /// 自定义开关，type值0和1的是开关
        /// </summary>
        public CustomSwitch customSwitch { get; set; }

        /// <summary>
        /// 自定义型号
        /// </summary>
        public CustomModel customModel { get; set; }

        /// <summary>
        /// 厂商信息
        /// </summary>
        public Company company { get; set; }
    }

    /// <summary>
    /// Reply of the custom request. data.mode selects which attributes GetCustomInfo reads.
    /// </summary>
    public class Root
    {
        public int code { get; set; }
        public string message { get; set; }
        public Data data { get; set; }

    }
}
