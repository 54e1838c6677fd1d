/*
 * Defines the argument objects, each derived from CorrectionEventArgs, that carry display, COM
 * port, device type, wait time, flash delay, rectangle, MRV ID, passthrough and on-screen text
 * data to correction handlers. Every constructor takes an optional ReplyPackageResult and forwards
 * it to the base class. When the argument is omitted, the base receives
 * default(ReplyPackageResult). The properties are plain settable values, so a handler can fill
 * them in on the same object that was passed to it.
 */
using SyveTra.CorrectionProtocol;
using System;
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using System.Security.Cryptography;

namespace SyveTra.Correction
{
    /// <summary>
    /// Carries one screen's DisplayScreenInfo. DisplayInfo stays null until someone assigns it, so
    /// readers must allow for null.
    /// </summary>
    public class GetDisplayInfoEventArgs : CorrectionEventArgs
    {
        private DisplayScreenInfo _displayInfo = null;
        public DisplayScreenInfo DisplayInfo
        {
            get { return _displayInfo; }
            set
            {
                _displayInfo = value;
            }
        }
        public GetDisplayInfoEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// Pairs a COM port string with a screen index. ComPort starts as null and ScreenIndex starts
    /// at 0.
    /// </summary>
    public class GetDisplayComPortEventArgs : CorrectionEventArgs
    {
        public string ComPort { get; set; }
        public int ScreenIndex { get; set; }

        public GetDisplayComPortEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// Same shape as GetDisplayInfoEventArgs but holds a DisplayCombScreenInfo. It is also null
    /// until assigned.
    /// </summary>
    public class GetDisplayInfoNewEventArgs : CorrectionEventArgs
    {
        private DisplayCombScreenInfo _displayInfo = null;
        public DisplayCombScreenInfo DisplayInfo
        {
            get { return _displayInfo; }
            set
            {
                _displayInfo = value;
            }
        }
        public GetDisplayInfoNewEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// Holds the detected DeviceConnectionType, which starts at that type's default value until a
    /// handler sets it.
    /// </summary>
    public class GetDeviceTypeEventArgs : CorrectionEventArgs
        {
            public DeviceConnectionType ConType { get; set; }

            public GetDeviceTypeEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
            {
            }
        }
    /// <summary>
    /// WaitTime starts at 0 until a handler sets it.
    /// </summary>
    public class GetDeviceWaitTimeEventArgs : CorrectionEventArgs
    {
        public int WaitTime { get; set; }

        public GetDeviceWaitTimeEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
        : base(eventRes)
        {
        }
    }

    public class GetFlashDelayTimeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// DelayTime is 10000 unless a handler overwrites it, so a handler that leaves it alone
        /// still yields 10000.
        /// </summary>
        int _delayTime = 10000;
        public int DelayTime
        {
            get { return _delayTime; }
            set { _delayTime = value; }
        }

        /// <summary>
        /// Index starts at 0 and is stored in its own backing field, independent of the delay.
        /// </summary>
        int _index = 0;
        public int Index { get => _index; set => _index = value; }

        public GetFlashDelayTimeEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }

    public class GetWaitTimeEventArgs : CorrectionEventArgs
    {
        public MaxWaitTimeInfo WaitTimeInfo { get; set; }

        public GetWaitTimeEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }

    public class GetRectAverCoefsEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Rectangle is a struct, so AreaRead is never null. Until it is set it is the empty
        /// rectangle, with X, Y, Width and Height all 0.
        /// </summary>
        Rectangle _areaRead = new Rectangle();
        public Rectangle AreaRead
        {
            get { return _areaRead; }
            set { _areaRead = value; }
        }
         
        public GetRectAverCoefsEventArgs(ReplyPackageResult res = default(ReplyPackageResult))
            : base(res)
        {
        }
    }

    /// <summary>
    /// Carries the DisplayScreenInfo for the SetMrvID event. The property stays null until
    /// assigned.
    /// </summary>
    public class SetMrvIDEvenArgs : CorrectionEventArgs
    {
        private DisplayScreenInfo _displayScreenInfo = null;

        public SetMrvIDEvenArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }

        public DisplayScreenInfo DisplayScreenInfo
        {
            get { return _displayScreenInfo; }
            set { _displayScreenInfo = value; }
        }
    }

    /// <summary>
    /// PassthroughPack is null until set, and the same args type is used for both the send and read
    /// passthrough events.
    /// </summary>
    public class PassthroughPackEventArgs : CorrectionEventArgs
    {
        public PassthroughPackEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }

        public PassthroughPack PassthroughPack { get; set; }
    }

    /// <summary>
    /// Carries the text to display as a DisplayScreenTextInfo, which is null until assigned.
    /// </summary>
    public class DisplayTextToScreenEventArgs : CorrectionEventArgs
    {
        public DisplayTextToScreenEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }

        public DisplayScreenTextInfo ScreenTextInfo { get; set; }
    }
}
