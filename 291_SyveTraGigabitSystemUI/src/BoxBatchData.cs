/*
 * Holds the state shared across the batch correction screens: selected gun data, batch names and
 * states, thresholds, gun value tables, and several sets of coefficients and colour gamuts, most
 * of them in dictionaries keyed by int. Each property only reads or writes its backing field, with
 * no checks or copying. Only the public read/write properties without XmlIgnore are written and
 * read by XmlSerializer: IsUseExtendScreen, BatchSData, DicBatchName, CurrentNoChangeTarget and
 * DicGunValueDT. Everything else is working state that has its default value after loading.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Xml.Serialization;
using Nova.Correct.ColorGamutInfo;

namespace SyveTra.GigabitSystem.UI
{
    using System.Collections;
    using System.Data;
    using System.Xml.Serialization;
    using CoefficientAdjustment.CommonData;

    /// <summary>
    /// BoxBatchData class.
    /// </summary>
    [System.Serializable]
    public class BoxBatchData
    {
        /// <summary>
        /// There is no constructor, so every collection field starts as null, and callers must
        /// assign one before reading or adding to it.
        /// </summary>
        private Dictionary<string, Control> _listControls;
        private Hashtable _hsLangTable;
        private string _langFile;
        private SelectedGunData _gunData;
        /// <summary>
        /// Uses SerializableDictionary rather than Dictionary because this field's property is
        /// persisted, and XmlSerializer cannot handle a plain Dictionary.
        /// </summary>
        private SerializableDictionary<int, BatchStateData> _batchStateData;
        private Dictionary<int, List<ScanBoardSelectedAreaInfo>> _listAreaInfo;
        private Dictionary<LEDColor, Dictionary<int, RGBThreshold>> _rgbThreshold;
        private SerializableDictionary<int, string> _dicBatchName;
        private int _batchTarget;
        /// <summary>
        /// The initializer runs on construction, including when XmlSerializer creates the object,
        /// so an instance loaded from XML also starts at 30.
        /// </summary>
        private int _brightPercent = 30;
        private int _currentBatch;
        private int _currentNoChangeTarget;
        private Dictionary<int, string> _dicBatchComplete;
        private Coefficient _currentCoef;
        private bool _iscurrentCoef;
        private CoefficientObject _coefObject;
        /// <summary>
        /// DataTable implements IXmlSerializable, which lets these per-key tables go through
        /// XmlSerializer inside the persisted dictionary.
        /// </summary>
        private SerializableDictionary<int, DataTable> _dicGunValueDT;
        private Dictionary<int, Coefficient> _reduceCoef;
        private Dictionary<int, Coefficient> _originalCoef;
        private Dictionary<int, ColorGamut> _measureCG;
        private Dictionary<int, Coefficient> _reduceCoefResult;
        private Dictionary<int, Coefficient> _extendCoefResult;
        private Dictionary<int, Coefficient> _whiteCoefResult;
        private int _isExtendCG;
        private Dictionary<int, ColorGamut> _correctCG;
        private ColorGamut _extendCG;
        private Dictionary<int, Coefficient> _reduceCoefWhite;

        /// <summary>
        /// Has no XmlIgnore, so this flag is written and restored with the saved data.
        /// </summary>
        public bool IsUseExtendScreen { get; set; }

        /// <summary>
        /// XmlIgnore is required here because XmlSerializer cannot serialize a Dictionary of
        /// WinForms Control objects.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, Control> ListControls
        {
            get { return _listControls; }
            set { _listControls = value; }
        }

        /// <summary>
        /// Hashtable implements IDictionary, which XmlSerializer rejects, so this property must
        /// stay ignored.
        /// </summary>
        [XmlIgnore]
        public Hashtable HsLangTable
        {
            get { return _hsLangTable; }
            set { _hsLangTable = value; }
        }

        [XmlIgnore]
        public string LangFile
        {
            get { return _langFile; }
            set { _langFile = value; }
        }

        [XmlIgnore]
        public SelectedGunData GunData
        {
            get { return _gunData; }
            set { _gunData = value; }
        }

        /// <summary>
        /// One of the persisted members; a null value here simply produces no element on save.
        /// </summary>
        public SerializableDictionary<int, BatchStateData> BatchSData
        {
            get { return _batchStateData; }
            set { _batchStateData = value; }
        }

        [XmlIgnore]
        public Dictionary<int, List<ScanBoardSelectedAreaInfo>> ListSelectAreaInfo
        {
            get { return _listAreaInfo; }
            set { _listAreaInfo = value; }
        }

        [XmlIgnore]
        public Dictionary<LEDColor, Dictionary<int, RGBThreshold>> RGBThresholds
        {
            get { return _rgbThreshold; }
            set { _rgbThreshold = value; }
        }

        /// <summary>
        /// Persisted alongside BatchSData. Neither property keeps the two dictionaries' keys in
        /// step.
        /// </summary>
        public SerializableDictionary<int, string> DicBatchName
        {
            get { return _dicBatchName; }
            set { _dicBatchName = value; }
        }

        /// <summary>
        /// Ignored, unlike CurrentNoChangeTarget below, so after loading it reads 0 until it is set
        /// again.
        /// </summary>
        [XmlIgnore]
        public int BatchTargetValue
        {
            get { return _batchTarget; }
            set { _batchTarget = value; }
        }
        /// <summary>
        /// Ignored, so a value changed at run time is not saved; a reload gives back 30.
        /// </summary>
        [XmlIgnore]
        public int BrightPercent
        {
            get { return _brightPercent; }
            set { _brightPercent = value; }
        }
        [XmlIgnore]
        public int CurrentBatch
        {
            get { return _currentBatch; }
            set { _currentBatch = value; }
        }

        /// <summary>
        /// Persisted, while CurrentBatch and BatchTargetValue are not.
        /// </summary>
        public int CurrentNoChangeTarget
        {
            get { return _currentNoChangeTarget; }
            set { _currentNoChangeTarget = value; }
        }

        [XmlIgnore]
        public Dictionary<int, string> DicBatchComplete
        {
            get { return _dicBatchComplete; }
            set { _dicBatchComplete = value; }
        }

        /// <summary>
        /// The getter returns the stored reference itself, so a caller that changes the returned
        /// Coefficient changes the shared state.
        /// </summary>
        [XmlIgnore]
        public Coefficient CurrentCoef
        {
            get { return _currentCoef; }
            set { _currentCoef = value; }
        }

        [XmlIgnore]
        public bool IsCurrentCoef
        {
            get { return _iscurrentCoef; }
            set { _iscurrentCoef = value; }
        }

        [XmlIgnore]
        public CoefficientObject CoefObject
        {
            get { return _coefObject; }
            set { _coefObject = value; }
        }

        /// <summary>
        /// Persisted; each DataTable is serialized with its own schema and rows.
        /// </summary>
        public SerializableDictionary<int, DataTable> DicGunValueDT
        {
            get { return _dicGunValueDT; }
            set { _dicGunValueDT = value; }
        }

        /// <summary>
        /// The coefficient and gamut dictionaries from here on are all ignored, so after loading
        /// they are null until code builds them again.
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, Coefficient> ReduceCoef
        {
            get { return _reduceCoef; }
            set { _reduceCoef = value; }
        }

        [XmlIgnore]
        public Dictionary<int, Coefficient> OriginalCoef
        {
            get { return _originalCoef; }
            set { _originalCoef = value; }
        }

        [XmlIgnore]
        public Dictionary<int, ColorGamut> MeasureCG
        {
            get { return _measureCG; }
            set { _measureCG = value; }
        }

        [XmlIgnore]
        public Dictionary<int, Coefficient> ReduceCoefResult
        {
            get { return _reduceCoefResult; }
            set { _reduceCoefResult = value; }
        }

        [XmlIgnore]
        public Dictionary<int, Coefficient> ExtendCoefResult
        {
            get { return _extendCoefResult; }
            set { _extendCoefResult = value; }
        }

        [XmlIgnore]
        public Dictionary<int, Coefficient> WhiteCoefResult
        {
            get { return _whiteCoefResult; }
            set { _whiteCoefResult = value; }
        }
        /// <summary>
        /// Stored as an int rather than a bool; it is 0 after construction or loading.
        /// </summary>
        [XmlIgnore]
        public int IsExtendCG
        {
            get { return _isExtendCG; }
            set { _isExtendCG = value; }
        }

        /// <summary>
        /// 是否修正过扩展色域 (the gamut extension page clears it when no batch keeps its target)
        /// </summary>
        [XmlIgnore]
        public bool IsCorrectExtend { get; set; }

        [XmlIgnore]
        public Dictionary<int, ColorGamut> CorrectCG
        {
            get { return _correctCG; }
            set { _correctCG = value; }
        }

        /// <summary>
        /// A single ColorGamut, unlike CorrectCG and MeasureCG, which hold one per key.
        /// </summary>
        [XmlIgnore]
        public ColorGamut ExtendCG
        {
            get { return _extendCG; }
            set { _extendCG = value; }
        }
        /// <summary>
        /// Ignored and reference-shared like the other coefficient dictionaries; it is null until
        /// assigned.
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, Coefficient> ReduceCoefWhite
        {
            get { return _reduceCoefWhite; }
            set { _reduceCoefWhite = value; }
        }
    }
}
