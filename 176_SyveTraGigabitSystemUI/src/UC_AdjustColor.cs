using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipTypeHelper
{
    /// <summary>
    /// 色彩调节页：一个屏体的色调、对比度、饱和度 (written for the build: the tree does not hold this
    /// control; the members the expert settings form uses). Moving a bar sends the value to every
    /// sending card of the screen (TGProtocolParser SetToneValue/SetContrastValue/SetSaturationValue);
    /// the form writes values read back from the hardware into ColorAdjustInfo and calls
    /// RefreshAdjustColorValue. Contrast and saturation run 0..100 (one unsigned byte each, which the
    /// form caps at 100); PLACEHOLDER: the tone range (a signed value) is nowhere in the tree, -100..100.
    /// </summary>
    public class UC_AdjustColor : UserControl
    {
        private readonly TrackBar _tone = new TrackBar();
        private readonly TrackBar _contrast = new TrackBar();
        private readonly TrackBar _saturation = new TrackBar();
        private ColorAdjustInfo _colorAdjustInfo = new ColorAdjustInfo();
        private ColorAdjustInfo _savedConfig = new ColorAdjustInfo();

        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy { get; set; }
        public string ScrName { get; set; }
        public Dictionary<string, List<SenderRedundancyInfo>> SenderRedundancyDic { get; set; }
        public PhysicalDisplayInfo PhyDisplayInfo { get; set; }

        public ColorAdjustInfo ColorAdjustInfo
        {
            get { return _colorAdjustInfo; }
            set { _colorAdjustInfo = value ?? new ColorAdjustInfo(); }
        }

        public UC_AdjustColor()
        {
            Dock = DockStyle.Fill;
            AddBar("色调", _tone, -100, 100, 0);
            AddBar("对比度", _contrast, 0, 100, 1);
            AddBar("饱和度", _saturation, 0, 100, 2);
            _tone.Scroll += (s, e) => { _colorAdjustInfo.ToneValue = _tone.Value; Send(0, _tone.Value); };
            _contrast.Scroll += (s, e) => { _colorAdjustInfo.ContrastValue = _contrast.Value; Send(1, _contrast.Value); };
            _saturation.Scroll += (s, e) => { _colorAdjustInfo.SaturationValue = _saturation.Value; Send(2, _saturation.Value); };
        }

        private void AddBar(string text, TrackBar bar, int min, int max, int row)
        {
            Label label = new Label();
            label.Text = text;
            // Black as the expert settings' other pages write: the panel it sits on writes AliceBlue on AliceBlue.
            label.ForeColor = System.Drawing.Color.Black;
            label.SetBounds(10, 20 + row * 60, 80, 20);
            bar.Minimum = min;
            bar.Maximum = max;
            bar.TickFrequency = (max - min) / 10;
            bar.SetBounds(100, 10 + row * 60, 300, 45);
            Controls.Add(label);
            Controls.Add(bar);
        }

        /// <summary>界面显示 ColorAdjustInfo 的值 (out-of-range values are held at the bar's ends)</summary>
        public void RefreshAdjustColorValue()
        {
            SetBar(_tone, _colorAdjustInfo.ToneValue);
            SetBar(_contrast, _colorAdjustInfo.ContrastValue);
            SetBar(_saturation, _colorAdjustInfo.SaturationValue);
        }

        private static void SetBar(TrackBar bar, int value)
        {
            bar.Value = value < bar.Minimum ? bar.Minimum : (value > bar.Maximum ? bar.Maximum : value);
        }

        public void SaveCurrentUIDataToColorAdjustInfo()
        {
            _colorAdjustInfo.ToneValue = _tone.Value;
            _colorAdjustInfo.ContrastValue = _contrast.Value;
            _colorAdjustInfo.SaturationValue = _saturation.Value;
        }

        /// <summary>保存一份色彩调节配置 (an imported configuration file's values)</summary>
        public void SaveColorAdjustConfig(ColorAdjustInfo info)
        {
            _savedConfig = new ColorAdjustInfo();
            if (info != null)
            {
                _savedConfig.ToneValue = info.ToneValue;
                _savedConfig.ContrastValue = info.ContrastValue;
                _savedConfig.SaturationValue = info.SaturationValue;
            }
        }

        /// <summary>载入保存的配置到界面</summary>
        public void LoadColorAdjustConfig()
        {
            _colorAdjustInfo.ToneValue = _savedConfig.ToneValue;
            _colorAdjustInfo.ContrastValue = _savedConfig.ContrastValue;
            _colorAdjustInfo.SaturationValue = _savedConfig.SaturationValue;
            RefreshAdjustColorValue();
        }

        /// <summary>kind 0 色调, 1 对比度, 2 饱和度: sent to each sending card of the screen</summary>
        private void Send(int kind, int value)
        {
            if (ServerProxy == null || PhyDisplayInfo == null || PhyDisplayInfo.LedInfoDic == null)
            {
                return;
            }
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> kv in PhyDisplayInfo.LedInfoDic)
            {
                List<byte> senders = new List<byte>();
                foreach (ILEDDisplayInfo led in kv.Value)
                {
                    List<ScreenSenderAddrInfo> addrs;
                    if (led == null)
                    {
                        continue;
                    }
                    led.GetScreenSenderAddrInfo(out addrs);
                    foreach (ScreenSenderAddrInfo addr in addrs ?? new List<ScreenSenderAddrInfo>())
                    {
                        if (!senders.Contains(addr.SenderIndex))
                        {
                            senders.Add(addr.SenderIndex);
                        }
                    }
                }
                foreach (byte sender in senders)
                {
                    PackageRequestWriteData pack = kind == 0
                        ? TGProtocolParser.SetToneValue(kv.Key, sender, 1000, "SetToneValue", false, value, null, null)
                        : kind == 1
                            ? TGProtocolParser.SetContrastValue(kv.Key, sender, 1000, "SetContrastValue", false, value, null, null)
                            : TGProtocolParser.SetSaturationValue(kv.Key, sender, 1000, "SetSaturationValue", false, value, null, null);
                    ServerProxy.SendRequestWriteData(pack);
                }
            }
        }
    }
}
