/*
 * Decodes receiver settings from the register block at 0x3100000. Byte 0x100 holds the virtual map
 * enable bit and the virtual mode, 0x101 the display mode, 0x102 the start mode and 0x10A a
 * frame-rate code. The constructor decodes them silently from the image held by the base class.
 * After the base class accepts a write, WriteData decodes any of the four bytes the write covers
 * through the setters, so the matching Setted event fires. Both paths use the same code tables,
 * and codes outside a table leave the previous value in place, except for start mode.
 */
using System;

namespace Nova.IO.Communication
{
    public class ReceiverRelatedRegister : BaseDataRegister
    {
        /// <summary>
        /// An instance property rather than a static field; the constructor copies its value into
        /// _baseAddr.
        /// </summary>
        public uint BaseAddr
        {
            get
            {
                return 0x3100000;
            }
        }

        /// <summary>
        /// These initial values stand when the image is null or empty, and remain whenever a byte
        /// holds a code that no branch matches.
        /// </summary>
        private bool _bVirtualEnable = false;
        private VirtualModeType _virtualMode = VirtualModeType.FourLightVirtualMode1;
        private DisplayModeType _dspMode = DisplayModeType.Normal;
        private StartModeType _startMode = StartModeType.LayoutPos;
        private uint _frameRate = 60;

        /// <summary>
        /// No event exists for the virtual enable flag, which is read only through
        /// IsVirtualEnalble.
        /// </summary>
        public event EventHandler VirtualSetted = null;
        public event EventHandler DspModeSetted = null;
        public event EventHandler StartModeSetted = null;
        public event EventHandler FrameRateSetted = null;

        public bool IsVirtualEnalble
        {
            get
            {
                return _bVirtualEnable;
            }
        }

        public VirtualModeType VirMode
        {
            set
            {
                _virtualMode = value;
                if (VirtualSetted != null)
                {
                    VirtualSetted(this, new EventArgs());
                }
            }
            get
            {
                return _virtualMode;
            }
        }

        public DisplayModeType DspMode
        {
            set
            {
                _dspMode = value;
                if (DspModeSetted != null)
                {
                    DspModeSetted(this, new EventArgs());
                }
            }
            get
            {
                return _dspMode;
            }
        }

        public StartModeType StartMode
        {
            set
            {
                _startMode = value;
                if (StartModeSetted != null)
                {
                    StartModeSetted(this, new EventArgs());
                }
            }
            get
            {
                return _startMode;
            }
        }

        public UInt32 FrameRate
        {
            set
            {
                _frameRate = value;
                if (FrameRateSetted != null)
                {
                    FrameRateSetted(this, new EventArgs());
                }
            }
            get
            {
                return _frameRate;
            }
        }

        public ReceiverRelatedRegister(string fileName)
            : base(fileName)
        {
            this._baseAddr = this.BaseAddr;
            // A non-empty image is expected to reach offset 0x10A.
            if (this._registerData != null && this._registerData.Length != 0)
            {
                //0x100 ,启动虚拟地图
                if ((_registerData[0x100] & 0x80) == 0x80)
                {
                    // Bit 7 of byte 0x100 alone decides the enable flag, independent of the mode
                    // bits.
                    _bVirtualEnable = true;
                }
                else
                {
                    _bVirtualEnable = false;
                }

                //虚拟模式设置
                if ((_registerData[0x100] & 0x07) == 0x07)
                {
                    // Mode tests run in order: all three low bits set gives FourLightVirtualMode1,
                    // otherwise bit 3 gives FourLightVirtualMode2, otherwise bit 0 gives
                    // ThreeLightVirtualMode. For 0x89 the low bits are 001 and bit 3 is set, so
                    // Mode2 wins; 0x80 or 0x02 match nothing and keep the previous mode.
                    _virtualMode = VirtualModeType.FourLightVirtualMode1;
                }
                else if ((_registerData[0x100] & 0x08) == 0x08)
                {
                    _virtualMode = VirtualModeType.FourLightVirtualMode2;
                }
                else if ((_registerData[0x100] & 0x01) == 0x01)
                {
                    _virtualMode = VirtualModeType.ThreeLightVirtualMode;
                }

                //显示模式设置
                if (_registerData[0x101] == 0x00)
                {
                    // Codes 0 to 3 map to Black, SplashScreen, NoDVI and Normal; any other code
                    // keeps the previous mode.
                    _dspMode = DisplayModeType.Black;
                }
                else if (_registerData[0x101] == 0x01)
                {
                    _dspMode = DisplayModeType.SplashScreen;
                }
                else if (_registerData[0x101] == 0x02)
                {
                    _dspMode = DisplayModeType.NoDVI;
                }
                else if (_registerData[0x101] == 0x03)
                {
                    _dspMode = DisplayModeType.Normal;
                }

                //启动模式设置
                if (_registerData[0x102] == 0x02)
                {
                    // Only codes 2 and 3 select a special start mode; every other code, 0
                    // included, falls back to LayoutPos.
                    _startMode = StartModeType.ZeroPosition;
                }
                else if (_registerData[0x102] == 0x03)
                {
                    _startMode = StartModeType.SelfSavedPos;
                }
                else
                {
                    _startMode = StartModeType.LayoutPos;
                }

                //扫描频率设置
                if (_registerData[0x10A] == 0xC0)
                {
                    // Frame-rate codes 0xC0 to 0xC3 give 50, 60, 75 and 120; other codes keep the
                    // previous rate.
                    _frameRate = 50;
                }
                else if (_registerData[0x10A] == 0xC1)
                {
                    _frameRate = 60;
                }
                else if (_registerData[0x10A] == 0xC2)
                {
                    _frameRate = 75;
                }
                else if (_registerData[0x10A] == 0xC3)
                {
                    _frameRate = 120; //60 *2
                }
            }
        }

        /// <summary>
        /// Uses the same tables as the constructor, but goes through the property setters so each
        /// decoded field raises its event, in the order virtual mode, display mode, start mode,
        /// frame rate.
        /// </summary>
        public override bool WriteData(int offset, byte[] data)
        {
            bool ret = false;
            // Nothing is decoded when the base class refuses the write.
            ret = base.WriteData(offset, data);
            if (ret)
            {
                int dataLength = data.Length;
                // Address A is covered when offset <= A <= lastOffset, and its byte is data[A -
                // offset]; a write at 0x100 of three bytes covers 0x100 to 0x102 but not 0x10A.
                int lastOffset = offset + dataLength - 1;

                //0x100 启动虚拟地图
                if (lastOffset >= 0x100 && offset <= 0x100)
                {
                    if ((data[0x100 - offset] & 0x80) == 0x80)
                    {
                        // The flag is set through the field before VirMode is assigned, so
                        // VirtualSetted handlers already see the new flag.
                        _bVirtualEnable = true;
                    }
                    else
                    {
                        _bVirtualEnable = false;
                    }

                    if ((data[0x100 - offset] & 0x07) == 0x07)
                    {
                        // When no mode pattern matches, neither the mode nor VirtualSetted is
                        // touched, even though the enable flag above may have changed.
                        this.VirMode = VirtualModeType.FourLightVirtualMode1;
                    }
                    else if ((data[0x100 - offset] & 0x08) == 0x08)
                    {
                        this.VirMode = VirtualModeType.FourLightVirtualMode2;
                    }
                    else if ((data[0x100 - offset] & 0x01) == 0x01)
                    {
                        this.VirMode = VirtualModeType.ThreeLightVirtualMode;
                    }
                }

                //显示模式设置
                if (lastOffset >= 0x101 && offset <= 0x101)
                {
                    if (data[0x101 - offset] == 0x0)
                    {
                        // An unknown display code raises no DspModeSetted.
                        this.DspMode = DisplayModeType.Black;
                    }
                    else if (data[0x101 - offset] == 0x1)
                    {
                        this.DspMode = DisplayModeType.SplashScreen;
                    }
                    else if (data[0x101 - offset] == 0x2)
                    {
                        this.DspMode = DisplayModeType.NoDVI;
                    }
                    else if (data[0x101 - offset] == 0x03)
                    {
                        this.DspMode = DisplayModeType.Normal;
                    }
                }

                //启动模式
                if (lastOffset >= 0x102 && offset <= 0x102)
                {
                    if (data[0x102 - offset] == 0x02)
                    {
                        this.StartMode = StartModeType.ZeroPosition;
                    }
                    else if (data[0x102 - offset] == 0x03)
                    {
                        this.StartMode = StartModeType.SelfSavedPos;
                    }
                    else
                    {
                        // Because of the else branch, every write that covers 0x102 raises
                        // StartModeSetted.
                        this.StartMode = StartModeType.LayoutPos;
                    }
                }

                //扫描频率
                if (lastOffset >= 0x10A && offset <= 0x10A)
                {
                    //扫描频率设置
                    if (data[0x10A - offset] == 0xC0)
                    {
                        this.FrameRate = 50;
                    }
                    else if (data[0x10A - offset] == 0xC1)
                    {
                        this.FrameRate = 60;
                    }
                    else if (data[0x10A - offset] == 0xC2)
                    {
                        this.FrameRate = 75;
                    }
                    else if (data[0x10A - offset] == 0xC3)
                    {
                        this.FrameRate = 120;
                    }
                }
            }
            return ret;
        }
    }
}
