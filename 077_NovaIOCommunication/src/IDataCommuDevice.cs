using System;

namespace Nova.IO.Communication
{
    /// <summary>
    /// 数据通讯设备接口：串口、网口、USB、Http等通讯通道的统一读写方式
    /// </summary>
    public interface IDataCommuDevice
    {
        /// <summary>
        /// 设备名
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 是否打开
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// 接收缓冲区中可读数据的长度
        /// </summary>
        int BytesToRead { get; }

        /// <summary>
        /// 打开通道
        /// </summary>
        void Open();

        /// <summary>
        /// 关闭通道
        /// </summary>
        void Close();

        /// <summary>
        /// 发送数据
        /// </summary>
        void Write(byte[] buffer, int offset, int count);

        /// <summary>
        /// 读取接收缓冲区中的数据，返回读取的长度
        /// </summary>
        int Read(byte[] buffer, int offset, int count);

        /// <summary>
        /// 收到数据
        /// </summary>
        event EventHandler DataReceived;
    }
}
