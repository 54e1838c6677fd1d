namespace SyveTra.GigabitSystem.UI
{ 
    public enum AddType
    {
		BatchSetting,
		UsingAdjustCoef,
        None
    }
    /// <summary>
    /// Holds a Min and a Max for every colour and component; each Min is expected to be no larger
    /// than its matching Max.
    /// </summary>
    public struct AdjustHSIRange
    {
        public int RedHMin;
        public int RedSMin;
        public int RedIMin;
        public int GreenHMin;
        public int GreenSMin;
        public int GreenIMin;
        public int BlueHMin;
        public int BlueSMin;
        public int BlueIMin;
        public int WhiteHMin;
        public int WhiteSMin;
        public int WhiteIMin;
        public int RedHMax;
        public int RedSMax;
        public int RedIMax;
        public int GreenHMax;
        public int GreenSMax;
        public int GreenIMax;
        public int BlueHMax;
        public int BlueSMax;
        public int BlueIMax;
        public int WhiteHMax;
        public int WhiteSMax;
        public int WhiteIMax;

    }

    public struct AdjustHSIValue
    {
        public int RedH;
        public int RedS;
        public int RedI;
        public int GreenH;
        public int GreenS;
        public int GreenI;
        public int BlueH;
        public int BlueS;
        public int BlueI;
        public int WhiteH;
        public int WhiteS;
        public int WhiteI;

    }

    // AdjustRGBValueEventArgs.cs holds these two structs with the white main component too.
#if ADJUSTRGB_FIELD_COPY
    /// <summary>
    /// Same layout as the HSI range, but bounds red, green and blue components for each colour.
    /// </summary>
    public struct AdjustRGBRange
    {
        public int RedRMin;
        public int RedGMin;
        public int RedBMin;
        public int GreenRMin;
        public int GreenGMin;
        public int GreenBMin;
        public int BlueRMin;
        public int BlueGMin;
        public int BlueBMin;
        public int WhiteRMin;
        public int WhiteGMin;
        public int WhiteBMin;
        public int RedRMax;
        public int RedGMax;
        public int RedBMax;
        public int GreenRMax;
        public int GreenGMax;
        public int GreenBMax;
        public int BlueRMax;
        public int BlueGMax;
        public int BlueBMax;
        public int WhiteRMax;
        public int WhiteGMax;
        public int WhiteBMax;

    }

    public struct AdjustRGBValue
    {
        public int RedR;
        public int RedG;
        public int RedB;
        public int GreenR;
        public int GreenG;
        public int GreenB;
        public int BlueR;
        public int BlueG;
        public int BlueB;
        public int WhiteR;
        public int WhiteG;
        public int WhiteB;

    }
#endif

    public enum AdjustRodFlag
    {
        /// <summary>
        /// Starts at 1, so a zero value names no correction field; RGB fields take 1 to 12 and HSI
        /// fields 13 to 24, in the same colour order as the value structs.
        /// </summary>
        RedR = 1,
        RedG,
        RedB,
        GreenR,
        GreenG,
        GreenB,
        BlueR,
        BlueG,
        BlueB,
        WhiteR,
        WhiteG,
        WhiteB,
        RedH,
        RedS,
        RedI,
        GreenH,
        GreenS,
        GreenI,
        BlueH,
        BlueS,
        BlueI,
        WhiteH,
        WhiteS,
        WhiteI,
    }

    public enum AdjustType
    {
        RGB,
        HIS,
    }
    public enum BalanceViewType
    {
        BalanceAdjustRGB = 0,
        BalanceAdjustW=1,
        BalanceAutoChat=2,
        BalanceAdjustResultView=3,
    }
    /// <summary>
    /// Raised when a correction matrix is finished; handlers receive the sender and the matrix
    /// event data.
    /// </summary>
    public delegate void CompletedAdjustMatrixEventHandler(object sender, CompletedAdjustMatrixEventArgs e); 
    public enum FlashType
    {
        SPIFlash,
        IIcFlash,
    }
    public enum HSAdjustType
    {
        NormalRGBW,
        Balance,
        // 视觉调节: the name the built adjust pages test for NormalRGBW
        Visual = NormalRGBW,
    }
    public enum HelpLinkType
    {
        WhyBalance,
        ErrorAnalysis
    }
    public enum OpreType
    {
        NoColormiter,
        CS2000,
        CS100A,
		OtherColormiter,
		/// <summary>
		/// Explicit value keeps File apart from the meter kinds above, which run 0 to 3; adding
		/// meters after OtherColormiter cannot collide with it unless the list grows past 999
		/// entries.
		/// </summary>
		File = 1000, 
		// Modes the pages test for (adjustment without a meter reading, automatic); no codes
		// are given, so they follow File.
		Regulate = 1001,
		Auto = 1002,
    } 
}
