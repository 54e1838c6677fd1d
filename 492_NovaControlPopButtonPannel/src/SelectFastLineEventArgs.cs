using System;

namespace Nova.Control.PopButtonPannel
{
    /// <summary>
    /// Raised by PonButtonPanel when its choice changes: the kind of choice and the direction
    /// (None once the choice is cleared).
    /// </summary>
    public class SelectFastLineEventArgs : EventArgs
    {
        public SelectFastLineEventArgs(PopType popType, FastLineType selectType)
        {
            PopType = popType;
            SelectType = selectType;
        }

        public PopType PopType { get; private set; }

        public FastLineType SelectType { get; private set; }
    }
}
