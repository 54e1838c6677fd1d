/*
 * Shared data types for the settings screens: a base that raises PropertyChanged, a combo-box item
 * matched by its data, CIE colour values rounded to four decimals, and a set of red, green, blue
 * and white CIE values. It also holds the colour restore records. ColorRestoreInfo packs its
 * original and target CIE sets and a 16-entry adjust matrix into a 256-byte block with ToArray.
 * FormByte reads the same layout back and sets IsEverSetted. The copy methods write into existing
 * instances, and RGBCIE copies into the target's own CIEValue objects rather than replacing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class NotificationObject : INotifyPropertyChanged
    {
        /// <summary>
        /// The event is raised only when at least one handler is attached; derived setters pass
        /// their own property name.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class ComboBoxDataSet : NotificationObject
    {
        private string _name = "UnKnown";
        public string Name
        {
            get { return _name; }
            set
            {
                // The setter notifies on every assignment, even when the new value equals the old
                // one.
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }
        private object _data;
        public object Data
        {
            get { return _data; }
            set 
            { 
                _data = value;
                NotifyPropertyChanged("Data");
            }
        }

        /// <summary>
        /// The fields are set directly, so construction raises no PropertyChanged.
        /// </summary>
        public ComboBoxDataSet(string name, object data)
        {
            _name = name;
            _data = data;
        }

        /// <summary>
        /// Items match on Data alone, so two items with different names but equal data are equal.
        /// When this item's Data is null the result is false, even against itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(!(obj is ComboBoxDataSet))
            {
                return false;
            }

            ComboBoxDataSet objTemp = obj as ComboBoxDataSet;

            if (Data == null)
            {
                return false;
            }
            return Data.Equals(objTemp.Data);
        }

        /// <summary>
        /// The hash follows Data, like Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // With null Data the object's default hash is used; Equals never reports such an item
            // equal to anything.
            return this.Data == null ? base.GetHashCode() : this.Data.GetHashCode();
        }
    }

    #region CIEValue

    [Serializable]
    public class CIEValue : NotificationObject, ICopy, ICloneable
    {
        /// <summary>
        /// Each value is rounded to four decimals on the way in, like the setters do, but the
        /// fields are written directly so no change is raised. Example: cx 0.640049 is stored as
        /// 0.64.
        /// </summary>
        public CIEValue(double cie_Y, double cx, double cy)
        {
            _Y = Math.Round(cie_Y, 4);
            _x = Math.Round(cx, 4);
            _y = Math.Round(cy, 4);
        }

        public CIEValue()
        { 
        
        }

        private double _x;

        public double Cx
        {
            get { return _x; }
            set
            {
                // Rounding happens before the comparison, so a value that differs only past the
                // fourth decimal changes nothing and raises no event. For example, setting 0.64001
                // when 0.64 is stored has no effect.
                double roundVal = Math.Round(value,4);
                if (roundVal != _x)
                {
                    _x = roundVal;
                    NotifyPropertyChanged("Cx");
                }
            }
        }


        private double _y;

        public double Cy
        {
            get { return _y; }
            set
            {
                double roundVal = Math.Round(value, 4);
                if (roundVal != _y)
                {
                    _y = roundVal;
                    NotifyPropertyChanged("Cy");
                }
            }
        }

        private double _Y;

        public double Y
        {
            get { return _Y; }
            set 
            {
                // Y follows the same rounding and change check as Cx and Cy.
                double roundVal = Math.Round(value, 4);

                if (roundVal != _Y)
                {
                    this._Y = roundVal;

                    NotifyPropertyChanged("Y");
                }
            }
        }


        #region ICopy 成员

        /// <summary>
        /// Goes through the target's setters, so the target rounds the values again and notifies
        /// only for the ones that change. A null or non-CIEValue target gives false.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is CIEValue))
                return false;

            CIEValue ciePtr = (CIEValue)obj;

            ciePtr.Cx = this.Cx;
            ciePtr.Cy = this.Cy;
            ciePtr.Y = this.Y;

            return true;
        }

        #endregion

        #region ICloneable 成员

        public object Clone()
        {
            CIEValue ciePtr = new CIEValue();

            if (this.CopyTo(ciePtr))
            {
                return ciePtr;
            }

            return null;
        }

        #endregion
    }
    #endregion

    #region RGBCIE

    [Serializable]
    public class RGBCIE : NotificationObject, ICopy, ICloneable
    {
        /// <summary>
        /// The four CIEValue references are stored as passed, so the new object shares them with
        /// the caller.
        /// </summary>
        public RGBCIE(CIEValue rled, CIEValue gled, CIEValue bled,CIEValue wled)
        {
            this._rled = rled;
            this._gled = gled;
            this._bled = bled;
            this._wLed = wled;
        }

        /// <summary>
        /// Creates four zeroed CIEValue objects, so that CopyTo, which writes into the target's
        /// members, has somewhere to write; Clone depends on this.
        /// </summary>
        public RGBCIE()
        {
            this._rled = new CIEValue();
            this._gled = new CIEValue();
            this._bled = new CIEValue();
            this._wLed = new CIEValue();
        }

        private CIEValue _bled = null;

        public CIEValue BLed
        {
            get { return _bled; }
            set 
            {
                // Replacing the whole CIEValue raises BLed; edits inside the CIEValue raise events
                // on that object only.
                this._bled = value;
                NotifyPropertyChanged("BLed");
            }
        }


        private CIEValue _gled = null;

        public CIEValue GLed
        {
            get { return _gled; }
            set 
            {
                this._gled = value;
                NotifyPropertyChanged("GLed");
            }
        }

        private CIEValue _rled = null;

        public CIEValue RLed
        {
            get { return _rled; }
            set 
            {
                this._rled = value;
                NotifyPropertyChanged("RLed");
            }
        }

		private CIEValue _wLed = null;

		public CIEValue WLed
		{
			get { return _wLed; }
			set
			{
				_wLed = value;
				NotifyPropertyChanged("WLed");
			}
		}

        #region ICopy 成员

        /// <summary>
        /// Copies values into the target's existing four CIEValue objects in the order blue, green,
        /// red, white. If a target member is null, its CopyTo returns false and this method returns
        /// false at once, leaving the members before it already copied. A null member on this side
        /// throws instead.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is RGBCIE))
                return false;

            RGBCIE dXYPtr = (RGBCIE)obj;
            if (!BLed.CopyTo(dXYPtr.BLed))
                return false;

            if (!this.GLed.CopyTo(dXYPtr.GLed))
                return false;

            if (!this.RLed.CopyTo(dXYPtr.RLed))
                return false;

			if (!this.WLed.CopyTo(dXYPtr.WLed))
				return false;

            return true;
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// Clone starts from the parameterless constructor, whose four fresh CIEValue objects
        /// receive the values.
        /// </summary>
        public object Clone()
        {
            RGBCIE dXYPtr = new RGBCIE();

            if (this.CopyTo(dXYPtr))
            {
                return dXYPtr;
            }

            return null;
        }

        #endregion
    }

    #endregion


    /// <summary>
    /// 将E屏2课外在LCT中体现为系统颜色还原信息
    /// </summary>
    #region System Color Restore

    [Serializable]
    public class ColorRestoreInfo
    {
        /// <summary>
        /// True only after FormByte has read a block that starts with the expected four-byte
        /// marker; a block without the marker sets it back to false.
        /// </summary>
        public bool IsEverSetted
        {
            get { return _isEverSetted; }
        }

        private bool _isEverSetted = false;

        /// <summary>
        /// These public fields default to a PAL target, with zeroed CIE sets and a zeroed matrix
        /// made by the constructor. They can be reassigned, and ToArray and FormByte expect them to
        /// be non-null when called.
        /// </summary>
        public RGBCIEType TagetCIEType = RGBCIEType.PAL;
        public RGBCIE OriganalCIE = null;
        public RGBCIE TagetCIE = null;
        public ushort[] AdjustMatrix = null;

        public ColorRestoreInfo()
        {
            OriganalCIE = new RGBCIE(new CIEValue(0,0,0),new CIEValue(0,0,0),new CIEValue(0,0,0),new CIEValue(0,0,0));
            TagetCIE = new RGBCIE(new CIEValue(0, 0, 0), new CIEValue(0, 0, 0), new CIEValue(0, 0, 0), new CIEValue(0, 0, 0));
            // The sixteen entries occupy bytes 64 to 95 of the 256-byte block.
            AdjustMatrix = new ushort[16];
        }

        /// <summary>
        /// Builds the 256-byte colour restore block. Bytes 0 to 3 hold a fixed marker, byte 4 the
        /// target type, 16 to 39 the original set, 40 to 63 the target set, and 64 onward the
        /// adjust matrix. Every other byte stays 0xFF, and all 16-bit values are little-endian, low
        /// byte first.
        /// </summary>
        public byte[] ToArray()
        {
            byte[] bytes = new byte[256];
            for (int i = 0; i < bytes.Length; i++)
            {
                // 0xFF fills every unused byte, including 5 to 15 and everything after the matrix.
                bytes[i] = 0xFF;
            }

            // FormByte accepts a block only if these four bytes match exactly.
            bytes[0] = 0x47;
            bytes[1] = 0x63;
            bytes[2] = 0x09;
            bytes[3] = 0x6D;

            // Custom is written as 0xFF, PAL as 0x00 and NTSC as 0x01; any other enum value leaves
            // the 0xFF from the fill.
            switch (this.TagetCIEType)
            {
                case RGBCIEType.Custom:
                    bytes[4] = 0xFF;
                    break;
                case RGBCIEType.PAL:
                    bytes[4] = 0x00;
                    break;
                case RGBCIEType.NTSC:
                    bytes[4] = 0x01;
                    break;
            }

            UInt16 value;
            // Chromaticity is scaled by 10000 and rounded. Example: Cx 0.64 becomes 6400 = 0x1900,
            // so byte 16 gets 0x00 and byte 17 gets 0x19. Scaled values must fit 0 to 65535, which
            // allows Cx and Cy up to 6.5535.
            value = (UInt16)Math.Round(OriganalCIE.RLed.Cx * 10000);
            bytes[16] = (byte)(value);
            bytes[17] = (byte)(value >> 8);
            value = (UInt16)Math.Round(OriganalCIE.RLed.Cy * 10000);
            bytes[18] = (byte)(value);
            bytes[19] = (byte)(value >> 8);

            value = (UInt16)Math.Round(OriganalCIE.GLed.Cx * 10000);
            bytes[20] = (byte)(value);
            bytes[21] = (byte)(value >> 8);
            value = (UInt16)Math.Round(OriganalCIE.GLed.Cy * 10000);
            bytes[22] = (byte)(value);
            bytes[23] = (byte)(value >> 8);

            value = (UInt16)Math.Round(OriganalCIE.BLed.Cx * 10000);
            bytes[24] = (byte)(value);
            bytes[25] = (byte)(value >> 8);
            value = (UInt16)Math.Round(OriganalCIE.BLed.Cy * 10000);
            bytes[26] = (byte)(value);
            bytes[27] = (byte)(value >> 8);

            value = (UInt16)Math.Round(OriganalCIE.WLed.Cx * 10000);
            bytes[28] = (byte)(value);
            bytes[29] = (byte)(value >> 8);
            value = (UInt16)Math.Round(OriganalCIE.WLed.Cy * 10000);
            bytes[30] = (byte)(value);
            bytes[31] = (byte)(value >> 8);

            // Luminance Y uses a scale of 10 instead, which keeps one decimal: 150.3 becomes 1503
            // = 0x05DF, written as 0xDF then 0x05. The range 0 to 65535 allows Y up to 6553.5.
            value = (UInt16)Math.Round(OriganalCIE.RLed.Y * 10);
            bytes[32] = (byte)(value);
            bytes[33] = (byte)(value >> 8);
            value = (UInt16)Math.Round(OriganalCIE.GLed.Y * 10);
            bytes[34] = (byte)(value);
            bytes[35] = (byte)(value >> 8);
            value = (UInt16)Math.Round(OriganalCIE.BLed.Y * 10);
            bytes[36] = (byte)(value);
            bytes[37] = (byte)(value >> 8);
            value = (UInt16)Math.Round(OriganalCIE.WLed.Y * 10);
            bytes[38] = (byte)(value);
            bytes[39] = (byte)(value >> 8);

            // The target set repeats the same layout 24 bytes later, with Cx/Cy pairs at 40 to 55
            // and Y values at 56 to 63.
            value = (UInt16)Math.Round(TagetCIE.RLed.Cx * 10000);
            bytes[40] = (byte)(value);
            bytes[41] = (byte)(value >> 8);
            value = (UInt16)Math.Round(TagetCIE.RLed.Cy * 10000);
            bytes[42] = (byte)(value);
            bytes[43] = (byte)(value >> 8);

            value = (UInt16)Math.Round(TagetCIE.GLed.Cx * 10000);
            bytes[44] = (byte)(value);
            bytes[45] = (byte)(value >> 8);
            value = (UInt16)Math.Round(TagetCIE.GLed.Cy * 10000);
            bytes[46] = (byte)(value);
            bytes[47] = (byte)(value >> 8);

            value = (UInt16)Math.Round(TagetCIE.BLed.Cx * 10000);
            bytes[48] = (byte)(value);
            bytes[49] = (byte)(value >> 8);
            value = (UInt16)Math.Round(TagetCIE.BLed.Cy * 10000);
            bytes[50] = (byte)(value);
            bytes[51] = (byte)(value >> 8);

            value = (UInt16)Math.Round(TagetCIE.WLed.Cx * 10000);
            bytes[52] = (byte)(value);
            bytes[53] = (byte)(value >> 8);
            value = (UInt16)Math.Round(TagetCIE.WLed.Cy * 10000);
            bytes[54] = (byte)(value);
            bytes[55] = (byte)(value >> 8);

            value = (UInt16)Math.Round(TagetCIE.RLed.Y * 10);
            bytes[56] = (byte)(value);
            bytes[57] = (byte)(value >> 8);
            value = (UInt16)Math.Round(TagetCIE.GLed.Y * 10);
            bytes[58] = (byte)(value);
            bytes[59] = (byte)(value >> 8);
            value = (UInt16)Math.Round(TagetCIE.BLed.Y * 10);
            bytes[60] = (byte)(value);
            bytes[61] = (byte)(value >> 8);
            value = (UInt16)Math.Round(TagetCIE.WLed.Y * 10);
            bytes[62] = (byte)(value);
            bytes[63] = (byte)(value >> 8);

            // Entry i goes to bytes 64 + 2i and 65 + 2i, low byte first, so the last of 16 entries
            // lands at 94 and 95. A matrix of more than 96 entries would run past the 256-byte
            // array and throw.
            int  pos = 64;
            for (int i = 0; i < this.AdjustMatrix.Length; i++)
            {
                value = AdjustMatrix[i];
                bytes[pos + i * 2] = (byte)(value);
                bytes[pos + i * 2 + 1] = (byte)(value >>8);
            }
            return bytes;
        }


        /// <summary>
        /// Reads a block in ToArray's layout back into this object's existing CIE objects and
        /// matrix. It always returns true, so whether the block was recognised shows only in
        /// IsEverSetted. When the marker matches, the array must hold at least 64 bytes plus two
        /// per matrix entry (96 for the default matrix), or indexing throws.
        /// </summary>
        public bool FormByte(byte[] data)
        {
            if (data[0] == 0x47 && data[1] == 0x63 && data[2] == 0x09 && data[3] == 0x6D)
            {
                this._isEverSetted = true;

                #region Pass
                // 0x00 and 0x01 pick PAL and NTSC; any other byte, including ToArray's 0xFF,
                // becomes Custom.
                switch (data[4])
                {
                    case 0x00:
                        this.TagetCIEType = RGBCIEType.PAL;
                        break;
                    case 0x01:
                        this.TagetCIEType = RGBCIEType.NTSC;
                        break;
                    default:
                        this.TagetCIEType = RGBCIEType.Custom;
                        break;
                }

                double value;

                // Each pair is rebuilt low byte first and divided by 10000 in float, and the
                // CIEValue setter then rounds the result to four decimals. Example: bytes 0x00,
                // 0x19 give 6400, which becomes 0.64.
                value = (data[16] + (data[17] << 8)) / 10000f;
                OriganalCIE.RLed.Cx = value;
                value = (data[18] + (data[19] << 8)) / 10000f;
                OriganalCIE.RLed.Cy = value;

                value = (data[20] + (data[21] << 8)) / 10000f;
                OriganalCIE.GLed.Cx = value;
                value = (data[22] + (data[23] << 8)) / 10000f;
                OriganalCIE.GLed.Cy = value;

                value = (data[24] + (data[25] << 8)) / 10000f;
                OriganalCIE.BLed.Cx = value;
                value = (data[26] + (data[27] << 8)) / 10000f;
                OriganalCIE.BLed.Cy = value;

                value = (data[28] + (data[29] << 8)) / 10000f;
                OriganalCIE.WLed.Cx = value;
                value = (data[30] + (data[31] << 8)) / 10000f;
                OriganalCIE.WLed.Cy = value;


                // Y values are divided by 10 instead: bytes 0xDF, 0x05 give 1503, which becomes
                // 150.3.
                value = (data[32] + (data[33] << 8)) / 10f;
                OriganalCIE.RLed.Y = value;

                value = (data[34] + (data[35] << 8)) / 10f;
                OriganalCIE.GLed.Y = value;

                value = (data[36] + (data[37] << 8)) / 10f;
                OriganalCIE.BLed.Y = value;

                value = (data[38] + (data[39] << 8)) / 10f;
                OriganalCIE.WLed.Y = value;

                value = (data[40] + (data[41] << 8)) / 10000f;
                TagetCIE.RLed.Cx = value;
                value = (data[42] + (data[43] << 8)) / 10000f;
                TagetCIE.RLed.Cy = value;

                value = (data[44] + (data[45] << 8)) / 10000f;
                TagetCIE.GLed.Cx = value;
                value = (data[46] + (data[47] << 8)) / 10000f;
                TagetCIE.GLed.Cy = value;

                value = (data[48] + (data[49] << 8)) / 10000f;
                TagetCIE.BLed.Cx = value;
                value = (data[50] + (data[51] << 8)) / 10000f;
                TagetCIE.BLed.Cy = value;

                value = (data[52] + (data[53] << 8)) / 10000f;
                TagetCIE.WLed.Cx = value;
                value = (data[54] + (data[55] << 8)) / 10000f;
                TagetCIE.WLed.Cy = value;


                value = (data[56] + (data[57] << 8)) / 10f;
                TagetCIE.RLed.Y = value;

                value = (data[58] + (data[59] << 8)) / 10f;
                TagetCIE.GLed.Y = value;

                value = (data[60] + (data[61] << 8)) / 10f;
                TagetCIE.BLed.Y = value;

                value = (data[62] + (data[63] << 8)) / 10f;
                TagetCIE.WLed.Y = value;

                int pos = 64;
                for (int i = 0; i < AdjustMatrix.Length; i++)
                {
                    // Only as many entries as this object's matrix holds are overwritten, 16 by
                    // default, starting at byte 64.
                    AdjustMatrix[i] = (ushort)(data[pos + i * 2] + (data[pos + i * 2 + 1] << 8));
                }
                #endregion
            }
            else
            {
                // On a marker mismatch only the flag is cleared; every CIE value and matrix entry
                // keeps its previous content.
                this._isEverSetted = false;
            }
            return true;
        }
    }

    /// <summary>
    /// A named colour restore entry made of a target type, original and target CIE sets, and a
    /// colour temperature. Both CIE sets start as fresh zeroed RGBCIE objects.
    /// </summary>
    [Serializable]
    public class AddColorRestoreInfo
    {
        private int _colorTempertureValue = 0;
        public int ColorTempertureValue
        {
            get
            {
                return _colorTempertureValue;
            }
            set
            {
                _colorTempertureValue = value;
            }
        }
        private RGBCIEType _tagetCIEType = RGBCIEType.PAL;
        public RGBCIEType TagetCIEType
        {
            get
            {
                return _tagetCIEType;
            }
            set
            {
                _tagetCIEType = value;
            }
        }
        private RGBCIE _origanalCIE = new RGBCIE();
        public RGBCIE OriganalCIE
        {
            get
            {
                return _origanalCIE;
            }
            set
            {
                _origanalCIE = value;
            }
        }
        private RGBCIE _tagetCIE = new RGBCIE();
        public RGBCIE TagetCIE
        {
            get
            {
                return _tagetCIE;
            }
            set
            {
                _tagetCIE = value;
            }
        }
        private string _colorRestoreName = "";
        public string ColorRestoreName
        {
            get
            {
                return _colorRestoreName;
            }
            set
            {
                _colorRestoreName = value;
            }
        }

        public AddColorRestoreInfo()
        {
        }

        /// <summary>
        /// The two RGBCIE references are stored as passed, so they stay shared with the caller.
        /// </summary>
        public AddColorRestoreInfo(RGBCIEType tagetCIEType, RGBCIE origanalCIE, RGBCIE tagetCIE, int colorTempertureValue, string colorRestoreName)
        {
            _tagetCIEType = tagetCIEType;
            _origanalCIE = origanalCIE;
            _tagetCIE = tagetCIE;
            _colorTempertureValue = colorTempertureValue;
            _colorRestoreName = colorRestoreName;
        }
    }
    /// <summary>
    /// Three signed adjustments that all start at 0; no range is enforced here.
    /// </summary>
    [Serializable]
    public class ColorAdjustInfo
    {
        private int _toneValue = 0; //色调值，-色调~+色调
        public int ToneValue
        {
            get { return _toneValue; }
            set { _toneValue = value; }
        }

        private int _contrastValue = 0; //对比度值，-对比度~+对比度
        public int ContrastValue
        {
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }

        private int _saturationValue = 0; //饱和度值，-饱和度~+饱和度
        public int SaturationValue
        {
            get { return _saturationValue; }
            set { _saturationValue = value; }
        }
    }
    /// <summary>
    /// Groups colour restore entries under one screen index and port name.
    /// </summary>
    [Serializable]
    public class ColorRestoreInfoList : ICopy, ICloneable
    {
        private int _screenIndex = 0;
        public int ScreenIndex
        {
            get
            {
                return _screenIndex;
            }
            set
            {
                _screenIndex = value;
            }
        }
        private string _selectedPortName = "";
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                _selectedPortName = value;
            }
        }
        private List<AddColorRestoreInfo> _addColorRestoreInfo = new List<AddColorRestoreInfo>();
        public List<AddColorRestoreInfo> AddColorRestoreInfo
        {
            get
            {
                return _addColorRestoreInfo;
            }
            set
            {
                _addColorRestoreInfo = value;
            }
        }

        public ColorRestoreInfoList()
        { 
        }

        /// <summary>
        /// 新建屏颜色还原信息实体
        /// </summary>
        /// <param name="screenIndex">屏显索引值</param>
        /// <param name="selectedPortName">选中的端口名称</param>
        /// <param name="addColorRestoreInfo">颜色还原信息列表</param>
        public ColorRestoreInfoList(int screenIndex, string selectedPortName, List<AddColorRestoreInfo> addColorRestoreInfo)
        {
            _screenIndex = screenIndex;
            _selectedPortName = selectedPortName;
            // The list is kept as passed, not copied.
            _addColorRestoreInfo = addColorRestoreInfo;
        }

        /// <summary>
        /// Copies the index and port name, then appends this object's entries to the target's
        /// existing list. Entries are added by reference, so both lists hold the same
        /// AddColorRestoreInfo objects. A target that already has entries keeps them, ahead of the
        /// copied ones.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is ColorRestoreInfoList))
                return false;

            ColorRestoreInfoList copyColorRestoreInfo = (ColorRestoreInfoList)obj;

            copyColorRestoreInfo._screenIndex = this._screenIndex;
            copyColorRestoreInfo._selectedPortName = this._selectedPortName;
            for (int idx = 0; idx < _addColorRestoreInfo.Count; idx++)
            {
                AddColorRestoreInfo dic = _addColorRestoreInfo[idx];

                copyColorRestoreInfo.AddColorRestoreInfo.Add(dic);
            }
            return true;
        }

        public object Clone()
        {
            // A fresh instance starts with an empty list, so the clone ends up with exactly this
            // object's entries in a list of its own.
            ColorRestoreInfoList newListInfo = new ColorRestoreInfoList();

            if (this.CopyTo(newListInfo))
            {
                return newListInfo;
            }
            else
                return null;
        }
    }

    #endregion
}
