using System;
using System.Collections;
using System.Reflection;

namespace Nova.DMLayer.Object.TemperatureCalibration
{
    /// <summary>
    /// The CopyTo that Clone (TemperatureCalibrationInfoNew.cs) relies on: every public read/write
    /// property is copied; arrays, lists and the CorrectionParm are copied into new instances, so
    /// the copy shares none of them with the source.
    /// </summary>
    public partial class TemperatureCalibrationInfoNew
    {
        public bool CopyTo(TemperatureCalibrationInfoNew obj)
        {
            if (obj == null)
                return false;

            CopyProperties(this, obj);
            return true;
        }

        private static void CopyProperties(object source, object target)
        {
            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length != 0)
                    continue;

                property.SetValue(target, CopyValue(property.GetValue(source)));
            }
        }

        private static object CopyValue(object value)
        {
            if (value == null)
                return null;

            if (value is Array array)
                return array.Clone();

            if (value is IList list)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    copy.Add(item);
                return copy;
            }

            if (value is CorrectionParm)
            {
                var parm = new CorrectionParm();
                CopyProperties(value, parm);
                return parm;
            }

            return value;
        }
    }
}
