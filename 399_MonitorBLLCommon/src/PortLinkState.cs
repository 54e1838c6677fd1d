namespace Monitor.BLL.Common
{
    public enum PortLinkState
    {
        /// <summary>
        /// Numbers are explicit, so a stored 0 always means LinkOne.
        /// </summary>
        LinkOne = 0,
        LinkOff = 1,
        LinkNotUsed = 2
    }
}
