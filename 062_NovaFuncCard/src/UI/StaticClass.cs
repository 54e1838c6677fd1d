/*
 * Gathers the shared pieces of the function-card management UI: display strings, units, limits and
 * timeouts, plus protocol tags built as the frame tag, a '#' and a command name, with helpers that
 * split them apart. It also holds BCD and hex-string conversions for bytes exchanged with the
 * card, and containers describing which cards hang off each serial port, sender and output port.
 * Further helpers check that the server connection and a serial port are usable and build the
 * readable address of a card or attached device. Finally it parses a 16-byte SYSTEMTIME record and
 * defines a dated item with its delete-event arguments.
 */
using System.Collections.Generic;
using System.Text;
using Nova.Codec;
using Nova.FuncCard.Files;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.Files;
using SyveTra.GigabitSystem.DataSource;
using SyveTra.GigabitSystem.DataSource.StockObject.Equipment;
using SyveTra.GigabitSystem.DataSource.StockObject.NovaObjectType;
using SyveTra.GigabitSystem.RC.DataSource.StockObject.ScreenObject;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using System.Windows.Forms;
using System;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 多功能卡管理系统静态值信息描述
    /// </summary>
    public class StaticValueInfo
    {
        #region [控制器相关]

        /// <summary>
        /// 电源日志文件表达式
        /// </summary>
        public static string CustomPowerLogExtension = ".operlog";

        /// <summary>
        /// 多功能卡地址分割定义
        /// </summary>
        public static string FuncCardAddrSeperate = "-";

        /// <summary>
        /// 多功能卡名称分割定义
        /// </summary>
        public static string FuncCardNameSeperate = "#";

        /// <summary>
        /// 检测无效操作日志周期,单位ms，2小时
        /// </summary>
        public static int DetectInvalidLogPeriod = 1000 * 60 * 60 * 2;

        /// <summary>
        /// 提示保存新增的多功能卡间隔周期，单位ms
        /// </summary>
        public static int NoticeAdditionFCPeriod = 2000;

        /// <summary>
        /// 自定义电源日志有效天数
        /// </summary>
        public static byte CustomOperLogDays = 30;

        /// <summary>
        /// 外设的数值单位
        /// </summary>
        public static string DeviceValueUnit = "lux";

        /// <summary>
        /// 温度的单位
        /// </summary>
        public static string TempUnit = "℃";

        /// <summary>
        /// 湿度的单位
        /// </summary>
        public static string HumiUnit = "%";

        /// <summary>
        /// 电压单位
        /// </summary>
        public static string VoltageUnit = "V";

        /// <summary>
        /// 风扇功率之间的结束符
        /// </summary>
        public static string FanPowerSeperate = "/";

        /// <summary>
        /// 风扇最大通路数
        /// </summary>
        public static int FanMaxCount = 4;

        /// <summary>
        /// FPGA电源路数
        /// </summary>
        public static int PowerMaxCount = 5;

        /// <summary>
        /// 外设数量
        /// </summary>
        public static int DeviceCount = 6;

        /// <summary>
        /// 外设多功能卡波特率设定
        /// </summary>
        public static int OutDeviceBandRate = 115200;
        
        /// <summary>
        /// 硬件多功能卡电源的路数。
        /// </summary>
        public static readonly byte POWERCNT = 8;

        /// <summary>
        /// 发送时间超时.
        /// </summary>
        public static int SendDataTimeOut = 1000;

        /// <summary>
        /// 通讯完成信号超时时间.
        /// </summary>
        public static int SetHasWaitTimeOut = 2000;

        /// <summary>
        /// 发送文件时间超时.
        /// 这个值代表一个协议的超时时间，但发送文件有多个协议要发送，所以这里偷懒的做法每次收到完成信号就重新计时。
        /// 最坏的情况下等待的时间为 SendFileTimeOut*(2048/49152)
        /// </summary>
        public static int SendFileTimeOut = 3000;

        /// <summary>
        /// 电源路数字符串
        /// </summary>
        public static string WayName = "电源路数";

        /// <summary>
        /// 无效字符串
        /// </summary>
        public static string InvalidStr = "无效";

        /// <summary>
        /// 烟雾不告警字符串
        /// </summary>
        public static string SmokeDontAlarmStr = "不告警";

        /// <summary>
        /// 烟雾告警字符串
        /// </summary>
        public static string SmokeAlarmStr = "告警";

        /// <summary>
        /// 星期定义
        /// </summary>
        public static string[] WeekDay = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };

        /// <summary>
        /// 无外设字符串
        /// </summary>
        public static string NoneOutDeviceStr = "无外设";

        /// <summary>
        /// 外设字符串
        /// </summary>
        public static string[] OutDeviceStr = 
        { 
            "光探头",
            "",
            "3D外置发射器",
            "湿度传感器",
            "温度传感器"
        };

        /// <summary>
        /// Holds three of the device names from OutDeviceStr in a shorter table, so the same device
        /// sits at a different position: the humidity sensor is index 1 here and index 3 in
        /// OutDeviceStr. Code indexing either table must use that table's numbering.
        /// </summary>
        public static string[] AsynOutDeviceStr = 
        { 
            "光探头",
            "湿度传感器",
            "温度传感器"
        };

        /// <summary>
        /// 手动管理电源字符串
        /// </summary>
        public static string[] MannualPowerStr = { "开关屏" };

        #endregion [控制器相关]

        #region [界面相关]

        /// <summary>
        /// 主界面标题
        /// </summary>
        public static string FrmFuncCardManagementText = "多功能卡管理";

        /// <summary>
        /// 右键菜单功能，调试多功能卡“加载选中串口的多功能卡程序”
        /// </summary>
        public static string LoadProgramSelectComm = "加载选中串口的多功能卡程序";

        /// <summary>
        /// 指代多功能卡
        /// </summary>
        public static string FuncCardName = "多功能卡";

        /// <summary>
        /// 多功能卡管理器中 串口设备类型冲突
        /// </summary>
        public static string CommPortConflict = "串口设备类型冲突";

        /// <summary>
        /// 提示串口未连接
        /// </summary>
        public static string NotConncetCommPort = "串口未连接";

        /// <summary>
        /// 发送卡未连接字符串
        /// </summary>
        public static string NotConnectSender = "未连接发送卡";

        /// <summary>
        /// 多功能卡未连接字符串
        /// </summary>
        public static string NotConnectFC = "未连接多功能卡";

        /// <summary>
        /// 多功能卡修改文本
        /// </summary>
        public static string[] CommPortModifyTypeText = { "修改选中串口", "互换串口" };

        /// <summary>
        /// 多功能卡窗口标题文本
        /// </summary>
        public static string[] FuncCardOperFrmText = { "添加多功能卡", "重命名多功能卡" };

        /// <summary>
        /// 硬件树节点名称
        /// </summary>
        public static string[] TreeViewNodeStr = { "发送卡", "网口", "多功能卡", "播放器" };

        /// <summary>
        /// 电源类型字符串
        /// </summary>
        public static string[] PowerType = { "开关屏"};

        /// <summary>
        /// 未选中有效多功能卡时右侧操作区域说明
        /// </summary>
        public static string SelectedCardNotice = "请在左侧选中需要操作的多功能卡，然后在右侧对其进行相应的操作!";

        /// <summary>
        /// 选中的接收卡未连接到多功能卡
        /// </summary>
        public static string CardInvalidNotice = "选中的多功能卡未正确连接到软件,无法对其进行操作。请点击“刷新”按钮,刷新当前连接状态,或移除未连接到的多功能卡!";

        /// <summary>
        /// 日志保存文件夹绝对路径
        /// </summary>
        public static string OperateLogDirPath = ConstValue.MUL_FUNC_CARD_LOG_FOLDER + "\\OperLog\\";
        #endregion [界面相关]
    }


    /// <summary>
    /// 多媒体发送卡管理框架中所有TAG对应的常量。
    /// </summary>
    public class StaticTag
    {
        //TAG的构成为： 界面TAG＋ XML TAG分隔符＋ 获取XML（界面）中的字符串

        /// <summary>
        /// 窗体标签与描述字符分割
        /// 采用该符号主要是考虑到配置文件之前使用的标识为:'#'，如果将字符修改为'.',那么就需要修改多处的值，不利于没有修改
        /// 所以保持原来的协议定义不变（还是使用'#'），额外添加SubStr，这样就不存储影响什么了。
        /// </summary>
        public static char CommonProtocalTagSeperate = '#';

        /// <summary>
        /// Returns the command part of a tag built as FrmTag + '#' + name; for example,
        /// "FuncCardManage#FuncCard_ReadDelayTime" gives "FuncCard_ReadDelayTime". Only a split
        /// into exactly two parts counts, so a tag with no '#' or with two or more '#' is returned
        /// unchanged.
        /// </summary>
        public static string GetInterfaceStringFromTag(string tag)
        {
            string[] strNames = tag.Split(CommonProtocalTagSeperate) ; 
            if (strNames.Length == 2)
            {
                return strNames[1]  ;
            }

            return tag ;
        }

        /// <summary>
        /// Returns the frame part under the same two-part rule ("FuncCardManage" for the example
        /// above). Static fields initialize in textual order, so FrmTag and the separator must stay
        /// declared above the tag fields that concatenate them, or those tags would start with just
        /// '#'.
        /// </summary>
        public static string GetFrmTagFromTag(string tag)
        {
            string[] strNames = tag.Split(CommonProtocalTagSeperate);
            if (strNames.Length == 2)
            {
                return strNames[0];
            }

            return tag;
        }

        /// <summary>
        /// 界面标识
        /// </summary>
        public static string FrmTag = "FuncCardManage" ;

        /// <summary>
        /// 自动管理电源页：设置功能卡自动控制电源的时间
        /// </summary>
        public static string AutoPowerPage_SetFCPowerAutoTime = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetPowerOperTime";

        /// <summary>
        /// 手动管理电源页：设置各电源通路的开关屏状态
        /// </summary>
        public static string[] MannualPowerPage_SetFCPowerOperCtrl = { StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetPowerPortCtrl_Start", 
                                                                       StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetPowerPortCtrl_Stop"};

        /// <summary>
        /// 监测页：读取多功能卡所有状态信息
        /// </summary>
        public static string MonitorPage_ReadFuncCardAllStatus = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadFuncCardAllStatus";

        /// <summary>
        /// 电源管理页：读取监测卡所有信息
        /// </summary>
        public static string MonitorPage_ReadMonitorCardAllStatus = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadMonitorCardAllInfo";

        /// <summary>
        /// 外接设备页：设置温湿度外设
        /// </summary>
        public static string OutDevicePage_SetemAndHumDevice = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetOutDevice";

        /// <summary>
        /// 关屏管理页：设置功能卡的时间
        /// </summary>
        public static string PowerManagePage_SetFCTime = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetTimeOnFuncCard";

        /// <summary>
        /// 关屏管理页：设置功能卡所有路电源的开关关状态
        /// </summary>
        public static string[] PowerManagePage_SetFCCtrlAllPower = { StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetPowerPortCtrlTotal_Start", 
                                                                       StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetPowerPortCtrlTotal_Stop"};

        /// <summary>
        /// 关屏管理页：设置功能卡功能卡延时关屏时间
        /// </summary>
        public static string PowerManagePage_SetFCPowerDelayTime = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetDelayTime";

        /// <summary>
        /// 关屏管理页：设置功能卡电源控制方式
        /// </summary>
        public static string PowerManagePage_SetFCPowerCtrlMode = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetPowerCtrlMode";

        /// <summary>
        /// 关屏管理页：读取功能卡的时间
        /// </summary>
        public static string PowerManagePage_ReadFCTime = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadTimeOnFuncCard";

        /// <summary>
        /// 关屏管理页：读取功能卡功能卡延时关屏时间
        /// </summary>
        public static string PowerManagePage_ReadFCPowerDelayTime = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadDelayTime";

        /// <summary>
        /// 关屏管理页：读取功能卡电源控制方式
        /// </summary>
        public static string PowerManagePage_ReadFCPowerCtrlMode = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadPowerCtrlMode";

        /// <summary>
        /// 关屏管理页：定时开关屏
        /// </summary>
        public static string PowerManagePage_ReadFCPowerAutoOperTime = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadPowerOperTime";

        /// <summary>
        /// 关屏管理页：读取功能卡所有路电源的开关屏状态
        /// </summary>
        public static string PowerManagePage_ReadFCAllPowerCurStatus = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadAllPowerPortCtrl";

        /// <summary>
        /// 关屏管理页：读取功能卡紧急关屏电源开关状态
        /// </summary>
        public static string PowerManagePage_ReadFCTotalCtrl = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadPowerPortCtrlTotal";

        /// <summary>
        /// 固件管理页：读取功能卡型号
        /// </summary>
        public static string LoadProPage_ReadFCModle = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadFuncCardModle";

        /// <summary>
        /// 固件管理页：读取功能卡应用FPGA固件版本
        /// </summary>
        public static string LoadProPage_ReadFCAppFPGAVer = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadFuncCardFPGAVersion";

        /// <summary>
        /// 固件管理页：读取功能卡应用FPGA固件说明
        /// </summary>
        public static string LoadProPage_ReadFCFPGADescription = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadFuncCardFPGADescription";

        /// <summary>
        /// 固件管理页：读取功能卡Bootloader固件版本
        /// </summary>
        public static string LoadProPage_ReadFCGlodenFPGAVer = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadGoldenFPGAVersion";

        /// <summary>
        /// 固件管理页：设置功能卡应用FPGA固件
        /// </summary>
        public static string LoadProPage_SetFCSaveFPGAToApp = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetStoreFpgaAppProgram";

        /// <summary>
        /// 固件管理页：设置功能卡Bootloader固件
        /// </summary>
        public static string LoadProPage_SetFCSaveFPGAToGloden = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetStoreFpgaBootProgram";

        /// <summary>
        /// 固件管理页：发送FPGA固件程序文件
        /// </summary>
        public static string LoadProPage_SendFCFPGAProgramFile = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetFuncCardFPGAData";

        /// <summary>
        /// 固件管理页：发送FPGA固件程序数据
        /// </summary>
        public static string LoadProPage_SendFCFPGAProgramData = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_FCFPGAProgramData";

        /// <summary>
        /// 固件管理页：数据传输完成
        /// </summary>
        public static string LoadProPage_SendFCFPGAProgramDataComplete = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_FCFPGAProgramDataComplete";

        /// <summary>
        /// 固件管理页：自定义电源操作日志框，发送电源控制打开关闭命令
        /// </summary>
        public static string[] FuncCardManageFrm_SendCustomPowerCtrl = { StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetPowerPortCtrl_Start", 
                                                                       StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetPowerPortCtrl_Stop"};

        /// <summary>
        /// 多功能卡管理器窗体：读取型号
        /// </summary>
        public static string FuncCardManageFrm_HandShakeReadModle = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadFuncCardModle";

        /// <summary>
        /// 多功能卡管理器窗体：设置连接到发送卡的带载多功能卡数量为0
        /// </summary>
        public static string FuncCardManageFrm_SetSendingBoardLoadCnt = StaticTag.FrmTag + CommonProtocalTagSeperate + "SetNumberOfCardOrScanBoardInPort";

        /// <summary>
        /// 读取FC的电源是否紧急关屏
        /// </summary>
        public static string FuncCardManageFrm_ReadPowerIsEmergencyStop = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadPowerPortCtrlTotal";
    
        #region [外设]
        /// <summary>
        /// 外设页：设置功能卡外设类型
        /// </summary>
        public static string OutDevicePage_SetDeviceType = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetOutDevice";

        /// <summary>
        /// 外设页：读取光传感器型温湿度外设的数值
        /// </summary>
        public static string OurDevicePage_ReadDeviceValue = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadOutDeviceValue";

        /// <summary>
        /// 外设页：设置3D探头类型
        /// </summary>
        public static string OutDevicePage_Set3DDevice = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetOut3DDevice";
        
        /// <summary>
        /// 外设页：读取3D外部信号检测器状态信息
        /// </summary>
        public static string OurDevicePage_Read3DDeviceValue = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadOut3DDeviceValue";

        /// <summary>
        /// 外设页：读取接收卡的温湿度
        /// </summary>
        public static string OurDevicePage_ReademAndHumValue = StaticTag.FrmTag + CommonProtocalTagSeperate + "OurDevicePage_ReademAndHumValue";

        /// <summary>
        /// 音频输出页面：设定音频输出值
        /// </summary>
        public static string AudioFrequencyPage_SetAudioFrequency = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_SetAudioFrequency";

        /// <summary>
        /// 音频输出页面：读取些定音频输出值
        /// </summary>
        public static string AudioFrequencyPage_ReadAudioFrequency = StaticTag.FrmTag + CommonProtocalTagSeperate + "FuncCard_ReadAudioFrequency";
        #endregion 外设
    }

    /// <summary>
    /// Stateless byte helpers converting packed BCD to and from int, and hex text to and from byte
    /// arrays.
    /// </summary>
    public static class CommonUtils
    {
        /// <summary>
        /// 将 BCD 格式 也就是十进制，转换成为 int 类型。
        /// 比如 BCD 00,  00 按位把 0 看为 4个 bit位，
        /// 		
        /// 与 0xF0 进行按位与。	result = 0000 0000 & 1111 0000 == 0000 0000
        /// 把这值向右移动 4位   result >>4 == 0000 0000 ( 实际上无变化 )
        /// 乘以 10				result =  0000 0000 * 10 == 0  ( 结果 )
        /// 
        /// 与 0x0F 进行按位与	result = 0000 0000 & 0000 1111 == 0000 0000
        /// 加上前面的结果   result += 0000 0000
        /// 
        /// 结果						 = 0000 0000
        /// </summary>
        public static int BCD2INT(byte data)
        {
            // The high nibble is the tens digit and the low nibble the units: 0x59 gives 5*10+9 =
            // 59. Nibbles are not range-checked, so 0x1A gives 1*10+10 = 20.
            int port = (data >> 4) * 10 + (data & 0x0F);
            return port;
        }

        /// <summary>
        /// 将 int 的数据转换成为 BCD 格式，也就是十进制。
        /// BCD = ((( data / 10 ) << 4) + (data % 10 ))
        /// 例如：
        ///  data = 0 则 data / 10 == 0. 0 << 4 == 0, 然后 data % 0 == 0 最终结果为 0 + 0 =  0
        ///  data = 10 ，则 10 / 10 ==1. 1 << 4 = 0001 0000, 然后 10 % 10 == 0 ，最终结果 0001 0000
        ///  data = 15 ，则 15 / 10 == 1. 1 << 4  = 0001 0000, 然后 15 % 10 == 5，最终结果为 0001 0000 + 0101 = 15
        /// </summary>
        public static byte INT2BCD(int data)
        {
            // Inverse of BCD2INT for 0 to 99: 59 gives (5<<4)+9 = 0x59 (89 as a number), and 15
            // gives 0x15 (21). From 100 on, the tens part spills past one nibble (123 gives
            // (12<<4)+3 = 0xC3), and the byte cast keeps only the low 8 bits, so 160 gives 256,
            // which becomes 0.
            byte port = (byte)(((data / 10) << 4) + (data % 10));

            return port;
        }
        
        /// <summary>
        /// 将输入的字符串当作hex字符串转换成相应byte数组。其中byte间的字符串应为空格。
        /// </summary>
        /// <param name="s">hex字符串，其中byte间的字符串应为空格。可以为16进制，也可以为10进制</param>
        /// <returns>对应的byte数组,如果该数据中有非法字符转换出错则返回空数组</returns>
        public static byte[] HexStringToByteArray(string s)
        {
            // All spaces are removed first, so "0A 1f" and "0A1f" both give {0x0A, 0x1F}. Each
            // character pair is parsed as base 16, so "10" becomes 16. A non-hex pair makes
            // Convert.ToByte throw, an odd character count makes the last Substring call throw,
            // and an empty string gives an empty array.
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2) buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }

        /// <summary>
        /// 将一个字节数组转换成为相应的字符串。
        /// </summary>
        /// <param name="data">待转换的数据</param>
        /// <returns>转换后的字符串。</returns>
        public static string ByteArrayToHexString(byte[] data)
        {
            // Each byte becomes two hex digits followed by a space, and the whole text is then
            // upper-cased: {0x0A, 0xFF} gives "0A FF " including the trailing space. That is why
            // the capacity is three characters per byte.
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// 将一个字节数组的部分数据转换成为相应的字符串。
        /// </summary>
        /// <param name="data">待转换的数据</param>
        /// <param name="count">待转换数据长度</param>
        /// <returns>转换后的字符串。</returns>
        public static string ByteArrayToHexString(byte[] data, int count)
        {
            // Same format as the one-argument overload, but only for data[0] through
            // data[count-1]. A count above data.Length throws IndexOutOfRangeException, and a
            // count of 0 gives an empty string.
            StringBuilder sb = new StringBuilder(count * 3);
            for (int i = 0; i < count; i++)
            {
                byte b = data[i];
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// 将一个字节数组的部分数据转换成为相应的字符串。
        /// </summary>
        /// <param name="data">待转换的数据</param>
        /// <param name="index">待转换数据的起始索引</param>
        /// <param name="count">待转换数据长度</param>
        public static string ByteArrayToHexString(byte[] data, int index, int count)
        {
            // Formats data[index] through data[index+count-1]; with index 2 and count 3, that is
            // bytes 2, 3 and 4. The whole window must lie inside the array.
            StringBuilder sb = new StringBuilder(count * 3);
            for (int i = index; i < index + count; i++)
            {
                byte b = data[i];
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return sb.ToString().ToUpper();
        }
    }

    /// <summary>
    /// 表示一个指定的物理网口下挂在的多功能卡相关信息。
    /// </summary>
    public class FCInfoOfOnePort
    {
        /// <summary>
        /// 表示一个物理网口下挂在的多功能卡相关信息。
        /// </summary>
        public List<FuncCardConfigInfo> FuncCardList = new List<FuncCardConfigInfo>();
    }


    /// <summary>
    /// 表示指定发送子卡下的信息设置。
    /// </summary>
    public class PortInfoOfOneSender
    {
        /// <summary>
        /// 每个输出口上的多功能卡信息。
        /// </summary>
        public List<FCInfoOfOnePort> PorInfoList = new List<FCInfoOfOnePort>();
        /// <summary>
        /// 一个发送卡下接口地址。
        /// 比如：I-RF-0-0-0 与 I-RF-0-2-0 该输出口地址分别为：1 和 3
        /// </summary>
        public List<int> PortAddrList = new List<int>();
    }

    /// <summary>
    /// 指定串口上的硬件信息
    /// </summary>
    public class CommPortHWInfo
    {
        /// <summary>
        /// 连接串口上的多功能卡是否为硬件连接。
        /// </summary>
        public bool IsDirectConnect = false;
        /// <summary>
        /// 指定串口下多功能卡相关的硬件信息
        /// </summary>
        public List<PortInfoOfOneSender> SenderInfoList = new List<PortInfoOfOneSender>();
        /// <summary>
        /// 一个串口下发送卡的地址
        /// 比如：I-RF-0-0-0 与 I-RF-0-1-0 该发送卡地址分别为：1 和 3
        /// </summary>
        public List<int> SenderAddrList = new List<int>();
        /// <summary>
        /// 指定串口上的多功能卡信息
        /// </summary>
        public List<FuncCardConfigInfo> FuncCardOfCommPortList = new List<FuncCardConfigInfo>();
    }

    /// <summary>
    /// 常用静态函数类
    /// </summary>
    public class SaticFunction
    {
        /// <summary>
        /// 连接服务器是否可用
        /// </summary>
        public static bool DetectServerIsInvalid(LCTServerMessageProxy serverProxy)
        {
            // Returns true only when the proxy exists, its EquipmentTable is set and IsRegisted is
            // true. A null proxy returns false before any lock, because the lock target is read
            // from the proxy.
            if (serverProxy == null)
            {
                return false;
            }

            // Both checks run while holding EquimentObject, so the table reference and the
            // registration flag are read under that one monitor.
            lock (serverProxy.EquimentObject)
            {
                if (serverProxy.EquipmentTable == null || !serverProxy.IsRegisted)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 检测串口是否可用
        /// </summary>
        public static bool DetectCommPortIsInValid(LCTServerMessageProxy serverProxy, string portName)
        {
            // A null or empty portName fails at once, before any lock is taken.
            if (serverProxy == null || portName == null || portName == "")
            {
                return false;
            }

            // Locking again inside DetectServerIsInvalid is re-entrant on the same thread;
            // serverProxy is known to be non-null here, because it was checked above.
            lock (serverProxy.EquimentObject)
            {
                if (!DetectServerIsInvalid(serverProxy))
                {
                    return false;
                }

                // The port must be a key of EquipmentTable and must report at least one equipment
                // type. A listed port with EquipTypeCount of 0 or less is treated as unusable.
                if (serverProxy.EquipmentTable.ContainsKey(portName) == false)
                {
                    return false;
                }

                if (serverProxy.EquipmentTable[portName].EquipTypeCount <= 0)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// The first character of FuncCardAddrSeperate, which is '-', used to join the segments of
        /// every address built below.
        /// </summary>
        private static char OutDeviceAddrSeperate = StaticValueInfo.FuncCardAddrSeperate[0];

        /// <summary>
        /// 根据输入参数返回连接外设的地址信息。
        /// </summary>
        /// <param name="commPort">外设连接的串口号</param>
        /// <param name="senderAddr">外设连接发送卡的地址</param>
        /// <param name="portAddr">外设连接的端口地址</param>
        /// <param name="funcCardAddr">外设连接的功能卡地址</param>
        /// <param name="funcCardName">外设连接的功能卡的名称</param>
        /// <param name="cardType">功能卡的类型</param>
        public static string GetOutDeviceAddr(string commPort, byte senderAddr, byte portAddr, ushort funcCardAddr, string funcCardName, NSCardType cardType)
        {
            // A null or empty name turns the card segment into a generic label with the one-based
            // card address; a given name replaces that last segment.
            if (funcCardName == "" || funcCardName == null)
            {
                // For card type 0x3101 the address has only the port and card segments, with no
                // sender or output-port parts.
                if ((int)cardType == 0x3101) //直连卡的情况
                {
                    return commPort + OutDeviceAddrSeperate + StaticValueInfo.TreeViewNodeStr[2] + " " + (funcCardAddr + 1);
                }
                else
                {

                    // Example: commPort "COM3", senderAddr 0, portAddr 1 and funcCardAddr 2 give
                    // "COM3-发送卡 1-网口 2-多功能卡 3", so all three addresses are shown one-based.
                    return commPort + OutDeviceAddrSeperate + StaticValueInfo.TreeViewNodeStr[0] + " " + (senderAddr + 1) + OutDeviceAddrSeperate
                            + StaticValueInfo.TreeViewNodeStr[1] + " " + (portAddr + 1) + OutDeviceAddrSeperate + StaticValueInfo.TreeViewNodeStr[2]
                            + " " + (funcCardAddr + 1);
                }
            }
            else
            {
                if ((int)cardType == 0x3101) //直连卡
                {
                    // A named card of that type is just the port plus its name, for example
                    // "COM3-Lobby".
                    return commPort + OutDeviceAddrSeperate + funcCardName;
                }
                else
                {
                    // A named card behind a sender keeps generic one-based sender and port
                    // segments, and only the card segment becomes the name.
                    return commPort + OutDeviceAddrSeperate + StaticValueInfo.TreeViewNodeStr[0] + " " + (senderAddr + 1) + OutDeviceAddrSeperate
                            + StaticValueInfo.TreeViewNodeStr[1] + " " + (portAddr + 1) + OutDeviceAddrSeperate + funcCardName;
                }               
            }
        }

        /// <summary>
        /// Short form with no card type: always the port plus either the name or the generic label,
        /// so COM3 with address 0 and no name gives "COM3-多功能卡 1".
        /// </summary>
        public static string GetOutDeviceAddr(string commPort,ushort funcCardAddr, string funcCardName)
        {
            if (funcCardName == "" || funcCardName == null)
            {
                return commPort + OutDeviceAddrSeperate + StaticValueInfo.TreeViewNodeStr[2] + " " + (funcCardAddr + 1);
            }
            else
            {
                return commPort + OutDeviceAddrSeperate + funcCardName;
            }   
        }
    }

    //帮助函数//////////////////////////////////////////////
    public struct SYSTEMTIME
    {
        /// <summary>
        /// Eight 16-bit fields in the order of the Win32 SYSTEMTIME layout, 16 bytes in all, read
        /// by the constructor at offsets 0, 2, … 14 from its start index.
        /// </summary>
        public Int16 wYear;
        public Int16 wMonth;
        public Int16 wDayOfWeek;
        public Int16 wDay;
        public Int16 wHour;
        public Int16 wMinute;
        public Int16 wSecond;
        public Int16 wMilliseconds;

        /// <summary>
        /// buf needs at least index+16 bytes or BitConverter throws. Values are read in the
        /// machine's byte order, and index is a local copy, so the caller's variable is not
        /// advanced.
        /// </summary>
        public SYSTEMTIME(byte[] buf, int index)
        {

             wYear = System.BitConverter.ToInt16(buf, index);
             index += 2;
             wMonth = System.BitConverter.ToInt16(buf, index);
             index += 2;
             wDayOfWeek = System.BitConverter.ToInt16(buf, index);
             index += 2;
             wDay = System.BitConverter.ToInt16(buf, index);
             index += 2;
             wHour = System.BitConverter.ToInt16(buf, index);
             index += 2;
             wMinute = System.BitConverter.ToInt16(buf, index);
             index += 2;
             wSecond = System.BitConverter.ToInt16(buf, index);
             index += 2;
             wMilliseconds = System.BitConverter.ToInt16(buf, index);
        }
    }


    #region [DateSourceControl]
    /// <summary>
    /// An item with an id, a date and text content; copies come from LClone.GetClone rather than
    /// from code in this class.
    /// </summary>
    public class DateSource
    {
        public string Id { get; set; }
        public DateTime Date { get; set; }
        public string Content { get; set; }

        public DateSource GetClone()
        {
            return LClone.GetClone(this);
        }
    }

    /// <summary>
    /// Event data wrapping one DateSource in the property Date, which holds the whole item rather
    /// than a DateTime.
    /// </summary>
    public class DeleteSourceEventArgs : EventArgs
    {
        public DateSource Date { get; set; }
    }
    #endregion
}
