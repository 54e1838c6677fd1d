/*
 * Turns a scan board's chip property into a packed register byte array and loads it into MLCore
 * for the board's driver chip. AnalsisScanBdProp handles two shapes: a ChipDomainChipProperty with
 * typed RegArr arrays, or any other object read through dynamic member access. Both paths pack
 * red, green, blue and VRed ushort arrays with ValueUtils.GetSpecialGroupBytes, switch MLCore to
 * the chip code and selected version, then set the registers. It returns false for a null board, a
 * chip code outside the chip domain collection, or a failed register load.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;
using System;
using Nova.Lct.Framework.Common.Log;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// 扫描板对象适配类
    /// </summary>
    public static class RcObjectAdapter
    {

        /// <summary>
        /// 分析扫描板对象
        /// </summary>
        /// <param name="tempScanBdProp">扫描板对象</param>
        /// <returns>返回是否分析扫描板成功</returns>
        internal static bool AnalsisScanBdProp(ScanBoardProperty tempScanBdProp)
        {
            if (tempScanBdProp == null)
            {
                return false;
            }
            ChipType driveChipType = tempScanBdProp.StandardLedModuleProp.DriverChipType;
            ChipLog.LogDebug(string.Format("接收卡对象构造：分析接收卡中驱动芯片id  ID：{0:X4}", driveChipType.ChipCode));
            byte[] regValues = new byte[0];
            // Only chips found in the chip domain collection are processed; any other chip code
            // falls through to false.
            if (MLCore.IsChipInChipDomainCollection(driveChipType.ChipCode, out string temp))
            {
                if (!(tempScanBdProp.ChipPropey is ChipDomainChipProperty))
                {
                    dynamic exProp = tempScanBdProp?.ChipPropey;
                    Type exPropType = exProp?.GetType();
                    if (exProp == null || exPropType == null)
                    {
                        return false;
                    }
                    // GetField finds only a field named RedProperty, not a property; if none
                    // exists, the method returns false without touching MLCore.
                    var regFieldInfo = exPropType.GetField("RedProperty");
                    int regCount = 0;
                    regValues = new byte[regCount];
                    if (regFieldInfo != null)
                    {
                        // Registers are read before ChipPropey is replaced below, so the board's
                        // original values are the ones loaded.
                        regValues = GetRegisterArrayFromDynamicObject(exProp);
                        MLCore.SwitchChip(driveChipType.ChipCode, MLCore.SelectedChipVersion, true);
                        // The board's property is swapped for a fresh extended property even if
                        // the register load then fails.
                        tempScanBdProp.ChipPropey = ChipDataMaker.GetExtendProperty((ChipType)driveChipType.ChipCode); //初始化扩展属性
                        if (!MLCore.SetCurrentRegistersItems(regValues))
                        {
                            ChipLog.LogError("设置回读寄存器数组失败");
                            return false;
                        }
                        return true;
                    }
                    return false;
                }
                else
                {
                    var ex = tempScanBdProp.ChipPropey as ChipDomainChipProperty;
                    // The group length comes from the red array alone and is applied to all four
                    // channels.
                    var regCount = ex.RegArrR.Length;
                    regValues = ValueUtils.GetSpecialGroupBytes(regCount, ex.RegArrR, ex.RegArrG, ex.RegArrB, ex.RegArrVR);
                    MLCore.SwitchChip(driveChipType.ChipCode, MLCore.SelectedChipVersion, true);
                    // As in the older-format path, a failed register load here returns false.
                    if (!MLCore.SetCurrentRegistersItems(regValues))
                    {
                        ChipLog.LogError("设置回读寄存器数组失败");
                        return false;
                    }
                }
                return true;
            }
            return false;
        }


        internal static byte[] GetRegisterArrayFromDynamicObject(dynamic exProp)
        {
           
           Tuple<ushort[], ushort[], ushort[], ushort[]> temp =  GetRegisterRGBVArrayFromDynamicObject(exProp);

            // Group length is taken from Item1, the red array, as in the typed path.
            var regCount = temp.Item1.Length;
            byte[] registers = ValueUtils.GetSpecialGroupBytes(regCount, temp.Item1, temp.Item2, temp.Item3, temp.Item4);

            return registers;
        }
        internal static Tuple<ushort[],ushort[],ushort[],ushort[]> GetRegisterRGBVArrayFromDynamicObject(dynamic exProp)
        {
           
            // Each channel is bound at run time, so an object lacking any of these members throws
            // a binder exception.
            ushort[] redRegArr = exProp.RedProperty.RegValue;
            ushort[] greenRegArr = exProp.GreenProperty.RegValue;
            ushort[] blueRegArr = exProp.BlueProperty.RegValue;
            ushort[] vRedRegArr = exProp.VRedProperty.RegValue;
          
            return new Tuple<ushort[], ushort[], ushort[], ushort[]>(redRegArr, greenRegArr,blueRegArr, vRedRegArr);
        }

    }
}
