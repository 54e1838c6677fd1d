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
        /// Zero equals no flags set, so HasFlag(All) is always true.
        /// </summary>
        All = 0,
    }
}
