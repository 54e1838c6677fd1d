using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Nova.Correct.QuickViewCorrect;
using Nova.Correct.QuickViewCorrect.CommunicationFile;
using Nova.Correct.QuickViewCorrectCommon;
using Xunit;

namespace Tests.QuickViewCorrect
{
    public class CorrectQuickViewCorrectTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "qvc020_" + Guid.NewGuid().ToString("N"));
        private readonly string _coefDir;
        private readonly string _result;
        private int _requests;

        public CorrectQuickViewCorrectTests()
        {
            _coefDir = Path.Combine(_dir, "coef");
            Directory.CreateDirectory(_coefDir);
            _result = Path.Combine(_dir, "result_");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        // Screen 8 x 4, area 3 at columns 2..5, rows 1..2.
        private static QuickViewCorrectXMLFile Area(QuickViewCorrectOperType type)
        {
            return new QuickViewCorrectXMLFile
            {
                QuickViewCorrectOperType = type, AreaID = 3, ColorType = 1,
                StartCol = 2, EndCol = 5, StartRow = 1, EndRow = 2,
                StartScreenCol = 0, EndScreenCol = 7, StartScreenRow = 0, EndScreenRow = 3
            };
        }

        // The same screen and area, moved to start at column 2 and row 1.
        private static QuickViewCorrectXMLFile Shifted(QuickViewCorrectOperType type)
        {
            var xml = Area(type);
            xml.StartCol += 2; xml.EndCol += 2; xml.StartScreenCol += 2; xml.EndScreenCol += 2;
            xml.StartRow += 1; xml.EndRow += 1; xml.StartScreenRow += 1; xml.EndScreenRow += 1;
            return xml;
        }

        private string Request(QuickViewCorrectXMLFile xml, byte[] coefs)
        {
            string file = Path.Combine(_dir, "request" + (_requests++) + ".bin");
            byte[] data;
            Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess,
                new CommunicationFileFactory().FactoryQuickViewCorrectFile(file, xml.QuickViewCorrectOperType, xml, coefs, out data));
            File.WriteAllBytes(file, data);
            return file;
        }

        private static byte[] Coefs(int count)
        {
            byte[] bytes = new byte[count * 2];
            for (int i = 0; i < count; i++)
            {
                BitConverter.GetBytes((ushort)(i + 1)).CopyTo(bytes, 2 * i);
            }
            return bytes;
        }

        private QuickViewCorrectResultXMLFile Result(string suffix)
        {
            return new QuickViewCorrectResultXMLFile().DeSerilizeQuickViewCorrectResultXMLFile(File.ReadAllBytes(_result + suffix));
        }

        [Fact]
        public void SaveRequest_StoresTheAreaAndMergesItIntoTheScreenFile()
        {
            var correct = new CorrectQuickViewCorrect(_coefDir, _result);
            var announced = new List<string>();
            correct.CorrectQuickViewResultEvent += (s, e) => announced.Add(e.StrResultFileName);

            var status = correct.QuickViewOper(Request(Area(QuickViewCorrectOperType.SaveAreaCoef), Coefs(4 * 2 * 9)));

            Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess, status);
            Assert.Equal(Coefs(72), File.ReadAllBytes(Path.Combine(_coefDir, "3")));
            byte[] screen = File.ReadAllBytes(Path.Combine(_coefDir, "-1"));
            Assert.Equal(8 * 4 * 9 * 2, screen.Length);
            Assert.Equal(1, BitConverter.ToUInt16(screen, (1 * 8 + 2) * 9 * 2));
            Assert.Equal(72, BitConverter.ToUInt16(screen, ((2 * 8 + 5) * 9 + 8) * 2));
            Assert.Equal(new[] { _result + "Rsaveec", _result + "SaveAreaCoef" }, announced);
            Assert.Equal(0, Result("Rsaveec").FileResultType);
            var final = Result("SaveAreaCoef");
            Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess, final.CommunicationFileFileOperResult);
            Assert.Equal(1, final.FileResultType);
            Assert.Equal(1, final.CanQuickState);
        }

        [Fact]
        public void SaveRequest_PlacesTheAreaRelativeToAScreenThatDoesNotStartAtZero()
        {
            var correct = new CorrectQuickViewCorrect(_coefDir, _result);

            Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess,
                correct.QuickViewOper(Request(Shifted(QuickViewCorrectOperType.SaveAreaCoef), Coefs(72))));
            byte[] screen = File.ReadAllBytes(Path.Combine(_coefDir, "-1"));
            Assert.Equal(8 * 4 * 9 * 2, screen.Length);
            Assert.Equal(1, BitConverter.ToUInt16(screen, (1 * 8 + 2) * 9 * 2));
            Assert.Equal(72, BitConverter.ToUInt16(screen, ((2 * 8 + 5) * 9 + 8) * 2));
        }

        [Fact]
        public void ViewRequest_DrawsTheAreaRelativeToAScreenThatDoesNotStartAtZero()
        {
            var correct = new CorrectQuickViewCorrect(_coefDir, _result);
            correct.QuickViewOper(Request(Shifted(QuickViewCorrectOperType.SaveAreaCoef), Coefs(72)));
            Bitmap shown = null;
            correct.CorrectQuickViewEvent += (s, e) => { shown = e.ViewBmp; e.IsViewOk = true; };

            correct.QuickViewOper(Request(Shifted(QuickViewCorrectOperType.ViewAreaCoef), null));
            Assert.Equal(new Size(8, 4), shown.Size);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), shown.GetPixel(2, 1).ToArgb());
        }

        [Fact]
        public void SaveRequest_RejectsCoefficientsOfTheWrongLength()
        {
            var correct = new CorrectQuickViewCorrect(_coefDir, _result);

            Assert.Equal(CommunicationFileFileOperResult.CoefLengthLessErr,
                correct.QuickViewOper(Request(Area(QuickViewCorrectOperType.SaveScreenCoef), Coefs(71))));
            Assert.Equal(CommunicationFileFileOperResult.CoefLengthLessErr, Result("SaveScreenCoef").CommunicationFileFileOperResult);
            Assert.Equal(CommunicationFileFileOperResult.CoefLengthMoreErr,
                correct.QuickViewOper(Request(Area(QuickViewCorrectOperType.SaveScreenCoef), Coefs(73))));
            Assert.Equal(CommunicationFileFileOperResult.CoefLengthMoreErr, Result("SaveScreenCoef").CommunicationFileFileOperResult);
            Assert.Empty(Directory.GetFiles(_coefDir));
        }

        [Fact]
        public void ViewRequest_DrawsTheSavedAreaAndReportsWhetherItWasShown()
        {
            var correct = new CorrectQuickViewCorrect(_coefDir, _result);
            correct.QuickViewOper(Request(Area(QuickViewCorrectOperType.SaveAreaCoef), Coefs(72)));
            Bitmap shown = null;
            bool viewOk = true;
            correct.CorrectQuickViewEvent += (s, e) => { shown = e.ViewBmp; e.IsViewOk = viewOk; };

            Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess,
                correct.QuickViewOper(Request(Area(QuickViewCorrectOperType.ViewAreaCoef), null)));
            Assert.Equal(new Size(8, 4), shown.Size);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), shown.GetPixel(2, 1).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(6, 1).ToArgb());
            Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess, Result("ViewAreaCoef").CommunicationFileFileOperResult);

            viewOk = false;
            correct.QuickViewOper(Request(Area(QuickViewCorrectOperType.ViewAreaCoef), null));
            Assert.Equal(CommunicationFileFileOperResult.ViewScreenErr, Result("ViewAreaCoef").CommunicationFileFileOperResult);
        }

        [Fact]
        public void ViewRequest_WithoutSavedCoefficientsFails()
        {
            var correct = new CorrectQuickViewCorrect(_coefDir, _result);
            Assert.Equal(CommunicationFileFileOperResult.ReadCoefErr,
                correct.QuickViewOper(Request(Area(QuickViewCorrectOperType.ViewScreenCoef), null)));
            Assert.Equal(CommunicationFileFileOperResult.ReadCoefErr, Result("ViewScreenCoef").CommunicationFileFileOperResult);
        }

        [Fact]
        public void SetGammaRequest_HandsTheTableToTheHandlerAndReportsItsResult()
        {
            var correct = new CorrectQuickViewCorrect(_coefDir, _result);
            var xml = Area(QuickViewCorrectOperType.SetGamma);
            xml.GammaValue = 2.8f;
            xml.GammaTableDic.Add(4, 400);
            int handlerResult = 0;
            SetGammaEventArgs got = null;
            correct.SetGammaEvent += (s, e) => { got = e; e.SetGammaResult = handlerResult; };

            Assert.Equal(CommunicationFileFileOperResult.CheckFileOperSuccess, correct.QuickViewOper(Request(xml, null)));
            Assert.Equal(2.8f, got.GammaValue);
            Assert.Equal(400, got.GammaTableDic[4]);
            Assert.Equal(0, Result("SetGamma").LctOperResult);

            handlerResult = -3;
            Assert.Equal(CommunicationFileFileOperResult.LCTOperErr, correct.QuickViewOper(Request(xml, null)));
            var failed = Result("SetGamma");
            Assert.Equal(CommunicationFileFileOperResult.LCTOperErr, failed.CommunicationFileFileOperResult);
            Assert.Equal(-3, failed.LctOperResult);
        }

        [Fact]
        public void FileThatIsNoRequest_IsReportedWithTheParseResult()
        {
            var correct = new CorrectQuickViewCorrect(_coefDir, _result);
            string file = Path.Combine(_dir, "bad.bin");
            File.WriteAllBytes(file, new byte[200]);

            Assert.Equal(CommunicationFileFileOperResult.QuickViewCorrectFileTypeErr, correct.QuickViewOper(file));
            var parsed = Result("Rsaveec");
            Assert.Equal(CommunicationFileFileOperResult.QuickViewCorrectFileTypeErr, parsed.CommunicationFileFileOperResult);
            Assert.Equal(0, parsed.FileResultType);
        }

        [Fact]
        public void SavingASecondArea_KeepsTheFirstInTheScreenFile()
        {
            var oper = new QuickViewCoefDataOper();
            var first = Area(QuickViewCorrectOperType.SaveAreaCoef);
            var second = Area(QuickViewCorrectOperType.SaveAreaCoef);
            second.AreaID = 4;
            second.StartRow = 3; second.EndRow = 3; second.StartCol = 0; second.EndCol = 0;
            ushort[] a = new ushort[72];
            a[0] = 11;
            Assert.True(oper.SaveCoef(_coefDir, first, a));
            Assert.True(oper.SaveCoef(_coefDir, second, new ushort[] { 22, 0, 0, 0, 0, 0, 0, 0, 0 }));

            ushort[] screen;
            Assert.True(oper.ReadCoef(_coefDir, -1, out screen));
            Assert.Equal(11, screen[(1 * 8 + 2) * 9]);
            Assert.Equal(22, screen[(3 * 8 + 0) * 9]);
            Assert.False(oper.ReadCoef(_coefDir, 9, out screen));
        }

        [Fact]
        public void CorrectedPixels_GoThroughTheReverseGammaTable()
        {
            var xml = new QuickViewCorrectXMLFile
            {
                QuickViewCorrectOperType = QuickViewCorrectOperType.ViewScreenCoef, IsEnableCorrect = true, ColorType = 4,
                EndCol = 0, EndRow = 0, EndScreenCol = 0, EndScreenRow = 0
            };
            ushort[] coef = { 819, 819, 819, 0, 0, 0, 1000, 1000, 1000 };

            // White sums each group of three; a sum past the table's end shows as 255.
            Assert.Equal(Color.FromArgb(255, 0, 255).ToArgb(), QuickViewCoefViewBmp.FactoryQuickViewBitmap(xml, coef).GetPixel(0, 0).ToArgb());
            // A single colour takes one value of each group.
            xml.ColorType = 2;
            Assert.Equal(Color.FromArgb(155, 0, 169).ToArgb(), QuickViewCoefViewBmp.FactoryQuickViewBitmap(xml, coef).GetPixel(0, 0).ToArgb());
            Assert.Null(QuickViewCoefViewBmp.FactoryQuickViewBitmap(xml, new ushort[8]));
        }
    }
}
