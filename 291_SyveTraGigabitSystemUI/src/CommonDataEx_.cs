/*
 * Holds the state shared by the batch work: the server proxy and selected port, LED displays per
 * port, batch states and names, DataTables and overwrite parameters keyed by name, and several
 * Coefficient dictionaries keyed by int. BatchSAreaScanBoard ties one batch's name and index to
 * its original coefficients, its state and its selected areas. Members without XmlIgnore
 * round-trip through XML serialization. The ignored ones come back empty or null and must be set
 * again after loading.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections.Generic;
    using Nova.Xml.Serialization;
    using System.Data;
    using SyveTra.GigabitSystem.Common;
    using Nova.Correct.ColorGamutInfo;
    using Nova.Message.Common;
    using SyveTra.Message.Client;
    using Nova.Correct.Algorithm.Common;
    using System.Xml.Serialization;
    using System.Drawing;

    [Serializable]
    public class CommonDataEx : IDisposable
    {
        /// <summary>
        /// 是否扩展批
        /// </summary>
        public bool IsExtend { get; set; }

        [XmlIgnore]
        public ILCTServerBaseProxy ServerProxy { get; set; }

        public string SelectedPortName { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until assigned.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic { get; set; }

        /// <summary>
        /// SerializableDictionary is used because the framework's XML serializer cannot write a
        /// plain Dictionary.
        /// </summary>
        public SerializableDictionary<string, List<BatchStateData>> BatchSData { get; set; }  = new SerializableDictionary<string, List<BatchStateData>>();

        public List<string> BatchNameList { get; set; } = new List<string>();

        public double ColorMiterPrecision { get; set; }= 0.0030D;

        public string StrTargetBatchName { get; set; }= "";

        public SerializableDictionary<string, DataTable> DicGunValueDT { get; set; } = new SerializableDictionary<string, DataTable>();

        public SerializableDictionary<string, CabinetOverwriteParameter> CabinetOverwriteParam { get; set; } = new SerializableDictionary<string, CabinetOverwriteParameter>();

        [XmlIgnore]
        public Dictionary<string, List<ScanBoardSelectedAreaInfo>> ListSelectAreaInfo { get; set; }= new Dictionary<string, List<ScanBoardSelectedAreaInfo>>();

        /// <summary>
        /// Its type could be serialized, but XmlIgnore skips it, so after loading it is the empty
        /// dictionary from this initializer.
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<string, Coefficient> OriginalCoef { get; set; }= new SerializableDictionary<string, Coefficient>();

        public SerializableDictionary<string, int> CurrentBatchNum { get; set; }= new SerializableDictionary<string, int>();

        public SerializableDictionary<int, Coefficient> ResultBatchSettingCoef { get; set; }= new SerializableDictionary<int, Coefficient>();
        
        public SerializableDictionary<int, Coefficient> ResultAdjustBatchCoef { get; set; }= new SerializableDictionary<int, Coefficient>();

        public SerializableDictionary<int, Coefficient> ResultBatchCoef { get; set; }= new SerializableDictionary<int, Coefficient>();

        public SerializableDictionary<int, Coefficient> BalanceAdjustBatchCoef { get; set; }= new SerializableDictionary<int, Coefficient>();

        public SerializableDictionary<int, Coefficient> BalanceRgbAdjustBatchCoef { get; set; }= new SerializableDictionary<int, Coefficient>();

        public SerializableDictionary<int, Coefficient> BalanceWAdjustBatchCoef { get; set; }= new SerializableDictionary<int, Coefficient>();

        public SerializableDictionary<int, Coefficient> BalanceChatAdjustBatchCoef { get; set; }= new SerializableDictionary<int, Coefficient>();

        public SerializableDictionary<int, Coefficient> ColorTemperatureAdjustBatchCoef { get; set; }= new SerializableDictionary<int, Coefficient>();

        [XmlIgnore]
        public SerializableDictionary<string, List<BatchSAreaScanBoard>> UsingBatchCoefObj { get; set; }= new SerializableDictionary<string, List<BatchSAreaScanBoard>>();

        [XmlIgnore]
        public SerializableDictionary<string, byte[]> BatchModuleCoef { get; set; }= new SerializableDictionary<string, byte[]>();

        public OpreType OpreType { get; set; }

        [XmlIgnore]
        public string LangFile { get; set; }

        /// <summary>
        /// 字体
        /// </summary>
        [XmlIgnore]
        public Font CurrentFont { get; set; }

        public bool IsHasTarget { get; set; }

        /// <summary>
        /// 测量色域信息
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, ColorGamut> MeasureCG { get; set; }

        /// <summary>
        /// Empties each collection in place and keeps the references, so the object stays usable
        /// afterwards. The null-conditional calls cover MeasureCG, which has no initializer, and
        /// any other member that was set to null. Nothing inside is disposed: the DataTables, the
        /// font and the proxy are left as they are.
        /// </summary>
        public void Dispose()
        {
            BatchSData?.Clear();
            BatchNameList?.Clear();
            DicGunValueDT?.Clear();
            CabinetOverwriteParam?.Clear();
            ListSelectAreaInfo?.Clear();
            OriginalCoef?.Clear();
            CurrentBatchNum?.Clear();
            MeasureCG?.Clear();
            ResultBatchSettingCoef?.Clear();
            ResultAdjustBatchCoef?.Clear();
            ResultBatchCoef?.Clear();
            BalanceAdjustBatchCoef?.Clear();
            BalanceRgbAdjustBatchCoef?.Clear();
            BalanceWAdjustBatchCoef?.Clear();
            BalanceChatAdjustBatchCoef?.Clear();
            ColorTemperatureAdjustBatchCoef?.Clear();
            UsingBatchCoefObj?.Clear();
            BatchModuleCoef?.Clear();
        }
    }

    /// <summary>
    /// Pairs one batch's name and index with its original coefficients, state and selected areas;
    /// every member starts non-null, with the name empty and the index 0.
    /// </summary>
    [Serializable]
    public class BatchSAreaScanBoard
    {
        public string StrBatchName { get; set; }= string.Empty;

        public int BatchIndex { get; set; }

        public SerializableDictionary<int, Coefficient> OrgCoef { get; set; }= new SerializableDictionary<int, Coefficient>();

        public BatchStateData BatchStateData { get; set; }= new BatchStateData();

        public List<ScanBoardSelectedAreaInfo> SelectedAreaInfoList { get; set; }= new List<ScanBoardSelectedAreaInfo>();
    }

    [Serializable]
    public class BatchAreaInfo
    {
        public int ModuleIndex { get; set; } = 0xFF;
    }
}
