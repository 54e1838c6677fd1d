using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Nova.Correction.UI
{
    /// <summary>
    /// 调色控件：显示所选区域逐点系数平均值的红绿蓝HSI，调节后按平均系数的调整矩阵更新每个点的系数。
    /// 撤销步骤的当前位置由本类的 CurActionIndex 统一保存。
    /// </summary>
    public class UC_ColorManager : UserControl
    {
        /// <summary>
        /// 当前撤销步骤在步骤列表中的位置
        /// </summary>
        public static int CurActionIndex = -1;

        private readonly UC_HSIManager _hsiManager;
        private readonly List<Action> _actionList = new List<Action>();
        private readonly ColorSpaceConvert _colorSpaceConvert = new ColorSpaceConvert();
        private List<ZoneCoefs> _zoneCoefsList = new List<ZoneCoefs>();

        public UC_ColorManager()
        {
            _hsiManager = new UC_HSIManager();
            _hsiManager.Dock = DockStyle.Fill;
            _hsiManager.ActionListlist = _actionList;
            _hsiManager.ColorChangedEvent += new ColorChangedEvenHandler(HSIManager_ColorChangedEvent);
            _hsiManager.RGBHSIValueChangedEvent += new MatrixLib.RGBHSIValueChangedEventHandler(HSIManager_RGBHSIValueChangedEvent);
            this.Controls.Add(_hsiManager);
        }

        /// <summary>
        /// 亮度、饱和度、色调的调节值改变
        /// </summary>
        public event MatrixLib.RGBHSIValueChangedEventHandler RGBHSIValueChangedEvent;

        private void HSIManager_RGBHSIValueChangedEvent(object sender, RGBHSIValueChangedEventArgs e)
        {
            if (RGBHSIValueChangedEvent != null)
            {
                RGBHSIValueChangedEvent(this, e);
            }
        }

        /// <summary>
        /// 选择的调节颜色改变
        /// </summary>
        public event ColorChangedEvenHandler ColorChangedEvent;

        private void HSIManager_ColorChangedEvent(object sender, ColorChangedEventArgs e)
        {
            if (ColorChangedEvent != null)
            {
                ColorChangedEvent(this, e);
            }
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        public bool UpdateLanguage(string fileName)
        {
            return _hsiManager.UpdateLanguage(fileName);
        }

        /// <summary>
        /// 调节值的显示方式
        /// </summary>
        public ValueShowType ValueShow
        {
            get { return _hsiManager.ValueShow; }
            set { _hsiManager.ValueShow = value; }
        }

        /// <summary>
        /// 设置要调色的区域系数，按所有点的平均系数刷新HSI调节控件，并记为新的撤销步骤
        /// </summary>
        public AdjustResType SetZoneCoefs(List<ZoneCoefs> zoneCoefsList)
        {
            _zoneCoefsList = zoneCoefsList ?? new List<ZoneCoefs>();
            HSI[] hsi;
            _colorSpaceConvert.UpdateHSI(_zoneCoefsList, out hsi);
            return _hsiManager.SetRGBHSIValue(new RGBHSIValue(hsi[0], hsi[1], hsi[2]), true);
        }

        /// <summary>
        /// 取得按当前HSI调节后的区域系数。所有区域共用一个由平均系数求得的调整矩阵；
        /// 调整矩阵求不出时各区域保留原系数。
        /// </summary>
        public void GetZoneCoefs(out List<ZoneCoefs> zoneCoefsList)
        {
            zoneCoefsList = new List<ZoneCoefs>();
            if (_zoneCoefsList.Count == 0)
            {
                return;
            }

            RGBHSIValue hsiValue;
            _hsiManager.GetRGBHSIValue(out hsiValue);
            HSI[] hsi = new HSI[] { hsiValue.RedHSI, hsiValue.GreenHSI, hsiValue.BlueHSI };

            List<PixelCoefs> totalCoefs = new List<PixelCoefs>();
            foreach (ZoneCoefs zone in _zoneCoefsList)
            {
                totalCoefs.AddRange(zone.CoefsList);
            }

            List<PixelCoefs> adjustedCoefs;
            _colorSpaceConvert.UpdatePixelCoefs(totalCoefs, hsi, out adjustedCoefs);
            bool adjusted = adjustedCoefs != null && adjustedCoefs.Count == totalCoefs.Count;

            int index = 0;
            foreach (ZoneCoefs zone in _zoneCoefsList)
            {
                List<PixelCoefs> coefs = adjusted
                    ? adjustedCoefs.GetRange(index, zone.CoefsList.Count)
                    : ((ZoneCoefs)zone.Clone()).CoefsList;
                index += zone.CoefsList.Count;
                zoneCoefsList.Add(new ZoneCoefs(zone.Zone, coefs));
            }
        }

        /// <summary>
        /// 求参考区域平均系数到目标区域平均系数的调整矩阵（参考矩阵的逆乘目标矩阵，行列按 Rr Rg Rb / Gr Gg Gb / Br Bg Bb），
        /// 与调色时的调整矩阵同一算法。任一列表为空或参考矩阵不可逆时返回 false。
        /// </summary>
        public bool GetAdjustMatrix(List<ZoneCoefs> refList, List<ZoneCoefs> destList, out MatrixLibrary.Matrix matrix)
        {
            matrix = null;
            List<PixelCoefs> refCoefs = new List<PixelCoefs>();
            List<PixelCoefs> destCoefs = new List<PixelCoefs>();
            if (refList != null) { foreach (ZoneCoefs zone in refList) { refCoefs.AddRange(zone.CoefsList); } }
            if (destList != null) { foreach (ZoneCoefs zone in destList) { destCoefs.AddRange(zone.CoefsList); } }
            if (refCoefs.Count == 0 || destCoefs.Count == 0)
            {
                return false;
            }
            try
            {
                MatrixLibrary.Matrix oldMatrix = ToMatrix(_colorSpaceConvert.GetAverageCoef(refCoefs));
                MatrixLibrary.Matrix newMatrix = ToMatrix(_colorSpaceConvert.GetAverageCoef(destCoefs));
                matrix = MatrixLibrary.Matrix.Multiply(MatrixLibrary.Matrix.Inverse(oldMatrix), newMatrix);
                return true;
            }
            catch (Exception)
            {
                matrix = null;
                return false;
            }
        }

        private static MatrixLibrary.Matrix ToMatrix(PixelCoefs c)
        {
            MatrixLibrary.Matrix m = new MatrixLibrary.Matrix(3, 3);
            m[0, 0] = c.Rr; m[0, 1] = c.Rg; m[0, 2] = c.Rb;
            m[1, 0] = c.Gr; m[1, 1] = c.Gg; m[1, 2] = c.Gb;
            m[2, 0] = c.Br; m[2, 1] = c.Bg; m[2, 2] = c.Bb;
            return m;
        }
    }
}
