/*
 * Responds to the form becoming shown or hidden by checking the server proxy: when the check
 * returns false, it clears node highlighting, disables the main layout, appends DemoStr to the
 * title and hides every page; otherwise it restores them and refreshes card status.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.FuncCard.UI
{
    public partial class Frm_FuncCardManagement : Form, ILCTFunctionForm
    {
        private void Frm_FuncCardManagement_VisibleChanged(object sender, EventArgs e)
        {
            // Skipped while _isLoadProgram is set.
            if (!_isLoadProgram)
            {
                // A false result selects the restricted state.
                if (SaticFunction.DetectServerIsInvalid(_serverProxy) == false)
                {
                    ClearAllNodesBackColor();
                    tableLayoutPanel_Main.Enabled = false;
                    this.Text = StaticValueInfo.FrmFuncCardManagementText + DemoStr;
                    VisibleAllPages(false);
                }
                else
                {
                    SetCurSelectNodeBackColor();
                    tableLayoutPanel_Main.Enabled = true;
                    this.Text = StaticValueInfo.FrmFuncCardManagementText;
                    VisibleAllPages(true);
                    // Refresh happens only after _frmIsLoaded is set.
                    if (_frmIsLoaded)
                    {
                        UpdateAllFCStatus();
                    }
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
