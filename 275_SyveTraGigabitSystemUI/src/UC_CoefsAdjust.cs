using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using ColorManagerCtrl = global::Nova.Correction.UI.UC_ColorManager;
using UiPixelCoefs = global::Nova.Correction.UI.PixelCoefs;
using UiZoneCoefs = global::Nova.Correction.UI.ZoneCoefs;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系数微调 (written for the build: the area-adjust and module-change pages host it and no file of
    /// the tree holds it). Shows the coefficients of the area being adjusted in the colour manager
    /// (HSI of the red, green and blue primaries); every change of a value there gives the adjust
    /// matrix from the coefficients as set to the coefficients as adjusted, kept in LastAdjustMatrix,
    /// raised through AdjustMatrixChangedEvent, and applies it: the coefficients handed in (the list the
    /// host's upload step takes) become the set ones times the matrix, and each adjusted area
    /// (SetAdjustArea, the i-th beside the i-th coefficients) gets its adjusted average through the
    /// area operation 2, as 重设系数 (UC_ReSetCoefs) writes it. With reference coefficients the
    /// starting point is the reference, so the first matrix already moves the area to it.
    /// </summary>
    public partial class UC_CoefsAdjust : UC_CorrectionBase
    {
        private ILEDDisplayInfo _ledDisplayInfo;
        private List<WriteCoefficientInfo> _coefInfoList;
        private List<UiZoneCoefs> _originalZones = new List<UiZoneCoefs>();
        private List<ScanBoardSelectedAreaInfo> _adjustAreaList;
        private CoefType _coefType = CoefType.common;

        public UC_CoefsAdjust()
        {
            InitializeComponent();
            // 亮度、饱和度、色调的改变（调色控件的 ColorChangedEvent 只是所选调节颜色的改变）
            this.colorManager.RGBHSIValueChangedEvent += HSIManager_RGBHSIValueChangedEvent;
        }

        /// <summary>调整矩阵改变</summary>
        public event AdjustMatrixChangedEventHandler AdjustMatrixChangedEvent;

        /// <summary>当前屏体</summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set { _ledDisplayInfo = value; }
        }

        /// <summary>最近一次求得的调整矩阵</summary>
        [Browsable(false)]
        public MatrixLibrary.Matrix LastAdjustMatrix { get; set; }

        /// <summary>调整的区域</summary>
        public void SetAdjustArea(List<ScanBoardSelectedAreaInfo> adjustAreaList)
        {
            _adjustAreaList = adjustAreaList;
        }

        /// <summary>调整的系数类型</summary>
        public void SetCoefType(CoefType coefType)
        {
            _coefType = coefType;
        }

        public void SetCoefToColorManagerCtrl(List<WriteCoefficientInfo> coefInfoList)
        {
            SetCoefToColorManagerCtrl(coefInfoList, null);
        }

        /// <summary>
        /// 把区域系数设置到调色控件；有参考系数时从参考系数开始调整，并先求出区域到参考的调整矩阵。
        /// </summary>
        public void SetCoefToColorManagerCtrl(List<WriteCoefficientInfo> coefInfoList, List<WriteCoefficientInfo> refCoefInfoList)
        {
            _coefInfoList = coefInfoList;
            _originalZones = ToZones(coefInfoList);
            List<UiZoneCoefs> shown = _originalZones;
            if (refCoefInfoList != null && refCoefInfoList.Count > 0)
            {
                MatrixLibrary.Matrix matrix;
                if (TransformAdjustMatrix(coefInfoList, refCoefInfoList, out matrix))
                {
                    SetAdjustMatrix(matrix);
                }
                shown = ToZones(refCoefInfoList);
            }
            this.colorManager.SetZoneCoefs(shown);
        }

        /// <summary>清除系数数据</summary>
        public void ClearCoefInfoData()
        {
            _coefInfoList = null;
            _originalZones = new List<UiZoneCoefs>();
            _adjustAreaList = null;
            LastAdjustMatrix = null;
            this.colorManager.SetZoneCoefs(new List<UiZoneCoefs>());
        }

        private void HSIManager_RGBHSIValueChangedEvent(object sender, global::Nova.Correction.UI.RGBHSIValueChangedEventArgs e)
        {
            if (_originalZones == null || _originalZones.Count == 0)
            {
                return;
            }
            List<UiZoneCoefs> adjusted;
            this.colorManager.GetZoneCoefs(out adjusted);
            MatrixLibrary.Matrix matrix;
            if (this.colorManager.GetAdjustMatrix(_originalZones, adjusted, out matrix))
            {
                SetAdjustMatrix(matrix);
                ApplyAdjustMatrix(matrix);
            }
            else
            {
                SystemLogCtrl.Error("UC_CoefsAdjust >> GetAdjustMatrix failed");
            }
        }

        private void SetAdjustMatrix(MatrixLibrary.Matrix matrix)
        {
            LastAdjustMatrix = matrix;
            if (AdjustMatrixChangedEvent != null)
            {
                AdjustMatrixChangedEvent(this, matrix);
            }
        }

        /// <summary>
        /// 调整矩阵应用到系数：每点系数（原值）乘调整矩阵写回系数列表，并把各区域调整后的平均系数按区域操作设到接收卡
        /// </summary>
        private void ApplyAdjustMatrix(MatrixLibrary.Matrix matrix)
        {
            for (int i = 0; i < _originalZones.Count && i < _coefInfoList.Count; i++)
            {
                ushort[] c = _coefInfoList[i].Coefficient;
                double[] sum = new double[9];
                List<UiPixelCoefs> pixels = _originalZones[i].CoefsList;
                for (int k = 0; k < pixels.Count; k++)
                {
                    UiPixelCoefs p = pixels[k];
                    double[,] m = { { p.Rr, p.Rg, p.Rb }, { p.Gr, p.Gg, p.Gb }, { p.Br, p.Bg, p.Bb } };
                    for (int j = 0; j < 9; j++)
                    {
                        double v = m[j / 3, 0] * matrix[0, j % 3] + m[j / 3, 1] * matrix[1, j % 3] + m[j / 3, 2] * matrix[2, j % 3];
                        c[k * 9 + j] = (ushort)Math.Max(0, Math.Min(ushort.MaxValue, Math.Round(v)));
                        sum[j] += c[k * 9 + j];
                    }
                }
                if (_adjustAreaList != null && i < _adjustAreaList.Count && pixels.Count > 0)
                {
                    // 区域操作 2（同重设系数）：4x4 格，左上 3x3 为系数，第 4 行为 0、[0,1]、[0,2]、[0,0]
                    byte[] data = new byte[32];
                    for (int j = 0; j < 16; j++)
                    {
                        int r = j / 4, col = j % 4;
                        double v = r < 3 && col < 3 ? sum[r * 3 + col] : (r == 3 && col > 0 ? sum[col % 3] : 0);
                        ushort hw = (ushort)Math.Round(v / pixels.Count);
                        data[j * 2] = (byte)hw;
                        data[j * 2 + 1] = (byte)(hw >> 8);
                    }
                    SetAreaSpecifyCoefs(_adjustAreaList[i], data, "SetAreaSpecifyCoefs");
                }
            }
        }

        /// <summary>系数（每点 9 个值，按 Rr Rg Rb Gr Gg Gb Br Bg Bb）转成调色控件的区域系数</summary>
        private static List<UiZoneCoefs> ToZones(List<WriteCoefficientInfo> infoList)
        {
            List<UiZoneCoefs> zones = new List<UiZoneCoefs>();
            if (infoList == null)
            {
                return zones;
            }
            foreach (WriteCoefficientInfo info in infoList)
            {
                List<UiPixelCoefs> pixels = new List<UiPixelCoefs>();
                ushort[] c = info.Coefficient ?? new ushort[0];
                for (int i = 0; i + 8 < c.Length; i += 9)
                {
                    pixels.Add(new UiPixelCoefs(c[i], c[i + 3], c[i + 6], c[i + 1], c[i + 4], c[i + 7], c[i + 2], c[i + 5], c[i + 8]));
                }
                zones.Add(new UiZoneCoefs(info.areaRect, pixels));
            }
            return zones;
        }

        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            string text;
            if (CustomTransform.GetLanguageString("CoefsAdjust", hsTable, out text))
            {
                this.groupBox_adjust.Text = text;
            }
        }
    }
}
