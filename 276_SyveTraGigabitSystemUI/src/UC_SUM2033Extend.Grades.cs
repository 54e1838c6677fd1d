namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SUM2033Extend
    {
        /// <summary>
        /// Blanking grades 0 to 8 in the order the blanking combo box lists them (as the sibling
        /// SUM2017 page's enum, one grade more); GetBlankingSettingValue gives each its register value.
        /// </summary>
        private enum BlankingSetting
        {
            Grade0,
            Grade1,
            Grade2,
            Grade3,
            Grade4,
            Grade5,
            Grade6,
            Grade7,
            Grade8,
        }

        /// <summary>
        /// Compensation grades 1 to 16 in the order the compensation combo box lists them;
        /// GetCompensationLevelValue gives each its register value.
        /// </summary>
        private enum CompensationLevel
        {
            Grade1,
            Grade2,
            Grade3,
            Grade4,
            Grade5,
            Grade6,
            Grade7,
            Grade8,
            Grade9,
            Grade10,
            Grade11,
            Grade12,
            Grade13,
            Grade14,
            Grade15,
            Grade16,
        }
    }
}
