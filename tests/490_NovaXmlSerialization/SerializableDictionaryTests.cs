using System.IO;
using System.Xml.Serialization;
using Nova.Xml.Serialization;
using Xunit;

namespace Tests.NovaXmlSerialization
{
    public class SerializableDictionaryTests
    {
        public class Holder
        {
            public SerializableDictionary<int, string> Names = new SerializableDictionary<int, string>();
            public SerializableDictionary<string, bool> Flags = new SerializableDictionary<string, bool>();
        }

        private static Holder RoundTrip(Holder h)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Holder));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, h);
            return (Holder)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        [Fact]
        public void WrittenAndReadBackAsXml()
        {
            Holder h = new Holder();
            h.Names.Add(1, "Sender 1");
            h.Names.Add(7, "Sender 7");
            h.Flags.Add("Bright", true);

            Holder back = RoundTrip(h);

            Assert.Equal(2, back.Names.Count);
            Assert.Equal("Sender 7", back.Names[7]);
            Assert.True(back.Flags["Bright"]);
        }

        [Fact]
        public void EmptyDictionaryReadsBackEmptyAndTheNextMemberStillReads()
        {
            Holder h = new Holder();
            h.Flags.Add("Gamma", false);

            Holder back = RoundTrip(h);

            Assert.Empty(back.Names);
            Assert.False(back.Flags["Gamma"]);
        }
    }
}
