using System.Collections.ObjectModel;
using LibUsbDotNet.Info;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    /// <summary>
    /// Stand-in for the USB library's device, a device: the calls the program makes. This host
    /// has no USB controller attached, so AllDevices lists none and no device object is ever made.
    /// </summary>
    public abstract class UsbDevice
    {
        /// <summary>The attached devices: none on this host.</summary>
        public static UsbRegistryList AllDevices
        {
            get { return new UsbRegistryList(); }
        }

        /// <summary>Releases the library's global resources: there are none to release here.</summary>
        public static void Exit()
        {
        }

        public abstract bool IsOpen { get; }

        public abstract UsbRegistry UsbRegistryInfo { get; }

        public abstract ReadOnlyCollection<UsbConfigInfo> Configs { get; }

        public abstract bool Open();

        public abstract bool Close();

        public abstract UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID);

        public abstract UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID);
    }
}
