/*
 * Json.NET converter that, on read, loads the incoming JSON object, rewrites every property name
 * at any depth so its first character is upper case, and then binds the result to the requested
 * type with the same serializer; writing throws. Alongside it is a plain serializable settings
 * class with a user name, a password, and register and firmware address strings for the China, US,
 * Asia/Australia and Europe regions.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    public class UppercaseJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // 可以在这里指定哪些类型应该被处理
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JObject jsonObject = JObject.Load(reader);
            jsonObject = (JObject)UppercaseProperties(jsonObject);
            return jsonObject.ToObject(objectType, serializer);
        }

        /// <summary>
        /// Walks objects and arrays recursively and edits them in place, returning primitive tokens
        /// unchanged; for example {"userName":{"cnAddr":1}} becomes {"UserName":{"CnAddr":1}}.
        /// </summary>
        private JToken UppercaseProperties(JToken token)
        {
            if (token.Type == JTokenType.Object)
            {
                JObject jObject = (JObject)token;
                // ToList takes a snapshot first, because the loop removes and re-adds properties
                // on the same object while iterating; each re-added property goes to the end, so
                // the original order is kept.
                foreach (JProperty property in jObject.Properties().ToList())
                {
                    var newProperty = new JProperty(
                        char.ToUpper(property.Name[0]) + property.Name.Substring(1),
                        UppercaseProperties(property.Value)
                    );
                    // Removing before adding lets a name that already starts upper case be
                    // re-added under the same key.
                    jObject.Remove(property.Name);
                    jObject.Add(newProperty);
                }
            }
            else if (token.Type == JTokenType.Array)
            {
                JArray jArray = (JArray)token;
                for (int i = 0; i < jArray.Count; i++)
                {
                    // Storing the returned token back covers every element kind; for nested
                    // objects and arrays it is the same edited instance.
                    jArray[i] = UppercaseProperties(jArray[i]);
                }
            }
            return token;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // 这里不需要序列化，只读取
            throw new NotImplementedException();
        }
    }

    [Serializable]
    public class CloudServerConfigNew
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord { get; set; }
        /// <summary>
        /// 中国区寄存器
        /// </summary>
        public string CN_RcfgxAddr { get; set; }
        /// <summary>
        /// 美国区寄存器
        /// </summary>
        public string US_RcfgxAddr { get; set; }
        /// <summary>
        /// 亚洲及澳洲区寄存器
        /// </summary>
        public string AU_RcfgxAddr { get; set; }

        public string EU_RcfgxAddr { get; set; }
        /// <summary>
        /// 中国区固件
        /// </summary>
        public string CN_FrimwareAddr { get; set; }
        /// <summary>
        /// 美国区固件
        /// </summary>
        public string US_FrimwareAddr { get; set; }
        /// <summary>
        /// 亚洲及澳洲区固件
        /// </summary>
        public string AU_FrimwareAddr { get; set; }
        /// <summary>
        /// 欧洲区固件
        /// </summary>
        public string EU_FrimwareAddr { get; set; }
    }
}
