/*
 * Static helpers for chip configuration. One computes a shift unit from cabinet and module sizes,
 * and one turns a refresh value into a register value. The rest handle invalid input on WinForms
 * controls: they colour the control, hook its parent's Paint event so a validation loop runs again
 * on each repaint, and draw a red frame around a control on its parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using RalsaTia.Shell;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public static class ChipDomainCommonMethods
    {
        /// <summary>
        /// 获取指定数据传输方向的计算偏移单元值
        /// </summary>
        /// <param name="modWidth">模块宽度</param>
        /// <param name="modHeight">模块高度</param>
        /// <param name="modTotalPointInTable">模块总点数</param>
        /// <param name="directionType">数据传输方向</param>
        /// <param name="cabinetRealWidth">箱体实际宽度</param>
        /// <param name="cabinetRealHeight">箱体实际高度</param>
        /// <returns>计算偏移单元值</returns>
        internal static int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division counts the whole modules across the cabinet (left to right) or down
            // it (any other direction). Width 128 with modWidth 32 and 1024 points gives 4 * 1024
            // = 4096. A zero module size throws DivideByZeroException.
            int num = 0;
            if (directionType == DataDirectionType.LeftToRight)
            {//横向
                num = cabinetRealWidth / modWidth;
            }
            else
            {
                num = cabinetRealHeight / modHeight;
            }

            return num * modTotalPointInTable;
        }

        public static ushort GetRefreshNum(int regValue)
        {
            // Values up to 128 skip the loop. Larger ones are halved until they reach 128 or less,
            // and Convert.ToInt32 rounds halves to even, so 129 gives 64.5, then 64, and the
            // method returns 63.
            if (regValue > 128)
            {
                int num = 1;
                while (true)
                {
                    // regValue is already reduced, so each step halves it once: 600 becomes 300,
                    // then 150 and then 75.
                    regValue = Convert.ToInt32(regValue / 2.0);
                    if (regValue <= 128)
                    {
                        break;
                    }

                    num++;
                }
            }

            // The register holds one less than the reduced value. 75 returns 74.
            return (ushort)(regValue - 1);
        }

        internal static void ControlDataVaildMethod(DataVaildModule<Control>.VaildInfo vaildInfo, string frameType)
        {
            if (vaildInfo.Control != null)
            {
                // Valid input is shown in black and invalid input in red, whatever the frame type.
                vaildInfo.Control.ForeColor = vaildInfo.IsDataVaild ? Color.Black : Color.Red;
                if (vaildInfo.Control.Parent != null)
                {
                    if (frameType == "Cap")
                    {
                        // The handler is always removed before it may be added again, so repeated
                        // calls leave at most one subscription. A valid control therefore takes
                        // its handler off the parent.
                        vaildInfo.Control.Parent.Paint -= ControlDataVaildPaintMethodCap;
                        if (!vaildInfo.IsDataVaild) vaildInfo.Control.Parent.Paint += ControlDataVaildPaintMethodCap;
                    }
                    else if (frameType == "Ex")
                    {
                        vaildInfo.Control.Parent.Paint -= ControlDataVaildPaintMethodExtend;
                        if (!vaildInfo.IsDataVaild) vaildInfo.Control.Parent.Paint += ControlDataVaildPaintMethodExtend;
                    }

                    // Any other frameType only recolours the control. The repaint requested here
                    // is what makes a hooked handler run.
                    vaildInfo.Control.Parent.Invalidate();
                }
            }
        }

        public static void ControlDataVaildPaintMethodExtend(object sender, PaintEventArgs eventArgs)
        {
            // Runs on every repaint of a parent that currently has this handler attached.
            MLCore.VaildPartExtend.DoVaildActionLoop();
        }

        public static void ControlDataVaildPaintMethodCap(object sender, PaintEventArgs eventArgs)
        {
            MLCore.VaildPartCap.DoVaildActionLoop();
        }

        #region 绘画父面板错误边框

        public static void ParentPaintBorderMethod(Control ctrl, bool flag)
        {
            // A true flag or a control without a parent draws nothing.
            if (flag || ctrl.Parent == null)
            {
                return;
            }

            // Graphics from CreateGraphics draws straight onto the parent, so the frame lasts only
            // until the parent repaints. The using block disposes it.
            using (var graphics = ctrl.Parent.CreateGraphics())
            {
                CustomTransform.RectagleCtrl(graphics, ctrl, Color.Red, 3, new Size(2, 2));
            }
        }
        #endregion
    }
}
