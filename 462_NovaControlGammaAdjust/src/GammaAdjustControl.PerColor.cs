namespace Nova.Control.GammaAdjust
{
    /// <summary>
    /// Which chip's gamma the control edits (the LS99xx custom gamma form of 030 sets it).
    /// </summary>
    public enum GammaAdjustType
    {
        LS9926,
        LS9921_8Bit,
    }

    /// <summary>
    /// One curve for all colours, or one for each.
    /// </summary>
    public enum GammaMode
    {
        All,
        Single,
    }

    /// <summary>
    /// The control as the LS99xx custom gamma form (030) places it on its page: the gamma range of
    /// its bar, the per-colour gammas and the table it shows (one value for each input 0..MaxX).
    /// </summary>
    public partial class GammaAdjustControl : System.Windows.Forms.Control
    {
        public GammaAdjustType AdjustType { get; set; }

        public GammaMode GammaAdjustMode { get; set; }

        public double GammaR { get; set; } = 1.0;

        public double GammaG { get; set; } = 1.0;

        public double GammaB { get; set; } = 1.0;

        public double MaxGamma { get; set; } = 4.0;

        public double MinGamma { get; set; } = 1.0;

        public int MaxX { get; set; } = 255;

        /// <summary>
        /// The table shown; setting it redraws the control.
        /// </summary>
        public int[] GammaTableList
        {
            get { return _gammaTableList; }
            set { _gammaTableList = value; Invalidate(); }
        }

        private int[] _gammaTableList;
    }
}
