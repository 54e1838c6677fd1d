namespace Monitor.HWAccesser
{
    /// <summary>
    /// Linked is 0, so an unset LinkState value reads as Linked.
    /// </summary>
    public enum LinkState
    {
        Linked = 0,
        UnLinked = 1,
    }
}
