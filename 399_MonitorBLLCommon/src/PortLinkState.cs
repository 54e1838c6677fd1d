namespace Monitor.BLL.Common
{
    public enum PortLinkState
    {
        /// <summary>
        /// Numbers are explicit, so a stored 0 always means LinkOne.
        /// </summary>
        LinkOne = 0,
        LinkOff = 1,
        LinkNotUsed = 2,
        // Names the sender monitor (398) uses: a linked port, a port without link, a port the screen does not use.
        Normal = LinkOne,
        UnNormal = LinkOff,
        UnConnected = LinkNotUsed,
    }
}
