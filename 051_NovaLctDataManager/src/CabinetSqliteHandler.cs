extern alias NovaMatrix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Nova.Correct.CommonEnum;
using Nova.Correct.Application;
using NovaCLB.CommonClass;
using NovaMatrix::Nova.Matrix;
using Nova.Lct.DataManager;

namespace Nova.Database
{
    /// <summary>
    /// 箱体系数库（SQLite 文件）的读取类，与 CabinetScreenAccessor（Access）同样的表、列和返回码：
    /// ScreenInfo 表记屏信息，CabinetCatalog 表记箱体，Coefficients / CoefficientsLowLum 表每点一行
    /// （CabinetName、PixelCol、PixelRow、x1..x11，系数按 Nova.Lct.DataManager 的方式解密）。
    /// (Written for the build: no file of the tree declares it. It reads through Nova.Lct.DataManager's
    /// SQLite readers, which open the file for each call.)
    /// </summary>
    public class CabinetSqliteHandler : ICabinetScreenAccessor
    {
        private const string CoefTable = "Coefficients";
        private const string LowLumCoefTable = "CoefficientsLowLum";

        private bool _isLoaded;
        private string _filePath = string.Empty;
        private string _passWord = string.Empty;

        /// <summary>
        /// 加载箱体系数库。打不开（文件不存在或密码错）返回 DB_INVALID_PASSWORD，
        /// 读不到屏信息返回 DB_NOFOUND_SPECIFIEDDATA。
        /// </summary>
        public CabinetDBOperateResType LoadDatabase(string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            Description = string.Empty;
            PixelCols = -1;
            PixelRows = -1;
            DBType = AccessDatabaseType.Cabinet;

            CloseDatabase();

            if (!FullScreenSqliteHandler.CanOpen(DatabasePath, Password))
                return CabinetDBOperateResType.DB_INVALID_PASSWORD;

            CabinetDBOperateResType res = CorrectionDataManagerApiLayer.LoadDatabase_CabinetSqlLite(DatabasePath, Password, out Description, out PixelCols, out PixelRows, out DBType);
            if (res != CabinetDBOperateResType.Success)
                return res;

            _isLoaded = true;
            _filePath = DatabasePath;
            _passWord = Password;
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// 已完成校正的箱体名称（未加载或没有时为空表）
        /// </summary>
        public List<string> CompletedCabinetNameList
        {
            get
            {
                if (!_isLoaded)
                    return new List<string>();
                List<string> names = CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(_filePath, _passWord);
                return names ?? new List<string>();
            }
        }

        /// <summary>
        /// 读取箱体信息；没有该箱体返回 DB_NOFOUND_SPECIFIEDDATA。
        /// </summary>
        public CabinetDBOperateResType GetCabinetInfo(string CabinetName, out bool bCoefCompleted, out double CoefFinishedRatio, out long PixCols, out long PixRows, out DateTime CorrectTime, out string SoftwareVer)
        {
            bCoefCompleted = false;
            CoefFinishedRatio = 0.0;
            PixCols = -1;
            PixRows = -1;
            CorrectTime = DateTime.Now;
            SoftwareVer = string.Empty;

            if (!_isLoaded)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            if (CabinetName == null || CabinetName.Trim() == string.Empty)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            CabinetDBOperateResType res = CorrectionDataManagerApiLayer.GetCabinetInfo_sqlLite(_filePath, _passWord, CabinetName, out bCoefCompleted, out CoefFinishedRatio, out PixCols, out PixRows, out CorrectTime, out SoftwareVer);
            // The reader keeps its defaults (-1 columns) when no row has the name.
            if (res == CabinetDBOperateResType.Success && PixCols < 0)
                return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
            return res;
        }

        /// <summary>
        /// 读箱体系数：区域（箱体内坐标）含首尾行列。区域内缺少的点列在 EmptyPixList 中（返回 DB_DATALACK）；
        /// 失败时 ReadZoneInfo 为 null。
        /// </summary>
        public CabinetDBOperateResType ReadCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow,
            out CabinetScreenAccessor.CabinetCoefsInfo ReadZoneInfo, out List<Point> EmptyPixList)
        {
            return ReadCoefficients(CoefTable, CabinetName, BegPixCol, BegPixRow, EndPixCol, EndPixRow, out ReadZoneInfo, out EmptyPixList);
        }

        /// <summary>
        /// 读箱体低亮系数（CoefficientsLowLum 表），同 ReadCoefficients。
        /// </summary>
        public CabinetDBOperateResType ReadCoefficientsLowLum(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow,
            out CabinetScreenAccessor.CabinetCoefsInfo ReadZoneInfo, out List<Point> EmptyPixList)
        {
            return ReadCoefficients(LowLumCoefTable, CabinetName, BegPixCol, BegPixRow, EndPixCol, EndPixRow, out ReadZoneInfo, out EmptyPixList);
        }

        private CabinetDBOperateResType ReadCoefficients(string tableName, string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow,
            out CabinetScreenAccessor.CabinetCoefsInfo ReadZoneInfo, out List<Point> EmptyPixList)
        {
            ReadZoneInfo = null;
            EmptyPixList = new List<Point>();

            if (!_isLoaded)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            if (BegPixCol > EndPixCol || BegPixRow > EndPixRow || CabinetName == null || CabinetName.Trim() == string.Empty)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            bool bCoefCompleted;
            double ratio;
            long cabCols, cabRows;
            DateTime correctTime;
            string softwareVer;
            CabinetDBOperateResType res = GetCabinetInfo(CabinetName, out bCoefCompleted, out ratio, out cabCols, out cabRows, out correctTime, out softwareVer);
            if (res != CabinetDBOperateResType.DB_SUCCESS)
                return res;

            ushort[] coefs;
            res = CorrectionDataManagerApiLayer.ReadCabinetCoefficients_sqlLite(tableName, _filePath, _passWord, CabinetName,
                BegPixCol, BegPixRow, EndPixCol - BegPixCol + 1, EndPixRow - BegPixRow + 1, out coefs, out EmptyPixList);
            if (res != CabinetDBOperateResType.Success && res != CabinetDBOperateResType.ExistEmptyValue)
                return res;
            // The reader lists the missing pixels and ends with ExistEmptyValue; the accessors
            // report them as DB_DATALACK.
            if (EmptyPixList.Count > 0)
                res = CabinetDBOperateResType.DB_DATALACK;

            ReadZoneInfo = new CabinetScreenAccessor.CabinetCoefsInfo();
            ReadZoneInfo.CabinetName = CabinetName;
            ReadZoneInfo.BegPixCol = BegPixCol;
            ReadZoneInfo.BegPixRow = BegPixRow;
            ReadZoneInfo.EndPixCol = EndPixCol;
            ReadZoneInfo.EndPixRow = EndPixRow;
            ReadZoneInfo.Coefficients = coefs;
            return res;
        }

        /// <summary>
        /// 数据库中是否有该类系数的表（低亮系数：CoefficientsLowLum）
        /// </summary>
        public bool ValidateCoefTypeExist(CoefType coefType)
        {
            if (!_isLoaded)
                return false;
            try
            {
                return CorrectionDataManagerApiLayer.ValidateCoefTypeExist_CabinetSqlLite(coefType, _filePath, _passWord);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭数据库（之后的读取返回 DB_NOCONNECTION）
        /// </summary>
        public void CloseDatabase()
        {
            _isLoaded = false;
            _filePath = string.Empty;
            _passWord = string.Empty;
        }

        #region ICabinetScreenAccessor members not used on SQLite files

        // The SQLite coefficient files are only read through the members above; the rest of the
        // interface (writing, measurements, curves, edges, uniformity, config, ...) is not used on
        // them and refuses.
        private static NotSupportedException NotSupported()
        {
            return new NotSupportedException("CabinetSqliteHandler: not used on SQLite coefficient files.");
        }

        bool ICabinetScreenAccessor.IsDatabaseBusy
        {
            get { throw NotSupported(); }
        }

        ConnectionState ICabinetScreenAccessor.DBConnectionState
        {
            get { throw NotSupported(); }
        }

        long ICabinetScreenAccessor.TotalPixelCols
        {
            get { throw NotSupported(); }
        }

        long ICabinetScreenAccessor.TotalPixelRows
        {
            get { throw NotSupported(); }
        }

        long ICabinetScreenAccessor.CabinetNum
        {
            get { throw NotSupported(); }
        }

        long ICabinetScreenAccessor.CorrectedCabNum
        {
            get { throw NotSupported(); }
        }

        Dictionary<string, DateTime> ICabinetScreenAccessor.CabNameTimeDictory
        {
            get { throw NotSupported(); }
        }

        IsFull ICabinetScreenAccessor.isFull
        {
            get { throw NotSupported(); }
            set { throw NotSupported(); }
        }

        ReportInfo ICabinetScreenAccessor.CabinetReport
        {
            get { throw NotSupported(); }
            set { throw NotSupported(); }
        }

        bool ICabinetScreenAccessor.IsLimitInsertDB
        {
            get { throw NotSupported(); }
            set { throw NotSupported(); }
        }

        event CabinetDBWriteCompletedEventHandler ICabinetScreenAccessor.WriteCoefsCompletedEvent
        {
            add { throw NotSupported(); }
            remove { throw NotSupported(); }
        }

        event CabinetDBWriteCompletedEventHandler ICabinetScreenAccessor.WriteMeasuresCompletedEvent
        {
            add { throw NotSupported(); }
            remove { throw NotSupported(); }
        }

        event EventHandler ICabinetScreenAccessor.DBCloseEvent
        {
            add { throw NotSupported(); }
            remove { throw NotSupported(); }
        }

        CabinetDBOperateResType ICabinetScreenAccessor.CreatDatabase(string DatabasePath, string Password, string Description, long ScreenPixCols, long ScreenPixRows, long CabinetNum, AccessDatabaseType DBType)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.UpdateSign(string DBType)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ModifyDatabase(string Description, long CabinetNum, long PixelCols, long PixelRows, AccessDatabaseType DBType)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.AddNewCabinetInfo(string CabinetName, long PixCols, long PixRows, DateTime CorrectTime, string SoftwareVer, out double coefFinishedRatio)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.DeleteCabinetInfo(string CabinetName)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCoficientEx(CabinetScreenAccessor.CabinetCoefsInfo cofZoneInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteModuleCoficient(CabinetScreenAccessor.CabinetCoefsInfo cofZoneInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCoefficientsByPixel(string cabinetName, int col, int row, ushort[] coefs)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteScreenCorrectTime(string SoftwareVersion, DateTime CorrectTime)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadScreenLastCorrectTime(out string SoftwareVersion, out DateTime LastCorrectTime)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadScreenAllCorrectTime(out string[] SoftwareVersion, out DateTime[] CorrectTime)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.UpdateCabCorrectTime(string CabinetName, DateTime currentTime)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabTargets(string CabinetName, CIE_XYZ RLed, CIE_XYZ GLed, CIE_XYZ BLed, CIE_XYZ WLed, CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabTargets(string CabinetName, out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CIE_XYZ WLed, out CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.AddCabDeadLed(string CabinetName, DeadPixPos DeadLedInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabDeadLed(string CabinetName, out long DeadLedNum, out DeadPixPos[] DeadLedInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabPixelPrecision(string CabinetName, LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias, CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabPixelPrecision(string CabinetName, LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias, out CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabCofPrecision(string CabinetName, LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias, CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabCofPrecision(string CabinetName, LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias, out CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabMeasures(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, CIE_XYZ[] RGBMeasures)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabMeasures(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, out CIE_XYZ[] RGBMeasures, out List<Point> EmptyPixList)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetSoftParasCfg(string CfgFileNameWithoutExteion, byte[] FileBuffer)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetSoftParasCfg(string CfgFileNameWithoutExteion, out byte[] FileBuffer)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WritePreCorrectEdge(bool IsPreCorrected, EdgeCoeValue RLed, EdgeCoeValue GLed, EdgeCoeValue BLed)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WritePreCorrectEdge(bool IsPreCorrected, LedColorType LedColor, EdgeCoeValue Edge)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadPreCorrectEdge(out Dictionary<LedColorType, EdgeCoeValue> EdgeCoeValues)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteGlobleReviseValue(long CabPixCols, long CabPixRows, MeasReviseValue RLed, MeasReviseValue GLed, MeasReviseValue BLed)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadGlobleReviseValue(long CabPixCols, long CabPixRows, out MeasReviseValue RLed, out MeasReviseValue GLed, out MeasReviseValue BLed)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabMeasReviseHV(string CabinetName, long CabPixCols, long CabPixRows, MeasReviseValue RLed, MeasReviseValue GLed, MeasReviseValue BLed)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabMeasReviseHV(string CabinetName, out long CabPixCols, out long CabPixRows, out MeasReviseValue RLed, out MeasReviseValue GLed, out MeasReviseValue BLed)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabModLum(string CabinetName, LedColorType LedColor, long ModCols, long ModRows, uint[] LumValues)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabModLum(string CabinetName, LedColorType LedColor, out long ModCols, out long ModRows, out uint[] LumValues)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabModLumEx(string CabinetName, out long ModCols, out long ModRows, out uint[] redLumValues, out uint[] greenLumValues, out uint[] blueLumValues)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabModRevise(string CabinetName, LedColorType LedColor, long ModCols, long ModRows, double[] ReviseValues, int Weight)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabModRevise(string CabinetName, LedColorType LedColor, out long ModCols, out long ModRows, out double[] ReviseValues, out int Weight)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabMeasValues(string CabinetName, CIE_XYZ RLed, CIE_XYZ GLed, CIE_XYZ BLed, CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabMeasValues(string CabinetName, out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.CompactAccessDB()
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetAvgLum(string cabinetName, Dictionary<string, double> cabinetAvgLum, string isPublic)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCabinetAvgLumByCabinetName(string cabinetName, string isPublic, out Dictionary<string, double> cabinetAvgLum)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetAllCabinetAvgLum(out Dictionary<string, double> redCabinetAvgLums, out Dictionary<string, double> greenCabinetAvgLums, out Dictionary<string, double> blueCabinetAvgLums, string isPublic)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetCurveCoef(string cabinetName, double[] redCurveCoef, double[] greenCurveCoef, double[] blueCurveCoef, bool isPublic, int num)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetCurveCoef(string cabinetName, double[] redCurveCoef, double[] greenCurveCoef, double[] blueCurveCoef, bool isPublic, CabinetCurveInfo cabinetCurveInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetCurveCoef(string cabinetName, CabinetCurveInfo cabinetCurveInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCurve(string cabinetName, bool isPublic, out double[] dRedCurveCoef, out double[] dGreenCurveCoef, out double[] dBlueCurveCoef)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCurve(string cabinetName, out double[] dRedCurveCoef, out double[] dGreenCurveCoef, out double[] dBlueCurveCoef, out bool redPublic, out bool greenPublic, out bool bluePublic)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetCorrectEdge(string cabinetName, bool isPublic, EdgeCoeValue redEdge, EdgeCoeValue greenEdge, EdgeCoeValue blueEdge)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.DeleteCabinetCorrectEdge(string cabinetName, bool isPublic)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCabinetCorrectEdge(string cabinetName, bool isPublic, out EdgeCoeValue redEdge, out EdgeCoeValue greenEdge, out EdgeCoeValue blueEdge)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetAllCabinetCorrectEdge(out Dictionary<string, EdgeCoeValue> redEdge, out Dictionary<string, EdgeCoeValue> greenEdge, out Dictionary<string, EdgeCoeValue> blueEdge)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetAllCabinetCorrectEdgeAvg(out Dictionary<string, EdgeCoeValue> avgEdge)
        {
            throw NotSupported();
        }

        int ICabinetScreenAccessor.GetCabinetNum(string isCorrectComplated)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCoefByCabinetNames(string[] cabinetNames, int pixelCols, int pixelRows, out Dictionary<string, double[]> dicCabinetCoef)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCoefByCabinetName(string cabinetName, int pixelCols, int pixelRows, out ushort[] coef)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetModAvgLum(int modCols, int modRows, Dictionary<string, double[]> cabinetModAvgLum)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetModAvgLum(out Dictionary<string, double[]> cabinetModAvgLum)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabMeasures(string[] CabinetNames, int cols, int rows, out Dictionary<string, CabinetPixelLum[]> dicCabinetLum)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCabinetAvgLum(string[] cabinetNames, ref double redAvgLum, ref double greenAvgLum, ref double blueAvgLum)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetUniformity(string cabinetName, Dictionary<string, double[]> dicSame, Dictionary<string, double> dicDiffrent, Dictionary<string, ThresholdValueInfo> dicCurrentTresholdInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetUniformity(string cabinetName, out Dictionary<string, string[]> dicSame, out Dictionary<string, double> dicDiffrent)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetUniformity(out List<CabinetUniformityInfo> cabinetUniformityList)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetAvgCoef(out double[] avgCoef, out int count)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetAvgCoef(string[] cabinetNames, out double[] avgCoef)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetEdgeAvgCoef(int cols, int rows, out double[] edgeLeftCoef, out double[] edgeRightCoef, out double[] edgeTopCoef, out double[] edgeBottomCoef, out int count)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadConfig(out Dictionary<string, string> dicConfig)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.UpdateConfig(string configName, string configValue)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.InsertConfig(string configName, string configValue)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.DeletConifg(string configName)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetReCorrectCabinet(out Dictionary<string, DateTime> cabinetName)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetReCorrectCabinet(out List<CabinetReCorrectInfo> reCorrectList)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetUnComputeValue(out List<CabinetUniformityInfo> cabinetUniformity)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteUnValueCabinet(List<CabinetUniformityInfo> cabinetUniformity)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetAllCabinet(out List<CainetCorrectInfo> cabinetNameList)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCabinetPixel(ref CainetCorrectInfo cabinetCorrectInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetNMSE(string cabinetName, double redNMSE, double greenNMSE, double blueNMSE, bool isPublic)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetNMSE(string cabinetName, bool isPublic, out double redNMSE, out double greenNMSE, out double blueNMSE)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetAsknewModInfo(string cabinetName, out CabinetUniformityInfo cabinetUniformity)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetState(string cabinetName, int state)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadAllCabinetState(out Dictionary<string, int> dicCabientState)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetAreaInfo(string cabinetName, CabinetAreaInfo cabinetAreaInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetAreaInfo(string cabinetName, out CabinetAreaInfo cabinetAreaInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetAskew(CabinetAskewInfo cabinetAskewInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetAskew(string cabinetName, out CabinetAskewInfo cabinetAskewInfo)
        {
            throw NotSupported();
        }

        int ICabinetScreenAccessor.ExecuteSql(string sql)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetMeasureRatio(string cabinetName, double redRatio, double greenRatio, double blueRatio)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetMeasureRatio(string cabinetName, out double redRatio, out double greenRatio, out double blueRatio)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadAllResolution(out List<ResolutionInfo> resolutionInfo)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.DeleteCabinetCoef(string cabinetName)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteScreenInfo(string description, int cabinetNumber, int pixelRow, int pixelCol, IsFull isFull)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetOneCabinetResolution(string cabinetName, out int row, out int col)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetResolutionCabName(int row, int col, out List<string> cabinetName)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetAllCabinetName(out List<string> cabinetName)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetReportInfo()
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCorrectTimeByName(string cabinetName, out DateTime correctTime)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.JudgeIsByCabinet(out bool isByCabinet)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.JudgeIsOneTarget(out bool isOneTarget)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.JudgeCabinetEdgeIsPublic(string cabinetName, out bool isUsePublic)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetGuid(string cabinetName, string cabinetGuid)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteXYZRatio(string cabinetName, float[] xyzRatio)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadXYZRatio(string cabinetName, out float[] xyzRatio)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadFirstXYZRatio(out float[] xyzRatio)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetEdgeCoefByCabinetNames(string[] cabinetNames, int pixelCols, int pixelRows, out Dictionary<string, EdgeCoeValue> avgEdge)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.UpdatePwd(string DatabasePath, string Password)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.CheckTableIsHas(string strTableName)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.CheckCoefIsFull(string cabinetName, int startCol, int startRow, int endCol, int endRow)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ModifyCabinetName(string originalCabinetName, string targetCabinetName)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.Initialize(string DatabasePath, string passWord)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.cabinetReadNum(out int Num, out List<CainetCorrectInfo> cabinerInfo)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.cabinetReadPixelResolution(out List<PixelResolution> resolution)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.cabinetReadNames(long PixelCols, long PixelRows, int Num, out string[] CabinetNames)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.cabinetLoad(out long CabinetNum, out long totalPixelCols, out long totalPixelRows)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.fullscreenWriteCoefficients(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, uint[] Coefficients)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.cabinetWriteCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, uint[] Coefficients)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.fullscreenReadCoefficients(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, out uint[] Coefficients)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.cabinetReadCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, out uint[] Coefficients)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.cabinetSelect(string CabinetName)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.ScreenScreenInfoRead(out string Description, out long PixelCols, out long PixelRows)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.CabinetScreenInfoRead(out string Description, out int Num, out long PixelCols, out long PixelRows)
        {
            throw NotSupported();
        }

        bool ICabinetScreenAccessor.CabinetScreenInfoWrite(string Description, int Num, long PixelCols, long PixelRows)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetLocation(string bigCabinet, int col, int row, List<string> listSmallCabinet, int colCount, int rowCount)
        {
            throw NotSupported();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetLocation(out Dictionary<string, List<CabinetLocationInfo>> dic)
        {
            throw NotSupported();
        }

        #endregion
    }
}
