namespace Monitor.HWAccesser
{
    /// <summary>
    /// Linked is 0, so an unset LinkState value reads as Linked.
    /// </summary>
    public enum LinkState
    {
        Linked = 0,
        UnLinked = 1,
        // Names the sender monitor (398) uses
        OK = Linked,
        LinkOff = UnLinked,
    }
}
