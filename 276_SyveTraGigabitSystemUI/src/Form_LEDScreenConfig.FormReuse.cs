using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The members of the screen-config form that the main program (061) sets when it opens the form
    /// again for a port (written for the build: the form's own main file is not in the tree).
    /// </summary>
    public partial class Form_LEDScreenConfig
    {
        private bool _isRefreshForm;
        private bool _isCloseWindow;

        /// <summary>
        /// 模组箱体数据库改变 / 冗余信息改变：the main program then takes ModuleCabinetDB / SenderReduInfoList
        /// back from the form. No page in the tree raises them yet.
        /// </summary>
        public event EventHandler DataBaseChangeEvent;
        public event EventHandler ReduInformationChangeEvent;

        /// <summary>当前用户登录类型</summary>
        public UserLoginType CurUserLoginType { get; set; }

        /// <summary>以通讯端口或者SN为索引的冗余接收卡信息</summary>
        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic { get; set; }

        /// <summary>屏体信息已发送到硬件，等待固化</summary>
        public bool IsSendScreenInfo
        {
            get { return UC_LEDScreenConfig_Multiply.IsSentScreenInfo; }
            set { UC_LEDScreenConfig_Multiply.IsSentScreenInfo = value; }
        }

        /// <summary>
        /// 设置真正关闭窗体：until then a user's close only hides the form, which the main program shows again.
        /// </summary>
        public void SetCloseWindow(bool isCloseWindow)
        {
            _isCloseWindow = isCloseWindow;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_isCloseWindow && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 重新显示前刷新窗体：the main program sets it after handing the reused form a port's data; the
        /// pages then take that data again, as the first Load gives it them (a form not yet shown does so on Load).
        /// </summary>
        public bool isRefreshForm
        {
            get { return _isRefreshForm; }
            set
            {
                _isRefreshForm = value;
                if (_isRefreshForm && IsHandleCreated)
                {
                    Form_LEDScreenConfig_Load(this, EventArgs.Empty);
                    _isRefreshForm = false;
                }
            }
        }
    }
}
