/*
 * Throws a plain Exception carrying msg formatted with args whenever condition is false; the
 * message is formatted only in that case.
 */
using System;

namespace Nova.SampleFrameWork.Utilities
{
    public class DebugUtils
    {
        public static void Assert(bool condition, string msg, params Object[] args)
        {
            if (!condition)
            {
                throw new Exception(string.Format(msg, args));
            }
        }
    }
}
