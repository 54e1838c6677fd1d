using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Nova.Correct.Application;
using Xunit;

namespace Tests.NovaCorrectApplication
{
    public class SerializableDictionaryTests
    {
        public class Holder
        {
            public SerializableDictionary<string, int> Map = new SerializableDictionary<string, int>();
            public string After = "";
        }

        [Fact]
        public void RoundTripsThroughXmlAndLeavesTheReaderAfterIt()
        {
            var holder = new Holder();
            holder.Map.Add("R", 1);
            holder.Map.Add("G", 2);
            holder.After = "end";
            var serializer = new XmlSerializer(typeof(Holder));
            var text = new StringWriter();
            serializer.Serialize(text, holder);

            var back = (Holder)serializer.Deserialize(new StringReader(text.ToString()));
            Assert.Equal(2, back.Map.Count);
            Assert.Equal(2, back.Map["G"]);
            Assert.Equal("end", back.After);
        }
    }

    public class VisitShareFileTests
    {
        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "h12_274_" + Guid.NewGuid().ToString("N") + ".txt");
        }

        [Fact]
        public void ReadsBarSeparatedValuesOfEveryLine()
        {
            string file = TempFile();
            try
            {
                VisitShareFile.WriteData(file, "1|2|65535");
                VisitShareFile.WriteData(file, "7", true);
                Assert.Equal(new ushort[] { 1, 2, 65535, 7 }, VisitShareFile.Read(file));

                VisitShareFile.WriteData(file, "9");
                Assert.Equal(new ushort[] { 9 }, VisitShareFile.Read(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EmptyFileReadsAsOneZero()
        {
            string file = TempFile();
            File.WriteAllText(file, "");
            try
            {
                Assert.Equal(new ushort[1], VisitShareFile.Read(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TransportCopiesUnderTheNewNameCreatingTheFolder()
        {
            string src = TempFile();
            string dir = Path.Combine(Path.GetTempPath(), "h12_274_" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(src, "coefs");
            try
            {
                VisitShareFile.Transport(src, dir, "copy.txt");
                Assert.Equal("coefs", File.ReadAllText(Path.Combine(dir, "copy.txt")));
            }
            finally
            {
                File.Delete(src);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }
    }

    public class LocationPointResultTests
    {
        [Fact]
        public void DeadLedRatioCountsDeadLedsOnTheEdgesOfTheLocatingCorner()
        {
            var result = new LocationPointResult
            {
                NeedRow = 4,
                NeedCol = 6,
                // X is the row, Y the column.
                DeadLedPositon = new[] { new Point(0, 3), new Point(2, 0), new Point(3, 5), new Point(2, 2) },
                LocateDirection = LocateDirection.FromLefTop
            };
            Assert.Equal(0.2, result.DeadLedRatioLocate, 10);

            result.LocateDirection = LocateDirection.FromRigBot;
            Assert.Equal(0.1, result.DeadLedRatioLocate, 10);

            result.LocateDirection = LocateDirection.FromLefBot;
            Assert.Equal(0.2, result.DeadLedRatioLocate, 10);
        }

        [Fact]
        public void CloneCopiesTheResultAndRecomputesTheRatio()
        {
            var result = new LocationPointResult
            {
                NeedRow = 2,
                NeedCol = 2,
                FactCol = 2,
                DeadLedPositon = new[] { new Point(0, 1) },
                LocateDirection = LocateDirection.FromRigTop
            };
            LocationPointResult copy = result.Clone();
            Assert.Equal(2, copy.FactCol);
            Assert.Same(result.DeadLedPositon, copy.DeadLedPositon);
            Assert.Equal(0.25, copy.DeadLedRatioLocate, 10);
        }
    }

    public class AreaInfoTests
    {
        [Fact]
        public void SubAreaCloneEqualsItsSourceUntilAFieldChanges()
        {
            var area = new SubAreaInfo(0, 0, 63, 31, "A1", true);
            SubAreaInfo copy = area.Clone();
            Assert.True(copy.Equals(area));
            copy.SubStopRow = 15;
            Assert.False(copy.Equals(area));
        }

        [Fact]
        public void LedZoneEqualityIgnoresCabinetLayout()
        {
            var zone = new LedZoneInfo { AreaID = "Z", PixelColCount = 128, PixelRowCount = 64 };
            LedZoneInfo copy = zone.Clone();
            copy.cabRow = 3;
            Assert.True(copy.Equals(zone));
            copy.PixelBegCol = 1;
            Assert.False(copy.Equals(zone));
        }

        [Fact]
        public void LedZoneCloneKeepsTheCabinetLayout()
        {
            var zone = new LedZoneInfo { AreaID = "Z", cabRow = 2, cabCol = 3 };
            zone.lstCabNames = new System.Collections.Generic.List<string> { "C1", "C2" };
            LedZoneInfo copy = zone.Clone();
            Assert.Equal(2, copy.cabRow);
            Assert.Equal(3, copy.cabCol);
            Assert.Equal(new[] { "C1", "C2" }, copy.lstCabNames);
        }
    }
}
