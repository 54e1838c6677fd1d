/*
 * Static handlers that fill and save two scan board settings shown in combo boxes: a power-of-two
 * subfield count and a gray clock ratio R stored as the triple P, M, N. Fill methods read
 * MLCore.MLScanBoardProperty to preselect an item; save methods write the choice back to that
 * property and to the matching params_extendproperty route. The shift clock combo box, below 8 or
 * from 8 up, picks one of two R-to-PMN tables. The static EventLocker flag is raised around
 * programmatic selections so the fill methods do not run again meanwhile.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Lct.Framework.Common.Log;
using Nova.Control;
#endregion using

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public static class PerformanceParameterUIMethods
    {
        
        #region LED功率上限
        /// <summary>
        /// LED功率上限菜单初始化
        /// </summary>
        /// <param name="cb">LED功率上限ComboBox</param>
        public static void IntialPartNumPerRef(ComboBox cb)
        {
            // Returning while EventLocker is set stops the list being rebuilt during another fill
            // method's programmatic selection.
            if (EventLocker) return;
            
            cb.Items.Clear();
            const int maxLevel = 6;
            // The items are the ints 1, 2, 4, 8, 16 and 32, that is 2 to the powers 0 through 5.
            for (int i = 0; i < maxLevel; i++)
            {
                int value = (int)Math.Pow(2, i);
                cb.Items.Add(value);
            }

            EventLocker = true;
            if (MLCore.MLScanBoardProperty != null)
            {
                try
                {
                    // IndexOf looks for the stored SubFields value among the boxed ints; e.g. 8
                    // selects index 3, and a value not in the list falls back to the first item,
                    // 1.
                    int index = cb.Items.IndexOf(MLCore.MLScanBoardProperty.SubFields);
                    cb.SelectedIndex = index == -1 ? 0 : index;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                cb.SelectedIndex = 0;
            }
            EventLocker = false;
        }

        /// <summary>
        /// LED功率上限保存处理（comboBox_BitPerGroup_SelectedIndexChanged）
        /// </summary>
        /// <param name="cb">LED功率上限ComboBox</param>
        public static void SavePartNumPerRef(ComboBox cb)
        {
            if (MLCore.MLScanBoardProperty == null) return;

            // The level defaults to 1 when nothing is selected; otherwise the selected item is
            // unboxed as int, which holds because the list is filled with ints.
            int level = 1;
            if (cb.SelectedIndex != -1)
            {
                level = (int)cb.SelectedItem;
            }            
            // The value goes to both the scan board property and the chip property route, so the
            // two stay equal.
            MLCore.MLScanBoardProperty.SubFields = level;

            //更新conRouteChipProperty集合中SubFields属性值
            MLCore.SetChipPropertyValue("params_extendproperty/SubFields", level);
        }

        #endregion LED功率上限

        #region 灰阶时钟PMN

                
        /// <summary>
        /// One table row: the gray clock ratio R and the P, M, N it maps to. In every row of both
        /// tables R equals P divided by M and N is 1; e.g. 7 / 4 gives 1.75.
        /// </summary>
        private class PMNRStruct
        {
            public float R;  
            public byte P;  //0 ~ 12;
            public byte M;  //0 ~ 12;
            public byte N;  //0 ~ 7;
        }
         

        /// <summary>
        /// Table for a shift clock below 8; its 14 R values, in order, match the 14 items
        /// InitGrayClockPMN builds for that range.
        /// </summary>
        private static List<PMNRStruct> _PMNRStructFourToEightList = InitAllPMNR
           (
            InitPMNR(1.75f, 7, 4, 1),
            InitPMNR(2, 8, 4, 1),
            InitPMNR(2.5f, 10, 4, 1),
            InitPMNR(3, 12, 4, 1),
            InitPMNR(3.5f, 7, 2, 1),
            InitPMNR(4, 8, 2, 1),
            InitPMNR(4.5f, 9, 2, 1),
            InitPMNR(5, 10, 2, 1),
            InitPMNR(5.5f, 11, 2, 1),
            InitPMNR(6, 12, 2, 1),
            InitPMNR(7, 7, 1, 1),
            InitPMNR(8, 8, 1, 1),
            InitPMNR(9, 9, 1, 1),
            InitPMNR(10, 10, 1, 1)
           );

        /// <summary>
        /// Table for a shift clock of 8 or more; it reaches down to 0.875 and stops at 6, again
        /// matching the combo box items one for one.
        /// </summary>
        private static List<PMNRStruct> _PMNRStructEightToSixteenList = InitAllPMNR
           (
           InitPMNR(0.875f, 7, 8, 1),
           InitPMNR(1, 8, 8, 1),
           InitPMNR(1.25f, 10, 8, 1),
           InitPMNR(1.5f, 12, 8, 1),
           InitPMNR(1.75f, 7, 4, 1),
           InitPMNR(2, 8, 4, 1),
           InitPMNR(2.5f, 10, 4, 1),
           InitPMNR(3, 12, 4, 1),
           InitPMNR(3.5f, 7, 2, 1),
           InitPMNR(4, 8, 2, 1),
           InitPMNR(4.5f, 9, 2, 1),
           InitPMNR(5, 10, 2, 1),
           InitPMNR(5.5f, 11, 2, 1),
           InitPMNR(6, 12, 2, 1) 
           );

        private static List<PMNRStruct> InitAllPMNR(params PMNRStruct[] structPMNR)
        {
            return structPMNR.ToList<PMNRStruct>();
        }

        private static PMNRStruct InitPMNR(float r, byte p, byte m, byte n)
        {
            return new PMNRStruct() { R = r, P = p, M = m, N = n };
        }

        /// <summary>
        /// 灰阶时钟菜单绑定初始化
        /// </summary>
        /// <param name="comboBox_GrayClockPMN">灰阶时钟菜单</param>
        public static void InitGrayClockPMN(ComboBox comboBox_GrayClockPMN)
        {
            // Skipped while the lock is set or the shift clock container is being injected; the
            // shift clock box must also have a selection, or the list is left as it is.
            if (EventLocker || MLCore.IsContainerInjecting("container_capdclk")) return;
            ComboBox comboBox_shiftClock = MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_ShiftClock");
            if (comboBox_shiftClock.Items != null && comboBox_shiftClock.SelectedIndex > -1)
            {
                //清空灰阶时钟列表
                float shiftClock = float.Parse(comboBox_shiftClock.Text);
                if (comboBox_GrayClockPMN.Items != null)
                {
                    comboBox_GrayClockPMN.Items.Clear();
                }

                // Below 8 the list is 1.75, then 2.0 to 6.0 in steps of 0.5, then 7 to 10; from 8
                // up it is 0.875, then 1.0 to 2.0 in steps of 0.25, then 2.5 to 6.0 in steps of
                // 0.5, giving 14 items either way.
                if (shiftClock < 8)
                {
                    //4MHZ~8MHZ
                    float defaultGrayclock = (float)1.75;
                    comboBox_GrayClockPMN.Items.Add(defaultGrayclock);
                    for (int item = 0; item < 9; item++)
                    {
                        defaultGrayclock = (float)(2.0 + 0.5 * item);
                        comboBox_GrayClockPMN.Items.Add(defaultGrayclock);
                    }

                    for (int item = 0; item < 4; item++)
                    {
                        defaultGrayclock = 7 + 1 * item;
                        comboBox_GrayClockPMN.Items.Add(defaultGrayclock);
                    }
                }
                else
                {
                    //case 8~16
                    float defaultGrayclock = (float)0.875;
                    comboBox_GrayClockPMN.Items.Add(defaultGrayclock);

                    for (int item = 0; item < 5; item++)
                    {
                        defaultGrayclock = (float)(1.0 + 0.25 * item);
                        comboBox_GrayClockPMN.Items.Add(defaultGrayclock);
                    }

                    for (int item = 0; item < 8; item++)
                    {
                        defaultGrayclock = (float)(2.5 + 0.5 * item);
                        comboBox_GrayClockPMN.Items.Add(defaultGrayclock);
                    }
                }

                // The index comes from the stored P, M, N, and the lock keeps this selection
                // change from rebuilding the list.
                int rIndex = GetRIndexByPMN();
                EventLocker = true;
                comboBox_GrayClockPMN.SelectedIndex = rIndex;
                EventLocker = false;
            }
        }
        
        /// <summary>
        /// 灰阶时钟菜单绑定关联数值保存
        /// </summary>
        /// <param name="cb">灰阶时钟菜单</param>
        public static void SaveGrayClockPMN(ComboBox cb)
        {
            if (MLCore.IsContainerInjecting("container_capgclk"))return;
            if (MLCore.MLScanBoardProperty == null) return;
            ComboBox comboBox_GrayClockPMN = cb;
            ComboBox comboBox_shiftClock = MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_ShiftClock");

            if (comboBox_shiftClock.Items != null && comboBox_shiftClock.SelectedIndex > -1 &&
                comboBox_GrayClockPMN.Items != null)
            {
                // The R text is parsed back to a float and looked up in the table chosen by the
                // shift clock; an R that is not found gives P, M and N of 0, and these are still
                // written.
                float shiftClockValue =  float.Parse(comboBox_shiftClock.Text);
                float rValue = float.Parse(comboBox_GrayClockPMN.Text);
                byte pVal, mVal, nVal ;

                GetPMNValue(shiftClockValue, rValue,out pVal,out mVal,out nVal);
                
                //ML
                MLCore.MLScanBoardProperty.GclkFreqP = pVal;
                MLCore.MLScanBoardProperty.GclkFreqM = mVal;
                MLCore.MLScanBoardProperty.GclkFreqN = nVal;

                MLCore.SetChipPropertyValue("params_extendproperty/GclkFreqP", pVal);
                MLCore.SetChipPropertyValue("params_extendproperty/GclkFreqM", mVal);
                MLCore.SetChipPropertyValue("params_extendproperty/GclkFreqN", nVal);
            }
        }

        /// <summary>
        /// 从GrayClockPMN值获取对应的R值
        /// </summary>
        /// <returns>Int32 ? GrayClockPMN的Index : 计算异常返回0</returns>
        private static Int32 GetRIndexByPMN()
        {
            // Returning -1 while either container is being injected makes the caller clear the
            // selection.
            if (MLCore.IsContainerInjecting("container_capdclk") ||
               MLCore.IsContainerInjecting("container_capgclk")) return -1;
            Int32 index = 0;

            ComboBox comboBox_shiftClock = MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_ShiftClock");
            ComboBoxWithTooltip comboBox_GrayClockPMN = MLCore.GetControl<ComboBoxWithTooltip>("container_capgclk", "comboBox_GrayClockPMN");

            if (comboBox_shiftClock.Items != null && comboBox_shiftClock.SelectedIndex > -1 &&
                comboBox_GrayClockPMN.Items != null)
            {
                List<string> grayClockPMNStrings = GetGrayClockPMNStrings(comboBox_GrayClockPMN) ;

                float shiftClockValue = float.Parse(comboBox_shiftClock.Text);
                
                if (MLCore.MLScanBoardProperty != null)
                {
                    // Example: shift clock 5 with stored P 10, M 4, N 1 gives R 2.5, whose text
                    // "2.5" is item 2 of the list (1.75, 2, 2.5, ...). An unmatched triple gives R
                    // 0, which is not in the list, so the index falls back to 0; with no scan
                    // board property it stays 0.
                    float fValue = GetRValue(shiftClockValue, MLCore.MLScanBoardProperty.GclkFreqP, MLCore.MLScanBoardProperty.GclkFreqM, MLCore.MLScanBoardProperty.GclkFreqN);
                    index = grayClockPMNStrings.FindIndex(x => x == fValue.ToString());
                    index = index < grayClockPMNStrings.Count && index >= 0 ? index : 0;
                }

                return index;
            }
            return index;
        }

        /// <summary>
        /// 获取下拉框列表字符串链表
        /// </summary>
        /// <param name="comboBox">ComboBox类型控件（Tooltip/Nomal）</param>
        /// <returns>下拉框列表字符串链表</returns>
        private static List<string> GetGrayClockPMNStrings(ComboBox comboBox)
        {
            List<string> result = new List<string>();
            
            // A null or empty combo box gives an empty list, which FindIndex never matches.
            if(comboBox == null || comboBox.Items.Count == 0)
            {
                return result;
            }

            //常用遍历方式
            foreach (object item in comboBox.Items)
            {
                result.Add(item.ToString());
            }
            return result;
        }

        /// <summary>
        /// 通过P、M有、N值获取R值
        /// </summary>
        /// <param name="shiftClock">时钟</param>
        /// <param name="pVal">P值</param>
        /// <param name="mVal">m值</param>
        /// <param name="nVal">N值</param>
        /// <returns>返回R值,默认为 0；</returns>
        private static float GetRValue(float shiftClock, byte pVal, byte mVal, byte nVal)
        {
            //位移时钟是否小于8；因为时钟4~8内和8~16范围不同，计算获取R值，将分曾考虑
            PMNRStruct result = shiftClock < 8 ?
                _PMNRStructFourToEightList.FirstOrDefault(preStruct => preStruct.P == pVal && preStruct.M == mVal && preStruct.N == nVal) :
                _PMNRStructEightToSixteenList.FirstOrDefault(preStruct => preStruct.P == pVal && preStruct.M == mVal && preStruct.N == nVal);

            // The first row of the range's table with matching P, M and N supplies R; when no row
            // matches, 0 is returned.
            return result != null ? result.R : 0;
        }

        /// <summary>
        /// 通过R值获取P、M有、N值
        /// </summary>
        /// <param name="shiftClock">时钟</param>
        /// <param name="rVal">R值</param>
        /// <param name="pVal">P值：输出/赋值</param>
        /// <param name="mVal">m值：输出/赋值</param>
        /// <param name="nVal">N值：输出/赋值</param>
        /// <returns>返回out 默认为 0；</returns>
        private static void GetPMNValue(float shiftClock, float rVal, out byte pVal, out byte mVal, out byte nVal)
        {
            // The outputs start at 0, so an R not found in the chosen table leaves P, M and N all
            // 0.
            pVal = 0;
            mVal = 0;
            nVal = 0;

            // float.Epsilon is the smallest positive float, so this test is in effect exact
            // equality; it still matches list text, because values such as 2.5 or 0.875 are
            // multiples of 1/8 and parse to exactly the floats the table stores.
            PMNRStruct result = shiftClock < 8 ? 
                _PMNRStructFourToEightList.FirstOrDefault(x => Math.Abs(x.R - rVal) <= float.Epsilon) : 
                _PMNRStructEightToSixteenList.FirstOrDefault(x => Math.Abs(x.R - rVal) <= float.Epsilon);

            if (result != null)
            {
                pVal = result.P;
                mVal = result.M;
                nVal = result.N;
            }
        }
        #endregion 灰阶时钟PMN

        #region 事件逻辑标识
        /// <summary>
        /// Raised by IntialPartNumPerRef and InitGrayClockPMN around their programmatic selections
        /// and cleared afterward; the public setter lets other code raise it too.
        /// </summary>
        private static bool _eventLocker = false;
        public static bool EventLocker
        {
            get { return _eventLocker; }
            set { _eventLocker = value; }
        }
        #endregion 事件逻辑标识

    }
}
