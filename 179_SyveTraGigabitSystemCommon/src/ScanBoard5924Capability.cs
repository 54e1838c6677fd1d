/*
 * Works out the sub-field timing for one scan-board variant by overriding UpdateParameters.
 * UpdateParameters first copies the board properties into inherited fields and trims the gray
 * depth for the low-gray query modes. It then calls GetTotalUnitNumPerSubField, which asks
 * GetDivideSubFieldNumPerRef for the part count of each split sub-field and uses it in the
 * frame-time budget. The clamped unit count is followed by the brightness, minimum OE and
 * sub-field count, and only after those is the unit count lowered by one.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.Common
{
    public class ScanBoard5924Capability : ScanBoard5036Capability
    {
        #region 初始化

        public ScanBoard5924Capability()
        {
        }

        /// <summary>
        /// 更新数据控制板参数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            int dclkUnitCycle = scanBdProp.DclkUnitCycle;
            int refreshNum = scanBdProp.RefNumPerVs;
            int scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            int grayBits = scanBdProp.GrayDepth;
            GrayModeType grayMode = scanBdProp.GrayMode;
            GrayRealizeType grayRealize = scanBdProp.GrayRealize;
            LowGrayQueryMode queryMode = scanBdProp.LowGrayQuery;
            int blankUnitNumPerScan = scanBdProp.BlankUnitNumPerScan;
            int partNumPerRef = scanBdProp.SubFields;

            // These go into fields rather than staying in locals because
            // GetTotalUnitNumPerSubField reads the fields.
            _queryMode = queryMode;
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;

            // The two low-gray query modes take bits out of the depth, but only when the
            // realization is not ENUM_INTENSE. For example, 16 bits become 14 in the one-in-25
            // mode and 13 in the one-in-50 mode.
            if (!(grayRealize == GrayRealizeType.ENUM_INTENSE))
            {
                if (queryMode == LowGrayQueryMode.二十五分之一模式)
                {
                    _grayBits = grayBits - 2;
                }
                else if (queryMode == LowGrayQueryMode.五十分之一模式)
                {
                    _grayBits = grayBits - 3;
                }
                else
                {
                    _grayBits = grayBits;
                }
            }
            else
            {
                _grayBits = grayBits;
            }

            _grayMode = grayMode;
            _grayRealize = grayRealize;
            // This is the frame period in milliseconds: 60 Hz gives about 16.667. A vsFreq of 0
            // gives float infinity, not an exception.
            _fieldPeriod = 1000f / vsFreq;
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;
            _partNumPerRef = partNumPerRef;
            // Every field used by the budget formula must already be assigned at this point, which
            // is why this call comes after all the assignments above.
            _totalUnitNumOfPerSubField = GetTotalUnitNumPerSubField(scanBdProp);
            _totalUnitNumOfPerSubField = Math.Min(_totalUnitNumOfPerSubField, MAX_TOTALUNITNUM_COUNT);

            _brightEfficiency = GetBrightEfficiency();
            // The value from GetMinOE is scaled by 8 before it is stored.
            _minOE = GetMinOE() * 8;
            _subFieldNumPerRef = GetSubFieldNumPerRef(
                _grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            // The result is one below the 4095 cap or below the computed count.
            _totalUnitNumOfPerSubField = _totalUnitNumOfPerSubField - 1;
            // This board variant switches off the transfer-count setting on the property object it
            // was given.
            scanBdProp.IsEnableTranCntNum = false;

            return true;
        }

        /// <summary>
        /// 获取每行分裂的子场数与总份数数值
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="subFields"></param>
        /// <param name="subFieldPart"></param>
        private void GetDivideSubFieldNumPerRef(ScanBoardProperty scanBdProp, out int subFields, out int subFieldPart)
        {
            // Both outputs start at 0. For a non-PWM chip, subFieldPart stays 0 when the list from
            // OEFileCreator is empty, and otherwise takes the list's first entry. subFields is the
            // list length cast to byte. A PWM driver chip always gets 1 and 16.
            subFields = 0;
            subFieldPart = 0;
            List<byte> subFieldsList;
            OEFileCreator.DivideSubFieldNumPerRef(scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, scanBdProp.GrayDepth,
                scanBdProp.GrayMode, scanBdProp.SubFields, out subFieldsList);

            if (!ChipInherentProperty.IsPWMChip(scanBdProp.StandardLedModuleProp.DriverChipType))
            {
                int count = subFieldsList.Count;
                count = Math.Min(count, MaxValue.MAX_SUBFIELDPART_COUNT);
                for (int i = 0; i < count; i++)
                {
                    subFieldPart = subFieldsList[0];
                }

                subFields = (byte)subFieldsList.Count;
            }
            else
            {
                subFields = 1;
                subFieldPart = 16;
            }
        }

        /// <summary>
        /// Gives the number of units that fit in one sub-field once the blank, fixed-overhead and
        /// split-part costs are subtracted from the frame budget. The result is truncated toward
        /// zero and can be negative when the budget is too small.
        /// </summary>
        private int GetTotalUnitNumPerSubField(ScanBoardProperty scanBdProp)
        {
            int subFieldNumPerRef = GetSubFieldNumPerRef(
                _grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            float reqTime, needTime1, needTime2, needTime3, needTime4;
            int mixSubFields = 0;
            int mixSubPartNums = 0;
            GetDivideSubFieldNumPerRef(scanBdProp, out mixSubFields, out mixSubPartNums);
            // This is the frame time, less SUBDIFF, expressed in unit cycles.
            reqTime = (float)(REFERENCE_CLOCK * (_fieldPeriod - SUBDIFF) * 1000) / _unitCycle;
            needTime1 = _blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum;
            needTime2 = (mixSubPartNums + 1) * _scanCount * _partNumPerRef * _refreshNum + 3;
            // The fixed costs are 13 and 6 units per scan, part and refresh. For example, with 16
            // scans, 16 parts and 1 refresh they come to 3328 and 1536.
            needTime3 = 13 * _scanCount * _partNumPerRef * _refreshNum;
            needTime4 = 6 * _partNumPerRef * _scanCount * _refreshNum;
            // The divisor grows with the split part count from GetDivideSubFieldNumPerRef, so more
            // parts leave fewer units per sub-field.
            int retValue = (int)((reqTime - (needTime4 + needTime3 + needTime1)) / needTime2);

            return retValue;
        }

        #endregion 初始化
    }
}
