using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Test;
using ThermalCompensation;
using Xunit;

namespace Tests.ThermalCompensation
{
    [Collection("WinForms")]
    public class ThermalCompensationTests
    {
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Flags).GetValue(o);
        }

        [Fact]
        public void PercentStrengthIsMappedToTheRawValueTheCardsGet()
        {
            using (var form = new Frm_ThermalCompensation())
            {
                // As during a read-back from the cards, so nothing is sent (no screen is set up).
                form.GetType().GetField("_isLoading", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                // 50 % of 255 is 127.5, which rounds to even: 128; 51 % gives 130.
                var percent = Field<NumericUpDown>(form, "uC_PercentageNumericUpDown1");
                var bar = Field<HScrollBar>(form, "hScrollBar_BrightValue");
                percent.Value = 50;
                Assert.Equal(128, bar.Value);
                percent.Value = 51;
                Assert.Equal(130, bar.Value);
            }
        }

        /// <summary>
        /// On a V2 card, the switch and strength the window sends (SendData, as its switch and 固化 send them) are what
        /// it reads back from the demo cards when it opens (ControlButtonIsEnable): on, at the strength sent.
        /// </summary>
        [Fact]
        public void TheSwitchAndStrengthSentAreWhatTheWindowReadsBack()
        {
            string flash = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Sender\200");
            Directory.CreateDirectory(Path.GetDirectoryName(flash));
            byte[] kept = File.Exists(flash) ? File.ReadAllBytes(flash) : null;
            File.WriteAllBytes(flash, new byte[0x200]);
            LCTServerProxyTest demo = new LCTServerProxyTest(false, Path.GetTempPath());
            demo.Initalize();
            try
            {
                using (var form = new Frm_ThermalCompensation())
                {
                    form.ServerProxy = demo;
                    form.SelectedPortName = "COM99";
                    form.GetType().GetField("_heatCompensationV2", Flags).SetValue(form, true);
                    MethodInfo send = form.GetType().GetMethod("SendData", Flags);
                    Type list = send.GetParameters()[0].ParameterType;
                    IList cards = (IList)Activator.CreateInstance(list);
                    cards.Add(Activator.CreateInstance(list.GetGenericArguments()[0]));
                    Assert.True((bool)send.Invoke(form, new object[] { cards, new byte[] { 0x51 }, 0x020001F9 }));
                    Assert.True((bool)send.Invoke(form, new object[] { cards, new byte[] { 153 }, 0x020001FA }));

                    object[] read = { (byte)0, (byte)0, (byte)0, 0 };
                    Assert.True((bool)form.GetType().GetMethod("ControlButtonIsEnable", Flags).Invoke(form, read));
                    Assert.True(Field<bool>(form, "IsOpen"));
                    Assert.Equal(153, read[3]);
                }
            }
            finally
            {
                demo.Terminate();
                if (kept == null) File.Delete(flash); else File.WriteAllBytes(flash, kept);
            }
        }
    }
}
