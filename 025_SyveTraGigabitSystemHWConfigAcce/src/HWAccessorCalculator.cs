/*
 * Turns a scan board description into per-refresh-rate timing records and a list of usable
 * low-brightness modes. SetVariousScanBdRefreshRate walks every AutoAdjustRefreshRateType and
 * derives a field rate from each with GetRateFromRateType. It then uses CheckIsModeSupport on
 * cloned board properties to find timing that still lets the board load its full width and height,
 * and GetAutoRefreshRateBytesSeq packs those records into one fixed 16-byte slot per enum value.
 * GetUseableLowBrightTable separately tries each gray realization and gray mode pair, keeps those
 * whose load area covers the board, and prunes modes whose brightness efficiency is within 0.1 of
 * a brighter kept one. The class holds no fields, and board properties are cloned before they are
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 模块方法操作类。所有集显器保留的方法用此类
    /// </summary>
    public class HWAccessorCalculator
    {
        /// <summary>
        /// 计算多种刷新率下最大负载像素数
        /// </summary>
        /// <param name="scanBdProperty">泛卡属性</param>
        /// <param name="atuoRateParamList">自动调整刷新率参数列表</param>
        public static void SetVariousScanBdRefreshRate(ScanBoardProperty scanBdProperty, bool isSmartMode, out List<AutoAdjustRefreshRateParameters> atuoRateParamList)
        {
            // The list is built fresh on each call, with one entry added per enum value in the
            // order Enum.GetValues returns, which is ascending numeric value.
            atuoRateParamList = new List<AutoAdjustRefreshRateParameters>();

            /// 根据不同的芯片和扫描类型的，设置不同的刷新率类型
            ChipType chip = scanBdProperty.StandardLedModuleProp.DriverChipType;
            ScanType scanType = scanBdProperty.StandardLedModuleProp.ScanType;

            // Each rate type is handled on its own; the defaults below are reread from
            // scanBdProperty on every pass, so a value found for one rate never carries into the
            // next.
            foreach (AutoAdjustRefreshRateType rateType in Enum.GetValues(typeof(AutoAdjustRefreshRateType)))
            {

                // These start as the board's current settings and are what get recorded when smart
                // mode is on or when no tried setting is supported.
                int totalUnitNum = scanBdProperty.TotalUnitNum;               //默认总子场器件数
                int totalGclkUnitNumPerScan = scanBdProperty.TotalGclkUnitNumPerScan; //总GCLK子场器件数
                int refNumPerVs = scanBdProperty.RefNumPerVs;                 //场间隔数
                int gclkRate = scanBdProperty.GCLKRate;                       //GCLK倍频系数

                #region 卡脉冲式的芯片
                int m1 = scanBdProperty.M1TranCntNum;
                int m2 = scanBdProperty.M2TranCntNum;
                int lightTime = scanBdProperty.LightTime;
                int lightTimeNum2 = scanBdProperty.LightTimeNum2;
                #endregion

                #region 当前模式下的场频/集显器工作模式参数
                // The field rate for this pass, for example 60 for R_60 or 59.95 for R_60_N05; it
                // reaches the capability calculation through a new SenderProperty.
                float curFreq = GetRateFromRateType(rateType);
                #endregion

                // In smart mode the search is skipped entirely, and the record holds the board's
                // own values with only the rate type changed.
                if (!isSmartMode)
                {
                    #region（大卡）卡
                    // Chip info from ChipDataMaker takes precedence; ChipInherentProperty decides
                    // only when it returns null for this chip type.
                    SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase ci = ChipDataMaker.GetChipInfo(chip);
                    bool b = false;
                    if (ci != null)
                        b = ci.CanManualAdjustRefreshRate(scanType);
                    else
                        b = ChipInherentProperty.CanManualAdjustRefreshRate(chip, scanType);

                    // When the chip allows manual adjustment, the code searches for the largest
                    // refresh count per field that still fits; otherwise it checks the board
                    // settings once as they stand.
                    if (b)
                    {
                        //计算不卡子场间隔下的最大负载能力，对应的刷新率
                        for (int i = scanBdProperty.RefNumPerVs; i >= 1; i--)
                        {
                            // Each try uses a fresh clone, so RefNumPerVs and anything
                            // CheckIsModeSupport changes through its ref parameter do not leak
                            // into scanBdProperty or into the next try. The loop counts down from
                            // the board's RefNumPerVs, so the first supported value is the highest
                            // one; with RefNumPerVs of 0 or less, no try is made.
                            ScanBoardProperty property = (ScanBoardProperty)scanBdProperty.Clone();
                            property.RefNumPerVs = i;
                            SenderProperty sPro = new SenderProperty();
                            sPro.FieldRate = curFreq;
                            int unitNum, gclkUnitNum, refNum, rate, light1, light2;
                            // On success the values reported by the check replace the defaults,
                            // and m1 and m2 are read from the clone because the check received it
                            // by ref; the search then stops.
                            if (CheckIsModeSupport(ref property, sPro, out unitNum, out gclkUnitNum, out refNum, out rate, out light1, out light2))
                            {
                                totalUnitNum = unitNum;
                                totalGclkUnitNumPerScan = gclkUnitNum;
                                refNumPerVs = refNum;
                                gclkRate = rate;
                                m1 = property.M1TranCntNum;
                                m2 = property.M2TranCntNum;
                                lightTime = light1;
                                lightTimeNum2 = light2;
                                break;
                            }
                            //不规则(虰文卡)，卡脉冲式的
                            else if (property.IsIrRegular && property.TotalUnitNum - 3 >= property.ShiftUnitNum)
                            {
                                // For irregular boards an unsupported result is still accepted
                                // once the reported unit count leaves at least 3 units above
                                // ShiftUnitNum. For example, with ShiftUnitNum 20 a unitNum of 22
                                // moves on to a smaller RefNumPerVs, while 23 is taken. If no
                                // count qualifies, the defaults stay.
                                if (unitNum - 3 < property.ShiftUnitNum)
                                    continue;
                                totalUnitNum = unitNum;
                                totalGclkUnitNumPerScan = gclkUnitNum;
                                refNumPerVs = refNum;
                                gclkRate = rate;
                                m1 = property.M1TranCntNum;
                                m2 = property.M2TranCntNum;
                                lightTime = light1;
                                lightTimeNum2 = light2;
                                break;
                            }
                        }
                    }
                    else
                    {
                        //按照芯片原始数据严格计算Clock数，具有按照定的刷新率计算
                        ScanBoardProperty property = (ScanBoardProperty)scanBdProperty.Clone();
                        // Without manual adjustment, only the board's own RefNumPerVs is checked,
                        // at this pass's field rate.
                        SenderProperty sPro = new SenderProperty();
                        sPro.FieldRate = curFreq;
                        int unitNum, gclkUnitNum, refNum, rate, light1, light2;
                        if (CheckIsModeSupport(ref property, sPro, out unitNum, out gclkUnitNum, out refNum, out rate, out light1, out light2))
                        {
                            totalUnitNum = unitNum;
                            totalGclkUnitNumPerScan = gclkUnitNum;
                            refNumPerVs = refNum;
                            gclkRate = rate;
                            m1 = property.M1TranCntNum;
                            m2 = property.M2TranCntNum;
                            lightTime = light1;
                            lightTimeNum2 = light2;
                        }
                        //不规则(虰文卡)，卡脉冲式的
                        else if (property.IsIrRegular && property.TotalUnitNum - 3 >= property.ShiftUnitNum)
                        {
                            // This applies the same 3-unit margin rule as the search above to the
                            // single result; if it fails, the defaults stay.
                            if (unitNum - 3 >= property.ShiftUnitNum)
                            {
                                totalUnitNum = unitNum;
                                totalGclkUnitNumPerScan = gclkUnitNum;
                                refNumPerVs = refNum;
                                gclkRate = rate;
                                m1 = property.M1TranCntNum;
                                m2 = property.M2TranCntNum;
                                lightTime = light1;
                                lightTimeNum2 = light2;
                            }
                        }
                    }
                    #endregion
                }

                // A new record is made per rate type, and fields not set here keep the class
                // defaults. IsEnableTranCntNum is copied straight from the board because no branch
                // changes it.
                AutoAdjustRefreshRateParameters refreshRateParams = new AutoAdjustRefreshRateParameters();
                refreshRateParams.AdjustRateType = rateType;

                refreshRateParams.TotalUnitNum = totalUnitNum;
                // The casts keep only the low 16 and low 8 bits, so a GCLK unit count of 70000
                // would be stored as 4464 and a rate of 300 as 44.
                refreshRateParams.TotalGclkUnitNumPerScan = (ushort)totalGclkUnitNumPerScan;
                refreshRateParams.RefNumPerVs = refNumPerVs;
                refreshRateParams.GCLKRate = (byte)gclkRate;

                #region 独立卡的参数
                refreshRateParams.IsEnableTranCntNum = scanBdProperty.IsEnableTranCntNum;

                refreshRateParams.M1TranCntNum = m1;
                refreshRateParams.M2TranCntNum = m2;
                refreshRateParams.LightTime = lightTime;
                refreshRateParams.LightTimeNum2 = lightTimeNum2;
                #endregion

                atuoRateParamList.Add(refreshRateParams);
            }

        }

        /// <summary>
        /// 判断该模式扫描板能否支持
        /// </summary>
        /// <param name="tempScanBdProp">扫描板属性</param>
        /// <param name="sendProp">集显器属性</param>
        /// <returns></returns>
        private static bool CheckIsModeSupport(ref ScanBoardProperty tempScanBdProp, SenderProperty sendProp, out int totalUnitNum, out int totalUnitGclkNum, out int refreshNumPerVS, out int gclkUnitCycle, out int lightTimePerSunFiled, out int lightTimeNum2)
        {
            // All outputs are assigned up front as the language requires for out parameters; every
            // path below overwrites them.
            totalUnitNum = 0;
            totalUnitGclkNum = 0;
            refreshNumPerVS = 0;
            gclkUnitCycle = 0;
            lightTimePerSunFiled = 0;
            lightTimeNum2 = 0;

            #region

            ChipType chipType = tempScanBdProp.StandardLedModuleProp.DriverChipType;
            int maxLoadedPixels = 0;
            int unitNumPerScr = 0;
            int gclkUnitNum = 0;
            ///优化:（卡脉冲大卡）老的代码，子场优化方案已经知道板卡驱动能力，在自动调频时由于软件还需要进一步计算负载能力，矛盾
            ///等到集显器发送时再计算负载能力，现在修改时还是沿着老的思路来
            /// 获取扫描板能力，得到什么样的能力，就直接计算，而且内部获取能力计算同样遵循该原则
            SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase chip = ChipDataMaker.GetChipInfo(chipType);
            // A chip registered in ChipDataMaker computes its capability from the board and the
            // field rate. Otherwise the factory builds one and receives the board properties by
            // ref.
            if (chip != null)
            {
                chip.ScanBdCap.UpdateParameters(tempScanBdProp, sendProp.FieldRate);
                maxLoadedPixels = chip.ScanBdCap.MaxLoadedPixels;
                unitNumPerScr = chip.ScanBdCap.TotalUnitNumPerSubField;
                gclkUnitNum = chip.ScanBdCap.TotalGclkUnitNumPerScan;
                lightTimePerSunFiled = chip.ScanBdCap.LightTimePerSubField;
                lightTimeNum2 = chip.ScanBdCap.LightTimeNum2;
            }
            else
            {
                #region 小卡
                IScanBoardCapability chipInfo = ScanBoardCapabilityFactory.GetScanBoardCapability(ref tempScanBdProp, sendProp);
                maxLoadedPixels = chipInfo.MaxLoadedPixels;
                unitNumPerScr = chipInfo.TotalUnitNumPerSubField;
                gclkUnitNum = chipInfo.TotalGclkUnitNumPerScan;
                lightTimePerSunFiled = chipInfo.LightTimePerSubField;
                lightTimeNum2 = chipInfo.LightTimeNum2;
                #endregion
            }
            #region

            ScanBoardProperty _tempScanBdProperty = tempScanBdProp;

            // Area and per-row outputs start at zero, so a drive type other than the two handled
            // below leaves a 0 by 0 area, which fails the size test for any positive Width or
            // Height.
            int srnPerRow = 0;
            int areaWidth = 0, areaHeight = 0;

            //计算扫描板负载能力
            if (_tempScanBdProperty.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.CommonScreen)
            {
                CommonCaculator.CaculateMaxloadSize(maxLoadedPixels, _tempScanBdProperty,
                    MaxValue.MAX_SCANNER_AREA, out areaWidth, out areaHeight, out srnPerRow);
            }

            //计算带几批串行色数
            else if (_tempScanBdProperty.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialColorScreen)
            {
                int perSerialColorNum = _tempScanBdProperty.StandardLedModuleProp.SerialColorNum;

                // Serial color screens share the pixel budget across their colors, so the budget
                // is divided by SerialColorNum first; for example, 131072 pixels with 2 colors
                // gives 65536. A SerialColorNum of 0 throws DivideByZeroException.
                CommonCaculator.CaculateMaxloadSize(maxLoadedPixels / perSerialColorNum,
                    _tempScanBdProperty, MaxValue.MAX_SCANNER_AREA, out areaWidth, out areaHeight, out srnPerRow);
            }
            #endregion

            // The unit counts come from the capability, while RefNumPerVs and GCLKRate are read
            // back from the board properties after the capability call. Support means the computed
            // area covers both the board's Width and Height.
            totalUnitNum = unitNumPerScr;
            totalUnitGclkNum = gclkUnitNum;
            refreshNumPerVS = tempScanBdProp.RefNumPerVs;
            gclkUnitCycle = tempScanBdProp.GCLKRate;

            #endregion

            ///大卡集显器发送时，获取能力时考虑这似乎又回到老的想法，且外部调用还有该计算
            ///故而，该处不要再重复计算，属于重复操作

            if (areaWidth >= _tempScanBdProperty.Width && areaHeight >= _tempScanBdProperty.Height)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取到自动调整刷新率数据字节
        /// </summary>
        /// <param name="atuoRateParamList"></param>
        /// <returns></returns>
        public static byte[] GetAutoRefreshRateBytesSeq(List<AutoAdjustRefreshRateParameters> atuoRateParamList)
        {
            // The output is one 16-byte slot for each of 144 positions, 2304 bytes in all. Slots
            // with no matching record, including the unused values 13 to 15 of every group of 16,
            // stay zero, so an empty list yields an all-zero buffer.
            int oneBlockLen = AutoAdjustRefreshRateParameters.OneParameterLen;
            int allBlockNum = AutoAdjustRefreshRateParameters.AllParameterNumberLen;
            byte[] bytesSeq = new byte[oneBlockLen * allBlockNum];

            foreach (AutoAdjustRefreshRateParameters param in atuoRateParamList)
            {
                // Multi-byte fields are written low byte first, and bytes 14 and 15 are left zero.
                byte[] retValues = new byte[oneBlockLen];
                retValues[0] = (byte)(param.TotalUnitNum);
                retValues[1] = (byte)(param.TotalUnitNum >> 8);
                retValues[2] = (byte)(param.TotalGclkUnitNumPerScan);
                retValues[3] = (byte)(param.TotalGclkUnitNumPerScan >> 8);
                retValues[4] = (byte)(param.RefNumPerVs);
                retValues[5] = (byte)(param.RefNumPerVs >> 8);
                retValues[5] = (byte)(retValues[5] << 1);//场间隔数高9～16位的高7位存放在当前字节的bit0～bit6，因此左移1位。
                retValues[6] = param.GCLKRate;
                // Byte 7 carries the IsEnableTranCntNum flag, as 0x55 when set and 0x00 when
                // clear.
                if (param.IsEnableTranCntNum)
                {
                    retValues[7] = 0x55;
                }
                else
                {
                    retValues[7] = 0x00;
                }

                // M1 and M2 keep only their low byte, while both light times are split into low
                // and high bytes; a LightTime of 2650 is written as 0x5A then 0x0A.
                retValues[8] = (byte)(param.M1TranCntNum);
                retValues[9] = (byte)(param.M2TranCntNum);
                retValues[10] = (byte)(param.LightTime);
                retValues[11] = (byte)(param.LightTime >> 8);
                retValues[12] = (byte)(param.LightTimeNum2);
                retValues[13] = (byte)(param.LightTimeNum2 >> 8);


                // The slot position is the enum's numeric value, so R_144_N14 (140) lands at
                // offset 2240, the last used slot. A second record with the same rate type
                // overwrites the first.
                int index = GetModeTypeIndex(param.AdjustRateType);
                int indexNum = index * oneBlockLen;
                Array.Copy(retValues, 0, bytesSeq, indexNum, retValues.Length);

            }

            return bytesSeq;

        }

        #region 内部计算函数

        /// <summary>
        /// 根据刷新类型获得刷新频率数值
        /// </summary>
        /// <param name="rateType"></param>
        /// <returns></returns>
        private static float GetRateFromRateType(AutoAdjustRefreshRateType rateType)
        {
            // 60 is only the fallback for remainders 13 to 15, which no enum value uses.
            float frq = 60;
            int type = (int)rateType;
            // The value modulo 16 picks the base rate and the value divided by 16 picks the offset
            // group, matching the enum's layout in blocks of 16.
            switch (type % 16)
            {
                case 0:
                    frq = 50;
                    break;
                case 1:
                    frq = 60;
                    break;
                case 2:
                    frq = 75;
                    break;
                case 3:
                    frq = 120;
                    break;
                case 4:
                    frq = 48;
                    break;
                case 5:
                    frq = 30;
                    break;
                case 6:
                    frq = 85;
                    break;
                case 7:
                    frq = 100;
                    break;
                case 8:
                    frq = 24;
                    break;
                case 9:
                    frq = 72;
                    break;
                case 10:
                    frq = 25;
                    break;
                case 11:
                    frq = 240;
                    break;
                case 12:
                    frq = 144;
                    break;
            }
            // Group 0 adds nothing. For example, R_75_P10 is 66, giving base 75 from 66 % 16 = 2
            // and +0.1 from 66 / 16 = 4, so 75.1; R_144_N14 is 140, giving 144 and group 8, so
            // 143.86. Float arithmetic makes these approximate.
            switch (type / 16)
            {
                case 1:
                    frq -= 0.05f;        //-0.05相差
                    break;
                case 2:
                    frq -= 0.1f;        // -0.1相差
                    break;
                case 3:
                    frq += 0.05f;        // +0.05相差
                    break;
                case 4:
                    frq += 0.1f;        // +0.1相差
                    break;
                case 5:
                    frq += 0.15f;        // +0.15相差
                    break;
                case 6:
                    frq += 0.2f;        // +0.2相差
                    break;
                case 7:
                    frq += 0.25f;        // +0.25相差
                    break;
                case 8:
                    frq -= 0.14f;       //少0.14hz
                    break;

            }
            return frq;
        }

        /// <summary>
        /// This is the identity mapping from rate type to slot number used by
        /// GetAutoRefreshRateBytesSeq; changing it moves where every record is packed.
        /// </summary>
        private static int GetModeTypeIndex(AutoAdjustRefreshRateType rateType)
        {
            return (int)rateType;
        }
        #endregion

        /// <summary>
        /// 得到可用的低亮度表
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="sendProp">集显器属性</param>
        /// <returns>低亮度表</returns>
        public static LowBrightnessTable GetUseableLowBrightTable(ScanBoardProperty scanBdProperty, SenderProperty sendProp)
        {
            // The table starts empty, so a board with no qualifying mode returns a table with an
            // empty list rather than null.
            LowBrightnessTable lowBrightTable = new LowBrightnessTable();
            lowBrightTable.LowBrightInfoList = new List<OneLowBrightnessInfo>();

            //遍历低亮度方式
            foreach (GrayRealizeType grayReal in Enum.GetValues(typeof(GrayRealizeType)))
            {
                // Intensity_Stream is never tried.
                if (grayReal == GrayRealizeType.Intensity_Stream)
                    continue;

                //遍历灰度模式
                foreach (GrayModeType grayMode in Enum.GetValues(typeof(GrayModeType)))
                {
                    // ExGray and NoSupportMode are skipped, as is any mode CustomTransform rejects
                    // for the board's gray depth.
                    if (grayMode == GrayModeType.ExGray || grayMode == GrayModeType.NoSupportMode)
                        continue;

                    if (!CustomTransform.IsSupportHGHRMode((int)scanBdProperty.GrayDepth, grayMode))
                        continue;

                    //设置相关对象的属性
                    ScanBoardProperty scanBdPropTemp = (ScanBoardProperty)scanBdProperty.Clone();
                    // Each combination is tried on its own clone, which the factory call receives
                    // by ref, and that clone is what gets stored in the result.
                    scanBdPropTemp.GrayMode = grayMode;
                    scanBdPropTemp.GrayRealize = grayReal;

                    ///优化：小卡集显器发送时，获取能力也是考虑这事情，下面这代码已经过时
                    IScanBoardCapability chipInfo = ScanBoardCapabilityFactory.GetScanBoardCapability(ref scanBdPropTemp, sendProp);

                    //获取到负载量的宽和高
                    int scanWid = 0, scanHei = 0, srnPerRow = 0;

                    //计算扫描板负载能力
                    if (scanBdPropTemp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.CommonScreen)
                    {

                        CommonCaculator.CaculateMaxloadSize(chipInfo.MaxLoadedPixels, scanBdPropTemp,
                            MaxValue.MAX_SCANNER_AREA, out scanWid, out scanHei, out srnPerRow);

                        // For regular boards, ShiftUnitNum is recomputed for the chosen mode and
                        // also copied into PointNumberPerDriver; irregular boards keep their
                        // configured values.
                        if (!scanBdPropTemp.IsIrRegular)
                        {
                            ///优化：oe低亮度计算时，可以重用发送时的优化结果
                            ///CustomTransform.ShiftUnitNumCalculate和ScanBoardCapabilityFactory.GetScanBoardCapability两个agi函数都是在斯特亮芯片的情况下的优化类型，内容也是同样的
                            scanBdPropTemp.PointNumberPerDriver = scanBdPropTemp.ShiftUnitNum = CustomTransform.ShiftUnitNumCalculate(scanBdPropTemp);
                        }
                    }

                    //计算带几批串行色数
                    else if (scanBdPropTemp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialColorScreen)
                    {
                        int perSerialColorNum = scanBdPropTemp.StandardLedModuleProp.SerialColorNum;

                        CommonCaculator.CaculateMaxloadSize(chipInfo.MaxLoadedPixels / perSerialColorNum,
                            scanBdPropTemp, MaxValue.MAX_SCANNER_AREA, out scanWid, out scanHei, out srnPerRow);

                        if (!scanBdPropTemp.IsIrRegular)
                        {
                            // For serial color the calculation runs twice. The first result is
                            // saved as LogicalShiftUnitNum, and ShiftUnitNum is then computed
                            // again with that logical value in place, while PointNumberPerDriver
                            // keeps the first result.
                            scanBdPropTemp.PointNumberPerDriver = scanBdPropTemp.ShiftUnitNum = CustomTransform.ShiftUnitNumCalculate(scanBdPropTemp);

                            //在进行计算的过程中，修改ShiftUnitNum 和LogicalShiftUnitNum
                            scanBdPropTemp.LogicalShiftUnitNum = (int)(scanBdPropTemp.ShiftUnitNum);
                            scanBdPropTemp.ShiftUnitNum = CustomTransform.ShiftUnitNumCalculate(scanBdPropTemp);

                        }
                    }


                    // The size test uses the original board's Width and Height, not the clone's.
                    if (scanWid >= scanBdProperty.Width && scanHei >= scanBdProperty.Height)
                    {
                        //将所有产生的模式保存
                        OneLowBrightnessInfo oneLowBrightInfo = new OneLowBrightnessInfo();

                        // Efficiency, load size and minimum OE all come from the capability
                        // computed for this combination.
                        oneLowBrightInfo.BrightnessEfficiency = chipInfo.BrightEfficiency;
                        oneLowBrightInfo.MaxLoadedHeight = scanHei;
                        oneLowBrightInfo.MaxLoadedWidth = scanWid;
                        oneLowBrightInfo.MinOE = (float)chipInfo.MinimumOE;
                        oneLowBrightInfo.Name = "";

                        oneLowBrightInfo.ScanBoardProp = scanBdPropTemp;
                        oneLowBrightInfo.SenderProp = sendProp;
                        // TotalUnitNum and TotalGclkUnitNumPerScan on the stored clone are
                        // replaced by the capability's figures, with two extra units for
                        // SONIX_LX6203.
                        oneLowBrightInfo.ScanBoardProp.TotalUnitNum = chipInfo.TotalUnitNumPerSubField;
                        if (oneLowBrightInfo.ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.SONIX_LX6203) //LX6203的扫描板带两片GOE
                        {
                            oneLowBrightInfo.ScanBoardProp.TotalUnitNum = chipInfo.TotalUnitNumPerSubField + 2;
                        }
                        oneLowBrightInfo.ScanBoardProp.TotalGclkUnitNumPerScan = (ushort)chipInfo.TotalGclkUnitNumPerScan;

                        int lightTimeNum1 = 0, lightTimeNum2 = 0;

                        // The second light-time figure is not stored as a light time; it is passed
                        // to ReSubFieldPart as the number of subfields per refresh.
                        ScanBoardCapabilityFactory.GetLightTimePerSubField(chipInfo, oneLowBrightInfo.ScanBoardProp, out lightTimeNum1, out lightTimeNum2);

                        oneLowBrightInfo.ScanBoardProp.LightTime = lightTimeNum1;

                        ReSubFieldPart(lightTimeNum2, ref oneLowBrightInfo);

                        lowBrightTable.LowBrightInfoList.Add(oneLowBrightInfo);
                    }
                }
            }

            // Pruning happens once, after all combinations, and also leaves the list sorted by
            // brightness efficiency from highest to lowest.
            RemoveSimilarBright(lowBrightTable.LowBrightInfoList, 0.1f);

            return lowBrightTable;
        }


        /// <summary>
        /// 根据产生的子场个数，重新发行子场分布
        /// </summary>
        /// <param name="subFieldNumPerRef">子场数</param>
        /// <param name="lowBrightInfo">低亮度数据</param>
        private static void ReSubFieldPart(int subFieldNumPerRef, ref OneLowBrightnessInfo lowBrightInfo)
        {
            List<byte> subFieldPart;
            // OEFileCreator splits the subfield count across the board's SubFields and returns one
            // byte per part.
            OEFileCreator.DivideSubFieldNumPerRef(subFieldNumPerRef, lowBrightInfo.ScanBoardProp.SubFields, out subFieldPart);

            // The existing array is cleared and reused, so positions past the new part count read
            // as zero and the array length never changes.
            Array.Clear(lowBrightInfo.ScanBoardProp.SubFieldPart, 0, lowBrightInfo.ScanBoardProp.SubFieldPart.Length);

            int realCount = subFieldPart.Count;
            // Parts beyond MAX_SUBFIELDPART_COUNT are dropped.
            realCount = Math.Min(realCount, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < realCount; i++)
            {
                lowBrightInfo.ScanBoardProp.SubFieldPart[i] = subFieldPart[i];
            }

        }

        /// <summary>
        /// 将亮度相近的模式移除掉
        /// </summary>
        /// <param name="brightList"></param>
        /// <param name="minDiff"></param>
        private static void RemoveSimilarBright(List<OneLowBrightnessInfo> brightList, float minDiff)
        {
            // Sorting first lets one forward pass compare each entry only with the last kept,
            // brighter one; List.Sort does not keep the original order of equal efficiencies.
            brightList.Sort(BrightDesc);


            float curBright = 0;
            if (brightList.Count > 0)
            {
                curBright = brightList[0].BrightnessEfficiency;
                //从前往后，如果发现相差小于minDiff 的， 去掉后者 
                for (int i = 1; i < brightList.Count; i++)
                {
                    // The difference is taken from the last kept entry, not the previous one. With
                    // efficiencies 1.0, 0.95, 0.92 and 0.89 and a minDiff of 0.1, 0.95 and 0.92
                    // are removed, and 0.89 is kept because it is 0.11 below 1.0.
                    float diff = curBright - brightList[i].BrightnessEfficiency;
                    if (diff < minDiff)
                    {
                        brightList.RemoveAt(i);
                        // Stepping i back after RemoveAt keeps the next entry, now shifted into
                        // position i, from being skipped.
                        i--;
                    }
                    else
                    {
                        curBright = brightList[i].BrightnessEfficiency;
                    }
                }
            }
        }


        /// <summary>
        /// This comparison for List.Sort puts higher efficiency first by returning 1 when first is
        /// the smaller.
        /// </summary>
        private static int BrightDesc(OneLowBrightnessInfo first, OneLowBrightnessInfo second)
        {
            if (first.BrightnessEfficiency < second.BrightnessEfficiency)
                return 1;
            else if (first.BrightnessEfficiency > second.BrightnessEfficiency)
                return -1;
            return 0;
        }
    }


}
