/*
 * Small data types for the scan board UI: a region coordinate holder, a register table row, clock
 * and phase limits with a default set, and two display items whose Equals compares values instead
 * of references. GrayLightScale also raises change notifications through its base class whenever
 * its properties are set.
 */
using Lx.CSharp;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.Lct.Framework.Global;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 所在扫描板的坐标位置
    /// </summary>
    public class ScanBoardRegionLocation
    {
        /// <summary>
        /// 扫描区列号
        /// </summary>
        public int colIndex;

        /// <summary>
        /// 扫描区行号
        /// </summary>
        public int rowIndex;

        /// <summary>
        /// No constructor sets this field, so it stays null until a caller assigns it.
        /// </summary>
        public ScanBoardRegionInfo sacnBoInfo;
    }



    /// <summary>
    /// 寄存器配置窗体中的一项
    /// </summary>
    public class RegisterItem
    {
        public int Id { get; set; }

        public string RegisterName { get; set; }

        /// <summary>
        /// High and low parts are kept as text; nothing in this class parses or checks them.
        /// </summary>
        public string RegisterHigh { get; set; }

        public string RegisterLow { get; set; }
    }

    /// <summary>
    /// A default(ClockAndPhaseValue) has every field at zero, unlike the Default property.
    /// </summary>
    public struct ClockAndPhaseValue
    {
        public int Clock;
        public byte MinInTwoPhase;
        public byte MaxInTwoPhase;
        public byte MinInFourPhase;
        public byte MaxInFourPhase;

        /// <summary>
        /// Returns a new value on each call: clock 100, two-phase range 4 to 64, four-phase range 8
        /// to 64.
        /// </summary>
        public static ClockAndPhaseValue Default
        {
            get
            {
                return new ClockAndPhaseValue()
                {
                    Clock = 100,
                    MinInTwoPhase = 4,
                    MaxInTwoPhase = 64,
                    MinInFourPhase = 8,
                    MaxInFourPhase = 64
                };
            }
        }
    }

    public class VirtualModeDisplay
    {
        VirtualModeType _virtualMode;

        public VirtualModeType VirtualMode
        {
            get { return _virtualMode; }
            set { _virtualMode = value; }
        }

        string _displayString = "";

        public string DisplayString
        {
            get { return _displayString; }
            set { _displayString = value; }
        }

        /// <summary>
        /// Equality uses only VirtualMode, so two items with the same mode but a different
        /// DisplayString compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is VirtualModeDisplay))
            {
                return false;
            }

            if (((VirtualModeDisplay) obj).VirtualMode == _virtualMode)
            {
                return true;
            }

            return false;
        }
    }

    internal class GrayLightScale : NotificationObject
    {
        /// <summary>
        /// The only constructor overwrites both of these initial values.
        /// </summary>
        GrayModeType _grayMode = GrayModeType.Normallight;
        byte _grayBit = 8;

        public GrayModeType GrayMode
        {
            get { return _grayMode; }
            // Notifies on every set, even when the new value equals the old one.
            set
            {
                _grayMode = value;
                this.NotifyPropertyChanged("GrayMode");
            }
        }

        public byte GrayBit
        {
            get { return _grayBit; }
            set
            {
                _grayBit = value;
                this.NotifyPropertyChanged("GrayBit");
            }
        }

        public GrayLightScale(GrayModeType grayMode, byte grayBit)
        {
            // Fields are assigned directly, so construction raises no change notification.
            this._grayMode = grayMode;
            this._grayBit = grayBit;
        }

        /// <summary>
        /// Equal only when both mode and bit depth match; the same mode with bit 8 and with bit 10
        /// compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is GrayLightScale))
            {
                return false;
            }

            GrayLightScale g = obj as GrayLightScale;
            if (g.GrayMode == this.GrayMode && g.GrayBit == this.GrayBit)
            {
                return true;
            }

            return false;
        }
    }
}
