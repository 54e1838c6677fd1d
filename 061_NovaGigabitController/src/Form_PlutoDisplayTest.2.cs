/*
 * Shows an LED display test control in a fixed dialog. Loading the form loads the control's saved
 * settings. Closing the form saves them and then destroys the control. NetProxy passes a server
 * connection through to the control, and a null assignment is ignored so the existing connection
 * stays.
 */
using System;
using System.Windows.Forms;
using Nova.Pluto.UI;
using SyveTra.Message.Client;
using SyveTra;
using SyveTra.GigabitSystem;

namespace Nova.GigabitController
{
    /// <summary>
    /// Form_PlutoDisplayTest  用本窗体呈现LED显示屏测试工具
    /// </summary>
    public partial class Form_PlutoDisplayTest : Form
    {
        #region 公共属性
        /// <summary>
        /// 网络连接,设置为空时保持原连接
        /// </summary>
        public LCTServerNetProxy NetProxy
        {
            get { return ledDispTest.LCTNetServer; }
            set
            {
                if (value != null)
                {
                    ledDispTest.LCTNetServer = value;
                }
            }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// Pluto画屏工具 构造函数
        /// </summary>
        public Form_PlutoDisplayTest()
        {
            InitializeComponent();
        }
        #endregion

		private void Form_PlutoDisplayTest_Load(object sender, EventArgs e)
		{
			ledDispTest.LoadConfigInfo();
		}

		private void Form_PlutoDisplayTest_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Settings are saved before Destroy is called, which is the last call the control
			// receives here.
			ledDispTest.SaveConfigInfo();
			ledDispTest.Destroy();
		}
    }
}
