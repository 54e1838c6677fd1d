// TEMPORARY placeholder (team base only): replaced by 062's real Frm_FuncCardManagement.
namespace Nova.FuncCard.UI
{
    public class Frm_FuncCardManagement : System.Windows.Forms.Form
    {
        public Frm_FuncCardManagement(SyveTra.Message.Client.LCTServerMessageProxy proxy) { }
        public bool IsCloseFrm { get; set; }
        public bool IsAllowCloseFrm { get; set; }
        public object CurSenderRedundancyDic { get; set; }
        public void StartCustomPowerThread() { }
        public void StopCustomPowerThread() { }
        public void UpdateLanguage(string a, string b) { }
        public void UpdateFont(System.Drawing.Font f) { }
    }
}
