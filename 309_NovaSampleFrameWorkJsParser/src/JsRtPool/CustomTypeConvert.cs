/*
 * Extends Jint's default CLR conversion so a script array that arrives as object[] can be passed
 * where a CLR method expects string[]. JsVmPool installs it on each engine it creates.
 */
using System;
using System.Text;
using Jint;
using Jint.Parser;
using Jint.Runtime.Interop;

namespace Nova.SampleFrameWork.JsParser.JsRtPool
{
    public class CustomTypeConvert : DefaultTypeConverter
    {
        public CustomTypeConvert(Engine engine) : base(engine)
        {
        }

        public override object Convert(object value, Type type, IFormatProvider formatProvider)
        {
            if (value != null && value.GetType() == typeof(object[]) && type == typeof(string[]))
            {
                var dataArr = (object[])value;
                string[] data = new string[dataArr.Length];
                for (int i = 0; i < data.Length; i++)
                {
                    // Each element goes through the base conversion to string on its own.
                    data[i] = (string)base.Convert(dataArr[i], typeof(string), formatProvider);
                }
                return data;
            }
            else
            {
                return base.Convert(value, type, formatProvider);
            }
        }
    }
}
