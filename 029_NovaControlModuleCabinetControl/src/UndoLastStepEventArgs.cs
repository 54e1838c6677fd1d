/*
 * Event data that carries one integer count, set once in the constructor and read back through
 * UndoPointCont.
 */
using System;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    public class UndoLastStepEventArgs : EventArgs
    {
        private int _undoPointCount = 0;
        public int UndoPointCont { get { return this._undoPointCount; } }

        public UndoLastStepEventArgs(int undoPointCount)
        {
            this._undoPointCount = undoPointCount;
        }
    }
}
