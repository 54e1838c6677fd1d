using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// Serializes an irregular cabinet ([Serializable] IrRegularCabinetProperty, with its module
        /// list) into the bytes sent to the receiver card. Returns false, with data null, when the
        /// property is null or cannot be serialized.
        /// </summary>
        public static bool SaveIrCabinetPropToData(IrRegularCabinetProperty irCabinetProp, out byte[] data)
        {
            data = null;
            if (irCabinetProp == null)
                return false;

            try
            {
                using (var stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(stream, irCabinetProp);
                    data = stream.ToArray();
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("SaveIrCabinetPropToData: " + ex);
                data = null;
                return false;
            }
        }

        /// <summary>
        /// Reads back an irregular cabinet written by SaveIrCabinetPropToData. Returns false, with
        /// irCabinetProp null, when the bytes are empty or hold no IrRegularCabinetProperty.
        /// </summary>
        public static bool LoadIrCabinetPropFromData(byte[] data, out IrRegularCabinetProperty irCabinetProp)
        {
            irCabinetProp = null;
            if (data == null || data.Length == 0)
                return false;

            try
            {
                using (var stream = new MemoryStream(data))
                {
                    irCabinetProp = new BinaryFormatter().Deserialize(stream) as IrRegularCabinetProperty;
                }
                return irCabinetProp != null;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("LoadIrCabinetPropFromData: " + ex);
                irCabinetProp = null;
                return false;
            }
        }
    }
}
