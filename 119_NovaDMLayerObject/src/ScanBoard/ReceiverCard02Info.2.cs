/*
 * Carries the extra receiver card parameters grouped under State8, each mapped to a JSON name:
 * irregular-table and symmetric-output flags, six driver-chip configuration register arrays,
 * rotation, clock-adjust modes and bad-point data. It also holds the application-level
 * ScreenDriveType. CopyTo assigns every property of the class to a target, and Clone builds a
 * fresh instance and fills it through CopyTo, so both follow a single copy rule.
 */
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// No property has an initializer except ScreenDriveType, so a new instance starts with null
    /// arrays, zero numbers and false flags.
    /// </summary>
    public class ReceiverCard02Info : IDeepCopyReferenceType<ReceiverCard02Info>
    {
        #region 接收卡State8字段新增数据

        /// <summary>
        /// 是否非规则级联点表。
        /// </summary>
        [JsonProperty(PropertyName = "isIrRegular")]
        public bool IsIrRegular { get; set; }

        /// <summary>
        /// 线偏置参数。
        /// </summary>
        [JsonProperty(PropertyName = "lineBias")]
        public int LineBias { get; set; }

        /// <summary>
        /// 物理行数据A、B、C、D是否翻转。
        /// </summary>
        [JsonProperty(PropertyName = "ABCDRollOver")]
        public bool ABCDRollOver { get; set; }

        /// <summary>
        /// 是否展开对称模式输出。
        /// </summary>
        [JsonProperty(PropertyName = "isSymmetricalOutputMode")]
        public bool ISSymmetricalOutputMode { get; set; }
        /// <summary>
        /// 驱动芯片第一组配置寄存器。
        /// </summary>
        [JsonProperty(PropertyName = "firstConfigRegister")]
        public short[] FirstConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片第二组配置寄存器。
        /// </summary>
        [JsonProperty(PropertyName = "secondConfigRegister")]
        public short[] SecondConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片第三组配置寄存器。
        /// </summary>
        [JsonProperty(PropertyName = "thirdConfigRegister")]
        public short[] ThirdConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片第四组配置寄存器。
        /// </summary>
        [JsonProperty(PropertyName = "fourthConfigRegister")]
        public short[] ForthConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片第五组配置寄存器。
        /// </summary>
        [JsonProperty(PropertyName = "fifthConfigRegister")]
        public short[] FifthConfigRegister { get; set; }
        /// <summary>
        /// 驱动芯片第六组配置寄存器。
        /// </summary>
        [JsonProperty(PropertyName = "sixthConfigRegister")]
        public short[] SixthConfigRegister { get; set; }
        /// <summary>
        /// 旋转角度。
        /// </summary>
        [JsonProperty(PropertyName = "rotationDegree")]
        public byte RotationDegree { get; set; }
        /// <summary>
        /// 组交换使能。
        /// </summary>
        [JsonProperty(PropertyName = "groupExchangeEn")]
        public bool GroupExchangeEn { get; set; }
        /// <summary>
        /// 扫描顺序调整使能。
        /// </summary>
        [JsonProperty(PropertyName = "scanSequenceAdjustEn")]
        public byte ScanSequenceAdjustEn { get; set; }

        /// <summary>
        /// 是否使有效计数
        /// </summary>
        [JsonProperty(PropertyName = "tranEnCntValid")]
        public bool TranEnCntValid { get; set; }
        /// <summary>
        /// 调整fistLineGclk大小 0关闭调整，最大5个时钟位置调整
        /// </summary>
        [JsonProperty(PropertyName = "fistLineGclkAdjustPara")]
        public byte FistLineGclkAdjustPara { get; set; }

        /// <summary>
        /// regCfgMode
        /// </summary>
        [JsonProperty(PropertyName = "regCfgMode")]
        public byte RegCfgMode { get; set; }

        /// <summary>
        /// driverDclkMode
        /// </summary>
        [JsonProperty(PropertyName = "driverDclkMode")]
        public byte DriverDclkMode { get; set; }

        /// <summary>
        /// drivedDclkModeContinuation
        /// </summary>
        [JsonProperty(PropertyName = "drivedDclkModeContinuation")]
        public byte DrivedDclkModeContinuation { get; set; }


        /// <summary>
        /// LEDCheckCfgNum
        /// </summary>
        [JsonProperty(PropertyName = "LEDCheckCfgNum")]
        public byte LEDCheckCfgNum { get; set; }

        /// <summary>
        /// NewDriverType
        /// </summary>
        [JsonProperty(PropertyName = "newDriverType")]
        public short NewDriverType { get; set; }

        /// <summary>
        /// badPointData 坏点数据
        /// </summary>
        [JsonProperty(PropertyName = "badPointData")]
        public byte[] BadPointData { get; set; }


        /// <summary>
        /// 标识符
        /// </summary>
        [JsonProperty(PropertyName = "IsStarSwipPoint")]
        public bool IsStarSwipPoint { get; set; }
        #endregion


        #region 应用层参数

        /// <summary>
        /// 屏体驱动类型。
        /// </summary>
        public ModuleScreenDriverType ScreenDriveType { get; set; } = ModuleScreenDriverType.ICN2053;
        #endregion

        /// <summary>
        /// Returns false only for a null target; on success every property of the target is
        /// overwritten, with nothing merged from its previous state.
        /// </summary>
        public bool CopyTo(ReceiverCard02Info obj)
        {
            if (obj == null)
                return false;

            // rcObj is another name for obj, not a copy, so every assignment below lands on the
            // caller's object.
            ReceiverCard02Info rcObj = obj;
            #region 接收卡State8字段新增数据
            // ScreenDriveType has no JsonProperty name, yet it is copied along with the device
            // fields, so a clone keeps the driver type chosen at application level.
            rcObj.ScreenDriveType = ScreenDriveType;
            rcObj.IsIrRegular = IsIrRegular;
            rcObj.LineBias = LineBias;
            rcObj.ABCDRollOver = ABCDRollOver;
            rcObj.ISSymmetricalOutputMode = ISSymmetricalOutputMode;
            // Each of the six driver-chip register arrays goes through ArrayUtils.Copy instead of
            // being assigned as the scalar fields are; the fourth one is the property
            // ForthConfigRegister, serialized as fourthConfigRegister.
            rcObj.FirstConfigRegister = ArrayUtils.Copy(FirstConfigRegister);
            rcObj.SecondConfigRegister = ArrayUtils.Copy(SecondConfigRegister);
            rcObj.ThirdConfigRegister = ArrayUtils.Copy(ThirdConfigRegister);
            rcObj.ForthConfigRegister = ArrayUtils.Copy(ForthConfigRegister);
            rcObj.FifthConfigRegister = ArrayUtils.Copy(FifthConfigRegister);
            rcObj.SixthConfigRegister = ArrayUtils.Copy(SixthConfigRegister);
            // From here on the members are bytes, bools and shorts, apart from BadPointData, so
            // plain assignment gives the target its own values.
            rcObj.RotationDegree = RotationDegree;
            rcObj.GroupExchangeEn = GroupExchangeEn;
            rcObj.ScanSequenceAdjustEn = ScanSequenceAdjustEn;
            rcObj.TranEnCntValid = TranEnCntValid;
            rcObj.FistLineGclkAdjustPara = FistLineGclkAdjustPara;
            rcObj.RegCfgMode = RegCfgMode;
            // Only the members assigned here reach the target; BadPointData gets its own array.
            rcObj.DriverDclkMode = DriverDclkMode;
            rcObj.DrivedDclkModeContinuation = DrivedDclkModeContinuation;
            // A null BadPointData stays null in the target rather than becoming an empty array;
            // Array.Clone on a byte array copies the values, so changing an element in either
            // array leaves the other unchanged.
            rcObj.BadPointData = BadPointData == null ? null : (byte[])BadPointData.Clone();
            rcObj.LEDCheckCfgNum = LEDCheckCfgNum;
            rcObj.NewDriverType = NewDriverType;
            rcObj.IsStarSwipPoint = IsStarSwipPoint;
            #endregion


            return true;
        }

        /// <summary>
        /// The fresh instance starts with ScreenDriveType ICN2053, and CopyTo then overwrites it
        /// with this object's value.
        /// </summary>
        public ReceiverCard02Info Clone()
        {
            var result = new ReceiverCard02Info();
            if (!CopyTo(result))
                return null;
            return result;
        }
    }
}
