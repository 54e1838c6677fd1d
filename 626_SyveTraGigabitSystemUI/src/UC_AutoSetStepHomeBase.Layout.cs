namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 芯片页摆放（显示）自己的控件，页面装入时调用；由派生页实现
        /// </summary>
        public virtual void SetControlLocation()
        {
        }

        /// <summary>
        /// 译码方式改变后芯片页的特殊处理，由派生页实现
        /// </summary>
        public virtual void DecodeTypeChangedSpecial()
        {
        }
    }
}
