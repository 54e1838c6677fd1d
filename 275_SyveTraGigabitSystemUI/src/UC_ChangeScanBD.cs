using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 设置新接收卡 (written for the build: the coefficient-management page UC_CoefManagement opens it
    /// and no file of the tree holds it). Replacing a receiving card takes the same steps as replacing
    /// a module board (UC_ChangeModule): pick the new card's place on the screen, take coefficients
    /// for it (from the neighbours or a file), fine-tune them and upload; this page runs those steps
    /// under the receiving-card names the management page uses.
    /// </summary>
    public class UC_ChangeScanBD : UC_ChangeModule
    {
        private string _headText = string.Empty;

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
