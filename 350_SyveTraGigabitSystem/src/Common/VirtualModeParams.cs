/*
 * Holds the virtual-screen pixel settings and keeps two derived values in step with their inputs.
 * Setting VirtualMapNew maps the code to a SubpixelLightPointMode. Setting RGBModeNew maps the RGB
 * order index to a SubpixelLightPointLayout, using whatever mode is current at that moment.
 * Setting the map does not recompute the layout, so VirtualMapNew has to be set before RGBModeNew
 * for the layout to match the new mode. CopyTo and Clone copy the backing fields directly and run
 * no derivation.
 */
using System;
using System.Collections.Generic;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 虚拟图像参数
    /// </summary>
    [Serializable]
    public class VirtualModeParams : ICopy, ICloneable
    {
         /// <summary>
        /// 虚拟屏标识
        /// </summary>
        private bool _isVirtualScreen;

        /// <summary>
        /// 虚拟图像显示选项
        /// </summary>
        private int _virtualMap;

        /// <summary>
        /// 虚拟的子像素点
        /// </summary>
        private int _subpixelMode = 1;

        /// <summary>
        /// 虚拟的子像素RGB顺序
        /// </summary>
        private int _rgbMode;

        /// <summary>
        /// 子点亮点模式
        /// </summary>
        private SubpixelLightPointMode _subpixelLightPointMode = SyveTra.CorrectionProtocol.SubpixelLightPointMode.unknow;

        /// <summary>
        /// 子点亮点布局
        /// </summary>
        private SubpixelLightPointLayout _subpixelLightPointLayout = SyveTra.CorrectionProtocol.SubpixelLightPointLayout.RGB;
       
        /// <summary>
        /// 虚拟屏标识
        /// </summary>
        public bool IsVirtualScreen
        {
            get { return _isVirtualScreen; }
            set { _isVirtualScreen = value; }
        }


        /// <summary>
        /// 虚拟连接
        /// </summary>
        public int VirtualMapNew
        {
            get { return _virtualMap ; }
            // The derivation runs on every assignment, even with an unchanged value, and
            // overwrites any mode set earlier through SubpixelLightPointMode; the current layout
            // stays as it was.
            set { _virtualMap = value;
            SetVirtualMap();
            }
        }

        /// <summary>
        /// 虚拟的子像素点(1 = 3Byte四位移, 2 = 3Byte三位移左, 3 = 3Byte三位移右, 4 = 6Byte三位移左, 5 = 6Byte三位移右, 6 = 8byte三位移右, 7 = DOT4 ,8 = Line4三位移右,9 = NModle)
        /// </summary>
        public int SubpixelModeNew
        {
            get { return _subpixelMode; }
            // Only the stored value changes here; no mode or layout is derived from it.
            set { _subpixelMode = value;}
        }

        /// <summary>
        /// 虚拟的子像素RGB顺序
        /// </summary>
        public int RGBModeNew
        {
            get { return _rgbMode; }
            // For example, with VirtualMapNew set to 135 the mode is LINE_4 and RGBModeNew = 2
            // gives RGB_VIR_BWM_B; with 129, RGBModeNew = 4 gives GBR.
            set { _rgbMode = value;
                              SetRGBMode();
            }
        }

         /// <summary>
        /// 子点亮点模式
        /// </summary>
        public SubpixelLightPointMode SubpixelLightPointMode
        {
            get { return _subpixelLightPointMode; }
            // Direct assignment skips SetVirtualMap, so the mode may then disagree with
            // VirtualMapNew, and a later RGBModeNew assignment uses this value.
            set { _subpixelLightPointMode = value; }
        }

        /// <summary>
        /// 子点亮点布局
        /// </summary>
        public SubpixelLightPointLayout SubpixelLightPointLayout
        {
            get { return _subpixelLightPointLayout; }
            // A value set here is overwritten the next time RGBModeNew is set while the mode is
            // anything but unknow.
            set { _subpixelLightPointLayout = value; }
        }

        /// <summary>
        /// Chooses the layout from _rgbMode in one of two tables, picked by the current mode; when
        /// the mode is unknow neither table applies and the layout keeps its previous value.
        /// </summary>
        private void SetRGBMode()
        {
            // LINE_4 has its own table of four indexes, 0 to 3.
            if (_subpixelLightPointMode == SubpixelLightPointMode.LINE_4)
            {
                switch (_rgbMode)
                {
                    case 0:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.RGB_VIR_BMW_R;
                        break;
                    case 1:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.RGB_VIR_BMW_B;
                        break;
                    case 2:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.RGB_VIR_BWM_B;
                        break;
                    case 3:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.RGB_VIR_BWM_R;
                        break;
                    default:
                        // Any index outside 0 to 3 under LINE_4, negative ones included, falls
                        // back to RGB_VIR_80.
                        _subpixelLightPointLayout = SubpixelLightPointLayout.RGB_VIR_80;
                        break;
                }
                return;
            }

            // Every other enabled mode accepts 0 to 5. Out-of-range values fall back to
            // RBG, the same layout as index 0.
            if (IsThree_SixOrEightMode())
            {
                switch (_rgbMode)
                {
                    case 0:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.RBG;
                        break;
                    case 1:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.RGB;
                        break;
                    case 2:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.BRG;
                        break;
                    case 3:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.GRB;
                        break;
                    case 4:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.GBR;
                        break;
                    case 5:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.BGR;
                        break;
                    default:
                        _subpixelLightPointLayout = SubpixelLightPointLayout.RBG;
                        break;
                }
                return;
            }
            

        }

        /// <summary>
        /// True for every mode other than LINE_4 and unknow, so DOT_4 and all the byte-shift modes
        /// share the six-entry table.
        /// </summary>
        private bool IsThree_SixOrEightMode()
        {
            if (_subpixelLightPointMode == SubpixelLightPointMode.LINE_4 || _subpixelLightPointMode == SubpixelLightPointMode.unknow)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps each of the thirteen codes from 129 to 141 to one SubpixelLightPointMode; the
        /// checks run one by one and the first match returns.
        /// </summary>
        private void SetVirtualMap()
        {
            // Code 135 is the only one that selects LINE_4, the mode with its own layout table in
            // SetRGBMode.
            if (_virtualMap == 135)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.LINE_4;
                return;
            }

            if (_virtualMap == 129)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_3BYTE_4_BIT_SHIFT;
                return;
            }

            if (_virtualMap == 130)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_3BYTE_3_BIT_LEFT_SHIFT;
                return;
            }

            if (_virtualMap == 140)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_6BYTE_3_BIT_LEFT_SHIFT;
                return;
            }
            if (_virtualMap == 141)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_6BYTE_3_BIT_RIGHT_SHIFT;
                return;
            }

            if (_virtualMap == 131)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_3BYTE_3_BIT_RIGHT_SHIFT;
                return;
            }
            if (_virtualMap == 132)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.DOT_4;
                return;
            }

            if (_virtualMap == 133)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_3BYTE_4BIT_RIGHT_SHIFT;
                return;
            }

            if (_virtualMap == 134)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_8BYTE_3_BIT_RIGHT_SHIFT;
                return;
            }

            if (_virtualMap == 136)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_6BYTE_4BIT_RIGHT_SHIFT;
                return;
            }
            
            if (_virtualMap == 137)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_3BYTE_4BIT_LEFT_SHIFT;
                return;
            }

            if (_virtualMap == 138)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_6BYTE_4BIT_LEFT_SHIFT;
                return;
            }

            if (_virtualMap == 139)
            {
                _subpixelLightPointMode = SubpixelLightPointMode.VIRTUAL_8BYTE_3_BIT_LEFT_SHIFT;
                return;
            }

            // Any other code, 0 included, resets the mode to unknow, after which RGBModeNew no
            // longer changes the layout.
            _subpixelLightPointMode = SubpixelLightPointMode.unknow;

        }

        /// <summary>
        /// 拷贝方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            if (!(obj is VirtualModeParams))
            {
                return false;
            }

            VirtualModeParams dest = (VirtualModeParams)obj;
            // Private fields are written directly, so the destination gets the source's mode and
            // layout even when they no longer match VirtualMapNew and RGBModeNew.
            dest._subpixelLightPointMode = this._subpixelLightPointMode;
            dest._subpixelLightPointLayout = this._subpixelLightPointLayout;
            dest._virtualMap = this._virtualMap;
            dest._subpixelMode = this._subpixelMode;
            dest._rgbMode = this._rgbMode;
            dest._isVirtualScreen = this._isVirtualScreen;
            return true;
        }

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // CopyTo into a new VirtualModeParams always succeeds, so the null branch is not
            // taken.
            VirtualModeParams res = new VirtualModeParams();
            if (this.CopyTo(res))
            {
                return res;
            }
            return null;
        }   
    }
}
