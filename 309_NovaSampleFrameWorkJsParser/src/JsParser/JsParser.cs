/*
 * Exposes C# helpers to JavaScript and calls back into scripts, using one cached Jint engine per
 * script path from JsVmPool. Prepare installs bit-field, narrowing, debug-print and
 * property-setting functions and the GammaRes type as globals. RegisterJs adds any other delegate,
 * and CallJs runs a global function. The scripts already ran when their engine was created, so
 * only code called afterwards can use these globals.
 */
using Jint;
using Jint.Native;
using Jint.Native.Object;
using Jint.Runtime.Interop;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.JsParser.JsRtPool;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Nova.SampleFrameWork.JsParser.JsParser
{
    public class JsParser : NormalSingleton<JsParser>
    {
        /// <summary>
        /// Typed delegates give Jint fixed CLR signatures, so script arguments are converted to
        /// these parameter types before the C# handler runs.
        /// </summary>
        public delegate void JsPrintln(params object[] arr);
        public delegate void SetValue(object obj, string key, string value);
        public delegate ushort GetBitsValue(ushort data, byte index1, byte index2);

        public delegate ushort SetBitsValue(ushort data, byte index1, byte index2, ushort param);

        public delegate byte[] GetBytes(int data);

        public delegate byte UshortToByte(ushort data);

        public delegate int FloatToInt(float data);

        public delegate float ToSingle(float data);

        /// <summary>
        /// Registered below as a type reference, so scripts can create it with new GammaRes() and
        /// fill Gamma.
        /// </summary>
        public class GammaRes
        {
            public uint[] Gamma { get; set; }
        }

        public void Prepare(string jsFilePath)
        {
            // If engine creation failed, the pooled Vm is null and these SetValue calls throw a
            // NullReferenceException.
            var jsVm = JsRtPool.JsVmPool.Instance.GetJsVm(jsFilePath);
            //设置全局方法和属性
            jsVm.Vm.SetValue("JsPrintln", new JsPrintln(this.OnJsPrintln));
            jsVm.Vm.SetValue("SetValue", new SetValue(this.OnSetValue));
            jsVm.Vm.SetValue("GetBitsValue", new GetBitsValue(this.OnGetBitsValue));
            jsVm.Vm.SetValue("SetBitsValue", new SetBitsValue(this.OnSetBitsValue));
            jsVm.Vm.SetValue("GetBytes", new GetBytes(this.OnGetBytes));
            jsVm.Vm.SetValue("UshortToByte", new UshortToByte(this.OnUshortToByte));
            jsVm.Vm.SetValue("FloatToInt", new FloatToInt(this.OnFloatToInt));
            jsVm.Vm.SetValue("ToSingle", new ToSingle(this.OnToSingle));
            jsVm.Vm.SetValue("GammaRes", (JsValue)TypeReference.CreateTypeReference(jsVm.Vm, typeof(GammaRes)));
        }

        public void RegisterJs(string jsFilePath, string registerFuncName, Delegate registerFunc)
        {
            var jsVm = JsRtPool.JsVmPool.Instance.GetJsVm(jsFilePath);
            jsVm.Vm.SetValue(registerFuncName, registerFunc);
        }

        /// <summary>
        /// Returns the script's JsValue boxed as object rather than a converted CLR value, or null
        /// when no global of that name exists.
        /// </summary>
        public object CallJs(string jsFilePath, string functionName, params object[] args)
        {
            var jsVm = JsRtPool.JsVmPool.Instance.GetJsVm(jsFilePath);
            var jsValue = jsVm.Vm.GetValue(functionName);
            object obj = null;
            if (jsValue.IsUndefined())
            {
                return obj;
            }
            if (args == null || args.Length == 0)
            {
                obj = jsValue.Invoke();
            }
            else
            {
                var jsArguments = new JsValue[args.Length];
                for (var i = 0; i < args.Length; i++)
                {
                    jsArguments[i] = JsValue.FromObject(jsVm.Vm, args[i]);
                }
                obj = jsValue.Invoke(jsArguments);
            }
            
            return obj;
        }

        /// <summary>
        /// Joins the arguments with commas, so (1, "a") prints 1,a; Debug.WriteLine is dropped from
        /// builds without DEBUG.
        /// </summary>
        private void OnJsPrintln(params object[] arr)
        {
            if (arr == null || arr.Length == 0)
            {
                return;
            }
            var arrString = new string[arr.Length];
            for (int i = 0; i < arrString.Length; i++)
            {
                arrString[i] = Convert.ToString(arr[i]);
            }
            Debug.WriteLine(string.Join(",", arrString));
        }

        /// <summary>
        /// Requires index2 &lt;= index1 &lt;= 15; anything else throws a plain Exception before
        /// Getbits runs.
        /// </summary>
        private ushort OnGetBitsValue(ushort data, byte index1, byte index2)
        {
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 15 && index1 <= 15))
                throw new Exception();
            return Getbits(data, index1, index2);
        }

        private ushort OnSetBitsValue(ushort data, byte index1, byte index2, ushort param)
        {
            if (!(index1 >= index2 && index2 >= 0 && index1 >= 0 && index2 <= 15 && index1 <= 15))
                throw new Exception();
            // Keeps the low (index1 - index2 + 1) bits of param, placed at position index2; with
            // index1 7, index2 4 and param 3 this gives 0x30.
            var param1 = (ushort)(Getbits(param, (byte)(index1 - index2), 0) << index2);
            // Inverting the shifted field 0xF0 gives 0xFF0F, so data 0xFFFF becomes 0xFF3F in that
            // example.
            var mask = (ushort)~(Getbits(0xffff, (byte)(index1 - index2), 0) << index2);
            return (ushort)((data & mask) | param1);
        }

        /// <summary>
        /// Only the low 16 bits survive: 0x12345 becomes 0x2345, returned as {0x45, 0x23} on
        /// little-endian machines.
        /// </summary>
        private byte[] OnGetBytes(int data)
        {
            return BitConverter.GetBytes((ushort)data);
        }

        /// <summary>
        /// Returns bits index1 down to index2, right-aligned: for 0xABCD, 7, 4 the left shift by 8
        /// truncates to 0xCD00 and the right shift by 12 gives 0xC.
        /// </summary>
        private static ushort Getbits(ushort data, byte index1, byte index2)
        {
            ushort tal = (ushort)(data << (15 - index1));
            return (ushort)(tal >> (15 - index1 + index2));
        }

        /// <summary>
        /// The key is a dotted path such as "A.B", walked one segment at a time starting from obj.
        /// </summary>
        private void OnSetValue(object obj, string key, string value)
        {
            var propertyArr = key.Split('.');
            this.OnSetValueHelper(obj, propertyArr, 0, value);
        }

        /// <summary>
        /// Keeps only the low byte, so 0x1234 gives 0x34.
        /// </summary>
        private byte OnUshortToByte(ushort data)
        {
            return (byte)data;
        }

        private int OnFloatToInt(float data)
        {
            return (int)data;
        }
        private float OnToSingle(float data)
        {
            return Convert.ToSingle(data);
        }
        private void OnSetValueHelper(object obj, string[] propertyArr, int currentIndex, string value)
        {
            // A name with no public property on the runtime type ends the walk without setting
            // anything.
            var p = obj.GetType().GetProperty(propertyArr[currentIndex]);
            if (p == null)
            {
                return;
            }
            // On the last segment the text is parsed to the property type; a failed TryParse
            // stores 0, so "abc" written to an int property becomes 0.
            if (currentIndex == propertyArr.Length - 1)
            {
                if (p.PropertyType == typeof(byte))
                {
                    byte data;
                    byte.TryParse(value, out data);
                    p.SetValue(obj, data);
                }
                else if (p.PropertyType == typeof(int))
                {
                    int data;
                    int.TryParse(value, out data);
                    p.SetValue(obj, data);
                }
                else if (p.PropertyType == typeof(uint))
                {
                    uint data;
                    uint.TryParse(value, out data);
                    p.SetValue(obj, data);
                }
                else if (p.PropertyType == typeof(float))
                {
                    float data;
                    float.TryParse(value, out data);
                    p.SetValue(obj, data);
                }
                else if (p.PropertyType == typeof(string))
                {
                    p.SetValue(obj, value == null ? null : value.ToString());
                }
                else
                {
                    p.SetValue(obj, value);
                }
            }
            else
            {
                // A null intermediate value makes the next GetType call throw.
                obj = p.GetValue(obj);
                this.OnSetValueHelper(obj, propertyArr, currentIndex + 1, value);
            }
        }
    }
}
