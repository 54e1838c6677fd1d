/*
 * Passes on the property ID of a changed lens status, set once by the constructor and read-only
 * afterwards.
 */
using System;

namespace Nova.Correct.CameraInterface
{
    /// <summary>
    /// 镜头信息变化处理
    /// </summary>
    public class LensStatusChangeEventArgs : EventArgs
    {
        public uint PropID
        {
            get { return _propID; }
        }

        private uint _propID = 0;

        public LensStatusChangeEventArgs(uint propID)
        {
            _propID = propID;
        }
    }
}
