using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace Nova.Runtime.Serialization
{
    /// <summary>
    /// Writes an object as indented JSON that names its types, so it reads back as the same type.
    /// The stream is left open.
    /// </summary>
    public class JsonFormatter : IFormatter
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.All,
            Formatting = Formatting.Indented
        };

        public SerializationBinder Binder { get; set; }

        public StreamingContext Context { get; set; }

        public ISurrogateSelector SurrogateSelector { get; set; }

        public object Deserialize(Stream serializationStream)
        {
            using (StreamReader reader = new StreamReader(serializationStream, Encoding.UTF8, true, 4096, true))
            {
                return JsonConvert.DeserializeObject(reader.ReadToEnd(), Settings);
            }
        }

        public void Serialize(Stream serializationStream, object graph)
        {
            using (StreamWriter writer = new StreamWriter(serializationStream, new UTF8Encoding(false), 4096, true))
            {
                writer.Write(JsonConvert.SerializeObject(graph, Settings));
            }
        }
    }
}
