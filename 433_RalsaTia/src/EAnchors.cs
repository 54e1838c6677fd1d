using System;

namespace RalsaTia
{
     [Flags]
    public enum EAnchors
    {
        Top = 1,
        Bottom = 1<<1,
        Left = 1<<2,
        Right = 1<<3,
        Default = Top | Left,
        /// <summary>
        /// Every side flag is set, so each single side check is true.
        /// </summary>
        All = Top | Bottom | Left | Right,
    }
}
