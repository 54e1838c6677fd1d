/*
 * Fills this control's range labels and numeric boxes from per-chip SDK range tables, builds RGB
 * gamma tables and writes them to temporary files, derives a gray-level bit count for display, and
 * releases designer components. SetRange reads two parallel arrays, label text and min/max limits,
 * addressed by the same slot numbers, so slot k in both arrays describes one parameter. It hands
 * the error-range block to SeteErrorRange, which sets slot 11 on every jump box and then, for some
 * chip names, moves the second jump level onto slot 38.
 */
using System;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Assistant;
using Nova.Equipment.Protocol;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.IO.Communication;
using GammaCoreProcess;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LSExtend : UC_ChipExtendBase
    {       

        /// <summary>
        /// 界面上对象的范围设置
        /// </summary>
        public virtual void SetRange()
        {
            // Label strings depend on ChipType. Each numbered slot must exist in both arrays, and
            // SetRange reads up to slot 34, so a shorter array throws IndexOutOfRangeException
            // partway through the update.
            string[] arrayBoxRange = SDKRange.GetRangeStrArr(this.ChipType);
            // The limits come from a call without the chip type, so only the label texts vary with
            // ChipType here.
            ValueRange[] arrayValueRange = SDKRange.GetMinMaxValueArr();
            // The flag stays true while every box's limits change and is cleared only at the final
            // step, so any code that reads it sees the whole range update as one operation.
            _isChangeValue = true;
            //首行电流，多点校正
            this.label_FirstLineRedL.Text = arrayBoxRange[7];
            // Slot 7 bounds all three color boxes of the first-line setting, so red, green and
            // blue share one range.
            ExtendFunction.SetRange(this.numericUpDown_FirstLineRed, arrayValueRange[7]);
            ExtendFunction.SetRange(this.numericUpDown_FirstLineGreen, arrayValueRange[7]);
            ExtendFunction.SetRange(this.numericUpDown_FirstLineBlue, arrayValueRange[7]);
            
            //第N行压下，多点校正        
            this.label__ColUpVoltateLimit.Text = arrayBoxRange[9];
            ExtendFunction.SetRange(this.numericUpDown_ColUpVoltateOne, arrayValueRange[9]);
            ExtendFunction.SetRange(this.numericUpDown_ColUpVoltateTwo, arrayValueRange[9]);
            ExtendFunction.SetRange(this.numericUpDown_ColUpVoltateThree, arrayValueRange[9]);
            
            //消多点，多点校正
            this.label_ColEliminateUpPointLimit.Text = arrayBoxRange[10];
            ExtendFunction.SetRange(this.numericUpDown_ColEliminateUpPointOne, arrayValueRange[10]);
            ExtendFunction.SetRange(this.numericUpDown_ColEliminateUpPointTwo, arrayValueRange[10]);
            ExtendFunction.SetRange(this.numericUpDown_ColEliminateUpPointThree, arrayValueRange[10]);
            
            //误差范围，多点校正
            this.label_lowGrayOffsetCompsentionRange.Text = arrayBoxRange[11];
            // These labels are assigned again inside SeteErrorRange, and label_LowGrayRange can
            // end up showing slot 38 instead of slot 11.
            this.label_LowGrayRange.Text = arrayBoxRange[11];
            this.label_HighGrayRange.Text = arrayBoxRange[11];
            SeteErrorRange(arrayBoxRange, arrayValueRange);
            
            //伽玛转折_多点校正
            this.label_GammaShiftRange.Text = arrayBoxRange[16];
            // The gamma step is a text box rather than a numeric box, so this goes through the
            // ExtendFunction.SetRange overload that takes a text box.
            ExtendFunction.SetRange(this.textBox_GammaStep, arrayValueRange[16]);

            //伽玛参数_多点校正
            this.label_GammaParaRange.Text = arrayBoxRange[17];
            ExtendFunction.SetRange(this.numericUpDown_GammaValue, arrayValueRange[17]);

            //开短路测试判断等级 发送设置
 
            this.label_OpenTestGradeRange.Text = arrayBoxRange[34];
            // Slot 34 is shared by the red, green and blue open-test grade boxes.
            ExtendFunction.SetRange(this.numericUpDown_redOpenTest, arrayValueRange[34]);
            ExtendFunction.SetRange(this.numericUpDown_greenOpenTest, arrayValueRange[34]);
            ExtendFunction.SetRange(this.numericUpDown_blueOpenTest, arrayValueRange[34]);
            
            //行充电电压_显示高级
            this.label_LineCharge9929.Text = arrayBoxRange[18];
            ExtendFunction.SetRange(this.numericUpDown_LineCharge, arrayValueRange[18]);
            
            //电流关断门限_显示高级
            this.label_CourrentThresholdVoltageLimit.Text = arrayBoxRange[20];
            ExtendFunction.SetRange(this.numericUpDown_CourrentThresholdVoltageOne, arrayValueRange[20]);
            ExtendFunction.SetRange(this.numericUpDown_CourrentThresholdVoltageTwo, arrayValueRange[20]);
            ExtendFunction.SetRange(this.numericUpDown_CourrentThresholdVoltageThree, arrayValueRange[20]);
            
            //模式管脚控制_ 显示配置
            this.label_ModePinControlRange.Text = arrayBoxRange[21];
            ExtendFunction.SetRange(this.numericUpDown_ModePinControlOne, arrayValueRange[21]);
            ExtendFunction.SetRange(this.numericUpDown_ModePinControlTwo, arrayValueRange[21]);
            ExtendFunction.SetRange(this.numericUpDown_ModePinControlThree, arrayValueRange[21]);
            
            //预先上拉电流_显示高级
            this.label_StartColorLimit.Text = arrayBoxRange[22];
            // This group and the next one each set four boxes from a single slot, 22 and 23.
            ExtendFunction.SetRange(this.numericUpDown_StartColorOne, arrayValueRange[22]);
            ExtendFunction.SetRange(this.numericUpDown_StartColorTwo, arrayValueRange[22]);
            ExtendFunction.SetRange(this.numericUpDown_StartColorThree, arrayValueRange[22]);
            ExtendFunction.SetRange(this.numericUpDown_StartColorFour, arrayValueRange[22]);
            
            
            //消隐电流_显示高级
            this.label_StartScanLimit.Text = arrayBoxRange[23];
            ExtendFunction.SetRange(this.numericUpDown_StartScanOne, arrayValueRange[23]);
            ExtendFunction.SetRange(this.numericUpDown_StartScanTwo, arrayValueRange[23]);
            ExtendFunction.SetRange(this.numericUpDown_StartScanThree, arrayValueRange[23]);
            ExtendFunction.SetRange(this.numericUpDown_StartScanFour, arrayValueRange[23]);
            
 
            //行顺序调整_显示配置
            this.label_RowMergeModeLimit.Text = arrayBoxRange[24];
            ExtendFunction.SetRange(this.numericUpDown_RowMergeMode, arrayValueRange[24]);
            
            //行时钟调整_显示高级
            this.label_LineClockPhaseLimit.Text = arrayBoxRange[25];
            ExtendFunction.SetRange(this.numericUpDown_LineClockPhase, arrayValueRange[25]);
            
            //行发光控制调整_显示高级
            this.label_LineOutPutDalayLimit.Text = arrayBoxRange[26];
            ExtendFunction.SetRange(this.numericUpDown_LineOutPutDalay, arrayValueRange[26]);
            
            //行电流释放_显示高级
            this.label_ROScaleRange.Text = arrayBoxRange[27];
            ExtendFunction.SetRange(this.numericUpDown_ROScale, arrayValueRange[27]);
            
            //固定值_发送设置
            this.label_FixValueRange.Text = arrayBoxRange[32];
            ExtendFunction.SetRange(this.numericUpDown_FixValue, arrayValueRange[32]);
            
            //预拉时间_显示教高级
            this.label_PrePullParameterArange.Text = arrayBoxRange[28];
            //只有这三种芯片才有，才做初始化
            if (this.ChipType.Equals(Common.ChipType.Chip_LS9935) ||
                this.ChipType.Equals(Common.ChipType.Chip_LS9935B) ||
                this.ChipType.Equals(Common.ChipType.Chip_LS9936)
               )
            {
                // Only the three listed chip types get limits on these boxes, while the slot 28
                // label text above is set for every chip.
                ExtendFunction.SetRange(this.numericUpDownVal0, arrayValueRange[28]);
                ExtendFunction.SetRange(this.numericUpDownVal1, arrayValueRange[28]);
                ExtendFunction.SetRange(this.numericUpDownVal2, arrayValueRange[28]);
            }

           
            //扫描频率
            this.label_Frame_range.Text = arrayBoxRange[30];
            ExtendFunction.SetRange(this.numericUpDown_Frame, arrayValueRange[30]);
            //系统时钟
            this.label_sysClkAndPhase_range.Text = arrayBoxRange[31];
            ExtendFunction.SetRange(this.numericUpDown_sysClkAndPhase, arrayValueRange[31]);

            //手动补偿
            this.label_Conpensate_range.Text = arrayBoxRange[33];
            ExtendFunction.SetRange(this.numericUpDown_Conpensate, arrayValueRange[33]);

            // Cleared only after the last box has its limits, including the ones set by
            // SeteErrorRange.
            _isChangeValue = false;
        }


        /// <summary>
        /// 保存多点校正文件
        /// </summary>
        private void GetGammaTableCreateFile( ScanBoardProperty  scanBoardProp)
        {
            // Builds RGB gamma tables for scanBoardProp and writes them to three temporary files.
            byte[] data;
            // Generation runs on a clone with Enable22BitModel turned off, so the caller's flag
            // keeps its value while its three table arrays still receive the result.
            ScanBoardProperty scanBoardProCopy = (ScanBoardProperty)scanBoardProp.Clone();
            scanBoardProCopy.Enable22BitModel = false;
            int[] temptable;
            // For GammaValue 254 or 255 no table is generated, and whatever the three tables
            // already hold is written unchanged.
            if ((scanBoardProp.GammaValue != 255) && (scanBoardProp.GammaValue != 254))
            {
                // If generation returns false, the tables are also left as they were and still
                // written below.
                if (GammaDealCore.GenerateGammaTable(out temptable, scanBoardProCopy))
                {
                    // The converted bytes are copied into existing arrays, so each destination
                    // must be at least data.Length long or Array.Copy throws. Red, green and blue
                    // all get the same curve.
                    data = GammaTableInfo.GetGammaTableValue(temptable);
                    Array.Copy(data, scanBoardProp.RedGammaTable, data.Length);
                    Array.Copy(data, scanBoardProp.GreenGammaTable, data.Length);
                    Array.Copy(data, scanBoardProp.BlueGammaTable, data.Length);
                }
            }
            // All three files are written on every call, in red, green, blue order, whether or not
            // a new table was generated.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
        }

        /// <summary>
        /// Sets the error-range labels and the fifteen jump boxes (five levels × RGB) from slot 11,
        /// then lets two chip-name lists move the second level to slot 38.
        /// </summary>
        public void SeteErrorRange(string[] aStr,ValueRange[] aRange)
        {
            string strChipName = "";
            // Enum values above 255 use the full chip name. Lower values keep only the part after
            // the first underscore, so a name of the form A_B gives B. Such names must contain an
            // underscore, or indexing [1] throws.
            if (ChipType > (Common.ChipType)255)
            {
                strChipName = Common.ChipTypeHelper.ChipName(ChipType);
            }
            else
            {
                strChipName = Common.ChipTypeHelper.ChipName(ChipType).Split('_')[1];
            }
            // Slot 11 is applied to every label and box first, so chips not in either list end up
            // with one common range for all five levels.
            label_lowGrayOffsetCompsentionRange.Text = aStr[11];
            label_LowGrayRange.Text = aStr[11];
            label_HighGrayRange.Text = aStr[11];
            label_LowGrayCompsentionRange.Text = aStr[11];
            label_HighGrayCompsentionRange.Text = aStr[11];
            ExtendFunction.SetRange(this.numericUpDown_redJumpOne, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_greenJumpOne, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_blueJumpOne, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_redJumpTwo, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_greenJumpTwo, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_blueJumpTwo, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_redJumpThree, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_greenJumpThree, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_blueJumpThree, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_redJumpFour, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_greenJumpFour, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_blueJumpFour, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_redJumpFive, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_greenJumpFive, aRange[11]);
            ExtendFunction.SetRange(this.numericUpDown_blueJumpFive, aRange[11]);
            // Both branches make the same change: only the JumpTwo boxes and label_LowGrayRange
            // switch to slot 38, and the other four levels keep slot 11.
            if (SDKRelation.SetError1st.Contains(strChipName))
            {
                label_LowGrayRange.Text = aStr[38];
                ExtendFunction.SetRange(this.numericUpDown_redJumpTwo, aRange[38]);
                ExtendFunction.SetRange(this.numericUpDown_greenJumpTwo, aRange[38]);
                ExtendFunction.SetRange(this.numericUpDown_blueJumpTwo, aRange[38]);
            }
            else if (SDKRelation.SetError3rd.Contains(strChipName))
            {
                label_LowGrayRange.Text = aStr[38];
                ExtendFunction.SetRange(this.numericUpDown_redJumpTwo, aRange[38]);
                ExtendFunction.SetRange(this.numericUpDown_greenJumpTwo, aRange[38]);
                ExtendFunction.SetRange(this.numericUpDown_blueJumpTwo, aRange[38]);
            }

        }


        /// <summary>
        /// 设置灰度等级
        /// </summary>
        private void SetGrayBit(int max, int step)
        {
            // max / step is integer division and truncates before the logarithm. For example,
            // 4096/16 = 256 gives log2 8 → 8 bits, and 1000/3 = 333 gives log2 ≈ 8.38, which
            // Math.Ceiling raises to 9. A step of 0 throws DivideByZeroException.
            double grayBit = Math.Ceiling(Math.Log(max / step, 2));
            textBox_GrayLevel.Text = grayBit.ToString();
        }

        #region Dispose
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization, and the base class is always called after them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
