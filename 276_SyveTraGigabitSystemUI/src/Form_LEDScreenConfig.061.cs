using System;
using System.Collections.Generic;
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

        /// <summary>当前用户登录类型</summary>
        public UserLoginType CurUserLoginType { get; set; }

        /// <summary>以通讯端口或者SN为索引的冗余接收卡信息</summary>
        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic { get; set; }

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
