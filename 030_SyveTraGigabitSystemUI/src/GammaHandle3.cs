/*
 * Declares shared enums for message severity, gamma table choice and screen display validity, plus
 * the delegate for communication output events.
 */
namespace SyveTra.GigabitSystem.UI
{
	public enum MessageLevel
	{
		Error,
		Alarm
	}

	public delegate void OutPutCommunicateInfoEventHandler(object sender, OutPutCommunicateInfoEventArgs e);

    /// <summary>
    /// Explicit values pin the integer codes at 0 through 3, so casts to and from int stay stable.
    /// </summary>
    public enum GammaTableType : int
    {
        GammaTable = 0,
        RedGammaTable = 1,
        GreenGammaTable = 2,
        BlueGammaTable = 3,
    }

    public enum ScreenIsValidForDisplay : int
    {
        /// <summary>
        /// 所有接收卡类型都不正确
        /// </summary>
        AllScreenInvalid = 0,

        /// <summary>
        /// 至少存在一个类型是正确的接收卡
        /// </summary>
        SomeScreenInvalid = 1,

        AllScreenOK = 2,
    }
}
