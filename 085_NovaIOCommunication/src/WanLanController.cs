/*
 * Wraps a TCP client connection as a byte-stream device. Open connects to the stored address and
 * subscribes to the peer's events, and the receive handler appends each incoming datagram to a
 * fixed-size buffer. Read takes bytes from the front of that buffer and moves the rest down, while
 * Write copies the requested slice and sends it straight away. The buffer and its fill count are
 * used only inside one lock. Close unsubscribes and releases the peer, so a later Open creates a
 * new one.
 */
using Nova.Net.TcpPeer;
using System;

namespace Nova.IO.Communication
{
    public class WanLanController:IDataCommuDevice
    {
        TcpPeerClient _tcpPeer = null;
        int _readBufferSize = 4 * 1024 * 1024;//(默认)4M
        /// <summary>
        /// Holds received but unread bytes starting at index 0. It is created by Open, so it stays
        /// null until the first successful connect.
        /// </summary>
        byte[] _recvBuffer = null;

        int _writeBufferSize = 4 * 1024;

        string _remoteIP = "127.0.0.1";
        int _port = 8080;

        public WanLanController(string remoteIP, int port)
        {
            _remoteIP = remoteIP;
            _port = port;
        }


        object _recvLockObj = new object();

        /// <summary>
        /// Number of valid bytes at the front of the receive buffer.
        /// </summary>
        int _bytesToRead = 0;
        public int BytesToRead
        {
            get
            {
                return _bytesToRead;
            }
        }

        public void Close()
        {
            if (_tcpPeer == null)
                return;

            if (_tcpPeer.IsConnected)
                _tcpPeer.Close();

            // The handlers are removed before disposal so the released peer no longer calls into
            // this instance.
            _tcpPeer.ReceiveDataEvent -= TcpPeer_ReceiveDataEvent;
            _tcpPeer.DisconnectedEvent -= TcpPeer_DisconnectedEvent;

            _tcpPeer.Dispose();
            _tcpPeer = null;
        }
        public event EventHandler DataReceived;
        /// <summary>
        /// Called while the receive lock is held, so a subscriber that calls Read on the same
        /// thread re-enters the lock without blocking.
        /// </summary>
        void InvokeDataReceived()
        {
            if (DataReceived != null)
                DataReceived(this, EventArgs.Empty);
        }

        public bool IsOpen
        {
            get
            {
                if (_tcpPeer == null)
                    return false;

                return _tcpPeer.IsConnected;
            }
        }

        public string Name
        {
            get { return _remoteIP; }
        }

        public void Open()
        {
            if (_tcpPeer == null)
                _tcpPeer = new TcpPeerClient();

            if (_tcpPeer.IsConnected)
                return;

            // If the connect fails, the peer is discarded so IsOpen reports false and the next
            // Open starts over.
            bool connectRet = _tcpPeer.Connect(_remoteIP,_port, 1000);
            if (false == connectRet)
            {
                _tcpPeer.Dispose();
                _tcpPeer = null;
                return;
            }

            lock (_recvLockObj)
            {
                // Each successful connect starts with an empty buffer and drops anything left from
                // an earlier session.
                _recvBuffer = new byte[_readBufferSize];
                _bytesToRead = 0;
            }

            // Removing each handler before adding it keeps exactly one subscription even when Open
            // runs twice on the same peer.
            _tcpPeer.ReceiveDataEvent -= TcpPeer_ReceiveDataEvent;
            _tcpPeer.DisconnectedEvent -= TcpPeer_DisconnectedEvent;
            _tcpPeer.ReceiveDataEvent += TcpPeer_ReceiveDataEvent;
            _tcpPeer.DisconnectedEvent += TcpPeer_DisconnectedEvent;
        }

        void TcpPeer_DisconnectedEvent(object sender, EventArgs args)
        {

        }

        public int Read(byte[] buffer, int offset, int count)
        {
            int readLen = 0;
            lock (_recvLockObj)
            {
                // Takes the smallest of the caller's free space, count and the held bytes. For
                // example, with buffer length 10, offset 4, count 8 and 3 held bytes, this gives
                // min(6, 8) = 6 and then 3.
                int bufferLen = buffer.Length - offset;
                readLen = (bufferLen > count ? count : bufferLen);
                readLen = (_bytesToRead > readLen ? readLen : _bytesToRead);

                if (readLen == 0)
                    return 0;

                Buffer.BlockCopy(_recvBuffer, 0, buffer, offset, readLen);


                _bytesToRead -= readLen;

                // Leftover bytes are moved back to index 0 through a temporary copy.
                if (_bytesToRead > 0)
                {
                    byte[] temp = new byte[_bytesToRead];
                    Buffer.BlockCopy(_recvBuffer, readLen, temp, 0, temp.Length);


                    Array.Clear(_recvBuffer, 0, _recvBuffer.Length);

                    Buffer.BlockCopy(temp, 0, _recvBuffer, 0, temp.Length);

                }
            }
            return readLen;
        }

        public int ReadBufferSize
        {
            get
            {
                return _readBufferSize;
            }
            set
            {
                if (_readBufferSize != value)
                {
                    lock (_recvLockObj)
                    {
                        _readBufferSize = value;
                        // Array.Resize keeps the leading bytes up to the new size, so the held
                        // count is cut to match.
                        Array.Resize<byte>(ref _recvBuffer, value);
                        if (_bytesToRead > value)
                            _bytesToRead = value;
                    }
                }
            }
        }

        /// <summary>
        /// 返回是否发送成功
        /// </summary>
        public bool Write(byte[] buffer, int offset, int count)
        {
            if (_tcpPeer == null)
                return false;

            byte[] sndData = new byte[count];
            Buffer.BlockCopy(buffer, offset, sndData, 0, count);

            int snd = _tcpPeer.SendBytes(sndData, count);

            if (snd == -1)
                return false;
            return true;
        }

        public int WriteBufferSize
        {
            get
            {
                return _writeBufferSize;
            }
            set
            {
                _writeBufferSize = value;
            }
        }


        private void TcpPeer_ReceiveDataEvent(object sender, ReceiveDataEventArgs e)
        {
            lock (_recvLockObj)
            {
                if (e.Datagram == null)
                    return;

                // If the datagram does not fit, the oldest bytes are dropped. With a 10-byte
                // buffer holding 8 and a 5-byte datagram, eraseLen is 3, the newest 5 held bytes
                // move to the front, and the datagram fills the buffer to 10.
                if (e.DatagramLength > _readBufferSize - _bytesToRead)
                {
                    int eraseLen = e.DatagramLength - (_readBufferSize - _bytesToRead);
                    byte[] temp = new byte[_bytesToRead];
                    Buffer.BlockCopy(_recvBuffer, 0, temp, 0, _bytesToRead);

                    // A datagram larger than the whole buffer is not stored and raises no event.
                    if (_bytesToRead - eraseLen < 0)
                        return;



                    Buffer.BlockCopy(temp, eraseLen, _recvBuffer, 0, _bytesToRead - eraseLen);



                    _bytesToRead -= eraseLen;
                }

                Buffer.BlockCopy(e.Datagram, 0, _recvBuffer, _bytesToRead, e.DatagramLength);


                _bytesToRead += e.DatagramLength;
                InvokeDataReceived();
            }
        }


        #region IDataCommuDevice 成员

        /// <summary>
        /// The success flag from the public Write is discarded here.
        /// </summary>
        void IDataCommuDevice.Write(byte[] buffer, int offset, int count)
        {
            this.Write(buffer, offset, count);
        }

        #endregion
    }
}
