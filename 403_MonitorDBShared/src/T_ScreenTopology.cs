using SQLite;

namespace Monitor.DB.Shared
{
    /// <summary>
    /// Keyed by Id, so one ScreenKey can have several topology rows.
    /// </summary>
    public class T_ScreenTopology : DBModel
    {
        /// <summary>
        /// This is a plain column here, not the primary key, so lookups by ScreenKey can return
        /// more than one row.
        /// </summary>
        public string ScreenKey { get; set; }

        /// <summary>
        /// 连接的串口
        /// </summary>
        public string COM { get; set; }

        /// <summary>
        /// Sender卡连接串口的index
        /// 0~255
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// Sender卡的接口index
        /// 0~3
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// 当前接口下的屏index，
        /// 比如，两套3U屏，对应的sender卡index是一个（uv11），应该是1和2
        /// 0~碰到第一块null
        /// </summary>
        public int ConnectIndex { get; set; }



        /// <summary>
        /// Screen在Convas中的X坐标
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Screen在Convas中的Y坐标
        /// </summary>
        public int Y { get; set; }



        /// <summary>
        /// Screen的宽（像素）
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Screen的高（像素）
        /// </summary>
        public int Height { get; set; }



        /// <summary>
        /// Screen的行数
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// Screen的列数
        /// </summary>
        public int Column { get; set; }
    }
}
