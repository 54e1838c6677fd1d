/*
 * Adds deep-copy support to the correction property set whose properties it inherits from
 * BasicCorrectProperSet. Clone creates an empty instance and fills it through CopyTo, and CopyTo
 * assigns each inherited property from this instance to the target.
 */
using System;
using System.Collections.Generic;
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 配置校正能力集
    /// </summary>
    public class SampleCabinetCorrectPropertySet : BasicCorrectProperSet,
        Nova.SampleFrameWork.Common.IDeepCopyReferenceType<SampleCabinetCorrectPropertySet>,
        Nova.SampleFrameWork.Common.IDeepCloneable<SampleCabinetCorrectPropertySet>
    {
        # region 克隆
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public SampleCabinetCorrectPropertySet Clone()
        {
            // A new instance is built first, and CopyTo then overwrites its inherited property
            // values.
            SampleCabinetCorrectPropertySet tempObj = new SampleCabinetCorrectPropertySet();
            // CopyTo returns false only for a null target, so the null return is not reached from
            // here.
            if (!this.CopyTo(tempObj))
            {
                return null;
            }
            return tempObj;
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(SampleCabinetCorrectPropertySet obj)
        {
            // A null target returns false, and nothing is copied.
            if (obj == null)
            {
                return false;
            }
            else
            {
                // tempObj is the caller's object, so every assignment below changes it in place.
                SampleCabinetCorrectPropertySet tempObj = obj;

                // Fourteen inherited properties are copied by plain assignment. A property of the
                // base class that is not listed here keeps the target's own value.
                tempObj.CorrectType = CorrectType;
                tempObj.CorrectResult = CorrectResult;
                tempObj.CorrectTime = CorrectTime;
                tempObj.CorrectTemperature = CorrectTemperature;
                tempObj.ResultVisbility = ResultVisbility;
                tempObj.CorrectOperationVisibility = CorrectOperationVisibility;
                tempObj.CorrectOperationIcon = CorrectOperationIcon;
                tempObj.CorrectGuidance = CorrectGuidance;
                tempObj.CorrectLoseEfficacy = CorrectLoseEfficacy;
                tempObj.GrayScale = GrayScale;
                tempObj.IsSampleTemperatureVisbility = IsSampleTemperatureVisbility;
                tempObj.CorrectTypeIndex = CorrectTypeIndex;
                tempObj.CorrectResultIndex = CorrectResultIndex;
                tempObj.CorrectResultType = CorrectResultType;

                return true;
            }
        }
        # endregion
    }
}
