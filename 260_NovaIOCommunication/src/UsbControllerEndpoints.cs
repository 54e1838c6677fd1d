using LibUsbDotNet;
using LibUsbDotNet.Info;
using LibUsbDotNet.Main;

namespace Nova.IO.Communication
{
    public partial class UsbController
    {
        /// <summary>
        /// Looks through the device's configurations for the first bulk IN and the first bulk OUT
        /// endpoint. Returns false, leaving the given ids, when either is missing.
        /// </summary>
        private bool FindOurIntfNum(UsbDevice usbDevice, out WriteEndpointID writeEndpointID, out ReadEndpointID readEndpointID)
        {
            writeEndpointID = WriteEndpointID.Ep01;
            readEndpointID = ReadEndpointID.Ep01;
            bool foundWrite = false;
            bool foundRead = false;

            if (usbDevice == null || usbDevice.Configs == null)
            {
                return false;
            }

            foreach (UsbConfigInfo config in usbDevice.Configs)
            {
                foreach (UsbInterfaceInfo intf in config.InterfaceInfoList)
                {
                    foreach (UsbEndpointInfo endpoint in intf.EndpointInfoList)
                    {
                        //只取批量传输端点
                        if ((endpoint.Descriptor.Attributes & 0x03) != 0x02)
                        {
                            continue;
                        }

                        byte id = endpoint.Descriptor.EndpointID;
                        if ((id & 0x80) != 0)
                        {
                            if (!foundRead)
                            {
                                readEndpointID = (ReadEndpointID)id;
                                foundRead = true;
                            }
                        }
                        else if (!foundWrite)
                        {
                            writeEndpointID = (WriteEndpointID)id;
                            foundWrite = true;
                        }
                    }
                }
            }

            return foundWrite && foundRead;
        }
    }
}
