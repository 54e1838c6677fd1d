/*
 * Extension methods that turn objects into JSON text and back with Json.NET, reporting any failure
 * as null instead of throwing. A static constructor builds one shared settings object, used by the
 * compact serializer and the deserializer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Nova.ProductPlatform.Common.Helper
{
    /// <summary>
    /// Json帮助类
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// Shared settings: unknown JSON members and reference loops are ignored, null properties
        /// are omitted, and dates use the yyyy-MM-dd HH:mm:ss format.
        /// </summary>
        private static readonly JsonSerializerSettings srJsonSettings;

        /// <summary>
        /// JsonHelper类的静态构造函数
        /// </summary>
        static JsonHelper()
        {
            IsoDateTimeConverter iSOConverter = new IsoDateTimeConverter()
            {
                DateTimeFormat = "yyyy-MM-dd HH:mm:ss"
            };

            srJsonSettings = new JsonSerializerSettings()
            {
                MissingMemberHandling = MissingMemberHandling.Ignore,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            };

            srJsonSettings.Converters.Add(iSOConverter);
        }

        /// <summary>
        /// 将对象转化成JSON字符串，如果obj为null或异常返回null
        /// </summary>
        /// <param name="obj">原始对象</param>
        /// <returns></returns>
        public static string ToJson(this object obj)
        {
            try
            {
                if (obj == null)
                    return null;

                // Produces compact output with no line breaks.
                return JsonConvert.SerializeObject(obj, Formatting.None, srJsonSettings);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 将对象转化成JSON字符串，如果obj为null或异常返回null
        /// </summary>
        /// <param name="obj">原始对象</param>
        /// <param name="str">格式化转化的字符串</param>
        /// <returns></returns>
        public static string ToJson(this object obj, string str)
        {
            // The incoming str value is overwritten by the compact form. That text is parsed back
            // to check that it holds a non-null value. If so, obj is written again with four-space
            // indentation by a serializer built without the shared settings, so Json.NET's default
            // null and date handling apply to the indented output.
            try
            {
                if (obj == null)
                    return null;

                str = JsonConvert.SerializeObject(obj, Formatting.None, srJsonSettings);

                JsonSerializer serializer = new JsonSerializer();
                System.IO.TextReader tr = new System.IO.StringReader(str);
                JsonTextReader jtr = new JsonTextReader(tr);
                var result = serializer.Deserialize(jtr);

                if (result != null)
                {
                    System.IO.StringWriter textWriter = new System.IO.StringWriter();
                    JsonTextWriter jsonWriter = new JsonTextWriter(textWriter)
                    {
                        Formatting = Newtonsoft.Json.Formatting.Indented,
                        Indentation = 4,
                        IndentChar = ' '
                    };
                    serializer.Serialize(jsonWriter, obj);
                    return textWriter.ToString();
                }
                else
                {
                    return str;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 将JSON字符串转化成对象，如果json为null或异常返回null
        /// 如果json字符串中包含未定义的属性，则自动跳过
        /// </summary>
        /// <typeparam name="T">需转化的类型</typeparam>
        /// <param name="json">原始JSON字符串</param>
        /// <returns></returns>
        public static T FromJson<T>(this string json) where T : class, new()
        {
            // Null or empty text, and any text Json.NET cannot read into T, give null.
            if (string.IsNullOrEmpty(json))
            {
                return default(T);
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(json, srJsonSettings);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
