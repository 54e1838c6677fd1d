// TEMPORARY measuring placeholders of team C (replace each by the real class in its own file, then delete this file)
namespace SyveTra.GigabitSystem.UI
{
    public class Frm_ComplexSetting_CommonIrregular : System.Windows.Forms.Form { public class ComplexSettingCompleteEventArgs : System.EventArgs { } }
    public class Frm_VirtualMode : System.Windows.Forms.Form { }
    public partial class UC_LEDScreen_Standard { public bool UpdateValueToLedInfo() => false; public bool IsDemoMode { get; set; } public SyveTra.GigabitSystem.Common.ILEDDisplayInfo LEDDisplayInf { get; } }
}
