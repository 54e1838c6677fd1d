/*
 * Struct holding one switch record: an integer id, a serial string, a 64-bit time and three flags,
 * each behind a plain get/set property.
 */
using System;

namespace Nova.Monitoring.DAL
{
    /// <summary>
    /// As a struct it is copied on assignment, so setting a property on a copy leaves the original
    /// unchanged.
    /// </summary>
    public struct SwitchLedInfo
    {
        private int _id;
        private string _sn;
        /// <summary>
        /// Time is a raw Int64, not a DateTime, so its unit and epoch depend on whoever fills it.
        /// </summary>
        private Int64 _time;
        private bool _isOpen;
        private bool _isComplete;
        private bool _isUpload;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String SN
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public Int64 Time
        {
            get { return _time; }
            set { _time = value; }
        }

        public bool IsOpen
        {
            get { return _isOpen; }
            set { _isOpen = value; }
        }

        public bool IsComplete
        {
            get { return _isComplete; }
            set { _isComplete = value; }
        }

        public bool IsUpload
        {
            get { return _isUpload; }
            set { _isUpload = value; }
        }
    }
}
