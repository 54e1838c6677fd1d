namespace Nova.Correct.Algorithm.CabinetSkewing
{
    /// <summary>
    /// 箱体倾斜状态 of one colour channel of a cabinet (CabinetAskewManage.Red/Green/BlueSkewStatus).
    /// The correction application only holds and passes it on.
    /// </summary>
    public enum SkewStatus
    {
    }
}
