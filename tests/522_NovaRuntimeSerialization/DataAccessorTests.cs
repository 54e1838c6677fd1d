using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Nova.Runtime.Serialization;
using Xunit;

namespace Tests.NovaRuntimeSerialization
{
    [Serializable]
    public class StoredSettings
    {
        public int Speed;
        public Color LineColor;
        public List<DayOfWeek> Days = new List<DayOfWeek>();
    }

    public class DataAccessorTests
    {
        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "DataAccessor_" + Guid.NewGuid().ToString("N"), "settings.cfg");
        }

        [Theory]
        [InlineData(FormatterCreator.FormatType.Xml)]
        [InlineData(FormatterCreator.FormatType.Json)]
        [InlineData(FormatterCreator.FormatType.BinaryFormatter)]
        public void SavedObjectLoadsBackAsItsOwnType(FormatterCreator.FormatType format)
        {
            string file = TempFile();
            try
            {
                StoredSettings saved = new StoredSettings { Speed = 86, LineColor = Color.FromArgb(255, 10, 20, 30) };
                saved.Days.Add(DayOfWeek.Friday);

                // The folder does not exist yet: saving creates it.
                Assert.True(new DataAccessor(FormatterCreator.CreateFormatter(format), file).SaveInfo(saved));
                StoredSettings loaded = (StoredSettings)new DataAccessor(FormatterCreator.CreateFormatter(format), file).LoadInfo();

                Assert.Equal(86, loaded.Speed);
                Assert.Equal(saved.LineColor.ToArgb(), loaded.LineColor.ToArgb());
                Assert.Equal(new[] { DayOfWeek.Friday }, loaded.Days.ToArray());
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void MissingOrUnreadableFileLoadsAsNull()
        {
            string file = TempFile();
            DataAccessor accessor = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), file);
            Assert.Null(accessor.LoadInfo());

            Directory.CreateDirectory(Path.GetDirectoryName(file));
            try
            {
                File.WriteAllText(file, "not a stored object");
                Assert.Null(accessor.LoadInfo());
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void SaveReportsFailureWhenTheFileCannotBeWritten()
        {
            // The file's folder is a file, so the folder can't be made.
            string blocker = Path.Combine(Path.GetTempPath(), "DataAccessor_" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(blocker, "");
            try
            {
                DataAccessor accessor = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Json), Path.Combine(blocker, "settings.cfg"));
                Assert.False(accessor.SaveInfo(new StoredSettings()));
            }
            finally
            {
                File.Delete(blocker);
            }
        }
    }
}
