using System;
using System.Collections.Generic;
using System.Drawing;
using NovaCLB.CommonClass;
using Nova.Correct.Application;
using Nova.Matrix;

namespace Nova.Database
{
    /// <summary>
    /// Members of ICabinetScreenAccessor that the tree does not implement and that nothing in the
    /// tree calls (the class's main file is missing). They are here only so that the class
    /// compiles against its interface: the tables behind them are not given anywhere in the tree,
    /// so each one refuses with NotSupportedException instead of guessing a schema.
    /// </summary>
    public partial class CabinetScreenAccessor : ICabinetScreenAccessor
    {
        private static NotSupportedException NotInTree()
        {
            return new NotSupportedException("CabinetScreenAccessor: this member is not in the source tree.");
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteModuleCoficient(CabinetCoefsInfo cofZoneInfo)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.UpdateSign(string DBType)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabTargets(string CabinetName, CIE_XYZ RLed, CIE_XYZ GLed, CIE_XYZ BLed, CIE_XYZ WLed, CorrectModeType CorrectMode)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabTargets(string CabinetName, out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CIE_XYZ WLed, out CorrectModeType CorrectMode)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.AddCabDeadLed(string CabinetName, DeadPixPos DeadLedInfo)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabDeadLed(string CabinetName, out long DeadLedNum, out DeadPixPos[] DeadLedInfo)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabPixelPrecision(string CabinetName, LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias, CorrectModeType CorrectMode)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabPixelPrecision(string CabinetName, LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias, out CorrectModeType CorrectMode)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabCofPrecision(string CabinetName, LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias, CorrectModeType CorrectMode)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabCofPrecision(string CabinetName, LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias, out CorrectModeType CorrectMode)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetCorrectEdge(string cabinetName, bool isPublic, EdgeCoeValue redEdge, EdgeCoeValue greenEdge, EdgeCoeValue blueEdge)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.DeleteCabinetCorrectEdge(string cabinetName, bool isPublic)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCabinetCorrectEdge(string cabinetName, bool isPublic, out EdgeCoeValue redEdge, out EdgeCoeValue greenEdge, out EdgeCoeValue blueEdge)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetAllCabinetCorrectEdge(out Dictionary<string, EdgeCoeValue> redEdge, out Dictionary<string, EdgeCoeValue> greenEdge, out Dictionary<string, EdgeCoeValue> blueEdge)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetAllCabinetCorrectEdgeAvg(out Dictionary<string, EdgeCoeValue> avgEdge)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetCoefByCabinetNames(string[] cabinetNames, int pixelCols, int pixelRows, out Dictionary<string, double[]> dicCabinetCoef)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetModAvgLum(int modCols, int modRows,Dictionary<string, double[]> cabinetModAvgLum)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetModAvgLum(out Dictionary<string, double[]> cabinetModAvgLum)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabMeasures(string[] CabinetNames, int cols, int rows, out Dictionary<string, CabinetPixelLum[]> dicCabinetLum)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetUniformity(string cabinetName, Dictionary<string, double[]> dicSame, Dictionary<string, double> dicDiffrent, Dictionary<string, ThresholdValueInfo> dicCurrentTresholdInfo)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetUniformity(string cabinetName, out Dictionary<string, string[]> dicSame, out Dictionary<string, double> dicDiffrent)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetUniformity(out List<CabinetUniformityInfo> cabinetUniformityList)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetAvgCoef(out double[] avgCoef, out int count)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetAvgCoef(string[] cabinetNames, out double[] avgCoef)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetEdgeAvgCoef(int cols, int rows, out double[] edgeLeftCoef, out double[] edgeRightCoef, out double[] edgeTopCoef, out double[] edgeBottomCoef, out int count)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetReCorrectCabinet(out Dictionary<string, DateTime> cabinetName)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetReCorrectCabinet(out List<CabinetReCorrectInfo> reCorrectList)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetUnComputeValue(out List<CabinetUniformityInfo> cabinetUniformity)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteUnValueCabinet(List<CabinetUniformityInfo> cabinetUniformity)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetNMSE(string cabinetName, double redNMSE, double greenNMSE, double blueNMSE, bool isPublic)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetNMSE(string cabinetName, bool isPublic, out double redNMSE, out double greenNMSE, out double blueNMSE)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetAsknewModInfo(string cabinetName, out CabinetUniformityInfo cabinetUniformity)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetState(string cabinetName, int state)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadAllCabinetState(out Dictionary<string, int> dicCabientState)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetAreaInfo(string cabinetName, CabinetAreaInfo cabinetAreaInfo)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetAreaInfo(string cabinetName, out CabinetAreaInfo cabinetAreaInfo)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetAskew(CabinetAskewInfo cabinetAskewInfo)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetAskew(string cabinetName, out CabinetAskewInfo cabinetAskewInfo)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetMeasureRatio(string cabinetName, double redRatio, double greenRatio, double blueRatio)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetMeasureRatio(string cabinetName, out double redRatio, out double greenRatio, out double blueRatio)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetReportInfo()
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.JudgeIsByCabinet(out bool isByCabinet)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.JudgeIsOneTarget(out bool isOneTarget)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.JudgeCabinetEdgeIsPublic(string cabinetName, out bool isUsePublic)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetGuid(string cabinetName, string cabinetGuid)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteXYZRatio(string cabinetName, float[] xyzRatio)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadXYZRatio(string cabinetName, out float[] xyzRatio)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadFirstXYZRatio(out float[] xyzRatio)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.GetEdgeCoefByCabinetNames(string[] cabinetNames, int pixelCols, int pixelRows, out Dictionary<string, EdgeCoeValue> avgEdge)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.UpdatePwd(string DatabasePath, string Password)
        {
            throw NotInTree();
        }

        bool ICabinetScreenAccessor.cabinetReadPixelResolution(out List<PixelResolution> resolution)
        {
            throw NotInTree();
        }

        bool ICabinetScreenAccessor.fullscreenWriteCoefficients(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, uint[] Coefficients)
        {
            throw NotInTree();
        }

        bool ICabinetScreenAccessor.fullscreenReadCoefficients(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, out uint[] Coefficients)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.WriteCabinetLocation(string bigCabinet, int col, int row, List<string> listSmallCabinet, int colCount, int rowCount)
        {
            throw NotInTree();
        }

        CabinetDBOperateResType ICabinetScreenAccessor.ReadCabinetLocation(out Dictionary<string, List<CabinetLocationInfo>> dic)
        {
            throw NotInTree();
        }
    }
}
