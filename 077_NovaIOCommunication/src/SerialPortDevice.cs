using System;
using System.IO.Ports;

namespace Nova.IO.Communication
{
    /// <summary>
    /// 串口通讯设备：the serial port as a data communication device. ComPort is the port itself,
    /// so callers can set its time-outs and baud rate.
    /// </summary>
    public class SerialPortDevice : IDataCommuDevice
    {
        private SerialPort _comPort;

        public SerialPortDevice(string portName, int baud, Parity parity, int databit, StopBits stopbit)
        {
            _comPort = new SerialPort(portName, baud, parity, databit, stopbit);
            _comPort.DataReceived += ComPort_DataReceived;
        }

        /// <summary>
        /// 串口
        /// </summary>
        public SerialPort ComPort
        {
            get { return _comPort; }
        }

        public string Name
        {
            get { return _comPort.PortName; }
        }

        public bool IsOpen
        {
            get { return _comPort.IsOpen; }
        }

        public int BytesToRead
        {
            get { return _comPort.BytesToRead; }
        }

        public void Open()
        {
            _comPort.Open();
        }

        public void Close()
        {
            _comPort.Close();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            _comPort.Write(buffer, offset, count);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return _comPort.Read(buffer, offset, count);
        }

        public event EventHandler DataReceived;

        private void ComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (DataReceived != null)
            {
                DataReceived(this, EventArgs.Empty);
            }
        }
    }
}
