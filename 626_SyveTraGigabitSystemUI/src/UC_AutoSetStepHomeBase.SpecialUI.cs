namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 特殊界面信息显示：fills the chip's own controls from ScanBoardProp when the page is shown;
        /// the LS9961 (292) and XM1048x pages override it.
        /// </summary>
        public virtual void SpecialUIInit()
        {
        }
    }
}
