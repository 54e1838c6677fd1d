/*
 * User control for the CFD304 home step of the auto-set wizard. Its constructor runs the designer
 * setup, creates one ChipCFD304Info and copies that object's IsPWMChip flag into the base.
 * RemoveChannel passes the same info object to the base GetMinimumLaw. SelectChipType always
 * reports CFD304.
 */
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_CFD304AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipDataClass.ChipCFD304Info _chipInfo;

        #region IUCAutoSetStep Members

        public override Common.ChipType SelectChipType
        {
            get { return new Common.ChipType((ushort)Common.ChipTypeEnum.CFD304); }
        }

        #endregion IUCAutoSetStep Members


        /// <summary>
        /// 初始化一些默认值的参数
        /// </summary>
        public UC_CFD304AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipDataClass.ChipCFD304Info();
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        public override void RemoveChannel()
        {
            ChipDataClass.ChipCommonData.ChipInfoBase chipBase = _chipInfo;
            base.GetMinimumLaw(chipBase);
        }
    }
}
