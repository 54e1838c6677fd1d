/*
 * Carries an operation kind and its result to coefficient operation event handlers.
 */
using System;

namespace SyveTra.GigabitSystem.Correction
{
    public class CoefOperateResultEventArgs:EventArgs
    {
        public OperationType OperationType;
        public SolidifyResultType ResultType;
    }
}
