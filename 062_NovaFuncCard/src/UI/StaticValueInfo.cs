using SyveTra.GigabitSystem.Common;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 类描述：软件界面静态变量值
    /// </summary>
    public class StaticValueInfo
    {
        /// <summary>
        /// 操作日志文件名        
        /// </summary>
        public static string CustomPowerLogExtension = ".operlog";
        /// <summary>
        /// 功能卡在树形列表中显示的分隔符        
        /// </summary>
        public static string FuncCardAddrSeperate = "-";
        /// <summary>
        /// 功能卡与其名称分隔符        
        /// </summary>
        public static string FuncCardNameSeperate = "#";
        /// <summary>
        /// 2小时检测一次无效日志文件并删除        
        /// </summary>
        public static int DetectInvalidLogPeriod = 2 * 60 * 60 * 1000;
        /// <summary>
        /// 检测周期--2秒检测一次新接收的功能卡
        /// </summary>
        public static int NoticeAdditionFCPeriod = 2000;
        /// <summary>
        /// 控制器操作记录，有效的操作记录天数        
        /// </summary>
        public static byte CustomOperLogDays = 30;
        /// <summary>
        /// 设备值单位        
        /// </summary>
        public static string DeviceValueUnit = "lux";
        /// <summary>
        /// //温度单位        
        /// </summary>
        public static string TempUnit = "℃";
        /// <summary>
        /// 相对湿度单位        
        /// </summary>
        public static string HumiUnit = "%";
        /// <summary>
        /// 电压单位        
        /// </summary>
        public static string VoltageUnit = "V";
        /// <summary>
        /// 风扇状态与电压分隔符        
        /// </summary>
        public static string FanPowerSeperate = "/";
        /// <summary>
        /// 功能卡风扇最大数量        
        /// </summary>
        public static int FanMaxCount = 4;
        /// <summary>
        /// 功能卡继电器最大数量        
        /// </summary>
        public static int PowerMaxCount = 5;
        /// <summary>
        /// 外部设备最大数量        
        /// </summary>
        public static int DeviceCount = 6;
        /// <summary>
        /// 外设波特率        
        /// </summary>
        public static int OutDeviceBandRate = 115200;
        /// <summary>
        /// 燃点电路路数
        /// </summary>
        public static readonly byte POWERCNT = 8;

        /// <summary>
        /// 发送等待超时时间        
        /// </summary>
        public static int SendDataTimeOut = 1000;
        /// <summary>
        /// 设置等待超时时间        
        /// </summary>
        public static int SetHasWaitTimeOut = 2000;
        /// <summary>
        /// 发送文件等待超时时间        
        /// </summary>
        public static int SendFileTimeOut = 3000;

        /// <summary>
        /// 电源路数        
        /// </summary>
        public static string WayName = "电源路数";
        /// <summary>
        /// 无效        
        /// </summary>
        public static string InvalidStr = "无效";
        /// <summary>
        /// 风扇告警与不告警        
        /// </summary>
        public static string SmokeAlarmStr = "告警";

        /// <summary>
        /// Paired with SmokeAlarmStr, this is the text shown for the alarm-off state.
        /// </summary>
        public static string SmokeDontAlarmStr = "不告警";
       
        /// <summary>
        /// 依次为：星期日、星期一、星期二、星期三、星期四、星期五、星期六        
        /// </summary>
        public static string[] WeekDay = new string[]{
            "星期日",
            "星期一","星期二", "星期三", "星期四", "星期五", "星期六"};
        /// <summary>
        /// 外部设备类型        
        /// </summary>
        public static string NoneOutDeviceStr = "无外设";

        /// <summary>
        /// Entries are read by position, so the empty slot at index 1 holds its place and the order
        /// must not change.
        /// </summary>
        public static string[] OutDeviceStr = new string[]{"光探头", "", "3D外置发射器", "湿度传感器", "温度探测器"};
        /// <summary>
        /// This is a subset with its own indices. 湿度传感器 is 3 in OutDeviceStr but 1 here, so an
        /// index from one array is not valid in the other.
        /// </summary>
        public static string[] AsynOutDeviceStr = new string[] { "光探头", "湿度传感器", "温度探测器" };
        /// <summary>
        /// 手动开关屏文本        
        /// </summary>
        public static string[] MannualPowerStr = new string[] { "开关屏" };
        /// <summary>
        /// “多功能卡管理”窗体文本值        
        /// </summary>
        public static string FrmFuncCardManagementText = "多功能卡管理";
        /// <summary>
        /// 加载当前串口多功能卡程序        
        /// </summary>
        public static string LoadProgramSelectComm = "加载选中串口的多功能卡程序";
        /// <summary>
        /// 功能卡        
        /// </summary>
        public static string FuncCardName = "多功能卡";
        /// <summary>
        /// 串口设备类型冲突        
        /// </summary>
        public static string CommPortConflict = "串口设备类型冲突";
        /// <summary>
        /// 串口未连接        
        /// </summary>
        public static string NotConncetCommPort = "串口未连接";
        /// <summary>
        /// 未连接发送卡        
        /// </summary>
        public static string NotConnectSender = "未连接发送卡";
        /// <summary>
        /// 未连接多功能卡        
        /// </summary>
        public static string NotConnectFC = "未连接多功能卡";
        /// <summary>
        /// 依次为：修改选中串口、互换串口        
        /// </summary>
        public static string[] CommPortModifyTypeText = new string[] { "修改选中串口", "互换串口" };
        /// <summary>
        /// 依次为：多功能卡添加窗体；多功能卡重命名窗体        
        /// </summary>
        public static string[] FuncCardOperFrmText = new string[] { "添加多功能卡", "重命名多功能卡" };
        /// <summary>
        /// 树形列表顶级节点名称        
        /// </summary>
        public static string[] TreeViewNodeStr = new string[] { "发送卡", "网口", "多功能卡", "播放器" };
        /// <summary>
        /// 开关屏电源类型        
        /// </summary>
        public static string[] PowerType = new string[] { "开关屏" };
        /// <summary>
        /// 操作对象未正确选中操作提示        
        /// </summary>
        public static string SelectedCardNotice = "请在左侧选中需要操作的多功能卡，然后在右侧对其进行相应的操作!";
        /// <summary>
        /// 选中的多功能卡未正确连接状态的操作提示——包括发送的命令        
        /// </summary>
        public static string CardInvalidNotice = "选中的多功能卡未正确连接到软件,无法对其进行操作。请点击“刷新”按钮,刷新当前连接状态,或移除未连接到的多功能卡!";
        /// <summary>
        /// 监测数据列表头        
        /// </summary>
        public static string[] MonitorListHeadNames = new string[] { "时间", "温度(°C)", "湿度(%)", "电压", "上断电" };
        /// <summary>
        /// 监测列表标签页名称        
        /// </summary>
        public static string[] MonitorListTabPageName = new string[] { "温湿度采集策略", "监测数据" };
        /// <summary>
        /// 上电、断点        
        /// </summary>
        public static string[] MonitorListPower = new string[] { "上电", "断电" };
        /// <summary>
        /// 操作记录存储路径        
        /// </summary>
        public static string OperateLogDirPath = ConstValue.MUL_FUNC_CARD_LOG_FOLDER + "\\OperLog\\";
    }
}
