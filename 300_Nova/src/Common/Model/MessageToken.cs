/*
 * Gathers the string keys that name notifications, so that senders and receivers share one
 * spelling.
 */
using System;

namespace Common.Model
{
    public class MessageToken
    {
        /// <summary>
        /// These are const fields, so their values are compiled into every assembly that references
        /// them. Changing a value means rebuilding those assemblies as well.
        /// </summary>
        public const string NOTIFY_DEVICE_LINKSTATE = "Notify.Device.LinkState";

        /// <summary>
        /// 关闭通知
        /// </summary>
        public const string NOTIFY_MAINWINDOW = "Notify.MainWindow";
       
        /// <summary>
        /// 退出登录
        /// </summary>
        public const string ExitAuthor = "NotAuthor";

        /// <summary>
        /// 通知到信息视图修改载入数据
        /// </summary>
        public const string NOTIFY_UPDATAMAXLOAD = "Notify.UpdatMaxLoad";

        /// <summary>
        /// 通知被加星号界面，数据已保存。比如亮度优化，Gamma,载入数据更新
        /// </summary>
        public const string NOTIFY_DATASYNC = "Notify.DataSync";

        /// <summary>
        /// 下发扫描板，发送定制接收卡，扫描板手动传参。
        /// </summary>
        public const string NOTIFY_SENDSCANBOARD = "Notify.SendScanBoard";

        /// <summary>
        /// 选中改变，处理线检刷新
        /// </summary>
        public const string NOTIFY_INITUICABLEDETECTION = "Notify.InitUICableDetection";
        
        /// <summary>
        /// 发布后清除界面所有数据
        /// </summary>
        public const string NOTIFY_CLEARALLIMAGEDATA = "Notify.ClearAllImageData";


        /// <summary>
        /// 控制器于点对点配置非校正参数
        /// </summary>
        public const string NOTIFY_REFRESHPROGRAM = "Notify.RefreshProgram";


        /// <summary>
        /// 切换控制器或者发布后清除画质界面
        /// </summary>
        public const string NOTIFY_CLEARIMAGEQUALITYDATA = "Notify.ClearImageQualityData";
        
        /// <summary>
        /// 系数导入导出进度更新
        /// </summary>
        public const string NOTIFY_COEFFICIENT_PROGRESS = "Notify.Coefficient.Progress";


    }
}
