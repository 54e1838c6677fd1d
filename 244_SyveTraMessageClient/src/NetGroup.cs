namespace SyveTra.Message.Client
{
    /// <summary>
    /// Byte-backed; order is 0 and agreement is implicitly 1.
    /// </summary>
    public enum NetGroup : byte
    {
        /// <summary>
        /// 智能节点节点控制组,
        /// </summary>
        order = 0,
        /// <summary>
        /// 智能节点协议组
        /// </summary>
        agreement,
        
    }
}
