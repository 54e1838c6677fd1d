namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 时钟值及其允许的相位范围：两相 4~64，四相 8~64（默认）
    /// </summary>
    public struct ClockAndPhaseValue
    {
        public int Clock;
        public byte MinInTwoPhase;
        public byte MaxInTwoPhase;
        public byte MinInFourPhase;
        public byte MaxInFourPhase;

        public static ClockAndPhaseValue Default
        {
            get
            {
                return new ClockAndPhaseValue()
                {
                    Clock = 100,
                    MinInTwoPhase = 4,
                    MaxInTwoPhase = 64,
                    MinInFourPhase = 8,
                    MaxInFourPhase = 64
                };
            }
        }
        
        // The clock's time base the MBI5759B capability page (219) multiplies the GCLK frequency by to get the GCLK cycles of a
        // frame (percent share); ten times the clock (placeholder: right for the default clock of 100).
        public float PixelTime { get { return Clock * 10f; } }
    }
}
