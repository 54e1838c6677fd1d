namespace Nova.Correction.UI
{
    /// <summary>
    /// 调色操作的结果
    /// </summary>
    public enum AdjustResType
    {
        /// <summary>成功</summary>
        OK,
        /// <summary>设置的系数不正常（色调超出该原色的调节范围）</summary>
        UnNormalCoefsWasSetted,
        /// <summary>未知错误</summary>
        UnkownErr
    }
}
