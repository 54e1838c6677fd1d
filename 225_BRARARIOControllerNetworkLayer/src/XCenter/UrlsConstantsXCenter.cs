/*
 * Holds the base address of a local XCenter service and the relative API paths for device, cabinet
 * and sending-card calls, all as string constants.
 */
using System;

namespace BRARARIO.ControllerNetworkLayer.XCenter
{
    /// <summary>
    /// Every member is const, so its value is copied into any code that uses it when that code is
    /// compiled.
    /// </summary>
    public class UrlsConstantsXCenter
    {
        /// <summary>
        /// XCenter服务地址    http://127.0.0.1:19000
        /// </summary>
        public const String XCenterUrl = "http://127.0.0.1:19000";

        public const String DeviceList                = "/api/v1/xcenter/device/device-list";//获取设备列表
        public const String CabinetReadBinRcfgx2       = "/api/v1/device/cabinet/irregular/param/obtain";//读取机箱任意配置开关
        public const String ResetCabinetPosition        = "/api/v1/screen/cabinet/resetPosition";

        public const String GetRunLineTable             = "/api/v1/device/cabinet/get/scanBoardRunLineTable";//获取机箱跑线图配置信息
        public const String ParseRunLineTable           = "/api/v1/device/cabinet/parse/scanBoardRunLineTable";//解析机箱跑线图配置信息

        public const String SendcardReadData            = "/api/v1/device/tool/read/sendcard/data";//读取发送卡原始数据和解析信息的接口
        public const String SendcardWriteData           = "/api/v1/device/tool/write/sendcard/data";//写入发送卡原始数据的接口
    }
}
