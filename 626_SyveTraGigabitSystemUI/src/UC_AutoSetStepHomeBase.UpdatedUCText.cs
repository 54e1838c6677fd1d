namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 更新控件上的单位或者状态文字: the chip pages' hook for the unit and state texts of their
        /// own controls (the XM1048x (072, 151) and MBI5850B (315) pages override it).
        /// </summary>
        public virtual void UpdatedUCText()
        {
        }
    }
}
