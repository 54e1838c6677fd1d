using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using Nova.Correct.ColorGamutInfo;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Xunit;
using CA = CoefficientAdjustment;
using Color = System.Drawing.Color;

namespace Tests.MultiBatch
{
    /// <summary>
    /// The card double of the 047 tests (reads answered with Answerer's bytes), also recording
    /// and acknowledging writes.
    /// </summary>
    public class ReadWriteProxy : Tests.PollingScannerRegister.CardProxy, ILCTServerBaseProxy
    {
        public List<PackageRequestWriteData> Writes = new List<PackageRequestWriteData>();

        public new bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            lock (Writes) { Writes.Add(pack); }
            new Thread(() =>
            {
                pack.PackResult = PackageResults.ok;
                pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            }).Start();
            return true;
        }
    }

    [Collection("MultiBatchCommonData")]
    public class MultiBatchPageTests
    {
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static Nova.Correct.Algorithm.Common.Coefficient Unchanged()
        {
            return new Nova.Correct.Algorithm.Common.Coefficient { RedR = 2048, GreenG = 2048, BlueB = 2048 };
        }

        private static UC_RGBAdjust RgbPage(HSAdjustType type, Nova.Correct.Algorithm.Common.Coefficient coef)
        {
            UC_RGBAdjust page = new UC_RGBAdjust();
            AdjustRGBRange range = new AdjustRGBRange
            {
                RedRMax = 4095, RedGMax = 4095, RedBMax = 4095, GreenRMax = 4095, GreenGMax = 4095, GreenBMax = 4095,
                BlueRMax = 4095, BlueGMax = 4095, BlueBMax = 4095, WhiteMainMax = 4095, WhiteRMax = 4095, WhiteGMax = 4095, WhiteBMax = 4095,
            };
            page.AdjustRGBRange = range;
            page.AdjustRGBValue = new AdjustRGBValue
            {
                RedR = coef.RedR, RedG = coef.RedG, RedB = coef.RedB, GreenR = coef.GreenR, GreenG = coef.GreenG, GreenB = coef.GreenB,
                BlueR = coef.BlueR, BlueG = coef.BlueG, BlueB = coef.BlueB,
            };
            page.Coef = coef;
            page.HsAdjustType = type;
            return page;
        }

        [Fact]
        public void Form1_OnLoad_ShowsTwoRedZonesDiagonallyOnA128PixelBlackWindow()
        {
            using (Form1 form = new Form1())
            {
                List<Frm_ColorZoneDisplay> others = Application.OpenForms.OfType<Frm_ColorZoneDisplay>().ToList();
                form.Show();
                Application.DoEvents();
                Frm_ColorZoneDisplay zones = Application.OpenForms.OfType<Frm_ColorZoneDisplay>().Except(others).Single();
                try
                {
                    Assert.Equal(2, zones.ColorZoneCount);
                    Assert.Equal(new Size(128, 128), zones.Size);
                    using (Bitmap shot = new Bitmap(128, 128))
                    {
                        zones.DrawToBitmap(shot, new Rectangle(0, 0, 128, 128));
                        Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(16, 16).ToArgb());
                        Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(48, 48).ToArgb());
                        Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(48, 16).ToArgb());
                        Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(100, 100).ToArgb());
                    }
                }
                finally
                {
                    zones.Close();
                }
            }
        }

        [Fact]
        public void RGBAdjust_NormalRGBWBar_RewritesThePrimarysDrive()
        {
            // NormalRGBW, as the batch adjustment page (UC_BatchNormalAdjust) sets it.
            using (UC_RGBAdjust page = RgbPage(HSAdjustType.NormalRGBW, Unchanged()))
            {
                Field<HScrollBar>(page, "hScrollBar_RG").Value = 300;
                Assert.Equal(300, page.Coef.RedG);
                Assert.Equal(2048, page.Coef.RedR);
            }
        }

        [Fact]
        public void RGBAdjust_BalanceBar_ThatWouldOverflowWhite_SnapsBack()
        {
            Nova.Correct.Algorithm.Common.Coefficient coef = Unchanged();
            coef.GreenR = 2000;
            using (UC_RGBAdjust page = RgbPage(HSAdjustType.Balance, coef))
            {
                HScrollBar redR = Field<HScrollBar>(page, "hScrollBar_RR");
                redR.Value = 2100; // white's red drive would be 4100
                Assert.Equal(2048, redR.Value);
                Assert.Equal(2048, page.Coef.RedR);
                redR.Value = 2000;
                Assert.Equal(2000, page.Coef.RedR);
            }
        }

        [Fact]
        public void RGBAdjust_BalanceNumberBox_ThatWouldOverflowWhite_SnapsBackWithItsBar()
        {
            Nova.Correct.Algorithm.Common.Coefficient coef = Unchanged();
            coef.GreenR = 2000;
            using (UC_RGBAdjust page = RgbPage(HSAdjustType.Balance, coef))
            {
                NumericUpDown redR = Field<NumericUpDown>(page, "numericUpDown_RGBRR");
                redR.Value = 2100; // white's red drive would be 4100
                Assert.Equal(2048, Field<HScrollBar>(page, "hScrollBar_RR").Value);
                Assert.Equal(2048m, redR.Value);
            }
        }

        [Fact]
        public void BatchList_AddAfterInitialize_TakesTheNextFreeNumber_AndCountsIt()
        {
            using (UC_BatchUserControl list = new UC_BatchUserControl())
            {
                Dictionary<int, string> batches = new Dictionary<int, string> { { 1, "Lot1" }, { 2, "Lot2" }, { 3, "Lot3" } };
                list.ItemsInitialize(batches, new Dictionary<int, string>(), 1, 2, false);
                int added = 0;
                list.BatchAddEvent += number => added = number;
                list.AddItems();
                Assert.Equal(4, added);
                Assert.Equal(4, list.BatchCount);
                Assert.Equal(4, list.ListView_Batchs.Items.Count);
            }
        }

        [Fact]
        public void HSIAdjust_VisualHueBar_TurnsRedTowardGreen()
        {
            using (UC_HSIAdjust page = new UC_HSIAdjust())
            {
                page.AdjustHSIRange = new AdjustHSIRange
                {
                    RedHMin = -60, RedHMax = 60, RedSMax = 1000, RedIMax = 4095, GreenHMin = -60, GreenHMax = 60, GreenSMax = 1000, GreenIMax = 4095,
                    BlueHMin = -60, BlueHMax = 60, BlueSMax = 1000, BlueIMax = 4095,
                };
                HSI red = new HSI();
                Assert.True(AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Red, new RGB { R = 2048 }, ref red));
                Assert.Equal(new[] { 0, 1000, 683 }, new[] { red.H, red.S, red.I });
                page.AdjustRGBValue = new AdjustHSIValue { RedH = red.H, RedS = red.S, RedI = red.I, GreenS = 1000, GreenI = 683, BlueS = 1000, BlueI = 683 };
                page.Coef = Unchanged();
                page.HsAdjustType = HSAdjustType.Visual;

                Field<HScrollBar>(page, "hScrollBar_RH").Value = 30;

                Assert.InRange(page.Coef.RedG, 300, 1000);
                Assert.InRange(page.Coef.RedR, 1100, 2048);
                Assert.Equal(0, page.Coef.RedB);
            }
        }

        [Fact]
        public void FineTuningWeight_EndOfScroll_ReportsTheAdjustedCoefficient()
        {
            using (UC_FineTuningWeightSet page = new UC_FineTuningWeightSet())
            {
                page.LEDColorValue = CA.CommonData.LEDColor.Red;
                page.RGBThreshold = new CA.CommonData.RGBThreshold { minR = 1024, maxR = 2048, maxG = 1024, maxB = 1024 };
                page.CoefficienttCurrent = new CA.CommonData.Coefficient { redRCoef = 2048, greenGCoef = 2048, blueBCoef = 2048 };
                page.SetTrackBarInitializeValue();
                Color shown = Color.Empty;
                CA.CommonData.Coefficient reported = default(CA.CommonData.Coefficient);
                page.DisplayColorEvent += (color, coef) => { shown = color; reported = coef; };

                HScrollBar green = Field<HScrollBar>(page, "hScrollBar_GreenWeight");
                green.Value = 100;
                typeof(UC_FineTuningWeightSet).GetMethod("hScrollBar_Weight_Scroll", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { green, new ScrollEventArgs(ScrollEventType.EndScroll, 100) });

                Assert.Equal(Color.Red.ToArgb(), shown.ToArgb());
                Assert.Equal(100, reported.redGCoef);
                Assert.Equal(2048, reported.redRCoef);
            }
        }

        private static ScanBoardSelectedAreaInfo Area(int x, int y, int w, int h)
        {
            return new ScanBoardSelectedAreaInfo(new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 1, ConnectIndex = 2 },
                new List<Rectangle> { new Rectangle(x, y, w, h) }, Point.Empty);
        }

        private static CommonDataEx TwoBatches(ReadWriteProxy proxy)
        {
            CommonDataEx data = new CommonDataEx();
            data.ServerProxy = proxy;
            data.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", new List<ILEDDisplayInfo>() } };
            foreach (string name in new[] { "A", "B" })
            {
                data.BatchNameList.Add(name);
                data.CurrentBatchNum[name] = name == "A" ? 1 : 2;
                data.BatchSData[name] = new List<BatchStateData> { new BatchStateData { SerialPort = "COM1", AllScreenSize = new Size(64, 32) } };
                data.ListSelectAreaInfo[name] = new List<ScanBoardSelectedAreaInfo> { Area(name == "A" ? 0 : 32, 0, 32, 32) };
            }
            return data;
        }

        [Fact]
        public void ColorTemperature_ScalesWhiteOfEveryBatch_AndWritesTheirMatrices()
        {
            ReadWriteProxy proxy = new ReadWriteProxy();
            Frm_MultiBatchControl.CommonData = TwoBatches(proxy);
            Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[1] = Unchanged();
            Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[2] = Unchanged();
            using (UC_ColorTemperatureAdjust page = new UC_ColorTemperatureAdjust())
            {
                page.ServerProxy = proxy;
                Field<HScrollBar[]>(page, "_bars")[2].Value = 50;
                page.ApplyColorTemperature();
                page.CloseViewFrm();
            }
            Nova.Correct.Algorithm.Common.Coefficient a = Frm_MultiBatchControl.CommonData.ColorTemperatureAdjustBatchCoef[1];
            Assert.Equal(new[] { 2048, 2048, 1024 }, new[] { a.RedR, a.GreenG, a.BlueB });
            Assert.Equal(2, proxy.Writes.Count);
            PackageRequestWriteData write = proxy.Writes.Single(w => w.Data[1] == 32);
            Assert.Equal((byte)AreaCoefsOperateType.SetAdjustMatrix, write.Data[0]);
            Assert.Equal(new byte[] { 32, 0, 0, 0, 32, 0, 32, 0 }, write.Data.Skip(1).Take(8).ToArray());
            // RedR, GreenR, BlueR, ..., BlueB, low byte first: BlueB (1024) is the last value.
            Assert.Equal(new byte[] { 0x00, 0x08 }, write.Data.Skip(9).Take(2).ToArray());
            Assert.Equal(new byte[] { 0x00, 0x04 }, write.Data.Skip(25).Take(2).ToArray());
        }

        [Fact]
        public void UsingResult_TakesTheColorTemperatureCoefficients_AndListsTheirBatches()
        {
            ReadWriteProxy proxy = new ReadWriteProxy();
            Frm_MultiBatchControl.CommonData = TwoBatches(proxy);
            Nova.Correct.Algorithm.Common.Coefficient warm = Unchanged();
            warm.BlueB = 1500;
            Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[1] = Unchanged();
            Frm_MultiBatchControl.CommonData.ColorTemperatureAdjustBatchCoef[1] = warm;
            using (UC_UsingAjustResult page = new UC_UsingAjustResult())
            {
                page.ServerProxy = proxy;
                page.ApplyResult();
                Assert.Equal(new object[] { "A" }, Field<ListBox>(page, "listBox_Batchs").Items.Cast<object>().ToArray());
                page.CloseViewFrm();
            }
            Assert.Equal(1500, Frm_MultiBatchControl.CommonData.ResultBatchCoef[1].BlueB);
            Assert.Single(proxy.Writes);
        }

        [Fact]
        public void OperationPage_ImportsAGamutFile_IntoTheBatchTables()
        {
            Frm_MultiBatchControl.CommonData = new CommonDataEx();
            ColorGamutInfo info = new ColorGamutInfo();
            info.ExtendCoefResult[3] = new CA.CommonData.Coefficient { redRCoef = 1900, greenGCoef = 2000, blueBCoef = 2010, redGCoef = 40 };
            info.DicBatchName[3] = "Lot3";
            info.BatchColorGamut["Lot3"] = new ColorGamut { RedCx = 0.69, RedCy = 0.3, RedLum = 200 };
            string path = Path.Combine(Path.GetTempPath(), "MultiBatchTests_" + Guid.NewGuid().ToString("N") + ".lxy");
            try
            {
                using (FileStream file = File.Create(path))
                {
                    new XmlSerializer(typeof(ColorGamutInfo)).Serialize(file, info);
                }
                using (UC_OpertionColorimiter page = new UC_OpertionColorimiter())
                {
                    typeof(UC_OpertionColorimiter).GetMethod("ImportFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { path });
                }
            }
            finally
            {
                File.Delete(path);
            }
            Assert.Equal(3, Frm_MultiBatchControl.CommonData.CurrentBatchNum["Lot3"]);
            Nova.Correct.Algorithm.Common.Coefficient coef = Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef[3];
            Assert.Equal(new[] { 1900, 40, 2000, 2010 }, new[] { coef.RedR, coef.RedG, coef.GreenG, coef.BlueB });
        }

        [Fact]
        public void BatchWizardFinish_WritesEachBatchsCoefficientTimesItsExtendedAdjustment()
        {
            ReadWriteProxy proxy = new ReadWriteProxy();
            BoxBatchData box = new BoxBatchData();
            box.ListControls = new Dictionary<string, Control>();
            box.BatchSData = new SyveTra.GigabitSystem.UI.SerializableDictionary<int, BatchStateData> { { 1, new BatchStateData { SerialPort = "COM1" } } };
            box.ListSelectAreaInfo = new Dictionary<int, List<ScanBoardSelectedAreaInfo>> { { 1, new List<ScanBoardSelectedAreaInfo> { Area(0, 0, 16, 16) } } };
            box.OriginalCoef = new Dictionary<int, CA.CommonData.Coefficient> { { 1, new CA.CommonData.Coefficient { redRCoef = 4000, greenGCoef = 2048, blueBCoef = 2048 } } };
            box.ExtendCoefResult = new Dictionary<int, CA.CommonData.Coefficient> { { 1, new CA.CommonData.Coefficient { redRCoef = 1024, greenGCoef = 2048, blueBCoef = 2048 } } };
            using (UC_FinashState finish = new UC_FinashState { BoxData = box, ServerProxy = proxy })
            {
                finish.InitializeVisible();
                Assert.Same(finish, box.ListControls["UC_FinashState"]);
            }
            PackageRequestWriteData write = Assert.Single(proxy.Writes);
            Assert.Equal(new byte[] { 0xD0, 0x07 }, write.Data.Skip(9).Take(2).ToArray()); // red: 4000 x 1024/2048 = 2000
        }

        [Fact]
        public void CorrectionPreprocessing_ExitWritesBackTheGammaReadOnEntering()
        {
            ReadWriteProxy proxy = new ReadWriteProxy();
            proxy.Answerer = pack => new byte[] { 28 };
            Dictionary<string, List<ILEDDisplayInfo>> screens = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", new List<ILEDDisplayInfo>() } };
            CorrectionPreprocessingAccessor accessor = new CorrectionPreprocessingAccessor(proxy, screens) { LowGray = 4 };
            using (AutoResetEvent done = new AutoResetEvent(false))
            {
                bool entered = false, exited = false;
                accessor.EnterCorrectionPreprocessing((p, t) => { entered = p.IsSuccess; done.Set(); }, null);
                Assert.True(done.WaitOne(10000));
                accessor.ExitCorrectionProcessing((p, t) => { exited = p.IsSuccess; done.Set(); }, null);
                Assert.True(done.WaitOne(10000));
                Assert.True(entered && exited);
            }
            Assert.Equal(new byte[] { 10, 4, 28 }, proxy.Writes.Select(w => w.Data[0]).ToArray());
        }
    }

    public class CorrectionAlgorithmTests
    {
        private static CGamut Gamut(double lumScale)
        {
            return new CGamut
            {
                RedCx = 0.69, RedCy = 0.30, RedLum = 200 * lumScale,
                GreenCx = 0.17, GreenCy = 0.72, GreenLum = 600 * lumScale,
                BlueCx = 0.13, BlueCy = 0.07, BlueLum = 80 * lumScale,
            };
        }

        [Fact]
        public void InitialAdjustment_DimsTheBrighterBatchToTheTargetBatch()
        {
            Dictionary<int, CGamut> gamuts = new Dictionary<int, CGamut> { { 1, Gamut(1.0) }, { 2, Gamut(1.25) } };
            Dictionary<int, Nova.Correct.Algorithm.Common.Coefficient> screen = new Dictionary<int, Nova.Correct.Algorithm.Common.Coefficient>
            {
                { 1, new Nova.Correct.Algorithm.Common.Coefficient() }, { 2, new Nova.Correct.Algorithm.Common.Coefficient() },
            };
            Dictionary<int, Nova.Correct.Algorithm.Common.Coefficient> result = null;
            Assert.True(AdjustCoefficient.InitialAdjustCoefficient(false, true, gamuts, screen, 1, ref result));
            Assert.Equal(new[] { 2048, 0, 0 }, new[] { result[1].RedR, result[1].RedG, result[1].RedB });
            Assert.Equal(2048, result[1].GreenG);
            Assert.Equal(1638, result[2].RedR); // 2048 / 1.25
            Assert.Equal(0, result[2].GreenR);

            gamuts[2] = new CGamut();
            Assert.False(AdjustCoefficient.InitialAdjustCoefficient(false, true, gamuts, screen, 1, ref result));
        }

        [Fact]
        public void AutomaticBalance_HalvesTheOpenDifferenceUntilTheBoundsMeet()
        {
            Nova.Correct.Algorithm.Common.Coefficient cur = new Nova.Correct.Algorithm.Common.Coefficient { RedR = 2000, GreenG = 2048, BlueB = 2048 };
            RGB error = AdjustCoefficient.CalculateSWError(cur, new Nova.Correct.Algorithm.Common.Coefficient { RedR = 2008, GreenG = 2048, BlueB = 2048 });
            Assert.Equal(8, error.R);
            Nova.Correct.Algorithm.Common.Color show = Nova.Correct.Algorithm.Common.Color.Red;
            List<int> steps = new List<int>();
            bool isSetMin = true;
            while (AdjustCoefficient.AutomaticBalanceRComponent(error, isSetMin, ref cur, ref show))
            {
                steps.Add(cur.RedR);
                isSetMin = false; // every step accepted: the upper bound comes down
            }
            Assert.Equal(new[] { 2004, 2002, 2001 }, steps);
            Assert.Equal(2001, cur.RedR);
            Assert.Equal(Nova.Correct.Algorithm.Common.Color.White, show);
        }

        [Fact]
        public void UploadCoefficient_IsTheBatchCoefficientTimesTheAdjustment()
        {
            CA.CommonData.Coefficient original = new CA.CommonData.Coefficient { redRCoef = 3000, greenGCoef = 2048, blueBCoef = 1000, redGCoef = 100 };
            CA.CommonData.Coefficient adjust = new CA.CommonData.Coefficient { redRCoef = 1024, redGCoef = 1024, greenGCoef = 2048, blueBCoef = 2048 };
            CA.CommonData.Coefficient upload = CA.AdjustCoefficient.GetUpLoadCoefficient(original, adjust);
            // Red asks for half of the batch's red and half of its green primary.
            Assert.Equal(new[] { 1500, 1074, 0 }, new[] { upload.redRCoef, upload.redGCoef, upload.redBCoef });
            Assert.Equal(2048, upload.greenGCoef);
        }

        [Fact]
        public void MicroAdjustSeries_EndsAfterThreeTestsPerPrimary_WithTheAcceptedMix()
        {
            CA.CommonData.Coefficient reduce = new CA.CommonData.Coefficient { redRCoef = 2048, greenGCoef = 2048, blueBCoef = 2048 };
            CA.CommonData.Coefficient white = new CA.CommonData.Coefficient { redRCoef = 1648, greenGCoef = 2048, blueBCoef = 2048 };
            CA.CommonData.CoefficientObject series;
            Assert.Equal(CA.CommonData.CAType.OK, CA.AdjustCoefficient.EstimateMicroAdjustCoefficient(reduce, white, out series));
            Assert.Equal(CA.CommonData.CAType.OK, CA.AdjustCoefficient.CalculateMicroAdjustCoefficient(ref series));
            Assert.Equal(1848, series.forecastCoef.redRCoef);
            int tests = 1;
            while (!series.coefFlag)
            {
                series.checkFlag = false; // satisfied: move toward the fine-tuned coefficients
                CA.AdjustCoefficient.CalculateMicroAdjustCoefficient(ref series);
                tests++;
            }
            Assert.Equal(10, tests);
            Assert.Equal(9, series.nCurrentTestNumber);
            Assert.Equal(1998, series.coefficient.redRCoef); // the share 1/8 of the way to white
            Assert.Equal(white.redRCoef, series.whitePriorityCoef.redRCoef);
        }

        [Fact]
        public void ReduceWithoutColorimeter_DesaturatesEachPrimary_AndKeepsWhite()
        {
            CA.CommonData.Coefficient result = default(CA.CommonData.Coefficient);
            CA.CommonData.CAType type = CA.AdjustCoefficient.AdjustCoefficientToReduceColorGamut_NoneColorimeter(
                new CA.CommonData.Coefficient { redRCoef = 2048, greenGCoef = 2048, blueBCoef = 2048 }, ref result);
            Assert.Equal(CA.CommonData.CAType.OK, type);
            Assert.Equal(new[] { 1792, 128, 128 }, new[] { result.redRCoef, result.redGCoef, result.redBCoef });
            Assert.Equal(2048, result.redRCoef + result.greenRCoef + result.blueRCoef);
            Assert.Equal(CA.CommonData.CAType.ParameterError, CA.AdjustCoefficient.AdjustCoefficientToReduceColorGamut_NoneColorimeter(
                new CA.CommonData.Coefficient { greenGCoef = 2048, blueBCoef = 2048 }, ref result));
        }
    }
}
