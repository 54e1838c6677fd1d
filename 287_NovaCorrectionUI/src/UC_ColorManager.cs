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
            this.Controls.Add(_hsiManager);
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
    }
}
