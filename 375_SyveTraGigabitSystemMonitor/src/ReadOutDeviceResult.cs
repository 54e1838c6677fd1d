/*
 * Base read result: the device type is fixed at construction, and ReadRes, false by default, tells
 * whether a value was obtained.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    public class ReadOutDeviceResult
    {
        public OutDeviceType Type
        {
            get { return _type; }
        }

        private OutDeviceType _type = OutDeviceType.OutDeviceType_NotSupport;
        public bool ReadRes
        {
            get { return _readRes; }
            set { _readRes = value; }
        }
        private bool _readRes = false;
        public ReadOutDeviceResult(OutDeviceType type)
        {
            _type = type;
        }
    }
}
