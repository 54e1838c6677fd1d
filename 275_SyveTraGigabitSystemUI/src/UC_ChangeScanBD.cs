using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 设置新接收卡 (written for the build: the coefficient-management page UC_CoefManagement opens it
    /// and no file of the tree holds it). Replacing a receiving card takes the steps of replacing a
    /// module board (UC_ChangeModule) on the whole card: pick the new card on the screen, take its
    /// coefficients from a file or from the neighbouring receiving cards (UC_CoefsSource's
    /// SetNearScanBdMap and GetChangeScanBdAdjustMatrix, UC_NearSBCoefAv), fine-tune and save them.
    /// </summary>
    public class UC_ChangeScanBD : UC_ChangeModule
    {
        private string _headText = string.Empty;

        public UC_ChangeScanBD()
        {
            this._isChangeScanBd = true;
        }

        /// <summary>标题（区域选择的提示文字）</summary>
        public string HeadText
        {
            get { return _headText; }
            set
            {
                _headText = value;
                this.UploadString = value;
            }
        }

        public void UC_ChangeScanBD_KeyDown(object sender, KeyEventArgs e)
        {
            this.UC_ChangeModule_KeyDown(sender, e);
        }

        public void UC_ChangeScanBD_KeyUp(object sender, KeyEventArgs e)
        {
            this.UC_ChangeModule_KeyUp(sender, e);
        }
    }
}
