using System.Drawing;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 实时校正界面
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        #region 上载Coefs
 
        /// <summary>
        /// 上载方式
        /// </summary>
        public enum UploadCoefsMode
        {
            /// <summary>
            /// 数传上载
            /// </summary>
            DVIUpload = 0,

            /// <summary>
            ///串口上载
            /// </summary>
            SerialPortUpload = 1,
        }


        /// <summary>
        /// 修改上载方式
        /// </summary>
        /// <param name="mode"></param>
#if UC_ONLINECORRECTION_COPY // repeats members that UC_OnLineCorrection.ScanBoardConfig.cs holds fuller
        private delegate void UpdateCoefsUploadModeDele(UploadCoefsMode mode);
#endif

        #endregion

        #region 按钮态控制撤销重做

        /// <summary>组定义枚举</summary>
        private enum GroupDef
        {
            /// <summary>校正控制文件</summary>
            ConfigFile = 0x01,

            /// <summary>系数文件</summary>
            Coefs = 0x02
        }

        #endregion

        #region 数传上载系数

        /// <summary>数传系数上载结束事件关联的委托</summary>
        private delegate void DviUploader_CoefUploadCompletedDele
            (object sender, CoefUploadCompletedEventArgs e);

        #endregion

       
        #region 重绘正在写系数窗体

        /// <summary>
        /// 重绘正在写系数窗体
        /// </summary>
        /// <param name="bmp"></param>
        private delegate void RePaintWriteCoefficientFrmDele(Bitmap bmp);
        #endregion

        #region 颜色区域定义视图

        /// <summary>
        /// 显示颜色区域定义窗体
        /// </summary>
        /// <param name="bShow">是否显示</param>
        /// <param name="backColor">背景色</param>
        /// <param name="zoneInfo">颜色区域定义对象</param>
        private delegate void ShowScreenByScreenInfoDele(bool bShow,
                                                         Color backColor, ColorZoneInfo zoneInfo);

        #endregion

        #region 显示系数窗体


        /// <summary>
        /// 显示系数窗体
        /// </summary>
        /// <param name="frmPosition">窗体的位置</param>
        /// <param name="frmSize">窗体的大小</param>
        /// <param name="bShow">是否显示</param>
#if UC_ONLINECORRECTION_COPY // repeats members that UC_OnLineCorrection.ScanBoardConfig.cs holds fuller
        private delegate void ShowCoefficientFormDele(bool bShow, Point frmPosition, Size frmSize);
#endif
        #endregion

        /// <summary>
        /// 发送扫描板属性时的结果
        /// </summary>
        private enum SendScanPropResult
        {
            /// <summary>
            /// 未设定
            /// </summary>
            NoCallBack,

            /// <summary>
            /// 成功
            /// </summary>
            Sucess,

            /// <summary>
            /// 失败
            /// </summary>
            Fail
        }


        /// <summary>
        /// 显示这是哪个消息框的代理
        /// </summary>
        /// <param name="msg"></param>
#if UC_ONLINECORRECTION_COPY // repeats members that UC_OnLineCorrection.ScanBoardConfig.cs holds fuller
        private delegate void delegateUpdateRecv(string msg);
#endif
    }

}
