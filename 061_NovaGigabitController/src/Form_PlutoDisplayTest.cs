/*
 * Wraps an LED display-test control in a fixed dialog and passes a network proxy through to it.
 * The control loads its saved settings when the form loads, then saves them and is destroyed as
 * the form closes.
 */
using System;
using System.Windows.Forms;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    public partial class Form_PlutoDisplayTest : Form
    {
        #region 属性
        public LCTServerNetProxy NetProxy
        {
            get
            {
                return this.ledDispTest.LCTNetServer;
            }
            set
            {
                // A null assignment is ignored, so the control keeps whatever proxy it already
                // had.
                if (value != null)
                {
                    this.ledDispTest.LCTNetServer = value;
                }
            }
        }

        #endregion

        #region 构造函数
        public Form_PlutoDisplayTest()
        {
              InitializeComponent();
        }
        #endregion

        #region 窗体事件处理
        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_PlutoDisplayTest_Load(object sender, EventArgs e)
        {
            this.ledDispTest.LoadConfigInfo();
        }

        /// <summary>
        /// 关闭窗体时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_PlutoDisplayTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            //保存用户输入的信息
            this.ledDispTest.SaveConfigInfo();
            // Destroy comes after the save, so the save reads the user's input while the control
            // is still intact.
            this.ledDispTest.Destroy();
        }
        #endregion     
    }
}
