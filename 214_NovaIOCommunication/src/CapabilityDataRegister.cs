/*
 * Maps the capability register block at 0x02000000 onto typed display settings: mirror type,
 * splash screen seconds, virtual map byte, scaling enable, scaling ratios and video region. The
 * constructor decodes them from the register image held by the base class. WriteData lets the base
 * class accept a write first, then re-decodes every tracked address the write touched and raises
 * the matching Setted event. Two-byte values are little-endian, with the low byte at the lower
 * address. Scaling ratios and region are updated piece by piece, and each is announced with a
 * single event once all its bytes in the write are handled.
 */
using System;
using System.Drawing;

namespace Nova.IO.Communication
{
    public class CapabilityDataRegister : BaseDataRegister
    {
        /// <summary>
        /// The constructor copies this into the base field _baseAddr.
        /// </summary>
        public static readonly UInt32 BaseAddr = 0x02000000;

        /// <summary>
        /// splash screen显示秒数
        /// </summary>
        public int SplashScreenSec
        {
            // Raises SplashScreenSecSetted on every assignment, even when the value is unchanged;
            // the other setters of this class follow the same pattern, and WriteData goes through
            // them so listeners see register writes.
            set
            {
                _splashScreenSec = value;
                if (SplashScreenSecSetted != null)
                {
                    SplashScreenSecSetted(this, new EventArgs());
                }
            }
            get
            {
                return _splashScreenSec;
            }
        }

        /// <summary>
        /// 镜像类型。用做显示区域
        /// </summary>
        public MirrorType MirrorDispType
        {
            set
            {
                _mirrorDispType = value;

                if (MirrorDispTypeSetted != null)
                {
                    MirrorDispTypeSetted(this, new EventArgs());
                }
            }
            get
            {
                return _mirrorDispType;
            }
        }

        /// <summary>
        /// 虚拟地图使能
        /// </summary>
        public byte VirtualMap
        {
            set
            {
                _virtualMap = value;
                if (VirtualMapSetted != null)
                {
                    VirtualMapSetted(this, new EventArgs());
                }
            }
            get
            {
                return _virtualMap;
            }
        }

        /// <summary>
        /// 是否开启图像缩放
        /// </summary>
        public bool IsScaleEnable
        {
            set
            {
                _bScaleEnable = value;
                if (IsScaleEnableSetted != null)
                {
                    IsScaleEnableSetted(this, new EventArgs());
                }
            }
            get
            {
                return _bScaleEnable;
            }
        }

        /// <summary>
        /// 图像缩放比例
        /// </summary>
        public ScaleDisplayInfo ScaleDspInf
        {
            set
            {
                _scaleDspInf = value;
                if (ScaleDspInfSetted != null)
                {
                    ScaleDspInfSetted(this, new EventArgs());
                }
            }
            get
            {
                return _scaleDspInf;
            }
        }
        
        /// <summary>
        /// 视屏显示区域
        /// </summary>
        public Rectangle DVIRegionInf
        {
            set
            {
                _dviRegionInf = value;
                if (DviRegionInfSetted != null)
                {
                    DviRegionInfSetted(this, new EventArgs());
                }
            }
            get
            {
                return _dviRegionInf;
            }
        }

        /// <summary>
        /// These initial values stay in place when the register image is null or empty.
        /// </summary>
        private int _splashScreenSec = 5;
        /// <summary>
        /// splash screen显示秒数
        /// </summary>
        public event EventHandler SplashScreenSecSetted = null;

        private MirrorType _mirrorDispType = MirrorType.Original; 
        /// <summary>
        /// 镜像类型。用做显示区域
        /// </summary>
        public event EventHandler MirrorDispTypeSetted = null;

        private byte _virtualMap = 228;
        /// <summary>
        /// 虚拟地图使能
        /// </summary>
        public event EventHandler VirtualMapSetted = null;

        private bool _bScaleEnable = false;
        /// <summary>
        /// 是否开启图像缩放
        /// </summary>
        public event EventHandler IsScaleEnableSetted = null;

        private ScaleDisplayInfo _scaleDspInf = new ScaleDisplayInfo();
        /// <summary>
        /// 图像缩放比例
        /// </summary>
        public event EventHandler ScaleDspInfSetted = null;

        private Rectangle _dviRegionInf = new Rectangle(0, 0, 320, 240);
        /// <summary>
        /// 视屏显示区域
        /// </summary>
        public event EventHandler DviRegionInfSetted = null;

        public CapabilityDataRegister(string fileName)
            :base(fileName)
        {
            this._baseAddr = CapabilityDataRegister.BaseAddr;

            // A non-empty image is expected to reach at least offset 0x7D. Byte 0x3A equal to 'Y'
            // means 180-degree mirroring and byte 0x75 equal to 'X' enables scaling; any other
            // byte gives the opposite. Word fields combine a low and a high byte, for example 0x40
            // at 0x24 and 0x01 at 0x25 give a width of 0x0140 = 320.
            if (this._registerData != null && this._registerData.Length != 0)
            {
                //0x3A
                if (this._registerData[0x3A] == 'Y')
                {
                    _mirrorDispType = MirrorType.Angle180;
                }
                else
                {
                    _mirrorDispType = MirrorType.Original;
                }

                //0x21
                _splashScreenSec = this._registerData[0x21];


                //0x38
                _virtualMap = this._registerData[0x38];

                //0x75
                if (this._registerData[0x75] == 'X')
                {
                    _bScaleEnable = true;
                }
                else
                {
                    _bScaleEnable = false;
                }
                //0x76
                _scaleDspInf.ColumnScaleMolecule = this._registerData[0x76] + (this._registerData[0x77] << 8);
                //0x78
                _scaleDspInf.ColumnScaleDenominator = this._registerData[0x78] + (this._registerData[0x79] << 8);
                //0x7A
                _scaleDspInf.RowScaleMolecule = this._registerData[0x7A] + (this._registerData[0x7B] << 8);
                //0x7C
                _scaleDspInf.RowScaleDenominator = this._registerData[0x7C] + (this._registerData[0x7D] << 8);

                //0x24
                _dviRegionInf.Width = this._registerData[0x24] + (this._registerData[0x25] << 8);
                //0x26
                _dviRegionInf.Height = this._registerData[0x26] + (this._registerData[0x27] << 8);
                //0x28
                _dviRegionInf.X = this._registerData[0x28] + (this._registerData[0x29] << 8);
                //0x2a
                _dviRegionInf.Y = this._registerData[0x2A] + (this._registerData[0x2B] << 8);
            }
        }

        /// <summary>
        /// Keeps the decoded properties in step with the written bytes; the order of the checks
        /// below is the order in which events reach listeners: mirror, splash seconds, virtual map,
        /// scale enable, scale ratios, then region.
        /// </summary>
        public override bool WriteData(int offset, byte[] data)
        {
            // Decoding only happens when the base class accepts the write; on false nothing here
            // changes and no event is raised.
            bool bRet = base.WriteData(offset, data);

            if (bRet)
            {
                int dataLength = data.Length;
                // An address A is covered when offset <= A <= lastOffset, and its new byte is
                // data[A - offset]. For offset 0x20 and 16 bytes, lastOffset is 0x2F, so the
                // splash seconds (data[1]) and all eight region bytes are decoded, while 0x38 and
                // 0x3A are not.
                int lastOffset = offset + dataLength - 1;


                //镜像
                if (lastOffset >= 0x3A && offset <= 0x3A)
                {
                    //0x3A
                    if (data[0x3A - offset] == 'Y')
                    {
                        // The comparison is exact, so any other byte at 0x3A, 'y' included, sets
                        // Original.
                        this.MirrorDispType = MirrorType.Angle180;
                    }
                    else
                    {
                        this.MirrorDispType = MirrorType.Original;
                    }
                }

                //splashscreen显示秒数
                if (lastOffset >= 0x21 && offset <= 0x21)
                {
                    //0x21
                    this.SplashScreenSec = data[0x21 - offset];
                }

                //虚拟地图
                if (lastOffset >= 0x38 && offset <= 0x38)
                {
                    // The virtual map byte is stored as written, without any range check.
                    this.VirtualMap = data[0x38 - offset];
                }

                //图像缩放
                if (lastOffset >= 0x75 && offset <= 0x75)
                {
                    //0x75
                    if (data[0x75-offset] == 'X')
                    {
                        this.IsScaleEnable = true;
                    }
                    else
                    {
                        this.IsScaleEnable = false;
                    }
                }
                // Set when any scaling byte is covered, so ScaleDspInfSetted fires once per write
                // no matter how many of the eight bytes were covered.
                bool bScaleChanged = false;
                //0x76 + 0x77
                if (lastOffset >= 0x76 && offset <= 0x76)
                {
                    // A write that covers only the low byte keeps the high byte that _registerData
                    // holds at 0x77.
                    int newColumnScaleMolecule = data[0x76 - offset] +
                        (_registerData[0x77] << 8);
                    // This changes the shared ScaleDisplayInfo in place through the getter, so the
                    // setter and its event are not used here; the single event follows below.
                    this.ScaleDspInf.ColumnScaleMolecule = newColumnScaleMolecule;
                    bScaleChanged = true;
                }
                if (lastOffset >= 0x77 && offset <= 0x77)
                {
                    // When a write covers both bytes this branch runs second and its value is the
                    // one kept: the high byte from data plus the low byte read from _registerData
                    // at 0x76.
                    int newColumnScaleMolecule = (data[0x77 - offset] << 8) +
                        _registerData[0x76]; 
                    this.ScaleDspInf.ColumnScaleMolecule = newColumnScaleMolecule;
                    bScaleChanged = true;
                }
                //0x78 + 0x79
                if (lastOffset >= 0x78 && offset <= 0x78)
                {
                    int newColumnScaleDenominator = data[0x78 - offset] +
                        (_registerData[0x79] << 8);
                    this.ScaleDspInf.ColumnScaleDenominator = newColumnScaleDenominator;
                    bScaleChanged =true;
                }
                if (lastOffset >= 0x79 && offset <= 0x79)
                {
                    int newColumnScaleDenominator = (data[0x79 - offset] << 8) +
                        _registerData[0x78];
                    this.ScaleDspInf.ColumnScaleDenominator = newColumnScaleDenominator;
                    bScaleChanged = true;
                }
                //0x7A + 0x7B
                if (lastOffset >= 0x7A && offset <= 0x7A)
                {
                    int newRowScaleMolecule = data[0x7A - offset] +
                        (_registerData[0x7B] << 8);
                    this.ScaleDspInf.RowScaleMolecule = newRowScaleMolecule;
                    bScaleChanged = true;
                }
                if (lastOffset >= 0x7B && offset <= 0x7B)
                {
                    int newRowScaleMolecule = (data[0x7B - offset] << 8) +
                        _registerData[0x7A];
                    this.ScaleDspInf.RowScaleMolecule = newRowScaleMolecule;
                    bScaleChanged = true;
                }
                //0x7C + 0x7D
                if (lastOffset >= 0x7C && offset <= 0x7C)
                {
                    int newRowScaleDenominator = data[0x7C - offset] +
                        (_registerData[0x7D] << 8);
                    this.ScaleDspInf.RowScaleDenominator = newRowScaleDenominator;
                    bScaleChanged = true;
                }
                if (lastOffset >= 0x7D && offset <= 0x7D)
                {
                    int newRowScaleDenominator = (data[0x7D - offset] << 8) +
                        _registerData[0x7C];
                    this.ScaleDspInf.RowScaleDenominator = newRowScaleDenominator;
                    bScaleChanged = true;
                }

                //触发事件
                if (bScaleChanged)
                {
                    // Raised directly, since ScaleDspInf was changed in place rather than
                    // assigned.
                    if (this.ScaleDspInfSetted != null)
                    {
                        ScaleDspInfSetted(this, new EventArgs());
                    }
                }

                //0x24 + 0x25
                bool bRegionChanged = false;
                // Region words are decoded the same way as the scaling words, low-byte branch
                // first and high-byte branch last.
                if (lastOffset >= 0x24 && offset <= 0x24)
                {
                    int newRegiontWidth = data[0x24 - offset] +
                        (_registerData[0x25] << 8);
                    // Written through the field because Rectangle is a struct and the property
                    // would return a copy; the property setter and its event are therefore skipped
                    // until the single event below.
                    this._dviRegionInf.Width = newRegiontWidth;
                    bRegionChanged = true;
                }
                if (lastOffset >= 0x25 && offset <= 0x25)
                {
                    int newRegiontWidth = (data[0x25 - offset] << 8) +
                        _registerData[0x24];
                    this._dviRegionInf.Width = newRegiontWidth;
                    bRegionChanged = true;
                }
                //0x26 + 0x27
                if (lastOffset >= 0x26 && offset <= 0x26)
                {
                    int newRegionHeight = data[0x26 - offset] +
                        (_registerData[0x27] << 8);
                    this._dviRegionInf.Height = newRegionHeight;
                    bRegionChanged = true;
                }
                if (lastOffset >= 0x27 && offset <= 0x27)
                {
                    int newRegionHeight = (data[0x27 - offset] << 8) +
                        _registerData[0x26];
                    this._dviRegionInf.Height = newRegionHeight;
                    bRegionChanged = true;
                }

                //0x28 + 0x29
                if (lastOffset >= 0x28 && offset <= 0x28)
                {
                    int newRegionX = data[0x28 - offset] +
                        (_registerData[0x29] << 8);
                    this._dviRegionInf.X = newRegionX;
                    bRegionChanged = true;
                }
                if (lastOffset >= 0x29 && offset <= 0x29)
                {
                    int newRegionX = (data[0x29 - offset] << 8) +
                        _registerData[0x28];
                    this._dviRegionInf.X = newRegionX;
                    bRegionChanged = true;
                }

                //0x2a + 0x2b
                if (lastOffset >= 0x2A && offset <= 0x2A)
                {
                    int newRegionY = data[0x2A - offset] +
                        (_registerData[0x2B] << 8);
                    this._dviRegionInf.Y = newRegionY;
                    bRegionChanged = true;
                }
                if (lastOffset >= 0x2B && offset <= 0x2B)
                {
                    int newRegionY = (data[0x2B - offset] << 8) +
                        _registerData[0x2A];
                    this._dviRegionInf.Y = newRegionY;
                    bRegionChanged = true;
                }

                if (bRegionChanged)
                {
                    if (this.DviRegionInfSetted != null)
                    {
                        // Raised once per write however many of the eight region bytes were
                        // covered.
                        DviRegionInfSetted(this, new EventArgs());
                    }
                }
            }

            // Returns the base result unchanged, so callers learn whether the write was accepted,
            // not whether any field was decoded.
            return bRet;
        }
    }


    /// <summary>
    /// Holds the column and row scaling ratios as two pairs of integers, each 1 by default, giving
    /// 1:1 until the register supplies other values.
    /// </summary>
    public class ScaleDisplayInfo
    {
        /// <summary>
        /// 列图像缩放值的分子
        /// </summary>
        public int ColumnScaleMolecule = 1;
        /// <summary>
        /// 列图像缩放值的分母
        /// </summary>
        public int ColumnScaleDenominator = 1;
        /// <summary>
        /// 行图像缩放值的分子
        /// </summary>
        public int RowScaleMolecule = 1;
        /// <summary>
        /// 行图像缩放值的分母
        /// </summary>
        public int RowScaleDenominator = 1;
    }
}
