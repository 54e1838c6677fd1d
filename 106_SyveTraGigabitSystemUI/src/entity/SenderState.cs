namespace SyveTra.GigabitSystem.UI.src.entity
{
    /// <summary>
    /// 一张发送卡的除湿状态 (written for the build: the tree does not hold this class; only the
    /// members its callers use): the sender number (1-based), its drying flag, the remaining time
    /// in minutes and the current brightness in percent.
    /// </summary>
    public class SenderState
    {
        public int Index { get; private set; }
        public int DehumidFlag { get; private set; }
        public int RemainTime { get; private set; }
        public int CurrentBright { get; private set; }

        public SenderState(int index, int dehumidFlag, int remainTime, int currentBright)
        {
            Index = index;
            DehumidFlag = dehumidFlag;
            RemainTime = remainTime;
            CurrentBright = currentBright;
        }
    }
}
