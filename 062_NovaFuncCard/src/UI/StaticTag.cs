/*
 * Holds the command tags for the message layer and two helpers that split a tag into its prefix
 * and its command. Each tag is built once as FrmTag, '#' and a command name, such as
 * "FuncCardManage#FuncCard_SetDelayTime". Two-element arrays hold a start tag at index 0 and a
 * stop tag at index 1. Several fields build equal strings, such as the handshake and load-program
 * model reads, so a tag alone cannot tell them apart. Static initializers run in textual order, so
 * FrmTag and the separator must stay above the fields that format them; later changes to either
 * never reach tags already built.
 */
using System;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 类描述：功能卡系统静态变量定义
    /// </summary>
    public class StaticTag
    {
        /// <summary>
        /// 解析协议分隔符        
        /// </summary>
        public static char CommonProtocalTagSeperate = '#';
        /// <summary>
        /// 多功能卡系统前缀        
        /// </summary>
        public static string FrmTag = "FuncCardManage";

        /// <summary>
        /// 自动开关屏窗口-设置自动开关屏时间        
        /// </summary>
        public static string AutoPowerPage_SetFCPowerAutoTime = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetPowerOperTime");
        /// <summary>
        /// 手动开关屏窗口-控制电源开关        
        /// </summary>
        public static string[] MannualPowerPage_SetFCPowerOperCtrl = new string[]{string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetPowerPortCtrl_Start"),
            string.Format("{0}{1}{2}",FrmTag,CommonProtocalTagSeperate,"FuncCard_SetPowerPortCtrl_Stop")};
        /// <summary>
        /// 温湿度检测窗口-读取所有硬件工作状态        
        /// </summary>
        public static string MonitorPage_ReadFuncCardAllStatus = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadFuncCardAllStatus");
        /// <summary>
        /// 温湿度检测窗口-读取温湿度采集数据        
        /// </summary>
        public static string MonitorPage_ReadMonitorCardAllStatus = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadMonitorCardAllInfo");
        /// <summary>
        /// 外部设备窗口-设置温湿度        
        /// </summary>
        public static string OutDevicePage_SetemAndHumDevice = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetOutDevice");
        /// <summary>
        /// 电源管理窗口-写功能卡时钟        
        /// </summary>
        public static string PowerManagePage_SetFCTime = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetTimeOnFuncCard");
        /// <summary>
        /// 电源管理窗口-设置所有电源状态        
        /// </summary>
        public static string[] PowerManagePage_SetFCCtrlAllPower = new string[]{string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetPowerPortCtrlTotal_Start"),
            string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetPowerPortCtrlTotal_Stop")};
        /// <summary>
        /// 电源管理窗口-设置功能卡延时上电时间        
        /// </summary>
        public static string PowerManagePage_SetFCPowerDelayTime = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetDelayTime");
        /// <summary>
        /// 电源管理窗口-设置功能卡上下电模式        
        /// </summary>
        public static string PowerManagePage_SetFCPowerCtrlMode = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetPowerCtrlMode");
        /// <summary>
        /// 电源管理窗口-读功能卡时钟        
        /// </summary>
        public static string PowerManagePage_ReadFCTime = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadTimeOnFuncCard");
        /// <summary>
        /// 电源管理窗口-读功能卡延时上电时间        
        /// </summary>
        public static string PowerManagePage_ReadFCPowerDelayTime = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadDelayTime");
        /// <summary>
        /// 电源管理窗口-读功能卡上下电模式        
        /// </summary>
        public static string PowerManagePage_ReadFCPowerCtrlMode = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadPowerCtrlMode");
        /// <summary>
        /// 电源管理窗口-读自动上下电时间        
        /// </summary>
        public static string PowerManagePage_ReadFCPowerAutoOperTime = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadPowerOperTime");
        /// <summary>
        /// 电源管理窗口-读功能卡上下电状态        
        /// </summary>
        public static string PowerManagePage_ReadFCAllPowerCurStatus = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadAllPowerPortCtrl");
        /// <summary>
        /// 电源管理窗口-读功能卡强制导通        
        /// </summary>
        public static string PowerManagePage_ReadFCTotalCtrl = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadPowerPortCtrlTotal");
        /// <summary>
        /// 加载程序窗口-读型号        
        /// </summary>
        public static string LoadProPage_ReadFCModle = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadFuncCardModle");
        /// <summary>
        /// 加载程序窗口-读FPGA程序版本        
        /// </summary>
        public static string LoadProPage_ReadFCAppFPGAVer = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadFuncCardFPGAVersion");
        /// <summary>
        /// 加载程序窗口-读FPGA程序—描述信息        
        /// </summary>
        public static string LoadProPage_ReadFCFPGADescription = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadFuncCardFPGADescription");
        /// <summary>
        /// 加载程序窗口-读Golden程序版本        
        /// </summary>
        public static string LoadProPage_ReadFCGlodenFPGAVer = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadGoldenFPGAVersion");
        /// <summary>
        /// 加载程序窗口-保存应用程序        
        /// </summary>
        public static string LoadProPage_SetFCSaveFPGAToApp = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetStoreFpgaAppProgram");
        /// <summary>
        /// 加载程序窗口-保存启动程序        
        /// </summary>
        public static string LoadProPage_SetFCSaveFPGAToGloden = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetStoreFpgaBootProgram");
        /// <summary>
        /// 加载程序窗口-发送程序文件数据        
        /// </summary>
        public static string LoadProPage_SendFCFPGAProgramFile = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetFuncCardFPGAData");
        /// <summary>
        /// 加载程序窗口-发送程序数据        
        /// </summary>
        public static string LoadProPage_SendFCFPGAProgramData = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_FCFPGAProgramData");
        /// <summary>
        /// 加载程序窗口-程序发送完成        
        /// </summary>
        public static string LoadProPage_SendFCFPGAProgramDataComplete = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_FCFPGAProgramDataComplete");
        /// <summary>
        /// 多功能卡管理窗体-定制化上下电        
        /// </summary>
        public static string[] FuncCardManageFrm_SendCustomPowerCtrl = new string[]{string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetPowerPortCtrl_Start"),
            string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetPowerPortCtrl_Stop")};
        /// <summary>
        /// 多功能卡管理窗体-读型号（用于握手）        
        /// </summary>
        public static string FuncCardManageFrm_HandShakeReadModle = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadFuncCardModle");
        /// <summary>
        /// 多功能卡管理窗体-设置接收卡数和地址        
        /// </summary>
        public static string FuncCardManageFrm_SetSendingBoardLoadCnt = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "SetNumberOfCardOrScanBoardInPort");
        /// <summary>
        /// 多功能卡管理窗体-读功能卡是否急停        
        /// </summary>
        public static string FuncCardManageFrm_ReadPowerIsEmergencyStop = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadPowerPortCtrlTotal");
        /// <summary>
        /// 外部设置窗口-设置终端设备类型        
        /// </summary>
        public static string OutDevicePage_SetDeviceType = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetOutDevice");
        /// <summary>
        /// 外部设备窗口-读光感测量值
        /// </summary>
        public static string OurDevicePage_ReadDeviceValue = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadOutDeviceValue");
        /// <summary>
        /// 外部设备窗口-设置3D参数        
        /// </summary>
        public static string OutDevicePage_Set3DDevice = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetOut3DDevice");
        /// <summary>
        /// 外部设备窗口-读3D参数        
        /// </summary>
        public static string OurDevicePage_Read3DDeviceValue = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadOut3DDeviceValue");
        /// <summary>
        /// 外部设备窗口-读温湿度计测量值        
        /// </summary>
        public static string OurDevicePage_ReademAndHumValue = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "OurDevicePage_ReademAndHumValue");
        /// <summary>
        /// 设置模式切换            
        /// </summary>
        public static string AudioFrequencyPage_SetAudioFrequency = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_SetAudioFrequency");
        /// <summary>
        /// 读取模式切换            
        /// </summary>
        public static string AudioFrequencyPage_ReadAudioFrequency = string.Format("{0}{1}{2}", FrmTag, CommonProtocalTagSeperate, "FuncCard_ReadAudioFrequency");

        /// <summary>
        /// 解析具有通用协议解析器的处理HW消息命令，通用形式为“FuncCardManage#XXX”
        /// </summary>
        /// <param name="tag">解析值对象</param>
        /// <returns>返回界面处理的协议值“XXX"</returns>
        public static string GetInterfaceStringFromTag(string tag)
        {
            // Splitting on '#' gives one part more than the number of separators:
            // "FuncCardManage#FuncCard_ReadDelayTime" gives two parts, a tag without '#' gives
            // one, and "a#b#c" gives three. A null tag throws NullReferenceException here.
            string[] keys = tag.Split(CommonProtocalTagSeperate);
            // Only a tag with exactly one '#' is treated as a prefix plus a command; any other
            // count falls through and the tag is returned unchanged.
            if (keys.Length == 2)
            {
                // Returns the part after the separator, which can be empty: "FuncCardManage#X"
                // gives "X", "FuncCardManage#" gives an empty string, and "#X" gives "X" with no
                // prefix at all.
                return keys[1];
            }
            // A bare command name therefore maps to itself, so "FuncCard_ReadDelayTime" comes back
            // as is; "a#b#c" also comes back whole rather than as "b".
            return tag;
        }

        /// <summary>
        /// 解析具有通用协议解析器的处理软件模块消息命令，通用形式为“FuncCardManage#XXX”
        /// </summary>
        /// <param name="tag">解析值对象</param>
        /// <returns>返回发送的协议值“FuncCardManage"</returns>
        public static string GetFrmTagFromTag(string tag)
        {
            // Uses the same split as GetInterfaceStringFromTag, so both helpers agree on which
            // tags have a prefix; for a two-part tag, joining their results with '#' rebuilds the
            // input.
            string[] keys = tag.Split(CommonProtocalTagSeperate);
            // Exactly one separator is required here too; with none or with several there is no
            // prefix to pick out.
            if (keys.Length == 2)
            {
                // Returns the part before the separator: "FuncCardManage#FuncCard_SetDelayTime"
                // gives "FuncCardManage", and "#X" gives an empty string, so an empty result means
                // the tag began with '#'.
                return keys[0];
            }
            // Without a single separator both helpers return the same whole tag, so comparing this
            // result with FrmTag matches only when the tag really has that prefix or equals FrmTag
            // itself.
            return tag;
        }
    }
}
