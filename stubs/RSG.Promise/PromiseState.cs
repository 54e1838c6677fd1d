namespace RSG
{
    /// <summary>
    /// Replacement for the RSG promise library: the states a promise passes through.
    /// </summary>
    public enum PromiseState
    {
        Pending,
        Rejected,
        Resolved
    }
}
