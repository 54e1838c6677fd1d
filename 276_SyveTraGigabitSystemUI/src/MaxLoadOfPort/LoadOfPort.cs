using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.MaxLoadOfPort
{
    /// <summary>
    /// Shows what each sender port of a screen carries: the area its cards span, its pixels and the
    /// share of the port's maximum load (bandwidth x efficiency / field rate / 24 bits, halved in
    /// 3D); a port over its load is shown red. A serdes port has no load limit here.
    /// </summary>
    public class LoadOfPort : Form
    {
        private readonly LEDLoadInfo _info;
        private readonly SenderProperty _senderProp;
        private readonly Dictionary<byte, bool> _senderSerdesPortInfoDic;
        private readonly Hashtable _hsLangTable;
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };

        public LoadOfPort(string langFileName, LEDLoadInfo info, SenderProperty senderProp, Dictionary<byte, bool> senderSerdesPortInfoDic)
        {
            _info = info;
            _senderProp = senderProp;
            _senderSerdesPortInfoDic = senderSerdesPortInfoDic ?? new Dictionary<byte, bool>();
            if (!string.IsNullOrEmpty(langFileName))
            {
                MultiLanguageUtils.ReadLanguageResource(langFileName, "LoadOfPort", out _hsLangTable);
            }
            Name = "LoadOfPort";
            Text = CustomTransform.GetLanguageStringDefault("LoadOfPort", _hsLangTable, "网口带载");
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(520, 320);
            foreach (string column in new[] { "SenderIndex", "NetPortIndex", "LoadArea", "LoadPixels", "LoadRate" })
            {
                _list.Columns.Add(CustomTransform.GetLanguageStringDefault(column, _hsLangTable, column), 100);
            }
            Controls.Add(_list);
            Load += (s, e) => FillList();
        }

        public bool IsDemoMode { get; set; }

        private void FillList()
        {
            _list.Items.Clear();
            if (_info == null || _info.lEDDisplay == null)
            {
                return;
            }
            GetLedInfo ledInfo = new GetLedInfo();
            List<SenderPortLoadedAreaInfo> areas;
            ledInfo.SenderPortLoadArea(_info.lEDDisplay, out areas);
            double maxLoad = 0;
            if (_senderProp != null && _senderProp.FieldRate > 0)
            {
                int bandwidth, efficiency;
                ledInfo.LoadBandwidthAndEfficiency(out bandwidth, out efficiency);
                ledInfo.MaxLoadHandle(bandwidth, efficiency, _info.lEDDisplay.ScrAdjustParams.ThreeD == 0xa8, _senderProp,
                    _info.SupportScanHDR10BitGamma, _info.SupportHDR10ScanGamma, out maxLoad);
            }
            foreach (SenderPortLoadedAreaInfo area in areas)
            {
                long pixels = (long)area.LoadedArea.Width * area.LoadedArea.Height;
                bool serdes = _senderProp != null && ledInfo.SenderPortIsSerdes(area, _senderSerdesPortInfoDic, _senderProp);
                string rate = maxLoad > 0 && !serdes ? (pixels * 100.0 / maxLoad).ToString("0.00") + "%" : "-";
                ListViewItem item = new ListViewItem(new[] { area.SenderIndex.ToString(), area.PortIndex.ToString(),
                    area.LoadedArea.Width + " x " + area.LoadedArea.Height, pixels.ToString(), rate });
                if (maxLoad > 0 && !serdes && pixels > maxLoad)
                {
                    item.ForeColor = Color.Red;
                }
                _list.Items.Add(item);
            }
        }
    }
}
