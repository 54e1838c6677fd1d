namespace PingBossMain.OnLineCheck
{
    /// <summary>
    /// A fault symptom of the selection list: Key is the rule code sent to the diagnosis
    /// (e.g. "RULE-20001"), Value the text shown.
    /// </summary>
    public class FaultModel
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
