using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// 灯板Flash排布表: 格子对象为FlashTopologyAndMeaasge, 组为Bus号(1..32), 组内序号为该Flash在Bus上的级联序号.
    /// </summary>
    public class FlashTopDataGridView : CommonDataGridView
    {
        public void FlashTopologyDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            CommonDataGridView_KeyDown(sender, e);
        }

        protected override string GetGroupKey(object info)
        {
            FlashTopologyAndMeaasge flash = info as FlashTopologyAndMeaasge;
            return flash == null ? string.Empty : flash.SerialNumOfThisBus.ToString();
        }

        protected override bool IsGrouped(object info)
        {
            FlashTopologyAndMeaasge flash = info as FlashTopologyAndMeaasge;
            return flash != null && flash.SerialNumOfThisBus > 0 && flash.SerialNumOfThisBus < 33;
        }

        protected override int GetSequence(object info)
        {
            FlashTopologyAndMeaasge flash = info as FlashTopologyAndMeaasge;
            return flash == null ? 0 : flash.FlashSerialNumOnThisBus;
        }

        protected override void SetSequence(object info, int sequence)
        {
            FlashTopologyAndMeaasge flash = info as FlashTopologyAndMeaasge;
            if (flash != null)
            {
                flash.FlashSerialNumOnThisBus = sequence;
            }
        }
    }
}
