using System.Collections.Generic;
using BRARARIO.ControllerMode.Equipment;
using ProtocalLibComomon;

namespace ScanBoardAccessor
{
    /// <summary>
    /// The parameter commands of the selected protocol (third or fourth generation) that the
    /// pages send through SendScanBoardParameters.Param.
    /// </summary>
    public interface IParamCommand
    {
        /// <summary>
        /// 测试画面
        /// </summary>
        PackageResult SendTestFrame(byte testValue, List<AbstractEquipment> listEquip = null, bool isBroad = false);

        /// <summary>
        /// 正式呈现画面
        /// </summary>
        PackageResult SendNomalTestFrame(List<AbstractEquipment> listEquip = null, bool isBroad = false);

        /// <summary>
        /// 发送芯片的频率参数
        /// </summary>
        PackageResult SendFrequencyData(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false);

        /// <summary>
        /// 设置多模式数据
        /// </summary>
        PackageResult SetMutiModeData(bool isNCP = false, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false);

        /// <summary>
        /// 发送自定义伽玛
        /// </summary>
        PackageResult SendCustomGamma(int[] gammaValue);

        /// <summary>
        /// 固化参数
        /// </summary>
        PackageResult SolidParam(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false, byte[] data = null);
    }
}
