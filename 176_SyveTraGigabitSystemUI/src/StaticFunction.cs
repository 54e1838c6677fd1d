/*
 * Shared static helpers for the UI. They create a file's folder on demand and turn brightness
 * values and percentages into display strings. They also read a gain percent or step from a
 * ChipInfo for a register value, and classify how much of a display's calibration data is present.
 * No state is kept between calls except a scratch field, which each call to GetClrTempStrByValue
 * replaces.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.IO;

namespace SyveTra.GigabitSystem.UI
{
    public class StaticFunction
    {
        /// <summary>
        /// Creates the folder that would hold filePath, so C:\data\a\f.txt gives C:\data\a. An
        /// empty path does nothing, and any error during creation is swallowed, so callers cannot
        /// tell whether it worked.
        /// </summary>
        public static void DetectDirectoryAndCreadte(string filePath)
        {
            if (filePath == "")
            {
                return;
            }
            string pth = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(pth))
            {
                try
                {
                    Directory.CreateDirectory(pth);
                }
                catch { }
            }
        }

        private static OneBrightInfo _tempOneBrightInf;
        /// <summary>
        /// Each call builds a new OneBrightInfo, so objects returned earlier are not changed by
        /// later calls. Brightness shows the value with its percent to one decimal, so 200 and
        /// 78.43 give "200(78.4%)". Gains show only the percent, to two decimals, so 95.5 gives
        /// "95.50%".
        /// </summary>
        public static OneBrightInfo GetClrTempStrByValue(ColorTempBrightInfo brightValueInfo, OneBrightPercentInfo brightPercentInfo)
        {
            _tempOneBrightInf = new OneBrightInfo();
            _tempOneBrightInf.BlueBright = brightValueInfo.BlueBright.ToString() + "(" + brightPercentInfo.BlueBrightPercent.ToString("f1") + "%)";
            _tempOneBrightInf.GreenBright = brightValueInfo.GreenBright.ToString() + "(" + brightPercentInfo.GreenBrightPercent.ToString("f1") + "%)";
            _tempOneBrightInf.RedBright = brightValueInfo.RedBright.ToString() + "(" + brightPercentInfo.RedBrightPercent.ToString("f1") + "%)";
            _tempOneBrightInf.BlueGain = brightPercentInfo.BlueGainPercent.ToString("f2") + "%";
            _tempOneBrightInf.GreenGain = brightPercentInfo.GreenGainPercent.ToString("f2") + "%";
            _tempOneBrightInf.RedGain = brightPercentInfo.RedGainPercent.ToString("f2") + "%";
            _tempOneBrightInf.BrightValue = (byte)(brightValueInfo.BrightValue);
            return _tempOneBrightInf;

        }

        /// <summary>
        /// 根据芯片和GainRegistor获取输出百分比
        /// </summary>
        /// <returns>返回输出百分比</returns>
        public static float GetGainPercent(ChipInfo curChipInfo, int registorValue)
        {
            int step;
            float percent;
            // The percent from ChipInfo is multiplied by 100 before it is returned, so 0.85
            // becomes 85.
            curChipInfo.GetStepCurrentGain(registorValue, out step, out percent);
            percent *= 100;
            return percent;
        }
        /// <summary>
        /// 根据芯片和GainRegistor获取步级
        /// </summary>
        /// <returns>返回步级</returns>
        public static int GetGainStep(ChipInfo curChipInfo, int registorValue)
        {
            int step;
            float percent;
            // Uses the same ChipInfo lookup as GetGainPercent but returns only the step.
            curChipInfo.GetStepCurrentGain(registorValue, out step, out percent);
            percent *= 100;
            return step;
        }


        /// <summary>
        /// 屏体的校准信息是否有效
        /// </summary>
        /// <param name="physicalDisplayInfo"></param>
        /// <param name="invalidCnt">失效的板卡数目</param>
        /// <returns></returns>
        public static ScreenIsValidForDisplay DetectScreenInfoIsValid(PhysicalDisplayInfo physicalDisplayInfo, out int invalidCnt)
        {
            // Stays true until a non-null board entry is found. A null display, a null or empty
            // dictionary, or a dictionary holding only nulls therefore gives AllScreenInvalid,
            // whatever invalidCnt reaches.
            bool isFormScreen = true;
            bool hasInvalidScreen = false;
            invalidCnt = 0;
            if (physicalDisplayInfo != null && physicalDisplayInfo.LedInfoDic != null)
            {
                List<string> keyList = new List<string>(physicalDisplayInfo.LedInfoDic.Keys);
                for (int i = 0; i < keyList.Count; i++)
                {
                    if (physicalDisplayInfo.LedInfoDic[keyList[i]] == null)
                    {
                        hasInvalidScreen = true;
                        // A null list counts as ScreenCount invalid boards, not one. For example,
                        // a list [a, null] plus a null list with ScreenCount 3 gives invalidCnt 4
                        // and SomeScreenInvalid.
                        if (physicalDisplayInfo.ScreenCombineInfo != null && physicalDisplayInfo.ScreenCombineInfo.ScreenCount > 0)
                        {
                            invalidCnt += physicalDisplayInfo.ScreenCombineInfo.ScreenCount;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < physicalDisplayInfo.LedInfoDic[keyList[i]].Count; j++)
                        {
                            if (physicalDisplayInfo.LedInfoDic[keyList[i]][j] == null)
                            {
                                invalidCnt++;
                                hasInvalidScreen = true;
                            }
                            else
                            {
                                isFormScreen = false;
                            }
                        }
                    }
                }
            }
            if (isFormScreen)
            {
                return ScreenIsValidForDisplay.AllScreenInvalid;
            }
            else
            {
                if (hasInvalidScreen)
                {
                    return ScreenIsValidForDisplay.SomeScreenInvalid;
                }
                else
                {
                    return ScreenIsValidForDisplay.AllScreenOK;
                }
            }
        }
    }
}
