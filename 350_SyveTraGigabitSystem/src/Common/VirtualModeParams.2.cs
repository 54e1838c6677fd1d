/*
 * Holds virtual-point settings and keeps three of them linked. Setting VirtualMapNew derives the
 * subpixel light-point mode from a raw code, and setting RGBModeNew then derives the subpixel
 * layout from the RGB code under that mode. The result depends on call order: VirtualMapNew must
 * be set before RGBModeNew, and setting VirtualMapNew afterwards leaves the layout as it was. The
 * mode and the layout can also be set directly without touching the raw codes. CopyTo and Clone
 * duplicate all five fields exactly as they stand.
 */
namespace SyveTra.GigabitSystem.Common
{
    using System;
    using SyveTra.CorrectionProtocol;

    /// <summary>
    /// 虚拟点相关参数
    /// </summary>
    [Serializable]
    public class VirtualModeParams : ICopy, ICloneable
    {
        /// <summary>
        /// 老星神的模式
        /// </summary>
        private int _virtualMap;

        /// <summary>
        /// 新星神的模式
        /// </summary>
        private int _subpixelMode = 1;

        /// <summary>
        /// RGB编码
        /// </summary>
        private int _rgbMode;

        /// <summary>
        /// 显示RGB模式
        /// </summary>
        private SubpixelLightPointLayout _subpixelLightPointLayout = SubpixelLightPointLayout.SubpixelLeftToRightLine;

        /// <summary>
        /// 亚像素显示模式，需要结合亚像素排列方式判断具体显示模式
        /// </summary>
        private SubpixelLightPointMode _subpixelLightPointMode;

        /// <summary>
        /// 虚拟点模式设置值
        /// </summary>
        public int VirtualMapNew
        {
            get { return this._virtualMap; }
            set
            {
                this._virtualMap = value;
                // Only the mode is recomputed here; the layout keeps its old value until
                // RGBModeNew is assigned again.
                SetVirtualMap();
            }
        }

        /// <summary>
        /// 虚拟点模式
        /// </summary>
        public int SubpixelModeNew
        {
            // Stored on its own: neither SetVirtualMap nor SetRGBMode reads or changes it, and it
            // starts at 1 rather than 0.
            get { return this._subpixelMode; }
            set { this._subpixelMode = value; }
        }

        /// <summary>
        /// RGB编码
        /// </summary>
        public int RGBModeNew
        {
            get { return this._rgbMode; }
            set
            {
                this._rgbMode = value;
                // The layout is chosen from this code together with the current mode, so it is
                // only right if VirtualMapNew or SubpixelLightPointMode was set first.
                SetRGBMode();
            }
        }

        /// <summary>
        /// 亚像素显示模式
        /// </summary>
        public SubpixelLightPointMode SubpixelLightPointMode
        {
            // Setting the mode directly does not update _virtualMap or recompute the layout, but a
            // later RGBModeNew assignment does use it.
            get { return this._subpixelLightPointMode; }
            set { this._subpixelLightPointMode = value; }
        }

        /// <summary>
        /// 亚像素排列方式
        /// </summary>
        public SubpixelLightPointLayout SubpixelLightPointLayout
        {
            get { return _subpixelLightPointLayout; }
            set { _subpixelLightPointLayout = value; }
        }

        /// <summary>
        /// 设置RGB编码
        /// </summary>
        private void SetRGBMode()
        {
            // Two code tables apply: 2x2 layouts for QuadPixel, and line, NBGGB or 4x4 layouts for
            // the six listed subpixel types. For any other mode, such as NormalLightPoint, the
            // layout is left unchanged.
            if (this._subpixelLightPointMode == SubpixelLightPointMode.QuadPixel)
            {
                switch (this._rgbMode)
                {
                    case 0:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.Subpixel2X2RGB;
                        break;
                    case 1:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.Subpixel2X2RBG;
                        break;
                    case 2:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.Subpixel2X2GRB;
                        break;
                    case 3:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.Subpixel2X2GBR;
                        break;
                    default:
                        // An RGB code outside 0 to 3 falls back to the enum's zero value, not to
                        // one of the 2x2 layouts.
                        this._subpixelLightPointLayout = default(SubpixelLightPointLayout);
                        break;
                }
            }
            else if (this._subpixelLightPointMode == SubpixelLightPointMode.SubpixelType1
                     ||this._subpixelLightPointMode == SubpixelLightPointMode.SubpixelType2
                     ||this._subpixelLightPointMode == SubpixelLightPointMode.SubpixelType3
                     ||this._subpixelLightPointMode == SubpixelLightPointMode.SubpixelType4
                     ||this._subpixelLightPointMode == SubpixelLightPointMode.SubpixelType6
                     ||this._subpixelLightPointMode == SubpixelLightPointMode.SubpixelType7)
            {
                // Example: with mode SubpixelType2 and RGB code 3, the layout becomes
                // SubpixelNBGGBLine.
                switch (this._rgbMode)
                {
                    case 0:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.SubpixelLeftToRight;
                        break;
                    case 1:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.SubpixelLeftToRightLine;
                        break;
                    case 2:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.SubpixelNBGGB;
                        break;
                    case 3:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.SubpixelNBGGBLine;
                        break;
                    case 4:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.Subpixel4X4;
                        break;
                    case 5:
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.Subpixel4X4NB2G;
                        break;
                    default:
                        // Codes outside 0 to 5, negatives included, fall back to
                        // SubpixelLeftToRight, unlike the QuadPixel branch.
                        this._subpixelLightPointLayout = SubpixelLightPointLayout.SubpixelLeftToRight;
                        break;
                }
            }
        }

        /// <summary>
        /// 设置虚拟点模式
        /// </summary>
        private void SetVirtualMap()
        {
            // Each code from 0x81 to 0x87 selects one mode. For example, 0x85 selects
            // SubpixelType6 and 0x86 selects SubpixelType7.
            if (this._virtualMap == 0x87)
            {
                this._subpixelLightPointMode = SubpixelLightPointMode.QuadPixel;
            }
            else if (this._virtualMap == 0x81)
            {
                this._subpixelLightPointMode = SubpixelLightPointMode.SubpixelType1;
            }
            else if (this._virtualMap == 0x82)
            {
                this._subpixelLightPointMode = SubpixelLightPointMode.SubpixelType2;
            }
            else if (this._virtualMap == 0x83)
            {
                this._subpixelLightPointMode = SubpixelLightPointMode.SubpixelType3;
            }
            else if (this._virtualMap == 0x84)
            {
                this._subpixelLightPointMode = SubpixelLightPointMode.SubpixelType4;
            }
            else if (this._virtualMap == 0x85)
            {
                this._subpixelLightPointMode = SubpixelLightPointMode.SubpixelType6;
            }
            else if (this._virtualMap == 0x86)
            {
                this._subpixelLightPointMode = SubpixelLightPointMode.SubpixelType7;
            }
            else
            {
                // Any other code, including 0, yields NormalLightPoint, after which assigning
                // RGBModeNew no longer changes the layout.
                this._subpixelLightPointMode = SubpixelLightPointMode.NormalLightPoint;
            }
        }

        /// <summary>
        /// Returns false without copying when obj is null or not a VirtualModeParams, and returns
        /// true after copying.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is VirtualModeParams))
            {
                return false;
            }

            var info = (VirtualModeParams)obj;
            // Writes the fields directly rather than through the setters, so no mode or layout is
            // re-derived. The target becomes an exact match even when the source's mode and layout
            // were set independently of its codes.
            info._subpixelLightPointMode = this._subpixelLightPointMode;
            info._subpixelLightPointLayout = this._subpixelLightPointLayout;
            info._virtualMap = this._virtualMap;
            info._subpixelMode = this._subpixelMode;
            info._rgbMode = this._rgbMode;
            return true;
        }
        public object Clone()
        {
            // Every field is an int or an enum, so the clone shares no state with the original.
            var info = new VirtualModeParams();
            this.CopyTo(info);
            return info;
        }
    }
}
