/*
 * Lets the user choose 16 or 18 channels per chip and keeps the combo box, the chip info and the
 * scan board's extended property in step. The item order is a shared rule for every method here:
 * index 0 means 16 and index 1 means 18.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Control;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LS9952AutoSetStepHome : UC_LSAutoSetStepHome
    {
        public UC_LS9952AutoSetStepHome()
            : base()
        {
            InitializeComponent();

            base.SelectChipType = new SyveTra.GigabitSystem.Common.ChipType(
                410,
                false);

            _chipInfo = new ChipLS9952Info();

            comboBox_Channel.Items.Clear();
            comboBox_Channel.Items.Add(16);
            comboBox_Channel.Items.Add(18);

            // Any channel count other than 16 selects the 18 entry.
            if (_chipInfo.ChannelNumPerChip == 16)
            {
                comboBox_Channel.SelectedIndex = 0;
            }
            else
            {
                comboBox_Channel.SelectedIndex = 1;
            }
        }

        #region 接受扫描流程传递来的扩展功能参数

        public override void ExtendUIInit(ScanBoardProperty scanBoard)
        {
            // A stored count of 16 selects index 0, and any other value falls to index 1.
            int index=(scanBoard.ChipPropey as ChipLS9952ExtendProperty).ChannelNum==16?0:1;
            comboBox_Channel.SelectedIndex = index;
        }

        public override void ExtendParam(ScanBoardProperty scanBoard)
        {
            // Index 0 gives 16 and any other index gives 18. The count is written to the chip info
            // and the board property, and SetChannelNum is then called with it.
            if (comboBox_Channel.SelectedIndex == 0)
                _chipInfo.ChannelNumPerChip = 16;
            else
                _chipInfo.ChannelNumPerChip = 18;

            (scanBoard.ChipPropey as ChipLS9952ExtendProperty).ChannelNum = comboBox_Channel.SelectedIndex==0?16:18;
            (scanBoard.ChipPropey as ChipLS9952ExtendProperty).SetChannelNum((scanBoard.ChipPropey as ChipLS9952ExtendProperty).ChannelNum);

        }
        #endregion
    }
}
