/*
 * Holds fixed per-model image geometry, brightness limits and ISO tables behind the ICameraInfo
 * interface, one implementing class per camera model. Every class stores its values in static
 * fields, so all instances of a class share one copy: a property setter called on one instance
 * changes what every other instance of that class returns. Each constructor clears the class's
 * shared ISO table and refills it with fixed entries. Construction does not reset the other static
 * values, so changes made through NLength, NMaxLum and the rest survive a new instance.
 * MaxCaptureCol and MaxCaptureRow are not in the interface and need the concrete type.
 */
using System.Collections.Generic;


using System.Windows.Forms;

namespace CameraCtrl
{
    #region 相机抽象类
    /// <summary>
    /// 相机接口类，实现相机基本信息的访问。
    /// </summary>
    public interface ICameraInfo
    {
        /// <summary>
        /// 存储各个ISO值对应的最大亮度值，用于计算归一化Image。
        /// </summary>
        Dictionary<string, float> IsoMaxDic { get; set; }

        //图像在该文件的偏移
        int NOffSet { get; set; }

        //图像长度
        int NLength { get; set; }

        //图像宽度
        int NImageWidth { get; set; }

        //图像高度
        int NImageHeight { get; set; }

        //图像中心点
        int NImageMidX { get; set; }
        /// <summary>
        /// NImageMidX and NImageMidY together give one pixel position; in most classes below they
        /// are half of NImageWidth and NImageHeight, rounded down.
        /// </summary>
        int NImageMidY { get; set; }

        //最大亮度值
        int NMaxLum { get; set; }

        //图像背景
        float FBackground { get; set; }

        //是否支持计算色度值
        bool Bsupportchroma { get; set; }
    }

    //450D相机
    //白底2017-9-20
    public class XPRawData450D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        /// <summary>
        /// Returns the class-wide static table, not a per-instance copy, so an entry a caller adds
        /// or changes is seen by every XPRawData450D instance. Assigning a new dictionary replaces
        /// the table for all of them, and the next constructor call then clears and refills that
        /// assigned dictionary. If null was assigned, that constructor call throws
        /// NullReferenceException at Clear.
        /// </summary>
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        /// <summary>
        /// Clear has to run before the Add calls: Dictionary.Add throws ArgumentException for a key
        /// already present, so without Clear a second construction would fail on "100". Keys are
        /// ISO values written as text, so a lookup must use the same text, such as "400". A key not
        /// listed, such as "800", is absent: the indexer throws KeyNotFoundException and
        /// TryGetValue returns false.
        /// </summary>
        public XPRawData450D()
        {
            _isomaxDic.Clear();
            // All seven entries here are 425, the same as nMaxLum, so for this class the value
            // used for normalisation is the same at every listed ISO.
            _isomaxDic.Add("100", 425);
            _isomaxDic.Add("125", 425);
            _isomaxDic.Add("160", 425);
            _isomaxDic.Add("200", 425);
            _isomaxDic.Add("250", 425);
            _isomaxDic.Add("320", 425);
            _isomaxDic.Add("400", 425);
        }

        /// <summary>
        /// nLength is derived from three other fields: 4290 × 2856 = 12252240, times 2 is 24504480,
        /// plus the 19 in nOffSet gives 24504499. If width, height or offset changes, this value
        /// has to change with it. These fields are public static, so code can change them without
        /// an instance.
        /// </summary>
        public static int nLength = 24504499;
        public static int nOffSet = 19;
        public static int nImageWidth = 4290;
        public static int nImageHeight = 2856;
        /// <summary>
        /// Exact halves of the image size: 4290 / 2 = 2145 and 2856 / 2 = 1428.
        /// </summary>
        public static int nImageMidX = 2145;
        public static int nImageMidY = 1428;
        public static int nMaxLum = 425;
        public static float fBackground = 31.6f;                       //背景亮度2017-9-28
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = false;

        /// <summary>
        /// False here and in VistaRawData450D; every other class in this file starts it as true.
        /// Because the backing field is static, setting it through one instance changes it for all
        /// instances of this class.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        /// <summary>
        /// This getter and setter, like those of every property below, go straight to a static
        /// field with no check. Any value is accepted, zero and negatives included, and all
        /// instances of the class share it.
        /// </summary>
        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// Not part of ICameraInfo, so this and MaxCaptureRow can only be read through the concrete
        /// type. Both are read-only constants, 192 and 128 here.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 192; }
        }

        public int MaxCaptureRow
        {
            get { return 128; }
        }
    }

    //450d视光相机
    //白底2017-9-20
    public class VistaRawData450D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        /// <summary>
        /// This class keeps its own static table, separate from XPRawData450D's, even though the
        /// entries are identical. Constructing one class does not touch the other's table.
        /// </summary>
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        /// <summary>
        /// Any entry a caller added or changed since the previous construction is discarded here.
        /// Clear comes first so that re-adding the same seven keys does not throw.
        /// </summary>
        public VistaRawData450D()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 425);
            _isomaxDic.Add("125", 425);
            _isomaxDic.Add("160", 425);
            _isomaxDic.Add("200", 425);
            _isomaxDic.Add("250", 425);
            _isomaxDic.Add("320", 425);
            _isomaxDic.Add("400", 425);
        }

        /// <summary>
        /// Same relation and result as XPRawData450D: 4290 × 2856 × 2 + 19 = 24504499.
        /// </summary>
        public static int nLength = 24504499;
        public static int nOffSet = 19;
        public static int nImageWidth = 4290;
        public static int nImageHeight = 2856;
        /// <summary>
        /// Half of the size: 2145 and 1428.
        /// </summary>
        public static int nImageMidX = 2145;
        public static int nImageMidY = 1428;
        public static int nMaxLum = 425;
        /// <summary>
        /// 31.6, the same value XPRawData450D and JAISP20000CUSB start with. Being static, a new
        /// value set here applies to every VistaRawData450D instance.
        /// </summary>
        public static float fBackground = 31.6f;                        //背景亮度2017-9-25
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = false;

        /// <summary>
        /// Starts false, as in XPRawData450D.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// Same constants as XPRawData450D, 192 by 128, readable only through this concrete type.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 192; }
        }

        public int MaxCaptureRow
        {
            get { return 128; }
        }
    }

    //7D相机
    //白底2017-9-25
    public class XPRawData7D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        /// <summary>
        /// Unlike the 450D classes, the entries here vary with ISO: "100" and "125" give 424, "160"
        /// and "320" give 395, and "200", "250" and "400" give 478. Reading "160" returns 395 while
        /// "200" returns 478, so the value does not rise steadily with ISO.
        /// </summary>
        public XPRawData7D()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 424);
            _isomaxDic.Add("125", 424);
            _isomaxDic.Add("160", 395);
            _isomaxDic.Add("200", 478);
            _isomaxDic.Add("250", 478);
            _isomaxDic.Add("320", 395);
            _isomaxDic.Add("400", 478);
        }

        /// <summary>
        /// 5202 × 3465 = 18024930, times 2 is 36049860, plus nOffSet 19 gives 36049879.
        /// </summary>
        public static int nLength = 36049879;
        public static int nOffSet = 19;
        public static int nImageWidth = 5202;
        public static int nImageHeight = 3465;
        public static int nImageMidX = 2600;
        public static int nImageMidY = 1730;
        public static int nMaxLum = 425;
        /// <summary>
        /// 63.6, about twice the 31.6 of the 450D classes. The value is shared by all instances and
        /// replaced for all of them by a single set.
        /// </summary>
        public static float fBackground = 63.6f;                       //背景亮度（null）2017-9-28
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true; the static backing field makes a change through any instance apply to the
        /// whole class.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        /// <summary>
        /// Exposes the same static table the constructor refills. Reading it from any instance
        /// after construction returns the seven entries above.
        /// </summary>
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// Read-only 192 by 128, outside the interface.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 192; }
        }

        public int MaxCaptureRow
        {
            get { return 128; }
        }
    }

    //7DMARK2类型相机
    //白底2017-9-20
    public class XPRawData7DMark2 : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        /// <summary>
        /// Same pattern as XPRawData7D, except that "160" and "320" map to 392 rather than 395. The
        /// other ISO keys give 424 and 478.
        /// </summary>
        public XPRawData7DMark2()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 424);
            _isomaxDic.Add("125", 424);
            _isomaxDic.Add("160", 392);
            _isomaxDic.Add("200", 478);
            _isomaxDic.Add("250", 478);
            _isomaxDic.Add("320", 392);
            _isomaxDic.Add("400", 478);
        }

        /// <summary>
        /// 5568 × 3708 = 20646144, times 2 is 41292288, plus 19 gives 41292307. XPRawData6D and
        /// XPRawData70D have the same dimensions and the same length.
        /// </summary>
        public static int nLength = 41292307;
        public static int nOffSet = 19;
        public static int nImageWidth = 5568;
        public static int nImageHeight = 3708;
        public static int nImageMidX = 2748;
        public static int nImageMidY = 1835;
        /// <summary>
        /// 424, the same as the "100" and "125" entries of the table above.
        /// </summary>
        public static int nMaxLum = 424;
        /// <summary>
        /// 63f, a slightly different background from the 63.6 or 63.5 used by classes of similar
        /// size.
        /// </summary>
        public static float fBackground = 63f;                        //背景亮度2017-9-25
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        /// <summary>
        /// Same shared-table behaviour as the other classes: replacing the dictionary affects every
        /// instance, and the next construction clears it.
        /// </summary>
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// 192 by 128, whereas XPRawData6D and XPRawData70D return 200 by 144 for the same image
        /// size.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 192; }
        }

        public int MaxCaptureRow
        {
            get { return 128; }
        }
    }

    //7D视光相机
    //白底2017-9-20
    public class VistaRawData7D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();

        /// <summary>
        /// The entries are identical to XPRawData7D's but live in this class's own static table, so
        /// constructing either class leaves the other's table alone.
        /// </summary>
        public VistaRawData7D()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 424);
            _isomaxDic.Add("125", 424);
            _isomaxDic.Add("160", 395);
            _isomaxDic.Add("200", 478);
            _isomaxDic.Add("250", 478);
            _isomaxDic.Add("320", 395);
            _isomaxDic.Add("400", 478);
        }

        /// <summary>
        /// 5202 × 3465 × 2 + 19 = 36049879, as in XPRawData7D and XPRawData60D.
        /// </summary>
        public static int nLength = 36049879;
        public static int nOffSet = 19;
        public static int nImageWidth = 5202;
        public static int nImageHeight = 3465;
        public static int nImageMidX = 2600;
        public static int nImageMidY = 1730;
        /// <summary>
        /// 425, not among this class's table entries. NMaxLum and IsoMaxDic are independent fields,
        /// so changing one does not update the other.
        /// </summary>
        public static int nMaxLum = 425;
        public static float fBackground = 63.6f;                        //背景亮度2017-9-26
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true. The backing field is static, so the flag belongs to the class rather than
        /// to one instance.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        /// <summary>
        /// Returns the static table by reference; callers that modify it change it for every
        /// VistaRawData7D instance until the next construction resets it.
        /// </summary>
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// 192 by 128, only through the concrete type.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 192; }
        }

        public int MaxCaptureRow
        {
            get { return 128; }
        }
    }

    //6D相机
    //白底2017-9-21
    public class XPRawData6D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();

        /// <summary>
        /// Constructing resets this shared table to 477 for every key except "160" and "320", which
        /// map to 413.
        /// </summary>
        public XPRawData6D()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 477);
            _isomaxDic.Add("125", 477);
            _isomaxDic.Add("160", 413);
            _isomaxDic.Add("200", 477);
            _isomaxDic.Add("250", 477);
            _isomaxDic.Add("320", 413);
            _isomaxDic.Add("400", 477);
        }

        /// <summary>
        /// 5568 × 3708 × 2 + 19 = 41292307.
        /// </summary>
        public static int nLength = 41292307;
        public static int nOffSet = 19;
        public static int nImageWidth = 5568;
        public static int nImageHeight = 3708;
        /// <summary>
        /// Exact halves: 5568 / 2 = 2784 and 3708 / 2 = 1854.
        /// </summary>
        public static int nImageMidX = 2784;
        public static int nImageMidY = 1854;
        /// <summary>
        /// 471, while the table above holds 477 and 413. The two are separate fields, and nothing
        /// here links them.
        /// </summary>
        public static int nMaxLum = 471;
        public static float fBackground = 63.5f;                        //背景亮度2017-9-26
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true and is shared by all XPRawData6D instances.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        /// <summary>
        /// Shared static table; see the constructor above for its contents after each construction.
        /// </summary>
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// 200 by 144, larger than the 192 by 128 most classes here return.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 200; }
        }

        public int MaxCaptureRow
        {
            get { return 144; }
        }
    }

    //60D相机
    //白底2017-9-20
    public class XPRawData60D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();

        /// <summary>
        /// The same seven values as XPRawData7D: 424, 424, 395, 478, 478, 395, 478 for "100"
        /// through "400".
        /// </summary>
        public XPRawData60D()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 424);
            _isomaxDic.Add("125", 424);
            _isomaxDic.Add("160", 395);
            _isomaxDic.Add("200", 478);
            _isomaxDic.Add("250", 478);
            _isomaxDic.Add("320", 395);
            _isomaxDic.Add("400", 478);
        }

        /// <summary>
        /// 5202 × 3465 = 18024930, times 2 plus 19 gives 36049879.
        /// </summary>
        public static int nLength = 36049879;
        public static int nOffSet = 19;
        public static int nImageWidth = 5202;
        public static int nImageHeight = 3465;
        public static int nImageMidX = 2600;
        public static int nImageMidY = 1730;
        /// <summary>
        /// 424, equal to the "100" and "125" entries, whereas XPRawData7D uses 425 with the same
        /// table.
        /// </summary>
        public static int nMaxLum = 424;
        public static float fBackground = 63.6f;                        //背景亮度2017-9-25
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true; the static field is shared by all instances of the class.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        /// <summary>
        /// Hands out the static dictionary itself. Assigning null here makes the next constructor
        /// call throw when it calls Clear.
        /// </summary>
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// Read-only 192 by 128, outside ICameraInfo.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 192; }
        }

        public int MaxCaptureRow
        {
            get { return 128; }
        }
    }

    //70D相机
    //白底2017-9-20
    public class XPRawData70D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        /// <summary>
        /// Exposes the class-wide table; it holds its entries only once an instance has been
        /// constructed, which any caller reading through an instance has already done.
        /// </summary>
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        /// <summary>
        /// The table matches XPRawData7DMark2's: 424 for "100" and "125", 392 for "160" and "320",
        /// and 478 for the rest.
        /// </summary>
        public XPRawData70D()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 424);
            _isomaxDic.Add("125", 424);
            _isomaxDic.Add("160", 392);
            _isomaxDic.Add("200", 478);
            _isomaxDic.Add("250", 478);
            _isomaxDic.Add("320", 392);
            _isomaxDic.Add("400", 478);
        }
        /// <summary>
        /// 5568 × 3708 × 2 + 19 = 41292307.
        /// </summary>
        public static int nLength = 41292307;
        public static int nOffSet = 19;
        public static int nImageWidth = 5568;
        public static int nImageHeight = 3708;
        /// <summary>
        /// Half the size: 2784 and 1854.
        /// </summary>
        public static int nImageMidX = 2784;
        public static int nImageMidY = 1854;
        /// <summary>
        /// 424, the same as the "100" entry above.
        /// </summary>
        public static int nMaxLum = 424;
        public static float fBackground = 63.6f;                        //背景亮度2017-9-25
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true; one shared value per class.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// 200 by 144, as in XPRawData6D.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 200; }
        }

        public int MaxCaptureRow
        {
            get { return 144; }
        }
    }

    //650d相机
    //白底2017-9-20
    public class XPRawData650D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        /// <summary>
        /// Class-wide static table, refilled on every construction of XPRawData650D.
        /// </summary>
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        /// <summary>
        /// All seven keys are set to 478, so lookups by any listed ISO return the same value.
        /// </summary>
        public XPRawData650D()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 478);
            _isomaxDic.Add("125", 478);
            _isomaxDic.Add("160", 478);
            _isomaxDic.Add("200", 478);
            _isomaxDic.Add("250", 478);
            _isomaxDic.Add("320", 478);
            _isomaxDic.Add("400", 478);
        }
        /// <summary>
        /// 5280 × 3528 = 18627840, times 2 is 37255680, plus 19 gives 37255699.
        /// </summary>
        public static int nLength = 37255699;
        public static int nOffSet = 19;
        public static int nImageWidth = 5280;
        public static int nImageHeight = 3528;
        /// <summary>
        /// Exact halves: 5280 / 2 = 2640 and 3528 / 2 = 1764.
        /// </summary>
        public static int nImageMidX = 2640;
        public static int nImageMidY = 1764;
        /// <summary>
        /// 478, equal to every entry in the table, so NMaxLum and an ISO lookup agree here unless a
        /// caller changes one of them.
        /// </summary>
        public static int nMaxLum = 478;
        public static float fBackground = 63.6f;                        //背景亮度2017-9-26
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true, shared by all instances.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// 192 by 128, read-only and outside the interface.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 192; }
        }

        public int MaxCaptureRow
        {
            get { return 128; }
        }
    }

    //50D相机
    //白底2017-9-20
    public class XPRawData50D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        /// <summary>
        /// Every key maps to 488, the same value as nMaxLum.
        /// </summary>
        public XPRawData50D()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 488);
            _isomaxDic.Add("125", 488);
            _isomaxDic.Add("160", 488);
            _isomaxDic.Add("200", 488);
            _isomaxDic.Add("250", 488);
            _isomaxDic.Add("320", 488);
            _isomaxDic.Add("400", 488);
        }
        /// <summary>
        /// 4770 × 3177 = 15154290, times 2 is 30308580, plus 19 gives 30308599.
        /// </summary>
        public static int nLength = 30308599;
        public static int nOffSet = 19;
        public static int nImageWidth = 4770;
        public static int nImageHeight = 3177;
        public static int nImageMidX = 2385;
        /// <summary>
        /// 3177 is odd: half is 1588.5 and the stored 1588 is that value rounded down, as integer
        /// division would give. The X value 2385 is exactly 4770 / 2.
        /// </summary>
        public static int nImageMidY = 1588;
        public static int nMaxLum = 488;
        /// <summary>
        /// 32.7, close to the 450D classes' 31.6 rather than the 63-range values of most others.
        /// </summary>
        public static float fBackground = 32.7f;                       //背景亮度2017-9-25
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true; the static field means any change applies across the class.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// 176 by 112, the smallest pair in this file.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 176; }
        }

        public int MaxCaptureRow
        {
            get { return 112; }
        }
    }

    //JAI相机
    //白底2017-9-21
    public class JAISP20000CUSB : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        /// <summary>
        /// All seven keys map to 425, the same as nMaxLum.
        /// </summary>
        public JAISP20000CUSB()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 425);
            _isomaxDic.Add("125", 425);
            _isomaxDic.Add("160", 425);
            _isomaxDic.Add("200", 425);
            _isomaxDic.Add("250", 425);
            _isomaxDic.Add("320", 425);
            _isomaxDic.Add("400", 425);
        }

        /// <summary>
        /// nOffSet is 0 here, so the length has nothing added: 5120 × 3840 = 19660800, times 2 is
        /// 39321600.
        /// </summary>
        public static int nLength = 39321600;
        public static int nOffSet = 0;
        public static int nImageWidth = 5120;
        public static int nImageHeight = 3840;
        /// <summary>
        /// Exact halves: 2560 and 1920.
        /// </summary>
        public static int nImageMidX = 2560;
        public static int nImageMidY = 1920;
        public static int nMaxLum = 425;
        public static float fBackground = 31.6f;                        //背景亮度2017-9-25
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true, shared across instances.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// 192 by 128, readable only through JAISP20000CUSB itself.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 192; }
        }

        public int MaxCaptureRow
        {
            get { return 128; }
        }
    }

    //5d3
    //白底2017-9-21
    public class XPRawData5DMark3 : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        /// <summary>
        /// "160" and "320" map to 399; the other five keys map to 483, equal to nMaxLum.
        /// </summary>
        public XPRawData5DMark3()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 483);
            _isomaxDic.Add("125", 483);
            _isomaxDic.Add("160", 399);
            _isomaxDic.Add("200", 483);
            _isomaxDic.Add("250", 483);
            _isomaxDic.Add("320", 399);
            _isomaxDic.Add("400", 483);

        }
        /// <summary>
        /// 5796 × 3870 = 22430520, times 2 is 44861040, plus 19 gives 44861059.
        /// </summary>
        public static int nLength = 44861059;
        public static int nOffSet = 19;
        public static int nImageWidth = 5796;
        public static int nImageHeight = 3870;
        /// <summary>
        /// Half the size: 5796 / 2 = 2898 and 3870 / 2 = 1935.
        /// </summary>
        public static int nImageMidX = 2898;
        public static int nImageMidY = 1935;
        /// <summary>
        /// 483, the value shared by most of the table entries.
        /// </summary>
        public static int nMaxLum = 483;
        public static float fBackground = 63.6f;                        //背景亮度2017-9-26
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true; the static field is shared by the whole class.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }


        /// <summary>
        /// 200 by 144, read-only constants.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 200; }
        }

        public int MaxCaptureRow
        {
            get { return 144; }
        }
    }

    //80D
    //白底2017-9-21
    public class XPRawData80D : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        /// <summary>
        /// Here "160" and "320" differ from each other, 429 and 436, unlike the other classes where
        /// those two keys share a value. The remaining five keys give 511.
        /// </summary>
        public XPRawData80D()
        {
            _isomaxDic.Clear();
            _isomaxDic.Add("100", 511);
            _isomaxDic.Add("125", 511);
            _isomaxDic.Add("160", 429);
            _isomaxDic.Add("200", 511);
            _isomaxDic.Add("250", 511);
            _isomaxDic.Add("320", 436);
            _isomaxDic.Add("400", 511);
        }
        /// <summary>
        /// 6288 × 4056 = 25504128, times 2 is 51008256, plus 19 gives 51008275, the largest length
        /// in this file.
        /// </summary>
        public static int nLength = 51008275;
        public static int nOffSet = 19;
        public static int nImageWidth = 6288;
        public static int nImageHeight = 4056;
        /// <summary>
        /// Exact halves: 3144 and 2028.
        /// </summary>
        public static int nImageMidX = 3144;
        public static int nImageMidY = 2028;
        public static int nMaxLum = 511;
        /// <summary>
        /// 15.6, the lowest starting background here; like the other values it is static and
        /// shared.
        /// </summary>
        public static float fBackground = 15.6f;                        //背景亮度2017-9-25
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true for the class.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }


        /// <summary>
        /// 200 by 144, outside ICameraInfo.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 200; }
        }

        public int MaxCaptureRow
        {
            get { return 144; }
        }
    }

    //QSI 683
    //白底2017-9-21
    public class QSI683 : ICameraInfo
    {
        //存储各个ISO值对应的最大亮度值，用于归一化Image。
        private static Dictionary<string, float> _isomaxDic = new Dictionary<string, float>();
        public Dictionary<string, float> IsoMaxDic
        {
            get { return _isomaxDic; }
            set { _isomaxDic = value; }
        }

        /// <summary>
        /// The table has a single key, "1", instead of the seven ISO strings the other classes use.
        /// A lookup with "100" or any other ISO text used elsewhere finds no entry here: the
        /// indexer throws KeyNotFoundException and TryGetValue returns false.
        /// </summary>
        public QSI683()
        {
            _isomaxDic.Clear();
            // 64000, equal to nMaxLum and far above the 392 to 511 range of the other classes.
            _isomaxDic.Add("1", 64000);
        }

        /// <summary>
        /// nOffSet below is 0, as in JAISP20000CUSB; every other class uses 19.
        /// </summary>
        public static int nLength = 16656636;
        public static int nOffSet = 0;
        public static int nImageWidth = 3326;
        public static int nImageHeight = 2504;
        /// <summary>
        /// Exact halves: 3326 / 2 = 1663 and 2504 / 2 = 1252.
        /// </summary>
        public static int nImageMidX = 1663;
        public static int nImageMidY = 1252;
        public static int nMaxLum = 64000;
        /// <summary>
        /// 320f, the largest starting background here.
        /// </summary>
        public static float fBackground = 320f;                        //背景亮度2017-9-26
        /// <summary>
        /// 是否支持计算色度（部分相机不支持计算色度）
        /// </summary>
        private static bool _bsupportchroma = true;

        /// <summary>
        /// Starts true; the static field is shared by every QSI683 instance.
        /// </summary>
        public bool Bsupportchroma
        {
            get { return _bsupportchroma; }
            set { _bsupportchroma = value; }
        }

        public int NLength
        {
            get
            {
                return nLength;
            }
            set
            {
                nLength = value;
            }
        }

        public int NOffSet
        {
            get
            {
                return nOffSet;
            }
            set
            {
                nOffSet = value;
            }
        }

        public int NImageWidth
        {
            get
            {
                return nImageWidth;
            }
            set
            {
                nImageWidth = value;
            }
        }

        public int NImageHeight
        {
            get
            {
                return nImageHeight;
            }
            set
            {
                nImageHeight = value;
            }
        }

        public int NImageMidX
        {
            get
            {
                return nImageMidX;
            }
            set
            {
                nImageMidX = value;
            }
        }

        public int NImageMidY
        {
            get
            {
                return nImageMidY;
            }
            set
            {
                nImageMidY = value;
            }
        }

        public int NMaxLum
        {
            get
            {
                return nMaxLum;
            }
            set
            {
                nMaxLum = value;
            }
        }

        public float FBackground
        {
            get
            {
                return fBackground;
            }
            set
            {
                fBackground = value;
            }
        }

        /// <summary>
        /// 256 by 192, the largest pair in this file, readable only through the concrete type.
        /// </summary>
        public int MaxCaptureCol
        {
            get { return 256; }
        }

        public int MaxCaptureRow
        {
            get { return 192; }
        }
    }
    #endregion
}
